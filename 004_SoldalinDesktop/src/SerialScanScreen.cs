/*
 * Runs a serial-number scanning screen with three modes: receiving opening stock, moving serials
 * between two warehouses, and a physical count. Each Enter in the scan box sends the typed serial
 * through S.Send. The reply becomes a row in an in-memory list, unless it is rejected or already
 * listed. Table redraws the rows and always calls BuildPanel, so the side summary, save button and
 * count label stay in step with that list. Reset clears all per-session state; it runs after a
 * mode change, after a source-warehouse change and after a successful Save.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.Desktop;
namespace Soldalin.Desktop;
/// <summary>Serial scanning screen with action modes for receipt, transfer, and stock count.</summary>
public sealed class SerialScanScreen : Screen
{
    /// <summary>Screen heading.</summary>
    public override string Heading => d.api.nbd();

    /// <summary>
    /// Current action mode. It changes only through the mode segments, and every change goes
    /// through Reset and Reload.
    /// </summary>
    private SerialScanMode mode;
    /// <summary>
    /// Rows in scan order; a row's list position plus one is the number shown in the table and in
    /// duplicate messages. Scans append rows, and ReconcileStock adds Missing rows.
    /// </summary>
    private readonly List<Row> rows = new();
    /// <summary>
    /// Mark kind the table is limited to; null shows every row. Only the Count-mode side cards and
    /// ClearFilter change it, and Reset clears it.
    /// </summary>
    private MarkKind? filter;
    /// <summary>
    /// Set by ReconcileStock and cleared by Reset; it changes the Count-mode prompt, whether the
    /// Missing card shows a number, and whether Save is enabled.
    /// </summary>
    private bool reconciled;
    /// <summary>
    /// Index in rows of the most recently scanned row, which Table highlights for about 700 ms; -1
    /// means no highlight.
    /// </summary>
    private int justIndex = -1;
    /// <summary>
    /// Loaded once by Reload while empty and shared as the item source of both warehouse pickers.
    /// </summary>
    private List<Choice<Guid>> warehouses = new();
    private readonly ComboBox from = new()
    {
        DisplayMemberPath = d.api.mbz(), MinWidth = 170, Uid = d.api.prm()
    };
    private readonly ComboBox to = new()
    {
        DisplayMemberPath = d.api.mbz(), MinWidth = 170, Uid = d.api.prn()
    };
    /// <summary>
    /// Item picker used in Opening and Count modes; its Value goes with each scan request and is
    /// null when nothing is picked.
    /// </summary>
    private readonly LookupBox item = new(d.api.nff())
    {
        Width = 260, Filters = new()
        {
            [d.api.pro()] = d.api.mew(),
            [d.api.mer()] = d.api.mew()
        }
    };
    /// <summary>
    /// Its Rial value is copied into each row scanned in Opening mode, so changing it affects only
    /// later scans.
    /// </summary>
    private readonly AmountBox cost = new(0) { Width = 150 };
    private readonly JalaliDateBox when = new() { Width = 140 };
    private readonly StackPanel fields = new()
    {
        Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center
    };
    private readonly StackPanel table = new();
    private readonly StackPanel panel = new() { Margin = new Thickness(18, 16, 18, 16) };
    private readonly TextBox input = new()
    {
        Style = new(typeof(TextBox)), BorderThickness = new(0),
        Background = Brushes.Transparent, FontSize = 20, Padding = new(0),
        VerticalContentAlignment = VerticalAlignment.Center,
        FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Center,
        Uid = d.api.prp()
    };
    private readonly TextBlock placeholder = new()
    {
        Text = d.api.prq(), FontSize = 20, IsHitTestVisible = false,
        VerticalAlignment = VerticalAlignment.Center
    };
    /// <summary>
    /// Scan box border; Status recolors it by tone.
    /// </summary>
    private readonly Border frame;
    /// <summary>
    /// Outer ring around frame; it carries the shake transform, so the whole scan box moves when
    /// Status plays the Bad animation.
    /// </summary>
    private readonly Border glow;
    private readonly TranslateTransform shake = new();
    private readonly ContentControl status = new()
    {
        MinHeight = 22, Margin = new(4, 8, 0, 0), Uid = d.api.prr()
    };
    private readonly Button save;
    private readonly TextBlock countLabel = new()
    {
        FontWeight = FontWeights.Bold, Foreground = Brushes.White,
        VerticalAlignment = VerticalAlignment.Center, Margin = new(7, 0, 0, 0)
    };
    private readonly Button reconcile;
    private readonly ContentControl segments = new() { VerticalAlignment = VerticalAlignment.Center };
    /// <summary>Creates the scanner in receipt, transfer, or physical-count mode.</summary>
    /// <param name="mode">The initial action mode.</param>
    public SerialScanScreen(SerialScanMode mode = SerialScanMode.Opening)
    {
        // Builds the full layout first and attaches the event handlers at the end, so no handler
        // runs against a half-built screen.
        this.mode = mode;
        placeholder.Foreground = Ui.B(d.api.mbv());
        var title = new TextBlock
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, Foreground = Ui.B(d.api.mcw()), VerticalAlignment = VerticalAlignment.Center
        };
        segments.Margin = new(18, 0, 0, 0);
        // Fills segments before the header panel that contains it is assembled.
        BuildModeSegments();
        var head = new Border
        {
            Padding = new(22, 14, 22, 12),
            Child = new StackPanel
            {
                Children =
                {
                    new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Children = { title, segments }
                    },
                    new Border { Margin = new(0, 12, 0, 0), Child = fields }
                }
            }
        };
        var scanIcon = Ui.Icon(d.api.muw(), Ui.B(d.api.mhq()), 24);
        scanIcon.Margin = new(0, 0, 12, 0);
        var row = new DockPanel();
        DockPanel.SetDock(scanIcon, Dock.Left);
        row.Children.Add(scanIcon);
        row.Children.Add(new Grid { Children = { placeholder, input } });
        // The scan box: an icon docked left, then placeholder and input stacked in one Grid cell
        // so the placeholder shows behind empty text.
        frame = new Border
        {
            Height = 54, Background = Ui.B(d.api.meq()),
            BorderThickness = new(2), CornerRadius = new(4), Padding = new(14, 0, 14, 0),
            Child = row
        };
        glow = new Border
        {
            BorderThickness = new(4), CornerRadius = new(7), Child = frame,
            RenderTransform = shake
        };
        // Created here in every mode, but Layout collapses it outside Count mode.
        reconcile = Ui.Btn(d.api.prs(), ReconcileStock, d.api.mei())
            .Also(r => { r.MinHeight = 54; r.Margin = new(10, 0, 0, 0); r.VerticalAlignment = VerticalAlignment.Center; r.Uid = d.api.prt(); });
        var top = new DockPanel
        {
            Children = { reconcile, glow }
        };
        // Setting the dock after the button is added still works because Dock is an attached
        // property; the button sits on the right and glow, the last child, fills the remaining
        // width.
        DockPanel.SetDock(reconcile, Dock.Right);
        var scanPanel = new StackPanel
        {
            Margin = new(22, 0, 22, 12),
            Children = { top, status }
        };
        // The header and every table row use HeaderGrid, so their five columns line up.
        var columns = HeaderGrid();
        var headers = new[]
        {
            d.api.mqe(), d.api.mqf(), d.api.mup(), d.api.nnm(), d.api.maq()
        };
        for (var col = 0; col < headers.Length; col++)
            columns.Children.Add(Cell(headers[col], col, 12, true, d.api.mbv()));
        var tableHead = new Border
        {
            Height = 34, Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new(0, 1.5, 0, 1), Child = columns
        };
        var main = new DockPanel();
        DockPanel.SetDock(tableHead, Dock.Top);
        main.Children.Add(tableHead);
        main.Children.Add(Ui.Scroll(table));
        // The button's content is replaced with an icon plus countLabel; BuildPanel sets that
        // label's text on each redraw.
        save = Ui.Btn(d.api.maq(), Save, d.api.mdb())
            .Also(r => { r.Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children = { Ui.Icon(d.api.mor(), Brushes.White, 15), countLabel }
            }; r.MinHeight = 38; r.Padding = new(16, 0, 16, 0); r.Uid = d.api.pru(); });
        var countFooter = new Border
        {
            Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new(0, 1.5, 0, 0),
            Child = new DockPanel
            {
                Margin = new(22, 10, 22, 10),
                Children = { save, new TextBlock
                {
                    Text = d.api.mvb(),
                    FontSize = 12, Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center
                } }
            }
        };
        DockPanel.SetDock(save, Dock.Right);
        var center = Ui.Layout(new StackPanel { Children = { head, scanPanel } }, main, countFooter);
        var split = new Grid();
        // Side panel column fixed at 290 px; the scan area takes the rest of the width.
        split.ColumnDefinitions.Add(new ColumnDefinition { Width = new(290) });
        split.ColumnDefinitions.Add(new ColumnDefinition());
        var sideScroll = Ui.Scroll(panel);
        var sidePanel = new Border
        {
            Background = Ui.B(d.api.mda()),
            BorderBrush = Ui.B(d.api.mhx()), BorderThickness = new(0, 0, 1, 0), Child = sideScroll
        };
        Grid.SetColumn(center, 1);
        split.Children.Add(sidePanel);
        split.Children.Add(center);
        Content = Sheet(split);
        input.TextChanged += ScanBoxChanged;
        input.PreviewKeyDown += ScanBoxPreviewKeyDown;
        from.SelectionChanged += FromPickerSelectionChanged;
        // Focuses the scan box once the screen is loaded, so typed or scanner input goes straight
        // into it.
        Loaded += FocusScanBoxOnLoad;
    }
    /// <inheritdoc />
    public override async Task Reload()
    {
        // Warehouses are fetched only the first time; later reloads, such as after a mode change,
        // reuse the list and keep the pickers' current selections.
        if (warehouses.Count == 0)
        {
            var list = await S.Send(new ListEntities(d.api.oad(), null, 1, 100));
            // Drops rows whose field equals one fixed value. OrderByDescending on a bool puts rows
            // that match the other test first, and the rest sort by name with ordinal comparison.
            warehouses = list.Rows.Where(r => r.GetValueOrDefault(d.api.mer()) != d.api.njm())
                .OrderByDescending(r => r.GetValueOrDefault(d.api.nyo()) == d.api.mew())
                .ThenBy(r => r.GetValueOrDefault(d.api.qmo()), StringComparer.Ordinal)
                .Select(r => new Choice<Guid>(Fmt.T(r.GetValueOrDefault(d.api.qmo()) ?? d.api.maq()), Guid.Parse(r[d.api.nke()])))
                .ToList();
            from.ItemsSource = warehouses;
            // Source defaults to the first warehouse and target to the second, falling back to the
            // first. With [A, B, C] that gives A and B; with only [A] both are A.
            from.SelectedItem = warehouses.FirstOrDefault();
            to.ItemsSource = warehouses;
            to.SelectedItem = warehouses.Skip(1).FirstOrDefault() ?? warehouses.FirstOrDefault();
        }
        // Rebuilds the fields for the current mode, shows that mode's prompt, then redraws the
        // table and side panel.
        Layout();
        Status(Message(), Tone.Normal);
        Table();
    }
    private void BuildModeSegments()
    {
        // Opening and Count are always offered; Transfer is added only when S.Has returns true for
        // its key.
        var modes = new List<(string Text, SerialScanMode Mode)> { (d.api.naz(), SerialScanMode.Opening) };
        if (S.Has(d.api.nay())) modes.Add((d.api.naw(), SerialScanMode.Transfer));
        modes.Add((d.api.nba(), SerialScanMode.Count));
        segments.Content = Lists.Segments(modes, mode, async m =>
        {
            // Choosing the mode already active does nothing.
            if (m == mode) return;
            // Only non-Missing rows count as work worth a prompt, since Missing rows can be
            // rebuilt by reconciling. If the user declines, the segments are rebuilt with the
            // unchanged mode so the control shows the current mode again.
            var kept = rows.Count(r => r.Mark != MarkKind.Missing);
            if (kept > 0 && !Dialogs.Confirm(Fmt.T(Fmt.N(kept) + d.api.prv()))) { BuildModeSegments(); return; }
            // Accepting a new mode discards every row through Reset, then Reload lays out that
            // mode's fields.
            mode = m;
            Reset(null, Tone.Normal);
            await Reload();
        });
    }
    /// <summary>Rebuilds the mode-specific field row.</summary>
    private void Layout()
    {
        // The controls are reused across modes, and each one sits inside a StackPanel made by
        // Labeled. Clearing fields leaves them attached to those old panels, and WPF refuses to
        // add an element that still has a parent, so Unhost detaches each one first.
        fields.Children.Clear();
        foreach (var element in new FrameworkElement[] { from, to, item, cost, when })
            Unhost(element);
        switch (mode)
        {
            case SerialScanMode.Opening:
                Labeled(d.api.mgn(), from);
                Labeled(d.api.mqf(), item);
                Labeled(d.api.prw() + S.UnitName + d.api.mce(), cost);
                Labeled(d.api.mms(), when);
                break;
            case SerialScanMode.Transfer:
                Labeled(d.api.prx(), from);
                Labeled(d.api.pry(), to);
                Labeled(d.api.mms(), when);
                break;
            default:
                Labeled(d.api.mgn(), from);
                Labeled(d.api.prz(), item);
                Labeled(d.api.mms(), when);
                break;
        }
        // The reconcile button only makes sense against the source warehouse's stock in Count
        // mode.
        reconcile.Visibility = mode == SerialScanMode.Count ? Visibility.Visible : Visibility.Collapsed;
    }
    private static void Unhost(FrameworkElement element)
    {
        if (element.Parent is Panel panel) panel.Children.Remove(element);
    }
    /// <summary>
    /// Prompt text for the current state: Opening depends on whether an item is picked, and Count
    /// on whether reconciliation has run.
    /// </summary>
    private string Message() => mode switch
    {
        SerialScanMode.Opening when item.Value is null => d.api.psb(),
        SerialScanMode.Opening => d.api.psa(),
        SerialScanMode.Transfer => d.api.psc(),
        _ => reconciled ? d.api.pse() : d.api.psd(),
    };
    /// <summary>
    /// Source warehouse ID needed by Scan, ReconcileStock and Save; with no selection it throws a
    /// DomainException instead of returning a value.
    /// </summary>
    private Guid Where()
    {
        return (from.SelectedItem as Choice<Guid>
                ?? throw new Domain.DomainException(d.api.psf(), d.api.mbk())).Value;
    }
    private async Task Scan()
    {
        var serial = input.Text;
        // Blank or whitespace-only input is ignored, but a non-blank serial is sent with the text
        // exactly as typed.
        if (serial.Trim().Length == 0) return;
        var warehouse = Where();
        // In Opening mode with an item picked, a cost of zero or less needs confirmation;
        // declining stops the scan before anything is sent.
        if (mode == SerialScanMode.Opening && cost.Rial <= 0 && item.Value is not null
            && !Dialogs.Confirm(d.api.rcc())) return;
        var result = await S.Send(new ScanSerial(mode, serial, warehouse, item.Value));
        // The duplicate check uses the serial returned in the result, not the typed text, and
        // skips Missing rows so a scan can still settle them. A repeat of the third row gives
        // index 2, and the message shows 3.
        var repeated = rows.FindIndex(r => r.Serial == result.Serial && r.Mark != MarkKind.Missing);
        if (repeated >= 0)
        {
            Status(Fmt.T(d.api.rcd() + Fmt.N(repeated + 1) + d.api.rce()), Tone.Bad);
            return;
        }
        // Rejected results, and Extra results with no item ID, add no row; only the returned
        // message is shown, with the Bad shake.
        if (result.Verdict == ScanVerdict.Rejected
            || result is { Verdict: ScanVerdict.Extra, ItemId: null }) { Status(Fmt.T(result.Message), Tone.Bad); return; }
        // Any verdict other than Found, Extra or Mismatch becomes New.
        var mark = result.Verdict switch
        {
            ScanVerdict.Found => MarkKind.Found,
            ScanVerdict.Extra => MarkKind.Extra,
            ScanVerdict.Mismatch => MarkKind.Mismatch,
            _ => MarkKind.New
        };
        // A scanned serial that reconciliation listed as Missing is removed and appended again as
        // a new row. For example, Missing row 2 of 5 becomes row 5 with the new mark.
        rows.RemoveAll(r => r.Mark == MarkKind.Missing && r.Serial == result.Serial);
        rows.Add(new(result.Serial, result.ItemId, result.ItemName, mark, result.Message,
            mode == SerialScanMode.Opening ? cost.Rial : 0));
        justIndex = rows.Count - 1;
        input.Clear();
        var message = mark switch
        {
            MarkKind.Found => d.api.rcf() + result.ItemName,
            MarkKind.Extra => d.api.rcg() + result.ItemName + d.api.nes() + result.Message,
            MarkKind.Mismatch => d.api.rch() + result.ItemName + d.api.nes() + result.Message,
            _ => result.ItemName + d.api.rci()
        };
        Status(Fmt.T(message), mark == MarkKind.Mismatch ? Tone.Warn : Tone.Good);
        Table();
        // The highlight is cleared only if no newer scan has moved justIndex. If scan A sets 4 and
        // scan B sets 5 within 700 ms, A's delay ends with justIndex at 5, so B's highlight stays.
        var spotlight = justIndex;
        await Task.Delay(700);
        if (justIndex == spotlight) { justIndex = -1; Table(); }
    }
    /// <summary>
    /// Clears all per-session state. When text is null, the mode's prompt is shown with Normal tone
    /// whatever tone is passed.
    /// </summary>
    private void Reset(string? text, Tone tone = Tone.Normal)
    {
        rows.Clear();
        filter = null;
        reconciled = false;
        justIndex = -1;
        input.Clear();
        Status(text ?? Message(), text == null ? Tone.Normal : tone);
        Table();
    }
    /// <summary>Loads the source warehouse's on-hand serials as rows that are
    /// still expected to be scanned.</summary>
    private async Task ReconcileStock()
    {
        // Earlier Missing rows are removed first, so reconciling again never duplicates them.
        // Serials already in rows are skipped, so only unscanned on-hand serials become Missing.
        var warehouse = Where();
        var records = await S.Send(new GetStockForCount(warehouse, null));
        rows.RemoveAll(r => r.Mark == MarkKind.Missing);
        var taken = rows.Select(r => r.Serial).ToHashSet();
        // Only serial-tracked records with a non-empty serial string are expanded;
        // SerialLedger.Parse splits each one into separate serials.
        foreach (var record in records.Where(r => r.TrackSerial && r.Serials.Length > 0))
            foreach (var serial in SerialLedger.Parse(record.Serials).Where(s => !taken.Contains(s)))
                rows.Add(new(serial, record.ItemId, record.Name, MarkKind.Missing, d.api.rbz()));
        reconciled = true;
        // A warehouse with 10 on-hand serials, 7 of them already scanned, gives left = 3 and a
        // Warn status; 0 left gives a Good status.
        var left = rows.Count(r => r.Mark == MarkKind.Missing);
        Status(Fmt.T(left == 0 ? d.api.rcb() : Fmt.N(left) + d.api.rca()), left == 0 ? Tone.Good : Tone.Warn);
        Table();
    }
    private void Status(string text, Tone tone = Tone.Normal)
    {
        // Tone picks the status icon and color, and the scan frame border below uses the same
        // colors.
        var (icon, color) = tone switch
        {
            Tone.Good => (d.api.mkr(), d.api.mct()),
            Tone.Bad => (d.api.mkv(), d.api.mcv()),
            Tone.Warn => (d.api.nef(), d.api.mcu()),
            _ => (d.api.mlw(), d.api.mbv())
        };
        status.Content = Ui.IconText(icon, text, Ui.B(color), 15).Also(p =>
        {
            ((TextBlock)p.Children[1]).FontWeight = FontWeights.SemiBold;
        });
        frame.BorderBrush = Ui.B(tone switch
        {
            Tone.Bad => d.api.mcv(), Tone.Good => d.api.mct(),
            Tone.Warn => d.api.mcu(), _ => d.api.mhq()
        });
        // The glow ring uses one fixed semi-transparent color for Bad and another for every other
        // tone.
        glow.BorderBrush = new SolidColorBrush(
            tone == Tone.Bad ? Color.FromArgb(46, 179, 38, 30) : Color.FromArgb(128, 246, 196, 74));
        // Only Bad plays the shake animation.
        if (tone != Tone.Bad) return;
        // Moves the box to -6 px at 75 ms, to +6 px at 225 ms and back to 0 at 300 ms. Starting it
        // again on the same property replaces any shake still running.
        var track = new DoubleAnimationUsingKeyFrames { Duration = TimeSpan.FromMilliseconds(300) };
        foreach (var (dx, ms) in new[] { (-6.0, 75), (6.0, 225), (0.0, 300) })
            track.KeyFrames.Add(new LinearDoubleKeyFrame(dx, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(ms))));
        shake.BeginAnimation(TranslateTransform.XProperty, track);
    }
    /// <summary>
    /// Five columns: number 44 px, item star, serial 200 px, mark 1.1 star, remove button 44 px.
    /// With 600 px left for the star columns, the item column gets 600/2.1 ≈ 286 px and the mark
    /// column about 314 px.
    /// </summary>
    private static Grid HeaderGrid()
    {
        var grid = new Grid { Margin = new(22, 0, 22, 0) };
        var columns = new[]
        {
            new GridLength(44), new GridLength(1, GridUnitType.Star), new GridLength(200),
            new GridLength(1.1, GridUnitType.Star), new GridLength(44)
        };
        foreach (var column in columns) grid.ColumnDefinitions.Add(new ColumnDefinition { Width = column });
        return grid;
    }
    private static TextBlock Cell(string text, int column, double size = 13, bool bold = false, string ink = "Ink")
    {
        var block = new TextBlock
        {
            Text = text, FontSize = size,
            FontWeight = bold ? FontWeights.Bold : FontWeights.Normal,
            Foreground = Ui.B(ink), VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 10, 0), TextTrimming = TextTrimming.CharacterEllipsis
        };
        Grid.SetColumn(block, column);
        return block;
    }
    /// <summary>Badge text and tone for a row's mark.</summary>
    private static (string Label, Tone Tone) SavedMark(MarkKind mark) => mark switch
    {
        MarkKind.Found => (d.api.psg(), Tone.Good),
        MarkKind.Missing => (d.api.psh(), Tone.Bad),
        MarkKind.Extra => (d.api.mso(), Tone.Warn),
        MarkKind.Mismatch => (d.api.psi(), Tone.Warn),
        _ => (d.api.psj(), Tone.Good),
    };
    /// <summary>
    /// Rebuilds every row element from scratch. Numbers come from the position in rows, not in the
    /// filtered view, so with a Missing filter the third row still shows 3, matching duplicate
    /// messages.
    /// </summary>
    private void Table()
    {
        table.Children.Clear();
        var shown = 0;
        for (var index = 0; index < rows.Count; index++)
        {
            var row = rows[index];
            if (filter is { } keep && row.Mark != keep) continue;
            shown++;
            var grid = HeaderGrid();
            grid.Children.Add(Cell(Fmt.N(index + 1), 0, bold: true, ink: d.api.mcg()));
            var name = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 0, 10, 0) };
            name.Children.Add(new TextBlock { Text = Fmt.T(row.Item), FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis });
            if (row.Note.Length > 0) name.Children.Add(new TextBlock
            {
                Text = Fmt.T(row.Note), FontSize = 11.5,
                Foreground = Ui.B(d.api.mbv()), TextWrapping = TextWrapping.Wrap
            });
            Grid.SetColumn(name, 1);
            grid.Children.Add(name);
            var serial = Cell(Fmt.T(row.Serial), 2, 14.5, false, d.api.mcg());
            serial.FlowDirection = FlowDirection.LeftToRight;
            serial.TextAlignment = TextAlignment.Center;
            grid.Children.Add(serial);
            var (label, tone) = SavedMark(row.Mark);
            var pill = Ui.Pill(label, tone);
            pill.HorizontalAlignment = HorizontalAlignment.Left;
            pill.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(pill, 3);
            grid.Children.Add(pill);
            // Only non-Missing rows get a remove button. Missing rows leave only through a scan of
            // that serial, another reconciliation or Reset.
            if (row.Mark != MarkKind.Missing)
            {
                // The copied index stays correct because every removal calls Table, which rebuilds
                // all buttons with fresh indexes.
                var at = index;
                var remove = Lists.Bare(d.api.njb(), d.api.psk(), d.api.mcv(), () =>
                {
                    rows.RemoveAt(at);
                    Status(d.api.rbi(), Tone.Normal);
                    Table();
                    return Task.CompletedTask;
                });
                Grid.SetColumn(remove, 4);
                grid.Children.Add(remove);
            }
            table.Children.Add(new Border
            {
                MinHeight = 46, Padding = new(0, 4, 0, 4), Child = grid,
                BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new(0, 0, 0, 1),
                Background = index == justIndex ? Ui.B(d.api.mxi()) :
                    row.Mark == MarkKind.Missing ? Ui.B(d.api.mcz()) : Brushes.Transparent,
                Uid = d.api.psl()
            });
        }
        // The empty-table text differs between having no rows at all and having every row hidden
        // by the filter.
        if (shown == 0)
            table.Children.Add(new TextBlock
            {
                Text = rows.Count == 0 ? d.api.psn() : d.api.psm(), Foreground = Ui.B(d.api.mbv()),
                Margin = new(22, 18, 22, 18)
            });
        // Every table redraw also rebuilds the side panel and the save button state.
        BuildPanel();
    }
    private void BuildPanel()
    {
        panel.Children.Clear();
        panel.Children.Add(new TextBlock
        {
            Text = d.api.pso(), FontWeight = FontWeights.Bold,
            FontSize = 15, Margin = new(0, 0, 0, 10)
        });
        // Count mode shows one clickable card per mark, with its number; other modes show per-item
        // totals.
        if (mode == SerialScanMode.Count)
        {
            // New is not listed, so rows marked New have no filter card.
            var filters = new[] { MarkKind.Found, MarkKind.Missing, MarkKind.Extra, MarkKind.Mismatch };
            foreach (var kind in filters)
            {
                var (label, tone) = SavedMark(kind);
                var count = rows.Count(row => row.Mark == kind);
                var active = filter == kind;
                var accent = tone switch
                {
                    Tone.Good => d.api.mct(),
                    Tone.Bad => d.api.mcv(), _ => d.api.mcu()
                };
                // Before reconciliation the Missing count is not yet known, so the card shows
                // placeholder text instead of a number.
                var pending = kind == MarkKind.Missing && !reconciled;
                var button = new Button
                {
                    Template = Lists.Rounded(4), Background = Ui.B(active ? d.api.mbx() : d.api.mda()),
                    BorderBrush = Ui.B(active ? accent : d.api.mhx()),
                    BorderThickness = new(active ? 2 : 1), Padding = new(14, 10, 14, 10),
                    Margin = new(0, 0, 0, 8), HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    Cursor = Cursors.Hand, Uid = d.api.psp()
                };
                button.Content = new DockPanel
                {
                    Children =
                    {
                        new TextBlock
                        {
                            Text = pending ? d.api.mcp() : Fmt.N(count),
                            FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                            FontSize = 24, Foreground = Ui.B(count > 0 ? accent : d.api.mbv()),
                            Margin = new(12, 0, 0, 0)
                        }.Also(number => DockPanel.SetDock(number, Dock.Right)),
                        new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children =
                        {
                            new TextBlock { Text = label, FontWeight = FontWeights.Bold },
                            new TextBlock
                            {
                                Text = pending
                                    ? d.api.psq()
                                    : kind switch
                                    {
                                        MarkKind.Found => d.api.psr(),
                                        MarkKind.Missing => d.api.pss(),
                                        MarkKind.Extra => d.api.pst(),
                                        _ => d.api.psu()
                                    },
                                FontSize = 11.5, Foreground = Ui.B(d.api.mbv())
                            }
                        } }
                    }
                };
                button.Click += (_, _) =>
                {
                    // active is captured when the card is built, so clicking the active card
                    // clears the filter and clicking another switches to it.
                    filter = active ? null : kind;
                    Table();
                };
                panel.Children.Add(button);
            }
            // A clear-filter button appears only while a filter is set.
            if (filter is { })
                panel.Children.Add(Ui.Btn(d.api.psv(), ClearFilter, d.api.mei())
                    .Also(b => b.HorizontalAlignment = HorizontalAlignment.Left));
        }
        else
        {
            // Groups by item display name, not item ID, summing count and cost; the largest group
            // comes first.
            var groups = rows.GroupBy(r => r.Item)
                .Select(g => (Item: g.Key, Count: g.Count(), Cost: g.Sum(r => r.Cost)))
                .OrderByDescending(g => g.Count)
                .ToList();
            if (groups.Count == 0)
                panel.Children.Add(new TextBlock
                {
                    Text = d.api.psw(), Foreground = Ui.B(d.api.mbv()),
                    TextWrapping = TextWrapping.Wrap
                });
            foreach (var group in groups)
            {
                var line = new DockPanel { Margin = new(0, 0, 0, 10) };
                var qty = new TextBlock
                {
                    Text = Fmt.N(group.Count), FontWeight = FontWeights.Bold,
                    FontSize = 16, Foreground = Ui.B(d.api.mcw()), VerticalAlignment = VerticalAlignment.Top,
                    Margin = new(12, 0, 0, 0)
                };
                DockPanel.SetDock(qty, Dock.Right);
                line.Children.Add(qty);
                var caption = new StackPanel();
                caption.Children.Add(new TextBlock { Text = Fmt.T(group.Item), FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
                if (mode == SerialScanMode.Opening)
                    caption.Children.Add(new TextBlock { Text = Fmt.T(d.api.psx() + Fmt.MoneyUnit(group.Cost)), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()) });
                line.Children.Add(caption);
                panel.Children.Add(line);
            }
            if (groups.Count > 0)
            {
                panel.Children.Add(new Border
                {
                    Height = 1, Background = Ui.B(d.api.mhx()), Margin = new(0, 4, 0, 10)
                });
                // Opening totals rows and cost; Transfer names the source and target warehouse
                // labels.
                var summary = mode switch
                {
                    SerialScanMode.Opening => Fmt.N(rows.Count) + d.api.pta() + Fmt.MoneyUnit(rows.Sum(r => r.Cost)),
                    _ => Fmt.N(rows.Count)
                        + d.api.psy() + (from.SelectedItem as Choice<Guid>)?.Label + d.api.psz()
                        + (to.SelectedItem as Choice<Guid>)?.Label
                };
                panel.Children.Add(new TextBlock
                {
                    Text = Fmt.T(summary), FontWeight = FontWeights.Bold,
                    TextWrapping = TextWrapping.Wrap, Uid = d.api.ptb()
                });
            }
        }
        // Count mode allows saving after any Found or Extra row or after reconciling, even with
        // only Missing rows. Other modes need at least one row, and every mode also needs S.Can to
        // return true.
        var hasWork = mode == SerialScanMode.Count
            ? rows.Any(r => r.Mark is MarkKind.Found or MarkKind.Extra) || reconciled : rows.Count > 0;
        countLabel.Text = mode switch
        {
            SerialScanMode.Opening => Fmt.T(d.api.ptc() + Fmt.N(rows.Count) + d.api.mce()),
            SerialScanMode.Transfer => Fmt.T(d.api.ptd() + Fmt.N(rows.Count) + d.api.mce()),
            _ => d.api.pte()
        };
        save.IsEnabled = hasWork && S.Can(d.api.nax());
        // Dims the disabled button.
        save.Opacity = save.IsEnabled ? 1 : 0.55;
    }
    private void ScanBoxChanged(object sender, TextChangedEventArgs e)
    {
        // Shows the placeholder only while the box is empty.
        placeholder.Visibility = input.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
    }
    private async void ScanBoxPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Enter is marked handled so the TextBox does no further processing, then Scan runs
        // through Ui.Run. Escape is taken only when there is text to clear; otherwise it passes
        // on.
        if (e.Key == System.Windows.Input.Key.Enter) { e.Handled = true; await Ui.Run(Scan); }
        else if (e.Key == System.Windows.Input.Key.Escape && input.Text.Length > 0)
        {
            e.Handled = true; input.Clear(); Status(Message(), Tone.Normal);
        }
    }
    private void FromPickerSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Rows were checked against the previous source warehouse, so changing it discards them.
        // IsLoaded skips the reset for selections made before the screen is loaded, and changing
        // the target picker clears nothing.
        if (rows.Count > 0 && IsLoaded) Reset(d.api.ptf(), Tone.Normal);
    }
    private void FocusScanBoxOnLoad(object sender, RoutedEventArgs e)
    {
        input.Focus();
    }
    private void Labeled(string label, FrameworkElement control)
    {
        // Adds a 14 px spacer before each labeled control after the first.
        if (fields.Children.Count > 0) fields.Children.Add(new Border { Width = 14 });
        fields.Children.Add(new StackPanel
        {
            Children =
            {
                new TextBlock
                {
                    Text = label, FontSize = 12, Foreground = Ui.B(d.api.mbv()),
                    Margin = new(0, 0, 0, 4)
                },
                control
            }
        });
    }
    /// <summary>
    /// Runs synchronously and returns a completed task so it can serve as a button callback, like
    /// Save.
    /// </summary>
    private Task ClearFilter()
    {
        filter = null;
        Table();
        return Task.CompletedTask;
    }
    private async Task Save()
    {
        // Source warehouse and date are read before the mode branch, so a missing value stops the
        // save before anything is sent.
        var warehouse = Where();
        var date = when.Need(d.api.mms());
        switch (mode)
        {
            case SerialScanMode.Opening:
            {
                // Groups by item and cost, so one item scanned at two costs becomes two lines.
                // Three serials at 100 and two at 120 give quantities 3 and 2.
                var lines = rows.GroupBy(r => (r.ItemId!.Value, r.Cost))
                    .Select(g => new OpeningStockLine(g.Key.Value, warehouse, g.Count(), g.Key.Cost,
                        SerialLedger.Join(g.Select(r => r.Serial))))
                    .ToList();
                await S.Send(new SaveOpeningStock(date, lines));
                // The success message totals the quantities of all the lines.
                Reset(Fmt.T(d.api.rbj() + Fmt.N(lines.Sum(l => (int)l.Quantity)) + d.api.rbk()),
                    Tone.Good);
                break;
            }
            case SerialScanMode.Transfer:
            {
                // The target must be selected; otherwise a DomainException ends the save before
                // anything is sent.
                var target = (to.SelectedItem as Choice<Guid>
                    ?? throw new Domain.DomainException(d.api.rbl(), d.api.mbk())).Value;
                // Transfer lines group by item ID only, each with its serial count and joined
                // serial list.
                var lines = rows.GroupBy(r => r.ItemId!.Value)
                    .Select(g => new TransferLineDto(g.Key, g.Count(),
                        SerialLedger.Join(g.Select(r => r.Serial))))
                    .ToList();
                await S.Send(new SaveTransfer(date, warehouse, target, d.api.rbm(), lines));
                Reset(Fmt.T(string.Concat(d.api.rbn(), Fmt.N(rows.Count), d.api.rbo(),
                    ((Choice<Guid>)to.SelectedItem).Label, d.api.rbp())), Tone.Good);
                break;
            }
            default:
            {
                // Reconciles first if needed, so the confirmation shows real Missing counts.
                if (!reconciled) await ReconcileStock();

                var missing = rows.Count(r => r.Mark == MarkKind.Missing);
                var extra = rows.Count(r => r.Mark == MarkKind.Extra);
                var mismatched = rows.Count(r => r.Mark == MarkKind.Mismatch);
                // Declining the summary returns without saving and keeps every row.
                if (!Dialogs.Confirm(Fmt.T(Fmt.N(rows.Count(r => r.Mark == MarkKind.Found))
                    + d.api.rbq() + Fmt.N(missing) + d.api.rbr() + Fmt.N(extra) + d.api.rbs()
                    + d.api.rbt()
                    + (mismatched > 0 ? d.api.qsh() + Fmt.N(mismatched) + d.api.rbu() : d.api.mul())
                    + d.api.qre()))) return;
                var lines = new List<StockCountLineDto>();
                // Found, Missing and Extra rows are grouped by item; Mismatch and New rows are
                // left out. An item with two Found serials and one Missing gets quantity 2, and
                // one whose serials are all Missing gets a zero-quantity line.
                foreach (var g in rows.Where(r => r.Mark is MarkKind.Found or MarkKind.Missing or MarkKind.Extra)
                    .GroupBy(r => r.ItemId!.Value))
                {
                    var serials = g.Where(r => r.Mark != MarkKind.Missing).Select(r => r.Serial).ToList();
                    lines.Add(new StockCountLineDto(g.Key, serials.Count, SerialLedger.Join(serials)));
                }
                // Throws when no row produced a line, and nothing is sent.
                if (lines.Count == 0) throw new Domain.DomainException(d.api.rbv(), d.api.mbk());

                var place = (from.SelectedItem as Choice<Guid>)?.Label ?? d.api.maq();
                // Saves the count session first; its returned value is then passed to
                // ApplyStockCount, so the two requests run in that order.
                var session = await S.Send(new SaveStockCount(date, warehouse,
                    d.api.rbw() + place, lines));
                await S.Send(new Soldalin.App.Inventory.ApplyStockCount(session));

                // The success text depends on whether any serial came out Missing or Extra.
                Reset(Fmt.T(missing + extra == 0 ? d.api.rby() : d.api.rbx()),
                    Tone.Good);
                break;
            }
        }
    }
    /// <summary>
    /// One scanned or expected serial. ItemId can be null, and Cost stays 0 outside Opening mode
    /// and for Missing rows.
    /// </summary>
    private sealed record Row(
        string Serial, Guid? ItemId, string Item, MarkKind Mark, string Note, long Cost = 0);
    /// <summary>
    /// Marks shown on table rows; New is used for any scan verdict the Scan switch does not map.
    /// </summary>
    private enum MarkKind { New, Found, Missing, Extra, Mismatch }
}
