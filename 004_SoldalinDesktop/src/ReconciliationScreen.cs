/*
 * Builds a bank reconciliation screen with a toolbar for picking the account and statement date, a
 * four-cell summary strip, a checkable table of ledger lines and a footer with mark and unmark
 * buttons. Changing the account or the date runs Reload. On first use Reload fills the picker with
 * bank-kind accounts, then fetches a ReconciliationView, filters its lines into the table, and
 * refreshes the figures and buttons. Totals and Cascade share the cached view, the closing box and
 * the table's chosen rows. Marking sends SetReconciled for the rows that need a change and then
 * reloads, so every figure comes from fresh data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Accounting;
using Soldalin.App.Treasury;
using Soldalin.App;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// Bank reconciliation: pick the account, set the bank statement's closing balance, and tick through the ledger's lines against it.
/// Pressing Enter in the table marks the selection reconciled.
/// </summary>
public sealed class ReconciliationScreen : Screen
{
    /// <summary>
    /// Counted in days back from the statement date. With a statement on day 100 the horizon is day
    /// 55, so reconciled lines dated before day 55 drop out of the table, while unreconciled lines
    /// stay however old they are.
    /// </summary>
    private const int ReconciliationLookback = 45;   //  Bank lags: reconciled items stay listed for this long.

    private readonly ComboBox picker = Ui.Combo<Guid>([], Guid.Empty);
    private readonly JalaliDateBox statementDate = new();
    private readonly Table<ReconciliationLine> lines = new();
    private readonly UniformGrid summary = new() { Columns = 4 };
    /// <summary>
    /// Holds the closing balance the user types. Its Changed event reruns only Totals, so editing
    /// it never refetches data.
    /// </summary>
    private readonly AmountBox closing = new() { MinWidth = 0, Width = 170, Uid = d.api.opc() };
    private readonly TextBlock closingBook = BalanceCell(d.api.opd());
    private readonly TextBlock closingReconciled = BalanceCell(d.api.ope());
    private readonly TextBlock closingDifference = BalanceCell(d.api.opf());
    private readonly TextBlock difference = BalanceCell(d.api.opg());
    private readonly TextBlock differenceHint = Ui.T(d.api.maq(), 11.5, false, Tone.Muted);
    private readonly TextBlock selection = new()
    {
        FontWeight = FontWeights.SemiBold,
        VerticalAlignment = VerticalAlignment.Center,
        Uid = d.api.oph(),
    };
    private readonly Button markButton;
    private readonly Button unmarkButton;
    /// <summary>
    /// Holds the last fetched reconciliation. It stays null until a Reload gets past account
    /// selection, and Totals does nothing while it is null.
    /// </summary>
    private ReconciliationView? view;

    public override string Heading => d.api.naj();

    public ReconciliationScreen()
    {
        picker.MinWidth = 230;
        picker.SelectionChanged += async (_, _) =>
        {
            // Selection changes that happen before the screen is loaded do not start a reload.
            if (IsLoaded) await Ui.Run(Reload);
        };
        statementDate.Width = 150;
        statementDate.Changed += () => Ui.Run(Reload);
        closing.Changed += Totals;
        closing.ToolTip = d.api.opi();

        var accountPick = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 10, 0) };
        accountPick.Children.Add(Ui.Icon(d.api.mgz(), Ui.B(d.api.mhq()), 16).Also(ele => ele.Margin = new Thickness(0, 0, 8, 0)));
        accountPick.Children.Add(picker);
        var datePick = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        datePick.Children.Add(Ui.T(d.api.mmg(), 13, false, Tone.Muted).Also(ele => ele.Margin = new Thickness(0, 0, 8, 0)));
        datePick.Children.Add(statementDate);
        var keys = Lists.Keys((d.api.njy(), d.api.olb()), (d.api.opj(), d.api.nlw()), (d.api.mhv(), d.api.opk()));
        var toolbar = new DockPanel();
        DockPanel.SetDock(keys, Dock.Right);
        toolbar.Children.Add(keys);
        var title = new StackPanel { Orientation = Orientation.Horizontal };
        title.Children.Add(Ui.H1(Heading).Also(ele => ele.VerticalAlignment = VerticalAlignment.Center));
        title.Children.Add(accountPick);
        title.Children.Add(datePick);
        toolbar.Children.Add(title);

        lines.Checks();
        lines.Col(d.api.mms(), r => Fmt.Date(r.Date), 104)
            .Col(d.api.opl(), r => r.VoucherNumber, 70, false, false, true)
            .Col(d.api.mna(), r => r.Description, null, false, true)
            .Col(d.api.oma() + S.UnitName + d.api.mce(), r => r.Debit == 0 ? d.api.mcp() : Fmt.Money(r.Debit), 150, true,
                ink: r => r.Debit == 0 ? Tone.Muted : Tone.Warn)   //  Debits warm, credits cool — and a quiet dash where the line is on the other side.
            .Col(d.api.omb() + S.UnitName + d.api.mce(), r => r.Credit == 0 ? d.api.mcp() : Fmt.Money(r.Credit), 150, true,
                ink: r => r.Credit == 0 ? Tone.Muted : Tone.Good)
            .Col(d.api.nnm(), r => r.IsReconciled ? d.api.opr() : d.api.ooj(), 120,
                ink: r => r.IsReconciled ? Tone.Good : Tone.Warn, icon: r => r.IsReconciled ? d.api.opm() : d.api.nwx());
        lines.Quiet(r => r.IsReconciled);                                         //  Ticked lines step off — the few left are the ones to check against the bank.
        // Every change in the chosen rows goes through Cascade, which refreshes the selection text
        // and the button states.
        lines.SelectionChanged += OnMark;

        markButton = Lists.Action(d.api.opm(), d.api.opn(), d.api.mhv(), MarkOn, true, false);
        markButton.Uid = d.api.opo();
        unmarkButton = Lists.Action(d.api.mks(), d.api.opp(), d.api.maq(), MarkOff, false, false);
        var markActions = new StackPanel { Orientation = Orientation.Horizontal };
        markActions.Children.Add(unmarkButton);
        markActions.Children.Add(markButton);
        var actionBar = new DockPanel();
        DockPanel.SetDock(markActions, Dock.Right);
        actionBar.Children.Add(markActions);
        actionBar.Children.Add(selection);

        differenceHint.Margin = new Thickness(0, 4, 0, 4);
        summary.Children.Add(Figures(d.api.opq(), closingBook));
        summary.Children.Add(Figures(d.api.opr(), closingReconciled));
        summary.Children.Add(Figures(d.api.ops(), closingDifference));
        var statementFigure = Figures(d.api.opt(), difference, last: true);
        // The cast holds because Figures always wraps a StackPanel in its Border. Adding the hint
        // and the closing box here puts the entry field inside the fourth summary cell, under its
        // difference figure.
        var statementPanel = (StackPanel)statementFigure.Child;
        statementPanel.Children.Add(differenceHint);
        statementPanel.Children.Add(closing);
        summary.Children.Add(statementFigure);

        var layout = new DockPanel();
        UIElement[] tops =
        [
            new Border { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = toolbar },
            new Border { BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = summary },
        ];
        foreach (var top in tops)
        {
            DockPanel.SetDock(top, Dock.Top);
            layout.Children.Add(top);
        }
        var footer = new Border
        {
            Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 1.5, 0, 0), Padding = new Thickness(22, 10, 22, 10), Child = actionBar,
        };
        DockPanel.SetDock(footer, Dock.Bottom);
        layout.Children.Add(footer);
        layout.Children.Add(lines);
        Content = Sheet(layout);

        PreviewKeyDown += OnChange; //  The desk-bank shape: keyboard to tick through a statement line by line.
        // Sets the selection text and the button states before any data arrives.
        Cascade();
    }

    public override async Task Reload()
    {
        var options = picker.ItemsSource as IEnumerable<Choice<Guid>>;
        // Accounts are fetched only while the picker has no items, so later reloads keep the list
        // and the current choice. With no bank accounts, the table is emptied and the method
        // returns before any reconciliation is requested.
        if (options is null || !options.Any())
        {
            var accounts = (await S.Send<IReadOnlyList<CashBalanceRow>>(new GetCashBalances()))
                .Where(row => row.Kind == CashAccountKind.Bank).ToList()
                .Select(row => new Choice<Guid>(Fmt.T(row.Name), row.Id)).ToList();
            picker.ItemsSource = accounts;
            picker.SelectedItem = accounts.FirstOrDefault();
            if (accounts.Count == 0)
            {
                lines.Fill([]);
                selection.Text = d.api.qst();
                return;
            }
        }
        // With nothing selected, the method returns and leaves the previous view and lines in
        // place.
        if (picker.SelectedItem is not Choice<Guid> account) return;
        var statement = statementDate.Value ?? S.Today;
        view = await S.Send<ReconciliationView>(new GetReconciliation(account.Value, null, statement));
        var horizon = statement.AddDays(-ReconciliationLookback);
        // Unreconciled lines always pass the filter, and reconciled ones pass only from the
        // horizon onward. The result is sorted oldest first.
        lines.Fill(view.Lines.Where(r => !r.IsReconciled || r.Date >= horizon).OrderBy(r => r.Date));
        Totals();
        Cascade();
    }

    private void Totals()
    {
        if (view is null) return;
        Figure(closingBook, Drift(view.BookBalance), d.api.mcw());
        Figure(closingReconciled, Drift(view.ReconciledBalance), d.api.mct());
        Figure(closingDifference, Drift(view.BookBalance - view.ReconciledBalance), d.api.mcu());
        // The entered closing balance against what's already cleared: zero means the statement explains the cleared lines exactly (what the user is driving to).
        var entered = !string.IsNullOrWhiteSpace(closing.Text);
        // The swing is the reconciled balance minus the entered balance. Reconciled 1,200,000
        // against an entered 1,000,000 gives 200,000 and one hint. An entered 1,500,000 gives
        // -300,000, shown as 300,000 with the other hint. Zero gets its own text and tone, and an
        // empty box shows placeholders.
        var swing = view.ReconciledBalance - closing.Rial;
        Figure(difference, entered ? swing == 0 ? d.api.opu() : Fmt.Money(Math.Abs(swing)) : d.api.mcp(),
            entered ? swing == 0 ? d.api.mct() : d.api.mcv() : d.api.mbv());
        differenceHint.Text = entered && swing != 0 ? swing > 0 ? d.api.opx() : d.api.opw() : d.api.opv();
    }

    /// <summary>
    /// A negative balance is shown as its magnitude plus a suffix. For example, -250000 is
    /// formatted as 250000 with the suffix appended.
    /// </summary>
    private static string Drift(long rial) => rial >= 0 ? Fmt.Money(rial) : Fmt.Money(-rial) + d.api.opy();

    private static void Figure(TextBlock block, string value, string tone)
    {
        block.Text = Fmt.T(value);
        block.Foreground = Ui.B(tone);
    }

    private static TextBlock BalanceCell(string tag) => new()
        { FontSize = 21, FontWeight = FontWeights.Bold, Uid = tag, Text = d.api.mcp() };

    /// <summary>
    /// The label sits above the value, and a Viewbox that only shrinks scales long amounts down to
    /// fit the cell rather than letting them overflow. The right-hand divider is an 8×8 tiled brush
    /// with a 4×4 filled square, which gives a broken line. The last cell has no divider.
    /// </summary>
    private static Border Figures(string label, TextBlock value, bool last = false)
    {
        var panel = new StackPanel();
        panel.Children.Add(Ui.T(label, 12.5, false, Tone.Muted));
        var panelView = new Viewbox { StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 4, 0, 0) };
        panelView.Child = value;
        panel.Children.Add(panelView);
        return new Border { Padding = new Thickness(22, 12, 22, 14), BorderBrush = new DrawingBrush
            {
                Viewport = new Rect(0, 0, 8, 8), ViewportUnits = BrushMappingMode.Absolute,
                TileMode = TileMode.Tile,
                Drawing = new GeometryDrawing(Ui.B(d.api.mhx()), null, new RectangleGeometry(new Rect(0, 0, 4, 4))),
            },
            BorderThickness = new Thickness(0, 0, last ? 0 : 1, 0), Child = panel };
    }

    /// <summary>
    /// Shows the count of chosen rows and the absolute net of their debits minus credits. A debit
    /// of 500 and a credit of 800 show 300. A mixed selection can enable both buttons at once.
    /// </summary>
    private void Cascade()
    {
        var chosen = lines.Chosen;
        selection.Text = chosen.Count == 0 ? d.api.oqa()
            : Fmt.T(Fmt.N(chosen.Count) + d.api.opz() + Fmt.Money(Math.Abs(chosen.Sum(r => r.Debit - r.Credit))));
        markButton.IsEnabled = chosen.Any(r => !r.IsReconciled);
        unmarkButton.IsEnabled = chosen.Any(r => r.IsReconciled);
    }

    private async Task Mark(bool reconciled)
    {
        // Only rows whose flag differs from the target are sent, so a mixed selection touches just
        // the rows that need a change. If no row qualifies, a DomainException is thrown, with a
        // message that depends on the direction.
        var ids = lines.Chosen.Where(r => r.IsReconciled != reconciled).Select(r => r.Id).ToList();
        if (ids.Count == 0) throw new DomainException(reconciled ? d.api.qss() : d.api.qsr(), d.api.mbk());
        // The statement date, or S.Today when no date is set, is sent along with the ids. The
        // Reload afterwards rebuilds the lines, the figures and the button state.
        await S.Send<int>(new SetReconciled(ids, reconciled, statementDate.Value ?? S.Today));
        await Reload();
    }

    private void OnMark(object _, SelectionChangedEventArgs __) => Cascade();
    private Task MarkOn() => Mark(true);

    private async void OnChange(object _, KeyEventArgs e)
    {
        // Enter is ignored while a TextBox holds focus or while keyboard focus is outside the
        // table. This keeps typing in other fields from marking rows.
        if (e.Key != System.Windows.Input.Key.Enter || Keyboard.FocusedElement is TextBox || !lines.IsKeyboardFocusWithin) return;
        // The event is marked handled before the await, so the key goes no further while the
        // marking runs.
        e.Handled = true;
        await Ui.Run(MarkOn);
    }

    private Task MarkOff() => Mark(false);
}
