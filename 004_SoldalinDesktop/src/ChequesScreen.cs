/*
 * Builds and fills a treasury board for one cheque ledger at a time: a header with the title, two
 * ledger pills, a list button and a flow total, over a grid of three columns. The constructor lays
 * out the fixed header and the empty grid, and Reload fetches the board for the current ledger and
 * rebuilds the pills, total and columns. Columns decides which statuses each column holds, Column
 * wraps a column's cards, and Row draws each card using Tone, Gap, Due and ColumnActions. The
 * action buttons and the card itself open ChequeDialog, and a true result triggers a full Reload,
 * while SetLedger switches the ledger field and reloads.
 */
namespace Soldalin.Desktop;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using WpfB = System.Windows.Controls.Border;
using WpfButton = System.Windows.Controls.Button;
using WpfFontWeights = System.Windows.FontWeights;
using WpfGrid = System.Windows.Controls.Grid;

/// <summary>
/// The treasury board. Two ledgers behind a toggle: cheques you've received and cheques you've
/// written. Each is a three-column wall: waiting, at the bank or bounced, and history.
/// </summary>
public sealed class ChequesScreen : Screen
{
    // At most this many cards per column are loaded.
    private const int columnSize = 45;

    /// <summary>
    /// Which ledger is on screen; Columns, Reload and Row all read it, and after construction it
    /// changes only through SetLedger.
    /// </summary>
    private ChequeDirection ledger;

    public override string Heading => S.App.ChequesTitle;

    /// <summary>
    /// Emptied and refilled on every Reload, because each pill's label carries a count and its
    /// selected state follows the ledger.
    /// </summary>
    private readonly StackPanel tabs = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 14, 0) };
    private readonly TextBlock position = new() { FontSize = 13, VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Its three columns are created once in the constructor, while its children are replaced on
    /// every Reload.
    /// </summary>
    private readonly Grid board = new() { Margin = new Thickness(11, 0, 11, 18) };

    /// <summary>
    /// Nothing is fetched here, so the tabs, the position text and the board stay empty until
    /// Reload runs.
    /// </summary>
    public ChequesScreen(ChequeDirection direction = ChequeDirection.Received)
    {
        ledger = direction;
        position.Foreground = Ui.B(S.Theme.Ink["inkSoft"]);

        var title = new TextBlock
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 24, Foreground = System.Windows.Media.Brushes.White, VerticalAlignment = VerticalAlignment.Center,
        };
        var note = new TextBlock
        {
            Text = S.App.ChequesNote, FontSize = 12.5, Foreground = Ui.B(S.Theme.Ink["feltMute"]),
            VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap,
        };
        // RTL, first item on the right: title block first, toggle after it, then the fill.
        var context = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        // The list pill opens the full cheque list through the shell, and its margin keeps it
        // apart from the position text.
        context.Children.Add(Lists.FeltPill(S.App.ChequesList, S.Theme.Accent["feltDark"], false, () => S.Shell.Open(new ChequeListScreen())).Also(b => b.Margin = new Thickness(0, 0, 14, 0)));
        context.Children.Add(position);

        var head = new DockPanel { Margin = new Thickness(18, 12, 18, 14) };
        DockPanel.SetDock(title, Dock.Left);
        head.Children.Add(title);
        DockPanel.SetDock(tabs, Dock.Left);
        head.Children.Add(tabs);
        DockPanel.SetDock(context, Dock.Right);
        head.Children.Add(context);
        // The note is added last with no dock, so the DockPanel lets it fill whatever width the
        // docked title, tabs and context leave.
        head.Children.Add(note);

        // Three equal star columns, matching the three entries Columns returns for either ledger.
        for (var i = 0; i < 3; i++)
            board.ColumnDefinitions.Add(new ColumnDefinition());

        var page = new DockPanel();
        DockPanel.SetDock(head, Dock.Top);
        page.Children.Add(head);
        page.Children.Add(board);
        Content = page;
    }

    /// <summary>
    /// Index 2 is the history column in both ledgers, and Reload relies on that for its sorting and
    /// its note. A card whose status is in none of these arrays is not shown in any column.
    /// </summary>
    private (string Title, ChequeStatus[] States)[] Columns() => ledger == ChequeDirection.Received
        ? [(S.App.ChequesDrawer, new[] { ChequeStatus.InHand }),       // to deposit
           (S.App.ChequesDepositedTitle, new[] { ChequeStatus.Deposited }), // the waiting room
           (S.App.ChequesClearHistory, new[] { ChequeStatus.Bounced, ChequeStatus.Cleared, ChequeStatus.Endorsed, ChequeStatus.ReturnedToDrawer })]
        : [(S.App.ChequesOnTheirWay, new[] { ChequeStatus.Issued }),     // handed over
           (S.App.ChequesIssuedBounced, new[] { ChequeStatus.IssuedBounced }),
           (S.App.ChequesIssuedHistory, new[] { ChequeStatus.IssuedCleared, ChequeStatus.Voided })];

    /// The moves a card in this state offers, limited to the ones the cheque rules allow.
    private static (string Act, ChequeStatus To, bool Quiet)[] ColumnActions(ChequeStatus status)
    {
        (string Act, ChequeStatus To, bool Quiet)[] actions = status switch
        {
            ChequeStatus.InHand => [(S.App.ChequeDepositAction, ChequeStatus.Deposited, false), (S.App.ChequeEndorseAction, ChequeStatus.Endorsed, false), (S.App.ChequeReturnAction, ChequeStatus.ReturnedToDrawer, false)],
            ChequeStatus.Deposited => [(S.App.ChequeMarkCleared, ChequeStatus.Cleared, false), (S.App.ChequeBounceAction, ChequeStatus.Bounced, true), (S.App.ChequeWithdrawAction, ChequeStatus.InHand, false)],
            ChequeStatus.Bounced => [(S.App.ChequeRedepositAction, ChequeStatus.Deposited, false), (S.App.ChequeWithdrawAction, ChequeStatus.InHand, false), (S.App.ChequeReturnAction, ChequeStatus.ReturnedToDrawer, false)],
            ChequeStatus.Endorsed => [(S.App.ChequeToRedo, ChequeStatus.InHand, false)],
            ChequeStatus.Issued => [(S.App.ChequeStampAlso, ChequeStatus.IssuedCleared, false), (S.App.ChequeBounceAction, ChequeStatus.IssuedBounced, true), (S.App.ChequeVoidAction, ChequeStatus.Voided, false)],
            ChequeStatus.IssuedBounced => [(S.App.ChequeStampAlso, ChequeStatus.IssuedCleared, false), (S.App.ChequeReissueAction, ChequeStatus.Issued, false), (S.App.ChequeVoidAction, ChequeStatus.Voided, false)],
            _ => [],
        };
        // Candidate moves are filtered through ChequeRules.CanMove, so a move the rules reject
        // never gets a button. Statuses not listed above get an empty array and therefore no
        // buttons.
        return actions.Where(a => ChequeRules.CanMove(status, a.To)).ToArray();
    }

    public override async Task Reload()
    {
        // This local holds the fetched data and shadows the grid field, which is why the grid is
        // reached as this.board further down. The ledger and columnSize are sent with the request.
        var board = await S.Send(new GetChequeBoard(ledger, columnSize));
        tabs.Children.Clear();
        // Each pill shows its ledger's count, is marked selected when it matches the current
        // ledger, and on click goes through SetLedger.
        tabs.Children.Add(Lists.FeltPill(Fmt.T(S.App.ChequesReceived + Fmt.N(board.Received)), S.Theme.Accent["emeraldWash"], ledger == ChequeDirection.Received, () => SetLedger(ChequeDirection.Received)));
        tabs.Children.Add(Lists.FeltPill(Fmt.T(S.App.ChequesIssued + Fmt.N(board.Issued)), S.Theme.Accent["violetWash"], ledger == ChequeDirection.Issued, () => SetLedger(ChequeDirection.Issued)));
        // The flow total is formatted as money and followed by the unit name.
        position.Text = Fmt.T(S.App.PositionUnit + Fmt.Money(board.InFlow) + " " + S.UnitName);

        // Clearing first keeps repeated reloads from stacking a second set of columns on top of
        // the old one.
        this.board.Children.Clear();
        var columns = Columns();
        for (var i = 0; i < columns.Length; i++)
        {
            var (title, codes) = columns[i];
            // Cards are assigned by status alone, so a card lands in whichever column lists its
            // status.
            var cards = board.Cards.Where(c => codes.Contains(c.Status)).ToList();
            // the history column puts bounced cheques first, then the most recent
            if (i == 2)
                cards = cards.OrderBy(c => c.Status is ChequeStatus.Bounced or ChequeStatus.IssuedBounced ? 0 : 1).ThenByDescending(c => c.Since).ToList();

            // Only the history column is flagged as closed, which adds the note about loaded
            // cards. For example, a bounced cheque from last month sorts above a cheque cleared
            // yesterday.
            var column = Column(title, cards, i == 2);
            Grid.SetColumn(column, i);
            this.board.Children.Add(column);
        }
    }

    private void SetLedger(ChequeDirection direction)
    {
        // Choosing the ledger that is already selected returns at once, without a refetch.
        if (ledger == direction)
            return;

        ledger = direction;
        // The reload is started and not awaited, so the click handler returns while the board
        // refreshes.
        _ = Ui.Run(Reload);
    }

    private WpfB Column(string title, IReadOnlyList<ChequeCard> cards, bool closed)
    {
        var head = new DockPanel { Margin = new Thickness(4, 0, 4, 12) };
        // The column total adds up only the cards passed in, so for history it covers just the
        // loaded cards, not the whole ledger.
        var amount = new TextBlock
        {
            Text = Fmt.Money(cards.Sum(c => c.Amount)), FontSize = 13,
            Foreground = Ui.B(S.Theme.Ink["feltMute"]), VerticalAlignment = VerticalAlignment.Center,
        };
        DockPanel.SetDock(amount, Dock.Right);
        head.Children.Add(amount);
        head.Children.Add(new TextBlock
        {
            Text = Fmt.T(title), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 17, Foreground = System.Windows.Media.Brushes.White, VerticalAlignment = VerticalAlignment.Center,
        });

        var stack = new StackPanel { Margin = new Thickness(6, 2, 6, 6) };
        foreach (var card in cards)
            stack.Children.Add(Row(card));
        // An empty column shows a short placeholder instead of blank space.
        if (cards.Count == 0)
            stack.Children.Add(new TextBlock
            {
                Text = S.App.ChequesClearedUp, FontSize = 13,
                Foreground = Ui.B(S.Theme.Ink["feltMute"]), Margin = new Thickness(0, 6, 0, 0),
            });

        // the history column only shows the latest cards
        if (closed)
            stack.Children.Add(new TextBlock
            {
                Text = Fmt.T(S.App.ChequesHistoryNote + Fmt.N(columnSize) + S.App.ChequesHistoryNoteEnd),
                FontSize = 12, Foreground = Ui.B(S.Theme.Ink["feltMute"]),
                TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 10, 0, 0),
            });

        var content = new DockPanel();
        DockPanel.SetDock(head, Dock.Top);
        content.Children.Add(head);
        // The header is docked on top and the scroller fills the rest, so the cards scroll while
        // the title and total stay put.
        content.Children.Add(Ui.Scroll(stack));

        return new WpfB
        {
            Background = Ui.B(S.Theme.Accent["feltWash"]), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(10, 14, 10, 6), Margin = new Thickness(7, 0, 7, 0),
            Child = content,
        };
    }

    /// <summary>
    /// Colour order: bounced is crimson, any other settled status is blue, and open cheques are
    /// coloured by due date. The result is reused for the card's left border and its day number.
    /// </summary>
    private static string Tone(ChequeCard card)
    {
        if (card.Status is ChequeStatus.Bounced or ChequeStatus.IssuedBounced)
            return S.Theme.Accent["crimson"];
        if (card.Status is not (ChequeStatus.InHand or ChequeStatus.Deposited or ChequeStatus.Issued))
            return S.Theme.Accent["blue"];

        // For example, due in 10 days gives blue, due in 3 days gives amber, and 2 days overdue
        // while in hand gives crimson. A deposited cheque past its date skips the crimson branch
        // and ends up amber, because a negative diff is not greater than 7.
        var diff = card.DueDate.DayNumber - S.Today.DayNumber;
        if (diff < 0 && card.Status != ChequeStatus.Deposited)
            return S.Theme.Accent["crimson"];

        return diff > 7 ? S.Theme.Accent["blue"] : S.Theme.Accent["amber"];
    }

    /// <summary>
    /// A row's gap label: what became of the cheque, or how far off its due date is.
    /// </summary>
    private static (string Main, string Sub, string Colour) Gap(ChequeCard card)
    {
        // Days until the due date, negative once it has passed. Settled statuses ignore it, and
        // open ones fall through to Due.
        var days = card.DueDate.DayNumber - S.Today.DayNumber;
        return card.Status switch
        {
            ChequeStatus.Cleared => (S.App.ChequeCleared, S.App.ChequePaidInto, S.Theme.Accent["emerald"]),
            ChequeStatus.IssuedCleared => (S.App.ChequeCleared, S.App.ChequeCashedOn, S.Theme.Accent["emerald"]),
            ChequeStatus.Bounced or ChequeStatus.IssuedBounced => (S.App.ChequeNoFunds, S.App.ChequeRefusedOn + Fmt.Date(card.Since), S.Theme.Accent["crimson"]),
            ChequeStatus.Endorsed => (S.App.ChequeGone, S.App.ChequeGivenOn, S.Theme.Ink["inkMute"]),
            ChequeStatus.ReturnedToDrawer => (S.App.ChequeGone, S.App.ChequeReturnedOn, S.Theme.Ink["inkMute"]),
            ChequeStatus.Voided => (S.App.ChequeVoided, S.App.Void, S.Theme.Ink["inkMute"]),
            // a cheque still at the bank past its date has been waiting that many days
            ChequeStatus.Deposited when days < 0 => (S.App.ChequeDue, Fmt.N(-days) + S.App.ChequeAtBankFor, S.Theme.Accent["orange"]),
            _ => Due(days),
        };
    }

    /// <summary>
    /// For example, -4 gives "4" plus the not-presented text in crimson, 0 gives the comes-up-today
    /// text in crimson, 5 is orange, and 12 is muted ink.
    /// </summary>
    private static (string Main, string Sub, string Colour) Due(int days) => days switch
    {
        < 0 => (S.App.ChequeDue, Fmt.N(-days) + S.App.ChequeNotPresented, S.Theme.Accent["crimson"]),
        0 => (S.App.ChequeDue, S.App.ChequeComesUpToday, S.Theme.Accent["crimson"]),
        _ => (S.App.ChequeDue, Fmt.N(days) + S.App.ChequeNotDueYet, days <= 7 ? S.Theme.Accent["orange"] : S.Theme.Ink["inkMute"]),
    };

    private FrameworkElement Row(ChequeCard card)
    {
        // Computed once and reused for the left border and for the colour of the stub's day
        // number.
        var tone = Tone(card);

        var top = new DockPanel();
        var number = new TextBlock
        {
            Text = Fmt.T(S.App.ChequeNo + card.Number), FontSize = 12, Foreground = Ui.B(S.Theme.Ink["inkMute"]),
            VerticalAlignment = VerticalAlignment.Center,
        };
        DockPanel.SetDock(number, Dock.Right);
        top.Children.Add(number);

        // A promissory note shows the cash label instead of a bank. An empty bank name falls back
        // to the generic cheque label.
        var bank = card.Instrument == InstrumentType.PromissoryNote
            ? S.App.InstrumentCash
            : (card.BankName.Length > 0 ? card.BankName : S.App.Cheque);
        top.Children.Add(new TextBlock
        {
            Text = Fmt.T(bank), FontSize = 14, FontWeight = WpfFontWeights.Bold,
            TextTrimming = TextTrimming.CharacterEllipsis, Margin = new Thickness(0, 0, 8, 0),
        });

        // The prefix depends on the ledger. Where is appended as the endorsee for an endorsed
        // cheque and as the branch otherwise, and only when it is not empty.
        var who = (ledger == ChequeDirection.Received ? S.App.ChequeFrom : S.App.ChequeTo) + card.PartyName;
        if (card.Where.Length > 0)
            who += card.Status == ChequeStatus.Endorsed ? S.App.ChequeEndorsedTo + card.Where : S.App.ChequeAtBranch + card.Where;
        var partyLine = new TextBlock
        {
            Text = Fmt.T(who), FontSize = 13, Foreground = Ui.B(S.Theme.Ink["inkMute"]),
            TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 0),
        };

        // Viewbox rather than an outsized font size, so when the column narrows the amount
        // shrinks instead of being clipped with no way to read the rest of it.
        var amount = new System.Windows.Controls.Viewbox
        {
            StretchDirection = System.Windows.Controls.StretchDirection.DownOnly,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 8, 0, 8),
            Child = new TextBlock
            {
                Text = Fmt.Money(card.Amount), FontSize = 22, FontWeight = WpfFontWeights.Bold,
                Foreground = Ui.B(S.Theme.Ink["ink"]),
            },
        };

        var (main, sub, colour) = Gap(card);
        // The cast assumes IconText puts a TextBlock second; if it does not, the cast throws.
        var gap = Ui.IconText(main, sub, Ui.B(colour), 14)
            .Also(g => { g.VerticalAlignment = VerticalAlignment.Center; ((TextBlock)g.Children[1]).FontSize = 12.5; ((TextBlock)g.Children[1]).FontWeight = WpfFontWeights.SemiBold; });

        // What this cheque can do now, so the desk reads as actions and not as a display.
        var actions = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
        // Without the manage permission no buttons are created, and the empty actions panel takes
        // no width.
        if (S.Can(Permission.TreasuryManage))
            foreach (var (label, to, quiet) in ColumnActions(card.Status))
            {
                // The Uid tags every status button with the same audit action name.
                var button = new WpfButton
                {
                    Content = label, MinHeight = 28, Padding = new Thickness(9, 0, 9, 0), Margin = new Thickness(5, 0, 0, 0),
                    FontSize = 12, FontWeight = WpfFontWeights.SemiBold,
                    Background = Ui.B(S.Theme.Ink["bgSoft"]),
                    BorderBrush = Ui.B(quiet ? S.Theme.Accent["crimson"] : S.Theme.Ink["border"]),
                    Foreground = Ui.B(quiet ? S.Theme.Accent["crimson"] : S.Theme.Ink["ink"]),
                    Uid = AuditActions.ChequeStatusChange,
                };
                // The dialog opens with the target status already chosen. Only a true result
                // reloads, and the reload replaces every row, including this one.
                button.Click += async (_, _) => await Ui.Run(async () =>
                {
                    if (await ChequeDialog.Show(card.Id, to))
                        await Reload();
                });
                actions.Children.Add(button);
            }

        // A row that cannot fit its actions beside the gap moves them under it.
        var middle = new WpfGrid();
        middle.ColumnDefinitions.Add(new ColumnDefinition { Width = System.Windows.GridLength.Auto });
        middle.ColumnDefinitions.Add(new ColumnDefinition());
        middle.RowDefinitions.Add(new RowDefinition { Height = System.Windows.GridLength.Auto });
        middle.RowDefinitions.Add(new RowDefinition { Height = System.Windows.GridLength.Auto });
        middle.Children.Add(gap);
        Grid.SetColumn(actions, 1);
        middle.Children.Add(actions);
        // Both parts are measured with unlimited space to get their natural widths. If those
        // widths plus a 10 pixel gap exceed the row, the actions move to row 1, spanning both
        // columns with a top margin of 8. For example, 120 + 200 + 10 against a width of 300
        // stacks them.
        middle.SizeChanged += (_, size) =>
        {
            gap.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            actions.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            var stacked = gap.DesiredSize.Width + actions.DesiredSize.Width + 10 > size.NewSize.Width;
            Grid.SetRow(actions, stacked ? 1 : 0);
            Grid.SetColumn(actions, stacked ? 0 : 1);
            Grid.SetColumnSpan(actions, stacked ? 2 : 1);
            actions.Margin = new Thickness(0, stacked ? 8 : 0, 0, 0);
        };

        var rows = new StackPanel { Margin = new Thickness(16, 12, 14, 12) };
        rows.Children.Add(top);
        rows.Children.Add(partyLine);
        rows.Children.Add(amount);
        rows.Children.Add(middle);

        // The due date on the stub: the day large, the month under it.
        var paper = new StackPanel { Width = 70, VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(0, 14, 0, 12) };
        // The stub is a fixed 70 pixels wide, so the body grid's auto column gives it that width
        // whatever the card's width.
        paper.Children.Add(new TextBlock { Text = S.App.ChequeDueDate, FontSize = 11, Foreground = Ui.B(S.Theme.Ink["inkMute"]), HorizontalAlignment = HorizontalAlignment.Center });
        // The due date is split into Jalali parts, so the day and month shown follow that
        // calendar.
        var (year, month, day) = Jalali.Parts(card.DueDate);
        paper.Children.Add(new TextBlock
        {
            Text = PersianText.Digits(day.ToString(System.Globalization.CultureInfo.InvariantCulture)),
            FontSize = 22, FontWeight = WpfFontWeights.Bold,
            Foreground = Ui.B(tone == S.Theme.Accent["amber"] ? S.Theme.Accent["orange"] : tone),
            HorizontalAlignment = HorizontalAlignment.Center,
        });
        paper.Children.Add(new TextBlock
        {
            Text = Fmt.T(Jalali.MonthName(month) + (year == Jalali.Year(S.Today) ? "" : " " + PersianText.Digits(year.ToString()))),
            FontSize = 11, Foreground = Ui.B(S.Theme.Ink["inkMute"]), HorizontalAlignment = HorizontalAlignment.Center,
        });

        // A dashed tear line between the slip and its stub.
        var stub = new System.Windows.Shapes.Line
        {
            Y1 = 0, Y2 = 1, Stretch = System.Windows.Media.Stretch.Fill, Width = 1,
            Stroke = Ui.B(S.Theme.Ink["border"]), StrokeThickness = 1,
            StrokeDashArray = new System.Windows.Media.DoubleCollection { 4, 3 },
            SnapsToDevicePixels = true,
        };
        // The text column takes the remaining width, and the tear line and stub size themselves to
        // their content.
        var body = new WpfGrid();
        body.ColumnDefinitions.Add(new ColumnDefinition());
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = System.Windows.GridLength.Auto });
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = System.Windows.GridLength.Auto });
        body.Children.Add(rows);
        Grid.SetColumn(stub, 1);
        body.Children.Add(stub);
        Grid.SetColumn(paper, 2);
        body.Children.Add(paper);

        // Every slip is never quite level; the angle comes from the id so it stays the same
        // on every render.
        var row = new WpfGrid
        {
            Margin = new Thickness(0, 0, 0, 14), Cursor = System.Windows.Input.Cursors.Hand,
            ToolTip = S.App.ChequeOpenTip, Uid = "treasury.cheque.open",
        };
        // This bare layer only carries the paper shadow. FindResource throws if the theme key is
        // not among the application resources.
        row.Children.Add(new WpfB { Background = Ui.B(S.Theme.Ink["bgSoft"]), Effect = (System.Windows.Media.Effects.Effect)System.Windows.Application.Current.FindResource(S.Theme.Shadow["paper"]) });
        row.Children.Add(new WpfB
        {
            Background = Ui.B(S.Theme.Ink["bgSoft"]),
            BorderBrush = Ui.B(tone), BorderThickness = new Thickness(4, 0, 0, 0),
            Child = body,
        });
        // The hash modulo 5 runs from -4 to 4, its absolute value from 0 to 4, and after
        // subtracting 2 the result spans -2 to 2, giving -0.6 to 0.6 degrees. For example, a
        // remainder of 3 gives 0.3 degrees. A render transform leaves layout untouched, so the
        // tilt does not shift the neighbouring cards.
        var angle = (Math.Abs(card.Id.GetHashCode() % 5) - 2) * 0.3;
        row.RenderTransformOrigin = new Point(.5, .5);
        row.RenderTransform = new System.Windows.Media.RotateTransform(angle);
        // The whole slip is the one way in: it opens for editing.
        row.MouseLeftButtonUp += async (_, _) => await Ui.Run(async () =>
        {
            // With no target status the dialog opens for general editing, and again only a true
            // result reloads the board.
            if (await ChequeDialog.Show(card.Id))
                await Reload();
        });
        return row;
    }
}
