/*
 * Shows the company's fiscal years in a right-hand rail and, on a left-hand sheet, the year-end
 * closing steps, the close button and the posting lock for the selected year. Reload fetches the
 * years, sorts them newest first, picks a default selection and calls Render. Render rebuilds both
 * the rail rows and the sheet from three fields: _years, _selectedId and _stepsDone. Clicking a
 * row, closing a year, reopening a year or editing the lock changes those fields or sends a
 * command, then re-renders or reloads.
 */
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.App.Company;
using Soldalin.App.Sales;
using Soldalin.Domain;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Soldalin.Desktop;

/// <summary>
/// Fiscal years of the company. The rail lists every year with its state. For the selected year the
/// sheet shows the year-end closing steps, the close action and the posting lock date.
/// </summary>
public sealed class FiscalYearsScreen : Screen
{
    public override string Heading => d.api.nbq();
    /// <summary>
    /// Kept in descending StartDate order by both Reload and CloseSelected, and the rail lists the
    /// rows in this order.
    /// </summary>
    private IReadOnlyList<FiscalYearRow> _years = Array.Empty<FiscalYearRow>();
    /// <summary>
    /// Stays null until Reload picks a default. Because Reload assigns it with ??=, an existing
    /// choice survives later reloads.
    /// </summary>
    private Guid? _selectedId;

    private readonly StackPanel _yearList = new();
    private readonly TextBlock _title = Ui.H1(d.api.maq());
    private readonly TextBlock _subtitle = Ui.T(d.api.ood(), 12.5, tone: Tone.Muted);
    private readonly Button _closeButton;
    private readonly StackPanel _steps = new() { Margin = new Thickness(22, 18, 22, 18) };
    private readonly TextBlock _closeNote = Ui.T(d.api.maq(), 12.5, tone: Tone.Muted, italic: true);
    private readonly ContentControl _lockAction = new() { VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Counts how many entries of Steps show as done. CloseSelected sets it to 0, then 2, then
    /// Steps.Length. A value equal to Steps.Length makes Render treat the year as locked.
    /// </summary>
    private int _stepsDone;

    /// <summary>
    /// Each pair is a format string passed to string.Format in Render. Argument {0} is the year
    /// title and {2} is the next year's title; in the detail text, {1} carries the voucher-count
    /// phrase.
    /// </summary>
    private static readonly (string Name, string Detail)[] Steps =
    {
        (d.api.oos(), d.api.oot()),
        (d.api.oou(), d.api.oov()),
        (d.api.oow(), d.api.oox()),
        (d.api.ooy(), d.api.ooz()),
        (d.api.opa(), d.api.opb()),
    };

    enum YearState { Current, Pending, Ended, Upcoming, Closed }

    public FiscalYearsScreen()
    {
        // The button's content and IsEnabled are set on every Render, not here.
        _closeButton = Ui.Btn(d.api.maq(), CloseSelected, d.api.mdb());
        _closeButton.MinHeight = 38; _closeButton.Uid = d.api.ooe();
        var header = new DockPanel();
        DockPanel.SetDock(_lockAction, Dock.Right);
        header.Children.Add(_lockAction);
        header.Children.Add(new StackPanel { Children = { _title, _subtitle } });
        var lockRow = new DockPanel();
        DockPanel.SetDock(_closeButton, Dock.Right);
        lockRow.Children.Add(_closeButton);
        lockRow.Children.Add(_closeNote.Also(t => { t.VerticalAlignment = VerticalAlignment.Center; t.Margin = new Thickness(0, 0, 16, 0); }));
        var body = new DockPanel();
        var headerBox = new Border { Padding = new Thickness(22, 14, 22, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = header };
        DockPanel.SetDock(headerBox, Dock.Top);
        body.Children.Add(headerBox);
        var lockSect = new StackPanel { Background = Ui.B(d.api.ong()) };
        lockSect.Children.Add(Lists.Dashed());
        lockSect.Children.Add(new Border { Padding = new Thickness(22, 12, 22, 12), Child = lockRow });
        DockPanel.SetDock(lockSect, Dock.Bottom);
        body.Children.Add(lockSect);
        body.Children.Add(Ui.Scroll(_steps));
        var sheet = Sheet(body);
        sheet.Margin = new Thickness(18, 4, 11, 18);

        var railBox = new DockPanel();
        var railHead = new Border { Padding = new Thickness(18, 14, 18, 14), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = Ui.H1(d.api.oof()) };
        DockPanel.SetDock(railHead, Dock.Top);
        railBox.Children.Add(railHead);
        var railNote = new TextBlock { Text = d.api.oog(), FontSize = 12, Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(18, 12, 18, 14) };
        var railFoot = new StackPanel { Children = { Lists.Dashed(), railNote } };
        DockPanel.SetDock(railFoot, Dock.Bottom);
        railBox.Children.Add(railFoot);
        railBox.Children.Add(_yearList);

        var rail = new Border { Background = Ui.B(d.api.mbx()), CornerRadius = new CornerRadius(4), Child = railBox, Width = 400, VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(11, 4, 18, 18), Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource(d.api.men()) };
        // Narrows the rail on smaller windows. For example, a screen 1280 wide gets a 340-wide
        // rail, and one 1300 wide gets 400.
        SizeChanged += (_, e) => rail.Width = e.NewSize.Width >= 1300 ? 400 : 340;
        // Column 0 is star-sized, so the sheet takes whatever width the auto-sized rail column
        // leaves.
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(sheet);
        Grid.SetColumn(rail, 1);
        grid.Children.Add(rail);
        Content = grid;
    }

    /// <summary>
    /// The order of the tests matters. A closed year is Closed whatever its dates. Otherwise a year
    /// starting after today is Upcoming, one ending before today is Ended, and the rest (start ≤
    /// today ≤ end) are Current.
    /// </summary>
    static YearState StateOf(FiscalYearRow r) => r.IsClosed ? YearState.Closed : r.StartDate > S.Today ? YearState.Upcoming : r.EndDate < S.Today ? YearState.Ended : YearState.Current;

    public override async Task Reload()
    {
        var years = await S.Send(new ListFiscalYears());
        _years = years.OrderByDescending(y => y.StartDate).ToList();
        // The default selection is the oldest year that has ended but is not closed, so the next
        // year due for closing comes first. Failing that it is the current year, and failing that
        // the newest year. With two ended years, the earlier one is chosen.
        _selectedId ??= (_years.Where(y => StateOf(y) == YearState.Ended).OrderBy(y => y.StartDate).FirstOrDefault() ?? _years.FirstOrDefault(y => StateOf(y) == YearState.Current) ?? _years.FirstOrDefault())?.Id;
        // Progress from an earlier close is discarded on every reload.
        _stepsDone = 0;
        await Render();
    }

    async Task Render()
    {
        _yearList.Children.Clear();
        // Only the newest closed year gets an enabled reopen button, so closed years can only be
        // reopened from the latest backwards.
        var lastClosed = _years.Where(y => y.IsClosed).OrderByDescending(y => y.StartDate).FirstOrDefault();
        foreach (var fy in _years)
            _yearList.Children.Add(YearRow(fy, fy.Id == lastClosed?.Id));
        var selected = _years.FirstOrDefault(y => y.Id == _selectedId);
        if (selected is not null)
        {
            // The next year is found by exact date adjacency: its StartDate must be the day after
            // the selected EndDate. Without one, nextTitle falls back to the Jalali year number of
            // that day, written with PersianText.Digits.
            var next = _years.FirstOrDefault(y => y.StartDate == selected.EndDate.AddDays(1));
            var nextTitle = next?.Title.Replace(d.api.mwl(), d.api.maq()) ?? PersianText.Digits(Jalali.Parts(selected.EndDate.AddDays(1)).Item1.ToString(CultureInfo.InvariantCulture));
            var title = selected.Title.Replace(d.api.mwl(), d.api.maq());
            _title.Text = Fmt.T(d.api.qsf() + title + d.api.qsg() + nextTitle);
            // Closed years skip the query and use 0. For open years, only the Total of the
            // permanent-voucher listing over the year's date range is read.
            var debits = selected.IsClosed ? 0 : (await S.Send(new ListVouchers(selected.StartDate, selected.EndDate, null, VoucherStatus.Permanent, null, 1, 1, null))).Total;
            // A year is locked when it is closed, or when CloseSelected has just marked every step
            // done.
            var locked = selected.IsClosed || _stepsDone == Steps.Length;
            _steps.Children.Clear();
            for (var i = 0; i < Steps.Length; i++)
            {
                var (name, detail) = Steps[i];
                // A step shows as done if the year is locked or its index is below _stepsDone; for
                // example, _stepsDone = 2 marks steps 1 and 2. The last flag hides the connector
                // below the final circle.
                _steps.Children.Add(StepRow(i + 1, string.Format(name, title, d.api.maq(), nextTitle), string.Format(detail, title, debits > 0 ? d.api.qsh() + Fmt.N(debits) + d.api.qsi() : d.api.maq(), nextTitle), locked || i < _stepsDone, i == Steps.Length - 1));
            }
            var state = StateOf(selected);
            // Closing needs all three conditions: not locked, state Ended, and the permission
            // check passing.
            var canClose = !locked && state == YearState.Ended && S.Can(d.api.nbr());
            _closeButton.Content = Ui.IconText(locked ? d.api.mor() : d.api.mia(), locked ? d.api.oop() : d.api.qsj(), Ui.B(canClose ? d.api.meq() : d.api.mbv()), 15); _closeButton.IsEnabled = canClose;
            // Since a closed year is always locked, the state switch only sees Upcoming, Current
            // or Ended, and Ended takes the default text.
            _closeNote.Text = Fmt.T(locked ? d.api.qsl() + title + d.api.qsp() : state switch { YearState.Upcoming => d.api.qsl() + title + d.api.qsm(), YearState.Current => d.api.qsl() + title + d.api.qsn() + Fmt.Date(selected.EndDate) + d.api.qso(), _ => d.api.qsk() });
            // The lock action is hidden for closed years and for users failing the permission
            // check. When LockedThrough is set, its date is shown in the label.
            _lockAction.Content = selected.IsClosed || !S.Can(d.api.nbr()) ? null : Lists.Action(d.api.npt(), selected.LockedThrough is { } dt ? Fmt.T(d.api.qsq() + Fmt.Date(dt)) : d.api.qsc(), d.api.maq(), () => EditLock(selected), false, false);
        }
    }

    Border YearRow(FiscalYearRow fy, bool latestClosed)
    {
        var state = StateOf(fy);
        // The default arm gives the same look as Ended.
        var (icon, kindLabel, stroke) = state switch
        {
            YearState.Closed => (d.api.npt(), d.api.ooh(), d.api.mbv()),
            YearState.Upcoming => (d.api.neb(), d.api.ooi(), d.api.mcu()),
            YearState.Ended => (d.api.nkk(), d.api.ooj(), d.api.mhq()),
            YearState.Current => (d.api.nkk(), d.api.ook(), d.api.mct()),
            _ => (d.api.nkk(), d.api.ooj(), d.api.mhq()),
        };
        var dates = Ui.T(Fmt.T(Fmt.Date(fy.StartDate) + d.api.msf() + Fmt.Date(fy.EndDate)), 12, tone: Tone.Muted);
        var label = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(10, 0, 0, 0) };
        label.Children.Add(Ui.T(fy.Title, 14, bold: true));
        label.Children.Add(dates);
        var kind = Ui.IconText(state switch { YearState.Current => d.api.mkr(), YearState.Upcoming => d.api.neb(), YearState.Closed => d.api.npt(), _ => d.api.nkw() }, kindLabel, Ui.B(stroke), 14).Also(s => { s.VerticalAlignment = VerticalAlignment.Center; ((TextBlock)s.Children[1]).FontWeight = FontWeights.SemiBold; });
        var act = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        act.Children.Add(kind);
        // The reopen button appears only on closed years for permitted users. It is disabled with
        // a tooltip unless latestClosed.
        if (state == YearState.Closed && S.Can(d.api.nbr()))
        {
            // After confirmation, the reopened year stays selected because _selectedId is set
            // before Reload, which keeps it through ??=.
            var reopen = Ui.Btn(d.api.ool(), async () => { if (Dialogs.Confirm(Fmt.T(fy.Title + d.api.rki()))) { await S.Send(new ReopenFiscalYear(fy.Id)); _selectedId = fy.Id; await Reload(); } }, d.api.mei());
            reopen.MinHeight = 30; reopen.Padding = new Thickness(10, 0, 10, 0); reopen.Margin = new Thickness(10, 0, 0, 0);
            reopen.IsEnabled = latestClosed;
            reopen.Foreground = Ui.B(latestClosed ? d.api.mcv() : d.api.mbv()); reopen.BorderBrush = Ui.B(latestClosed ? d.api.mcv() : d.api.mhx());
            reopen.ToolTip = latestClosed ? null : d.api.oom();
            // Insert at 0 places the button before the state label in the horizontal row.
            act.Children.Insert(0, reopen);
        }
        // This button only selects the ended year and resets the step progress. The actual closing
        // is done by the sheet's close button through CloseSelected.
        if (state == YearState.Ended && S.Can(d.api.nbr()))
        {
            var close = Ui.Btn(d.api.oon(), async () => { _selectedId = fy.Id; _stepsDone = 0; await Render(); }, d.api.mei());
            close.MinHeight = 30; close.Padding = new Thickness(10, 0, 10, 0); close.Margin = new Thickness(10, 0, 0, 0);
            act.Children.Insert(0, close);
        }
        var row = new DockPanel { Margin = new Thickness(18, 10, 18, 10) };
        DockPanel.SetDock(act, Dock.Right);
        row.Children.Add(act);
        row.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { Ui.Icon(icon, Ui.B(state == YearState.Closed ? d.api.mbv() : stroke), 18), label } });
        var selected = fy.Id == _selectedId;
        // The highlight colour differs for the current year. Clicking the row selects it, clears
        // the progress and re-renders through Ui.Run.
        return new Border { Child = row, BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new Thickness(0, 0, 0, 1), Cursor = Cursors.Hand, Uid = d.api.ooo(), Background = selected ? Ui.B(state == YearState.Current ? d.api.mbw() : d.api.mda()) : Brushes.Transparent, Tag = fy }.Also(b => b.MouseLeftButtonUp += async (_, _) => { _selectedId = fy.Id; _stepsDone = 0; await Ui.Run(Render, null); });
    }

    static Grid StepRow(int n, string name, string detail, bool done, bool last)
    {
        // A done step shows a check icon in a filled circle; a pending one shows its number n.
        var circle = new Border { Width = 30, Height = 30, CornerRadius = new CornerRadius(15), BorderThickness = new Thickness(1.5), BorderBrush = Ui.B(done ? d.api.mhq() : d.api.mcg()), Background = Ui.B(done ? d.api.mhq() : d.api.mbx()), VerticalAlignment = VerticalAlignment.Top, Child = done
            ? Ui.Icon(d.api.mor(), Brushes.White, 15)
            : new TextBlock { Text = Fmt.N(n), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center } as FrameworkElement
        };
        // The connector starts 30 down, just below the 30-high circle, and is collapsed on the
        // last step.
        var spine = new Grid { Width = 30, Children = { new Border { Width = 1.5, Background = Ui.B(d.api.mhx()), HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 30, 0, 0), Visibility = last ? Visibility.Collapsed : Visibility.Visible }, circle } };
        var labels = new StackPanel { Margin = new Thickness(12, 3, 12, 20), Children = { Ui.T(name, 14, bold: true), Ui.T(detail, 12.5, tone: Tone.Muted, italic: true).Also(t => t.Margin = new Thickness(0, 4, 0, 0)) } };
        var doneText = new TextBlock { Text = done ? d.api.oop() : d.api.maq(), Foreground = Ui.B(d.api.mct()), FontWeight = FontWeights.SemiBold, FontSize = 12.5, Margin = new Thickness(0, 6, 0, 0) };
        // The Uid marks whether the row is done or pending.
        var grid = new Grid { Uid = done ? d.api.oor() : d.api.ooq() };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(spine);
        Grid.SetColumn(labels, 1);
        grid.Children.Add(labels);
        Grid.SetColumn(doneText, 2);
        grid.Children.Add(doneText);
        return grid;
    }

    /// <summary>
    /// Uses the selected year and stops if nothing is selected or the user declines the
    /// confirmation.
    /// </summary>
    async Task CloseSelected()
    {
        var fy = _years.FirstOrDefault(IsSelected);
        if (fy is null || !Dialogs.Confirm(Fmt.T(fy.Title + d.api.qsa()))) return;
        _stepsDone = 0;
        // The backup runs only when the session is not remote.
        if (!S.IsRemote) await S.Send(new CreateBackup(null, null, d.api.qsb() + fy.Title));
        _stepsDone = 2;
        // Rendering with _stepsDone = 2 shows the first two steps as done while CloseFiscalYear
        // runs. If that call throws, the count stays at 2.
        await Render();
        await S.Send(new CloseFiscalYear(fy.Id));
        _stepsDone = Steps.Length;
        // The list is refetched directly rather than through Reload, which would zero _stepsDone.
        // The year now reports IsClosed, so Render shows it locked.
        _years = await S.Send(new ListFiscalYears());
        _years = _years.OrderByDescending(y => y.StartDate).ToList();
        await Render();
    }

    async Task EditLock(FiscalYearRow fy)
    {
        // The date box starts from the current LockedThrough, and allowBlank lets the field be
        // left empty.
        var date = new JalaliDateBox(fy.LockedThrough, allowBlank: true);
        // SetFiscalLock is sent from the form's callback. When Dialogs.Form returns false, nothing
        // is reloaded.
        if (!Dialogs.Form(d.api.qsc(), Ui.V(8, Ui.Note(d.api.qsd(), Tone.Muted), Ui.Form(1, (d.api.qse(), (UIElement)date))), async () => { await S.Send(new SetFiscalLock(fy.Id, date.Value)); }, 420, d.api.mhs(), false)) return;
        await Reload();
    }

    /// <summary>
    /// Used as the predicate in CloseSelected to find the selected year.
    /// </summary>
    bool IsSelected(FiscalYearRow fy) => fy.Id == _selectedId;
}
