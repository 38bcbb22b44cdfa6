/*
 * Shows the repair tickets as a register list filtered by tabs of status groups, with a side rail
 * that opens the selected ticket as a stage stepper, notes, a priced breakdown and action buttons.
 * Reload is the hub: it rebuilds the tab buttons from per-status counts, fetches one page of rows
 * for the active tab and search text, keeps or resets the selected id in `shown`, and then calls
 * ShowTicket to refill the rail. Row clicks, tab clicks, search edits and every finished dialog
 * (editor, status change, delivery) lead back into Reload, so list and rail always redraw
 * together. The editor dialog also packs accessories, a device lock and a condition grid into
 * single strings before saving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Reports;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>The repair register — every job, filtered by lifecycle stage, with the selected one opened in a side rail.</summary>
public sealed class TicketsScreen : Screen
{
    /// <summary>
    /// Ordered display stages. Their order drives the rail stepper through Steps and the status
    /// picker. WaitingParts and Cancelled are not listed, so Stage() shows a dash for them.
    /// </summary>
    private static readonly (string Label, TicketStatus Status)[] Stages =
    [
        (ResourcesApi.qem(), TicketStatus.Received),
        (ResourcesApi.qen(), TicketStatus.Diagnosing),
        (ResourcesApi.qeo(), TicketStatus.InRepair),
        (ResourcesApi.qep(), TicketStatus.Ready),
        (ResourcesApi.qeq(), TicketStatus.Delivered),
    ];
    private static readonly TicketStatus[] Reworkable = [TicketStatus.Received, TicketStatus.Diagnosing, TicketStatus.InRepair];

    /// <summary>
    /// Tab filters in display order. A null status array on the first tab means no filter: Reload
    /// sums every count for it, and ListTickets and Report receive null for it.
    /// </summary>
    private static readonly (string Label, TicketStatus[] Statuses)[] Tabs =
    [
        (ResourcesApi.qew(), null!),
        (ResourcesApi.qex(), [TicketStatus.Received]),
        (ResourcesApi.qey(), [TicketStatus.Diagnosing, TicketStatus.WaitingParts, TicketStatus.InRepair]),
        (ResourcesApi.qez(), [TicketStatus.Ready]),
        (ResourcesApi.qfa(), [TicketStatus.Delivered, TicketStatus.Cancelled]),
    ];

    public override string Heading => ResourcesApi.ncc();

    /// <summary>
    /// Index into Tabs of the active filter. Tab buttons set it before calling Reload.
    /// </summary>
    private int tab;
    /// <summary>
    /// Id of the ticket open in the rail. Reload keeps it only while it is on the current page,
    /// otherwise it moves to the first row, or to null when the page is empty.
    /// </summary>
    private Guid? shown;
    /// <summary>
    /// Last ticket loaded by ShowTicket, replaced on each rail refresh.
    /// </summary>
    private TicketView? ticket;
    private readonly TextBox search;
    private readonly StackPanel tabRow = new() { Orientation = Orientation.Horizontal, Margin = new Thickness(22, 0, 22, 12) };
    private readonly StackPanel list = new();
    private readonly Pager pager = new(200);
    private readonly StackPanel railTimeline = new();
    private readonly StackPanel railActions = new() { Orientation = Orientation.Horizontal, Margin = new Thickness(20, 12, 20, 14) };
    private readonly TextBlock railHint = new() { FontSize = 12.5, Foreground = Ui.B(ResourcesApi.mbv()) };
    private readonly TextBlock railTitle = new() { FontWeight = FontWeights.Bold, FontSize = 17, TextWrapping = TextWrapping.Wrap };
    private readonly TextBlock railSub = new() { FontSize = 12.5, Foreground = Ui.B(ResourcesApi.mbv()), FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Right };
    /// <summary>
    /// Column widths shared by the header and every row through Columns(). A 0 marks the one
    /// star-sized column, which has a minimum of 150. The other four are fixed pixel widths in the
    /// same order as the five headings.
    /// </summary>
    private static readonly double[] Widths = [0, 22, 170, 130, 128];
    private static readonly (string Label, TicketStatus Status)[] Steps = Stages;

    /// <summary>
    /// Looks up the stage label. A status missing from Stages yields a default tuple whose Label is
    /// null, so the ?? falls back to Fmt.Dash.
    /// </summary>
    private static string Stage(TicketStatus s) => Stages.FirstOrDefault(x => x.Status == s).Label ?? Fmt.Dash;
    /// <summary>
    /// Picks the tone key for a status cell. Ready, Cancelled, Delivered and WaitingParts have
    /// fixed tones. Any other status takes the WaitingParts tone only when its promised date is
    /// before S.Today, otherwise the default tone.
    /// </summary>
    private static string Stage(TicketStatus s, DateOnly? promised) => s switch
    {
        TicketStatus.Ready => ResourcesApi.mct(), TicketStatus.Cancelled => ResourcesApi.mcv(),
        TicketStatus.Delivered => ResourcesApi.mbv(), TicketStatus.WaitingParts => ResourcesApi.miv(),
        _ => promised is { } p && p < S.Today ? ResourcesApi.miv() : ResourcesApi.mhq(),
    };

    public TicketsScreen()
    {
        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, VerticalAlignment = VerticalAlignment.Center };
        // The same S.Can check gates the toolbar's new-ticket button, the keyboard shortcut in
        // PreviewKeyDown, and the rail's status and edit actions.
        var canNew = S.Can(ResourcesApi.oyt());
        // Every search change re-runs Reload through Ui.Run. The returned text box is kept in
        // `search` because Reload and Report read its text.
        var (searchBox, box) = Lists.Search(ResourcesApi.qeh(), async () => await Ui.Run(Reload), 240);
        search = box;
        searchBox.Margin = new Thickness(14, 0, 0, 0);
        var toolbar = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        if (canNew) toolbar.Children.Add(Lists.Action(ResourcesApi.mio(), ResourcesApi.qei(), Shortcuts.ListNew, () => Editor(null), true, false));
        // Saving the register to a file is offered only when S.IsRemote is false. Printing is
        // always offered.
        if (!S.IsRemote) toolbar.Children.Add(Lists.Icon(ResourcesApi.mic(), ResourcesApi.mid(), async () => await SaveRegister(), 38));
        toolbar.Children.Add(Lists.Icon(ResourcesApi.mie(), ResourcesApi.mif(), async () => await PrintRegister(), 38));

        var head = new DockPanel { Margin = new Thickness(22, 16, 22, 14) };
        DockPanel.SetDock(toolbar, Dock.Right);
        head.Children.Add(toolbar);
        head.Children.Add(new StackPanel { Orientation = Orientation.Horizontal }.Also(s => { s.Children.Add(title); s.Children.Add(searchBox); }));

        var headerCells = Columns();
        var headings = new[] { ResourcesApi.njd(), ResourcesApi.muh(), ResourcesApi.mez(), ResourcesApi.qej(), ResourcesApi.nnm() };
        // Header cells use the same Columns() grid as rows, so heading i sits above cell i. The
        // first column gets a wider left margin, as Cell does.
        for (var i = 0; i < headings.Length; i++)
        {
            // Copies i so that each Also lambda captures its own column index rather than the
            // shared loop variable.
            var column = i;
            headerCells.Children.Add(new TextBlock { Text = headings[i], FontSize = 12.5, FontWeight = FontWeights.Bold,
                Foreground = Ui.B(ResourcesApi.mbv()), VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(i == 0 ? 22 : 8, 0, 8, 0)
            }.Also(c => Grid.SetColumn(c, column)));
        }
        var headerRow = new Border { Background = Ui.B(ResourcesApi.mda()), BorderBrush = Ui.B(ResourcesApi.mcg()),
            BorderThickness = new Thickness(0, 1.5, 0, 1.5), Height = 36, Child = headerCells };

        var registerPane = new DockPanel();
        // Head, tab row and header are docked to the top in this order. The scrolling list is
        // added last, so it fills the remaining space.
        foreach (UIElement piece in new UIElement[] { head, tabRow, headerRow })
        { DockPanel.SetDock(piece, Dock.Top); registerPane.Children.Add(piece); }
        registerPane.Children.Add(Ui.Scroll(list));
        var register = Sheet(registerPane);
        register.Margin = new Thickness(9, 14, 18, 18);

        var railHead = new StackPanel { Margin = new Thickness(20, 16, 20, 12) };
        railHead.Children.Add(railHint); railHead.Children.Add(railTitle); railHead.Children.Add(railSub);
        var railPane = new DockPanel();
        var railHeadBorder = new Border { BorderBrush = Ui.B(ResourcesApi.mcg()), BorderThickness = new Thickness(0, 0, 0, 1.5), Child = railHead };
        DockPanel.SetDock(railHeadBorder, Dock.Top);
        railPane.Children.Add(railHeadBorder);
        var railFoot = new Border { Background = Ui.B(ResourcesApi.mda()), Child = new StackPanel().Also(s => {
            s.Children.Add(Lists.Dashed()); s.Children.Add(railActions); }) };
        DockPanel.SetDock(railFoot, Dock.Bottom);
        railPane.Children.Add(railFoot);
        railPane.Children.Add(Ui.Scroll(railTimeline));
        // The rail is a fixed-width sheet docked to the right. It holds a header (hint, device
        // title, serial), a scrolling timeline and a footer of action buttons that ShowTicket
        // refills.
        var rail = Sheet(railPane);
        rail.Width = 420; rail.Margin = new Thickness(18, 14, 9, 18);

        var layout = new DockPanel();
        DockPanel.SetDock(rail, Dock.Right);
        layout.Children.Add(rail);
        layout.Children.Add(register);
        Content = layout;
        // The new-ticket shortcut is skipped while a TextBox has focus, so typing the same keys in
        // the search box does not open the editor.
        PreviewKeyDown += async (_, e) =>
        {
            if (Shortcuts.Is(e, ResourcesApi.mdm(), ResourcesApi.mjn()) && canNew && Keyboard.FocusedElement is not TextBox)
            { e.Handled = true; await Ui.Run(() => Editor(null)); }
        };
    }

    public override async Task Reload()
    {
        // Counts per status are fetched first, so the tab labels always show totals for all
        // statuses, independent of the search text.
        var counts = await S.Send(new Soldalin.App.Verticals.CountTickets());
        tabRow.Children.Clear();
        for (var i = 0; i < Tabs.Length; i++)
        {
            var (label, statuses) = Tabs[i];
            // The unfiltered tab sums every count. The other tabs sum their own statuses, with
            // missing statuses counting 0. For example, counts of Diagnosing 2, WaitingParts 1 and
            // InRepair 4 label the third tab with 7.
            var count = statuses is null ? counts.Values.Sum() : statuses.Sum(s => counts.GetValueOrDefault(s));
            // Hides the button whose label matches the first tab's label when its count is 0,
            // unless that tab is the selected one.
            if (label == ResourcesApi.qew() && count == 0 && tab != i) continue;
            var selected = i == tab;
            // Copies i so that the click handler selects this tab rather than the loop's final
            // index.
            var index = i;
            var button = new Button
            {
                Content = Fmt.T(label + ResourcesApi.mpi() + Fmt.N(count)),
                MinHeight = 34, Padding = new Thickness(14, 0, 14, 0), Margin = new Thickness(0, 0, 8, 0),
                Focusable = false, Uid = ResourcesApi.rhj(),
                Background = selected ? Ui.B(ResourcesApi.mhq()) : Ui.B(ResourcesApi.mbx()),
                Foreground = selected ? Brushes.White : Ui.B(ResourcesApi.mcg()),
                BorderBrush = Ui.B(selected ? ResourcesApi.mhq() : ResourcesApi.mep()),
                FontWeight = selected ? FontWeights.Bold : FontWeights.Normal,
            };
            button.Click += async (_, _) => { tab = index; await Ui.Run(Reload); };
            tabRow.Children.Add(button);
        }
        var active = Tabs[tab].Statuses;
        // Fetches the current page using the search text and the active tab's statuses. A null
        // status array on the first tab leaves the list unfiltered.
        var page = await S.Send(new Soldalin.App.Verticals.ListTickets(null, search.Text, pager.Page, pager.Size, active));
        // Keeps the selection if it is still among the loaded rows. Otherwise it moves to the
        // first row, or to null when the page is empty.
        if (shown is null || page.Items.All(t => t.Id != shown.Value)) shown = page.Items.FirstOrDefault()?.Id;
        list.Children.Clear();
        foreach (var row in page.Items) list.Children.Add(Row(row));
        // An empty page shows a single placeholder text in place of rows.
        if (page.Items.Count == 0) list.Children.Add(new TextBlock { Text = ResourcesApi.rhk(), Foreground = Ui.B(ResourcesApi.mbv()), Margin = new Thickness(22, 18, 22, 18) });
        // The rail is refreshed last because it depends on `shown` as just settled above.
        await ShowTicket();
    }

    private Border Row(TicketRow row)
    {
        // Row highlighting compares against `shown`, so it must already be settled by Reload
        // before rows are built.
        var selected = row.Id == shown;
        Grid grid = Columns();
        grid.Children.Add(Cell(row.Number, 0, ResourcesApi.mcg(), true));
        grid.Children.Add(new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) }.Also(d =>
        {
            d.Children.Add(new TextBlock { Text = Fmt.T(row.DeviceName), TextTrimming = TextTrimming.CharacterEllipsis });
            d.Children.Add(new TextBlock { Text = row.UnderWarranty ? ResourcesApi.ptt() : ResourcesApi.maq(), FontSize = 11.5,
                Foreground = Ui.B(ResourcesApi.mct()), Visibility = row.UnderWarranty ? Visibility.Visible : Visibility.Collapsed });
        }).Also(d => Grid.SetColumn(d, 1)));
        grid.Children.Add(Cell(row.PartyName, 2, ResourcesApi.mcg()));
        grid.Children.Add(Cell(Fmt.Date(row.ReceivedOn), 3, ResourcesApi.mbv()));
        // Overdue applies only to open tickets: a status outside Ready, Delivered and Cancelled
        // whose promised date is before S.Today. Stage() uses the same date test for its tone.
        var overdue = row.Status is not (TicketStatus.Ready or TicketStatus.Delivered or TicketStatus.Cancelled)
            && row.PromisedOn is { } promised && promised < S.Today;
        // The status cell is the stage label plus a suffix when overdue. Its tone comes from the
        // two-argument Stage, and it is bold unless the ticket is Delivered.
        grid.Children.Add(Cell(Stage(row.Status) + (overdue ? ResourcesApi.qek() : ResourcesApi.maq()), 4,
            Stage(row.Status, row.PromisedOn), row.Status != TicketStatus.Delivered));

        var border = new Border
        {
            Background = selected ? Ui.B(ResourcesApi.mda()) : Brushes.Transparent,
            BorderBrush = selected ? Ui.B(ResourcesApi.mhq()) : Ui.B(ResourcesApi.nmc()),
            BorderThickness = selected ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
            MinHeight = 46, Padding = new Thickness(0, 5, 0, 5), Cursor = Cursors.Hand,
            Child = grid, Uid = ResourcesApi.qel(),
        };
        // A double click opens the editor for this row. A single click on a row that is not yet
        // selected moves the selection and reloads the whole screen, which also redraws the rail.
        border.MouseLeftButtonUp += async (_, e) =>
        {
            if (e.ClickCount > 1) { await Ui.Run(() => Editor(row.Id)); return; }
            if (shown == row.Id) return;
            shown = row.Id;
            await Ui.Run(Reload);
        };
        return border;
    }

    private static Grid Columns()
    {
        var grid = new Grid();
        // Builds one column per Widths entry. A 0 becomes a 1* star column with MinWidth 150, and
        // any other value a fixed width with no minimum.
        foreach (var width in Widths)
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = width == 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(width),
                MinWidth = width == 0 ? 150 : 0,
            });
        return grid;
    }

    /// <summary>
    /// Cell shape shared by header-aligned rows. Column 0 gets a left margin of 22 and the others
    /// 8, matching the header cells.
    /// </summary>
    internal static TextBlock Cell(string text, int column, string tone = "Ink", bool bold = false) =>
        new TextBlock
        {
            Text = Fmt.T(text), Foreground = Ui.B(tone), FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
            VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis, Margin = new Thickness(column == 0 ? 22 : 8, 0, 8, 0),
        }.Also(c => Grid.SetColumn(c, column));

    /// <summary>
    /// Formats a date with the mcr resource format in the invariant culture. A null date gives the
    /// maq resource string.
    /// </summary>
    internal static string DateText(DateOnly? date) =>
        date?.ToString(ResourcesApi.mcr(), CultureInfo.InvariantCulture) ?? ResourcesApi.maq();

    // ---------------------------------------------------------------- the rail

    private async Task ShowTicket()
    {
        railTimeline.Children.Clear();
        railActions.Children.Clear();
        // With no selection the rail request is skipped and the view is null, which leads to the
        // empty rail branch below.
        ticket = shown is { } id ? await S.Send(new Soldalin.App.Verticals.GetTicket(id)) : null;
        // Copies the field into a local so that the action lambdas below keep this ticket even
        // after a later refresh replaces `ticket`.
        var view = ticket;
        if (view is null)
        {
            railHint.Text = ResourcesApi.maq();
            railTitle.Text = ResourcesApi.rfj();
            railSub.Text = ResourcesApi.maq();
            return;
        }
        // The hint joins the ticket number and party name, and appends the mobile with the same
        // separator only when one is present.
        railHint.Text = Fmt.T(ResourcesApi.rfk() + view.Number + ResourcesApi.mij() + view.PartyName
            + (view.PartyMobile.Length > 0 ? ResourcesApi.mij() + view.PartyMobile : ResourcesApi.maq()));
        railTitle.Text = Fmt.T(view.DeviceName);
        railSub.Text = view.Serial;
        railSub.Visibility = view.Serial.Length > 0 ? Visibility.Visible : Visibility.Collapsed;

        // Index of the current status in Steps. A status missing from Steps, such as WaitingParts,
        // gives -1, so no dot is marked done or current unless the ticket is Delivered.
        var at = Array.FindIndex(Steps, s => s.Status == view.Status);
        var stepper = new UniformGrid { Columns = Steps.Length, Margin = new Thickness(14, 16, 14, 12) };
        for (var i = 0; i < Steps.Length; i++)
        {
            // A step is done when it comes before the current one. For Delivered every step counts
            // as done, and Delivered is also the current step.
            var done = at >= 0 && i < at || view.Status == TicketStatus.Delivered;
            var current = i == at;
            var dot = new Border
            {
                Width = 26, Height = 26, CornerRadius = new CornerRadius(13), HorizontalAlignment = HorizontalAlignment.Center,
                Background = Ui.B(done || current ? ResourcesApi.mhq() : ResourcesApi.mbx()),
                BorderBrush = Ui.B(done || current ? ResourcesApi.mhq() : ResourcesApi.mhx()),
                BorderThickness = new Thickness(1.5),
                Child = done || current ? Ui.Icon(ResourcesApi.mor(), Brushes.White, 13) : null,
            };
            var step = new StackPanel();
            step.Children.Add(dot);
            step.Children.Add(new TextBlock { Text = Steps[i].Label, FontSize = 11.5, FontWeight = current ? FontWeights.Bold : FontWeights.Normal,
                Foreground = Ui.B(current ? ResourcesApi.mcg() : ResourcesApi.mbv()), HorizontalAlignment = HorizontalAlignment.Center,
                TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 0) });
            stepper.Children.Add(step);
        }
        // A Cancelled ticket shows a single label in place of the stepper.
        railTimeline.Children.Add(view.Status != TicketStatus.Cancelled
            ? stepper
            : (FrameworkElement)new TextBlock { Text = ResourcesApi.rfl(), Foreground = Ui.B(ResourcesApi.mcv()), FontWeight = FontWeights.Bold, Margin = new Thickness(20, 14, 20, 6) });

        // Adds a labelled note only when its text has non-whitespace content, so empty problem,
        // diagnosis or accessory fields leave no heading.
        void Note(string label, string text)
        {
            if (text.Trim().Length == 0) return;
            railTimeline.Children.Add(new TextBlock { Text = label, FontSize = 12.5, Foreground = Ui.B(ResourcesApi.mbv()), Margin = new Thickness(20, 10, 20, 4) });
            railTimeline.Children.Add(new TextBlock { Text = Fmt.T(text), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(20, 0, 20, 4) });
        }
        Note(ResourcesApi.rfm(), view.Problem);
        Note(ResourcesApi.rfn(), view.Diagnosis);
        Note(ResourcesApi.rfo(), view.Accessories);

        // The promised date is shown only for tickets not yet delivered or cancelled. A date
        // before S.Today gets a suffix and the miv tone.
        if (view.PromisedOn is { } promised && view.Status is not (TicketStatus.Delivered or TicketStatus.Cancelled))
            railTimeline.Children.Add(new TextBlock
            {
                Text = Fmt.T(ResourcesApi.rfp() + Fmt.Date(promised) + (promised < S.Today ? ResourcesApi.rfq() : ResourcesApi.maq())),
                Foreground = Ui.B(promised < S.Today ? ResourcesApi.miv() : ResourcesApi.mbv()),
                FontSize = 12.5, Margin = new Thickness(20, 8, 20, 0),
            });

        railTimeline.Children.Add(new TextBlock { Text = ResourcesApi.rfr(), FontSize = 12.5, Foreground = Ui.B(ResourcesApi.mbv()), Margin = new Thickness(20, 14, 20, 4) });
        // Each part line is rounded to a whole amount. For example, quantity 2.5 at unit price
        // 1,000 gives 2,500. A quantity of 1 omits the quantity suffix.
        var lines = view.Parts.Select(p => (Label: Fmt.T(p.ItemName) + (p.Quantity != 1 ? Fmt.T(ResourcesApi.mtl() + Fmt.Qty(p.Quantity)) : ResourcesApi.maq()),
            Amount: (long)Math.Round(p.Quantity * p.UnitPrice))).ToList();
        // A labour line is added for a positive fee, or for any warranty ticket even when its fee
        // is 0. Travel is added only when positive.
        if (view.LaborFee > 0 || view.UnderWarranty) lines.Add((ResourcesApi.rfs(), view.LaborFee));
        if (view.TravelFee > 0) lines.Add((ResourcesApi.rft(), view.TravelFee));
        // Under warranty each line is passed a null amount, which Amount renders as the ptt text
        // in the mct tone instead of money.
        foreach (var (label, amount) in lines)
            railTimeline.Children.Add(Amount(label, view.UnderWarranty ? (long?)null : amount, false));
        if (!view.UnderWarranty && view.Discount > 0)
            railTimeline.Children.Add(Amount(ResourcesApi.mqh(), -view.Discount, false));
        // The total is 0 under warranty. Otherwise it is the sum of the lines minus the discount.
        // For example, parts 3,000 plus labour 500 minus discount 200 gives 3,300.
        railTimeline.Children.Add(Amount(ResourcesApi.mii(), view.UnderWarranty ? 0 : lines.Sum(x => x.Amount) - view.Discount, true));
        // The warranty box appears when the ticket is under warranty or has warranty text. Text
        // plus warranty adds the rfv suffix, and warranty with no text shows rfu.
        if (view.UnderWarranty || view.WarrantyInfo.Length > 0)
            railTimeline.Children.Add(new Border
            {
                Background = Ui.B(ResourcesApi.mbw()), Padding = new Thickness(12, 9, 12, 9), Margin = new Thickness(20, 12, 20, 12),
                Child = Ui.IconText(ResourcesApi.nlf(),
                    view.WarrantyInfo.Length > 0 ? view.WarrantyInfo + (view.UnderWarranty ? ResourcesApi.rfv() : ResourcesApi.maq()) : ResourcesApi.rfu(),
                    Ui.B(ResourcesApi.mhq()), 15).Also(s =>
                    {
                        // Relies on the IconText panel holding its text as the second child, which
                        // is restyled to wrap.
                        var text = (TextBlock)s.Children[1];
                        text.TextWrapping = TextWrapping.Wrap;
                        text.FontSize = 12.5;
                        text.Foreground = Ui.B(ResourcesApi.mcg());
                    }),
            });

        // The receipt print action is always offered. Every action below requires the same S.Can
        // permission as creating tickets.
        railActions.Children.Add(Lists.Action(ResourcesApi.mie(), ResourcesApi.rfw(), ResourcesApi.maq(), () => Printing.TicketReceipt(view), false, false));
        if (!S.Can(ResourcesApi.oyt())) return;
        // Next maps Received to Diagnosing, Diagnosing to WaitingParts, WaitingParts to InRepair
        // and InRepair to Ready. Ready has no target and so routes to Deliver. Delivered and
        // Cancelled get no forward action.
        if (Next(view.Status) is { } next)
            railActions.Children.Add(Lists.Action(next.Icon, next.Label, ResourcesApi.maq(),
                () => next.To is { } to ? Status(view, to) : Deliver(view), true, false));
        // Edit and manual status picking are offered only while the ticket is still open.
        if (view.Status is not (TicketStatus.Delivered or TicketStatus.Cancelled))
        {
            railActions.Children.Add(Lists.Icon(ResourcesApi.nkw(), ResourcesApi.rfx(), () => Editor(view.Id), 36));
            railActions.Children.Add(Lists.Icon(ResourcesApi.nsf(), ResourcesApi.rfy(), () => PickStatus(view), 36));
        }
    }

    /// <summary>The step a ticket takes next; none means it goes out through delivery.</summary>
    private static (string Label, string Icon, TicketStatus? To)? Next(TicketStatus status) => status switch
    {
        TicketStatus.Received => (ResourcesApi.qem(), ResourcesApi.mik(), TicketStatus.Diagnosing),
        TicketStatus.Diagnosing => (ResourcesApi.qen(), ResourcesApi.mhf(), TicketStatus.WaitingParts),
        TicketStatus.WaitingParts => (ResourcesApi.qeo(), ResourcesApi.mhf(), TicketStatus.InRepair),
        TicketStatus.InRepair => (ResourcesApi.qep(), ResourcesApi.mkr(), TicketStatus.Ready),
        TicketStatus.Ready => (ResourcesApi.qeq(), ResourcesApi.opm(), null),
        _ => null,
    };

    /// <summary>
    /// Builds one money row in the rail: a bold value docked right and the label filling the left.
    /// A null amount shows ptt text. Total rows are bold and drop the bottom rule.
    /// </summary>
    private static DockPanel Amount(string label, long? amount, bool total)
    {
        var line = new DockPanel { Margin = new Thickness(20, 0, 20, 0) };
        var value = new TextBlock
        {
            Text = amount is { } money ? Fmt.Money(money) : ResourcesApi.ptt(),
            FontWeight = FontWeights.Bold,
            Foreground = Ui.B(amount is null ? ResourcesApi.mct() : ResourcesApi.mcg()),
            VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(12, 0, 0, 0),
        };
        DockPanel.SetDock(value, Dock.Right);
        line.Children.Add(value);
        line.Children.Add(new TextBlock { Text = label, FontWeight = total ? FontWeights.Bold : FontWeights.Normal,
            HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center });
        var holder = new DockPanel();
        holder.Children.Add(new Border { BorderBrush = Ui.B(ResourcesApi.nmc()), BorderThickness = new Thickness(0, 0, 0, total ? 0 : 1),
            Padding = new Thickness(0, 8, 0, 8), Child = line });
        return holder;
    }

    private async Task PrintRegister()
    {
        Printing.Report(await Report());
    }

    private async Task SaveRegister()
    {
        // A cancelled file picker returns null and ends the export before any report is built.
        if (Dialogs.PickFile(ResourcesApi.qit(), true, Heading + ResourcesApi.qiu()) is not { } path) return;
        await S.Send(new Soldalin.App.Company.ExportReportToExcel(await Report(), path, S.Unit));
        Dialogs.Info(ResourcesApi.qiv());
    }

    private async Task<ReportResult> Report()
    {
        // The report pulls page 1 with a size of 100000 under the same search text and tab filter
        // as the list, so it is not limited to the page on screen.
        var page = await S.Send(new Soldalin.App.Verticals.ListTickets(null, search.Text, 1, 100000, Tabs[tab].Statuses));
        // The subtitle joins the total count with the current date. Each row's ten values follow
        // the column order above: number, received, party, mobile, device, serial, technician,
        // promised, warranty and stage.
        return new ReportResult(Heading, Fmt.N(page.Total) + ResourcesApi.rhl() + Fmt.Date(S.Today),
            [
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.njd(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.qej(), Soldalin.App.Reports.ColumnKind.Date, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.mez(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.osq(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.muh(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.mup(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.rgz(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.rhm(), Soldalin.App.Reports.ColumnKind.Date, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.ptt(), Soldalin.App.Reports.ColumnKind.Text, false),
                new Soldalin.App.Reports.ReportColumn(ResourcesApi.nnm(), Soldalin.App.Reports.ColumnKind.Text, false),
            ],
            [.. page.Items.Select(t => new Soldalin.App.Reports.ReportRow([t.Number, DateText(t.ReceivedOn), t.PartyName, t.PartyMobile, t.DeviceName, t.Serial, t.TechnicianName, DateText(t.PromisedOn), t.UnderWarranty ? ResourcesApi.rfe() : ResourcesApi.maq(), Stage(t.Status)], null, null, false))]);
    }

    // ---------------------------------------------------------------- the editor

    private async Task Editor(Guid? id)
    {
        // A null id opens a blank editor. Otherwise the full ticket is fetched and every field is
        // prefilled from it.
        var ticket = id is { } known ? await S.Send(new Soldalin.App.Verticals.GetTicket(known)) : null;
        var intake = new JalaliDateBox(ticket?.ReceivedOn, false);
        var party = new LookupBox(ResourcesApi.mlb());
        var device = Ui.Input(ticket?.DeviceName ?? ResourcesApi.maq(), null);
        var serial = Ui.Input(ticket?.Serial ?? ResourcesApi.maq(), null);
        var inventory = Ui.Input(ticket?.Accessories ?? ResourcesApi.maq(), null);
        var complaint = Ui.MultiLine(ticket?.Problem ?? ResourcesApi.maq(), 2);
        var checks = Ui.MultiLine(ticket?.Diagnosis ?? ResourcesApi.maq(), 2);
        var technician = new LookupBox(ResourcesApi.mlb());
        var promised = new JalaliDateBox(ticket?.PromisedOn, true);
        CheckBox underWarranty = new() { Content = ResourcesApi.mth(), IsChecked = ticket?.UnderWarranty ?? false };
        var labor = new AmountBox(ticket?.LaborFee ?? 0);
        var travelFee = new AmountBox(ticket?.TravelFee ?? 0);
        var discount = new AmountBox(ticket?.Discount ?? 0);
        var technicianRate = new NumberBox(ticket?.TechnicianPercent ?? 0);
        var notes = Ui.Input(ticket?.Notes ?? ResourcesApi.maq(), null);
        // Lookup boxes show the stored party and technician names. The technician is optional and
        // is set only when present.
        if (ticket is not null)
        {
            party.Set(ticket.PartyId, Fmt.T(ticket.PartyName));
            if (ticket.TechnicianId is { } technicianId) technician.Set(technicianId, Fmt.T(ticket.TechnicianName));
        }

        EditRows parts = new([(ResourcesApi.nzm(), 0), (ResourcesApi.mpv(), 80), (ResourcesApi.mqg(), 130)]);
        List<(LookupBox Item, NumberBox Quantity, AmountBox Unit)> partRows = [];
        // Each part row's cells are tracked in partRows so that Save can read them. The remove
        // callback drops them from the list when the row is deleted in the editor.
        void addPart(TicketPartView? row)
        {
            (LookupBox Item, NumberBox Quantity, AmountBox Unit) cells = (new LookupBox(ResourcesApi.nff()), new NumberBox(row?.Quantity ?? 1), new AmountBox(row?.UnitPrice ?? 0));
            if (row is not null) cells.Item.Set(row.ItemId, Fmt.T(row.ItemName));
            partRows.Add(cells);
            parts.Add([cells.Item, cells.Quantity, cells.Unit], () => partRows.Remove(cells));
        }
        foreach (var part in ticket?.Parts ?? Array.Empty<TicketPartView>()) addPart(part);
        var addPartButton = Ui.Btn(ResourcesApi.own(), () => { addPart(null); return Task.CompletedTask; }, ResourcesApi.mei());
        addPartButton.HorizontalAlignment = HorizontalAlignment.Left;

        var chips = new[]
        {
            ResourcesApi.rfz(), ResourcesApi.rga(), ResourcesApi.rgb(), ResourcesApi.rgc(), ResourcesApi.rgd(),
        };
        // Stored accessories are split on either the Arabic or the Latin comma, with blanks
        // removed and entries trimmed.
        List<string> paid = (ticket?.Accessories ?? ResourcesApi.maq()).Split(['،', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        // paid.Remove returns true when a chip's text is found, so that chip starts checked and
        // its text leaves `paid`. Only the first matching entry is removed.
        List<(string Key, ToggleButton Chip)> buttons = chips.Select(x => (x, Lists.Chip(x, null, paid.Remove(x)))).ToList();
        // Whatever no chip matched stays as free text in the inventory field.
        inventory.Text = string.Join(ResourcesApi.mtd(), paid);
        var chipRow = new WrapPanel(); foreach (var b in buttons.Select(x => x.Chip)) chipRow.Children.Add(b);

        var lockKind = ticket?.LockKind ?? DeviceLock.None;
        var pin = new PasswordBox { Uid = ResourcesApi.rge(), MaxLength = 16 };
        // Pattern taps as cell indices 0 to 8 in tap order. Cell i sits at row i/3 and column i%3
        // of the 3x3 grid.
        List<int> pattern = [];
        var dots = new Grid { Width = 132, Height = 132, HorizontalAlignment = HorizontalAlignment.Left };
        List<Border> dotViews = [];
        for (var r = 0; r < 3; r++) { dots.RowDefinitions.Add(new RowDefinition()); dots.ColumnDefinitions.Add(new ColumnDefinition()); }
        for (var i = 0; i < 9; i++)
        {
            var at = i;
            var dot = new Border { Width = 26, Height = 26, CornerRadius = new CornerRadius(13), Cursor = Cursors.Hand, Uid = ResourcesApi.rgf() };
            // A cell already in the pattern ignores further taps, so each index appears at most
            // once.
            dot.MouseLeftButtonUp += (_, _) => { if (!pattern.Contains(at)) { pattern.Add(at); PatternOnScreen(); } };
            Grid.SetRow(dot, i / 3); Grid.SetColumn(dot, i % 3);
            dots.Children.Add(dot); dotViews.Add(dot);
        }
        PatternOnScreen();
        Button clear = Ui.Btn(ResourcesApi.rgg(), () => { pattern.Clear(); PatternOnScreen(); return Task.CompletedTask; }, ResourcesApi.mei());
        StackPanel pinGrid = Ui.V(4, [Ui.T(ResourcesApi.mta(), 12, false, Tone.Muted, false), pin]);
        StackPanel patternGrid = Ui.V(6, [Ui.T(ResourcesApi.rgh(), 12, false, Tone.Muted, false), dots, clear]);
        // Switching the lock mode only toggles which input is visible. Pin and pattern values kept
        // in the other mode are ignored by Save.
        var mode = Lists.Segments([(ResourcesApi.rgi(), DeviceLock.None), (ResourcesApi.mta(), DeviceLock.Pin), (ResourcesApi.msz(), DeviceLock.Pattern)], lockKind, choice =>
        { lockKind = choice; SyncLockRows(); return Task.CompletedTask; });
        mode.HorizontalAlignment = HorizontalAlignment.Left; mode.Margin = new Thickness(0);
        SyncLockRows();

        var plainReading = new TextBlock { FontSize = 12, Foreground = Ui.B(ResourcesApi.mcw()), TextWrapping = TextWrapping.Wrap,
            Text = ticket is { HasLock: true } ? ResourcesApi.rgk() : ResourcesApi.rgj() };
        // The reveal button exists only for a ticket that already has a lock, and only when S.Can
        // allows the rgl permission.
        Button? reveal = ticket is { HasLock: true } && S.Can(ResourcesApi.rgl()) ? Ui.Btn(ResourcesApi.rgm(), RevealLock, ResourcesApi.mei()) : null;

        var lockPanel = Ui.V(8, [mode, pinGrid, patternGrid, new Border
            { Background = Ui.B(ResourcesApi.mbw()), Padding = new Thickness(10, 8, 10, 8), Child = plainReading }, reveal]);
        var marks = new[] { ResourcesApi.rgn(), ResourcesApi.rgo(), ResourcesApi.rgp(), ResourcesApi.rgq(), ResourcesApi.rgr(), ResourcesApi.rgs() };
        var grades = new[] { ResourcesApi.pcv(), ResourcesApi.rgt(), ResourcesApi.rgu() };
        // Condition is parsed from '|'-separated entries split on ':'. An entry that does not
        // split into exactly two parts is dropped.
        var conditions = (ticket?.Condition ?? ResourcesApi.maq()).Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(x => x.Split(':')).Where(x => x.Length == 2).ToDictionary(x => x[0], x => x[1]);
        // Each mark starts from its stored grade, or from pcv when none is stored. Segment clicks
        // overwrite the entry that Save writes back.
        var holders = marks.ToDictionary(x => x, x => conditions.GetValueOrDefault(x, ResourcesApi.pcv()));
        var conditionGrid = new UniformGrid { Columns = 2 };
        foreach (var mark in marks)
        {
            var box = new DockPanel { Margin = new Thickness(0, 0, 12, 6) };
            var row = Lists.Segments(grades.Select(x => (x, x)).ToList(), holders[mark], async text => { holders[mark] = text; await Task.CompletedTask; });
            row.Margin = new Thickness(0); DockPanel.SetDock(row, Dock.Right); box.Children.Add(row);
            box.Children.Add(new TextBlock { Text = mark, VerticalAlignment = VerticalAlignment.Center });
            conditionGrid.Children.Add(box);
        }
        // For a new ticket the SMS box defaults to the S.Has result. When S.Has returns false the
        // box is disabled.
        CheckBox sms = new() { Content = ResourcesApi.rgv(), IsChecked = ticket?.SmsWhenReady ?? S.Has(ResourcesApi.niu()), IsEnabled = S.Has(ResourcesApi.niu()) };

        var body = Ui.V(8,
        [
            ticket?.WarrantyInfo is { Length: > 0 } w ? Ui.T(w, 13.5, false, Tone.Good, false) : null,
            Ui.Form(3, [(ResourcesApi.rgw(), intake), (ResourcesApi.ocj(), party), (ResourcesApi.rgx(), device), (ResourcesApi.oie(), serial), (ResourcesApi.rgy(), inventory), (ResourcesApi.rgz(), technician), (ResourcesApi.rha(), promised), (ResourcesApi.rhb() + S.UnitName + ResourcesApi.mce(), labor), (ResourcesApi.rhc() + S.UnitName + ResourcesApi.mce(), travelFee), (ResourcesApi.rhd() + S.UnitName + ResourcesApi.mce(), discount), (ResourcesApi.rhe(), technicianRate), (ResourcesApi.nga(), notes)]),
            Ui.H2(ResourcesApi.rfo()), chipRow,
            Ui.H2(ResourcesApi.rhf()), lockPanel,
            Ui.H2(ResourcesApi.rhg()), conditionGrid,
            underWarranty, sms,
            Ui.Form(2, [(ResourcesApi.rhh(), complaint), (ResourcesApi.rfn(), checks)]),
            Ui.H2(ResourcesApi.rhi()), parts, addPartButton,
        ]);
        // New tickets use the qei title. Existing ones show the rfk prefix plus the ticket number.
        var title = ticket is null ? ResourcesApi.qei() : ResourcesApi.rfk() + Fmt.T(ticket.Number);
        // Save runs as the dialog's confirm callback, and the screen reloads only when
        // Dialogs.Form returns true.
        if (!Dialogs.Form(title, body, Save, 940, ResourcesApi.mhs(), false)) return;
        await Reload();

        /// Dark dots for the path, empty ones for the rest.
        void PatternOnScreen()
        {
            for (var i = 0; i < dotViews.Count; i++)
            {
                // Position of the cell in the tap order. Tapped cells are filled and numbered from
                // 1. Untapped cells revert to empty with no child.
                var at = pattern.IndexOf(i);
                dotViews[i].Background = Ui.B(at >= 0 ? ResourcesApi.mhq() : ResourcesApi.mhx());
                dotViews[i].Child = at < 0 ? null : new TextBlock
                { Text = Fmt.N(at + 1), Foreground = Brushes.White, FontSize = 11, FontWeight = FontWeights.Bold,
                  HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            }
        }

        void SyncLockRows()
        {
            pinGrid.Visibility = lockKind == DeviceLock.Pin ? Visibility.Visible : Visibility.Collapsed;
            patternGrid.Visibility = lockKind == DeviceLock.Pattern ? Visibility.Visible : Visibility.Collapsed;
        }

        async Task RevealLock()
        {
            // Fetches the stored lock text. For a pattern it is split on '-' and each index is
            // shown plus one, so 0-4-8 displays as 1, 5 and 9.
            var plain = await S.Send(new Soldalin.App.Verticals.RevealDeviceLock(ticket!.Id));
            Dialogs.Info(ticket.LockKind == DeviceLock.Pattern
                ? ResourcesApi.rlg() + string.Join(ResourcesApi.rlh(), plain.Split('-').Select(x => Fmt.N(int.Parse(x) + 1)))
                : ResourcesApi.rlf() + Fmt.T(plain));
        }

        async Task Save()
        {
            // Pin mode keeps a non-empty password and pattern mode a non-empty tap list joined
            // with the miy resource. Anything else sends null.
            string? plain = lockKind switch {
                DeviceLock.Pin => pin.Password.Length > 0 ? pin.Password : null,
                DeviceLock.Pattern => pattern.Count > 0 ? string.Join(ResourcesApi.miy(), pattern) : null,
                _ => null };
            // Accessories are the checked chip keys followed by the free-text entries, split on
            // commas again and joined with mtd.
            var accessories = string.Join(ResourcesApi.mtd(), buttons.Where(b => b.Chip.IsChecked == true).Select(b => b.Key)
                .Concat(inventory.Text.Split(['،', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)));
            // Condition is saved as every mark paired with its grade. The marks come from the
            // holders dictionary, not only the ones that changed.
            var condition = string.Join(ResourcesApi.mas(), holders.Select(x => x.Key + ResourcesApi.nkd() + x.Value));
            // Part rows with no item picked are left out. The item id of an existing ticket is
            // passed through unchanged.
            await S.Send(new Soldalin.App.Verticals.SaveTicket(new Soldalin.App.Verticals.TicketDto(
                id, intake.Need(ResourcesApi.mms()), party.Need(ResourcesApi.mez()), ticket?.ItemId, device.Text, serial.Text, accessories, complaint.Text, checks.Text, technician.Value, promised.Value,
                underWarranty.IsChecked == true, labor.Rial, travelFee.Rial, discount.Rial, technicianRate.Value, notes.Text, [.. partRows.Where(r => r.Item.Value is not null).Select(r => new Soldalin.App.Verticals.TicketPartDto(r.Item.Value!.Value, r.Quantity.Value, r.Unit.Rial))], lockKind, plain, condition, sms.IsChecked == true)));
        }
    }

    private async Task Status(TicketView ticket, TicketStatus to)
    {
        await S.Send(new Soldalin.App.Verticals.ChangeTicketStatus(ticket.Id, to));
        await Reload();
    }

    private async Task PickStatus(TicketView view)
    {
        // The picker offers every stage except Delivered, so a ticket can be marked delivered only
        // through Deliver. The current status is preselected.
        var combo = Ui.Combo(Stages.Where(s => s.Status != TicketStatus.Delivered).Select(s => (s.Label, s.Status)), view.Status);
        if (!Dialogs.Form(ResourcesApi.ofm(), Ui.Form(1, [(ResourcesApi.nnm(), combo)]),
            async () => await S.Send(new Soldalin.App.Verticals.ChangeTicketStatus(view.Id, Ui.Val<TicketStatus>(combo))), 380, ResourcesApi.mhs(), false)) return;
        await Reload();
    }

    private async Task Deliver(TicketView view)
    {
        var deliveredOn = new JalaliDateBox(null, false);
        // Payment lines that read back empty are sent as null, so delivery is recorded without
        // payments.
        var payments = new PaymentLines(true, 0);
        if (!Dialogs.Form(ResourcesApi.rff(), Ui.V(10, [Ui.Form(1, [(ResourcesApi.rfg(), deliveredOn)]), Ui.H2(ResourcesApi.rfh()), payments]), async () =>
        {
            var date = deliveredOn.Need(ResourcesApi.mms());
            var lines = payments.Read();
            await S.Send(new Soldalin.App.Verticals.DeliverTicket(view.Id, date, lines is { Count: > 0 } ? lines : null));
        }, 860, ResourcesApi.rfi(), false)) return;
        await Reload();
    }
}
