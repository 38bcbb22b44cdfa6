/*
 * Looks up one serial number with a GetSerialStory request through S.Send and shows the answer in
 * two columns: a summary card (item, state, holder, warehouse, warranty) and a filterable timeline
 * of that serial's events. Pressing Enter in the search box or clicking a recent chip sets pending
 * and runs Reload, which only calls Load. Load either shows an empty message through Empty or
 * stores story, updates the shared recent list, and then calls Show and PaintTimeline.
 * PaintTimeline repaints the filter chips first, and a filter click toggles a kind in
 * hiddenInquiries and repaints only the timeline.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Border = System.Windows.Controls.Border;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;

namespace Soldalin.Desktop;

/// <summary>A serial's story on screen — current state, current holder, warranty,
/// then every recorded event, newest first.</summary>
public sealed class SerialInquiryScreen : Screen
{
    /// <summary>
    /// Static, so one list is shared by every instance of this screen and the chips survive
    /// reopening it. Load keeps it deduplicated, most recent first and at most six entries long.
    /// </summary>
    static readonly List<string> recent = [];

    /// <summary>
    /// The input box. Its Uid is set to ScreenKeys.ScanTarget, and it gets focus on Loaded.
    /// </summary>
    readonly TextBox search;
    /// <summary>
    /// Holds the chips for recently loaded serials, rebuilt by PaintRecents.
    /// </summary>
    readonly WrapPanel recents;
    /// <summary>
    /// Holds the summary card from Show, or the message from Empty.
    /// </summary>
    readonly ContentControl verdict;
    /// <summary>
    /// Holds one DockPanel row per visible event, rebuilt by PaintTimeline.
    /// </summary>
    readonly StackPanel timeline;
    /// <summary>
    /// Holds one chip per filter kind present in the current story, rebuilt by PaintFilters.
    /// </summary>
    readonly WrapPanel filters;

    /// <summary>Event kinds the user has filtered out of the timeline.</summary>
    readonly HashSet<string> hiddenInquiries = [];

    /// <summary>
    /// The serial the next Load queries. It starts as the constructor argument and is replaced only
    /// by Enter or a chip click, so Reload queries the same serial again even after the search box
    /// is cleared.
    /// </summary>
    string pending;
    /// <summary>
    /// Null until a lookup succeeds and reset to null by Empty. HasKind and PaintTimeline
    /// dereference it with !, so they may run only after Load has stored a story.
    /// </summary>
    SerialStory? story;

    public override string Heading => "استعلام التسلسل";
    public override string Key => ScreenKeys.SerialInquiry;
    /// <summary>
    /// Refreshing is a full lookup: Load sends a new GetSerialStory for pending and redraws
    /// everything.
    /// </summary>
    public override Task Reload() => Load();

    /// <summary>
    /// Event kinds the filter bar can offer, each with a chip label and icon. A chip appears only
    /// when the current story has an event whose Kind equals this Kind exactly. The same strings
    /// are matched in the switch in PaintTimeline.
    /// </summary>
    static readonly (string Kind, string Label, string Glyph)[] Filters =
    [
        ("عملکرد", "فاتورة بيع (صادرة)", PhosphorIcons.ReceiptRegular),
        ("برگشت", "مرتجع فاتورة (واردة)", PhosphorIcons.ArrowUUpLeftRegular),
        ("مشخصات", "فاتورة شراء (واردة)", PhosphorIcons.DownloadSimpleRegular),
        ("جابجایی", "مردود مشتريات (صادر)", PhosphorIcons.ArrowUUpRightRegular),
        ("مالی", "خطة نشر", PhosphorIcons.PackageRegular),
        ("خدمت", "دخول إصلاح", PhosphorIcons.WrenchRegular),
    ];

    /// <summary>
    /// Builds the layout without querying anything; the lookup runs only when Reload runs.
    /// </summary>
    public SerialInquiryScreen(string serial)
    {
        search = new()
        {
            BorderThickness = new(0), Background = Brushes.Transparent, FontSize = 18,
            Padding = new(0), FlowDirection = FlowDirection.LeftToRight,
            TextAlignment = TextAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center,
            Uid = ScreenKeys.ScanTarget,
        };
        recents = new() { Margin = new(0, 10, 0, 0) };
        verdict = new();
        timeline = new();
        filters = new() { VerticalAlignment = VerticalAlignment.Center };
        // May be empty or blank, in which case Load shows the scan prompt instead of querying.
        pending = serial;

        // An explicit empty Style stops any implicit TextBox style from applying, so the box stays
        // borderless inside the custom bar.
        search.Style = new Style(typeof(TextBox));
        var hint = new TextBlock
        {
            Text = "رقم السيريال — أو امسحه مباشرة", FontSize = 18,
            Foreground = Ui.B(UiBrush.Muted), IsHitTestVisible = false, VerticalAlignment = VerticalAlignment.Center,
        };
        // The hint shares a Grid cell with the box as a placeholder. It ignores hit tests so
        // clicks reach the box, and it is shown only while the text is empty.
        search.TextChanged += (_, _) => hint.Visibility = search.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        search.KeyDown += SearchKeyDown;

        var glass = Ui.Icon(PhosphorIcons.BarcodeRegular, Ui.B(UiBrush.Accent), 24);
        glass.Margin = new(0, 0, 12, 0);
        DockPanel.SetDock(glass, Dock.Left);
        var searchBar = new Border
        {
            Height = 52, Background = Ui.B(UiBrush.Surface), BorderBrush = Ui.B(UiBrush.Accent),
            BorderThickness = new(2), CornerRadius = new(4), Padding = new(14, 0, 14, 0),
            Child = new DockPanel { Children = { glass, new Grid { Children = { hint, search } } } },
        };
        // A translucent outer ring drawn around the search bar.
        var glow = new Border
        {
            BorderThickness = new(4), CornerRadius = new(7),
            BorderBrush = new SolidColorBrush(Color.FromArgb(0x80, 0xF6, 0xC4, 0x4A)),
            Child = searchBar,
        };
        var bar = new StackPanel
        {
            Children = { new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
                    FontSize = 24, Foreground = Ui.B(UiBrush.Ink), Margin = new(0, 0, 0, 10) }, glow, recents }
        };
        var inquiry = new DockPanel
        {
            Children =
            {
                new DockPanel
                {
                    Margin = new(0, 0, 0, 12),
                    Children = { new TextBlock { Text = "موضوع الاستعلام", FontSize = 15, FontWeight = FontWeights.Bold,
                            VerticalAlignment = VerticalAlignment.Center, Margin = new(0, 0, 14, 0) }.Also(p =>
                            DockPanel.SetDock(p, Dock.Left)),
                        filters }
                }.Also(p => DockPanel.SetDock(p, Dock.Top)),
                Ui.Scroll(timeline),
            }
        };
        // Three columns: a fixed 380 for the summary, a 24 gap, and the rest for the filter bar
        // and timeline.
        Page(bar, new Grid
        {
            Margin = new(0, 16, 0, 0),
            ColumnDefinitions = { new() { Width = new(380) }, new() { Width = new(24) }, new() },
            Children = { Ui.Scroll(verdict), inquiry.Also(q => Grid.SetColumn(q, 2)) },
        }, null);
        // Focusing the box on load lets a scan be typed straight in without a click first.
        Loaded += (_, _) => search.Focus();
    }

    /// <summary>
    /// Appends one labelled row to sheet: a 90-wide caption docked left, with the value filling the
    /// rest.
    /// </summary>
    static void Put(string label, UIElement value, ref StackPanel sheet)
    {
        var row = new DockPanel { Margin = new(0, 0, 0, 10) };
        var caption = new TextBlock { Text = label, FontSize = 12, Foreground = Ui.B(UiBrush.Muted), Width = 90,
            VerticalAlignment = VerticalAlignment.Center };
        DockPanel.SetDock(caption, Dock.Left);
        row.Children.Add(caption);
        row.Children.Add(value);
        sheet.Children.Add(row);
    }

    /// <summary>Show the answer — what this press came back for.</summary>
    void Show(SerialStory story)
    {
        var answer = new StackPanel();
        var head = new StackPanel { Margin = new(0, 0, 0, 14) };
        // The item-code badge appears only when the story carries a code.
        if (story.ItemCode.Length > 0)
            head.Children.Add(new Border
            {
                Background = Ui.B(UiBrush.Keycap), CornerRadius = new(3), Padding = new(8, 2, 8, 2),
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = new TextBlock { Text = Fmt.T("كود الصنف ‏" + story.ItemCode), FontSize = 11,
                    Foreground = Ui.B(UiBrush.Muted) },
            });
        head.Children.Add(new TextBlock { Text = Fmt.T(story.ItemName), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 21, Foreground = Ui.B(UiBrush.Ink), TextWrapping = TextWrapping.Wrap, Margin = new(0, 6, 0, 2) });
        head.Children.Add(new TextBlock { Text = Fmt.T(story.Serial), FontSize = 15,
            FlowDirection = FlowDirection.LeftToRight, HorizontalAlignment = HorizontalAlignment.Left, Uid = ScreenKeys.ReadValue });
        answer.Children.Add(head);

        // Being in repair overrides the stored status for the pill's tone. The pill text is still
        // story.StateName.
        var state = story.InRepair ? "inrepair" : SerialBook.KeyOf(story.Status);
        Put("الحالة الآن", Ui.Pill(story.StateName, SerialsScreen.ToneOf(state)).Also(p =>
        {
            p.HorizontalAlignment = HorizontalAlignment.Left;
            p.Uid = "serial-state";
        }), ref answer);

        // The holder row appears only when a customer is recorded. The warehouse row is always
        // shown, with a dash when the warehouse is empty.
        if (story.Customer.Length > 0)
            Put("عند الزبون", new TextBlock { Text = Fmt.T(story.Customer), FontWeight = FontWeights.Bold }, ref answer);
        Put("المخزن", new TextBlock
        {
            Text = story.Warehouse.Length > 0 ? Fmt.T(story.Warehouse) : "—",
            FontWeight = FontWeights.Bold,
        }, ref answer);

        // The warranty block is drawn only when both the start and end dates are present.
        if (story.WarrantyEnd is { } end && story.WarrantyStart is { } start)
        {
            // Math.Max keeps a same-day warranty drawable.
            var total = Math.Max(1, end.DayNumber - start.DayNumber);
            // Remaining days are clamped to zero once the end date has passed. Example: start day
            // 0, end day 365, today 300 gives total 365 and remaining 65.
            var remaining = Math.Max(0, end.DayNumber - S.Today.DayNumber);
            var bar = new Grid { Height = 6, Margin = new(0, 8, 0, 6) };
            // Column 0 holds the elapsed part with the track fill, and column 1 holds the
            // remaining part in colour. In the example the stars are 300 and 65. Before the start
            // date remaining exceeds total, so the elapsed star clamps to 0 and the whole bar is
            // coloured.
            bar.ColumnDefinitions.Add(new() { Width = new(Math.Max(total - remaining, 0), GridUnitType.Star) });
            // When expired, a 0.001 star shrinks the coloured column to almost nothing while total
            // fills the bar.
            bar.ColumnDefinitions.Add(new() { Width = new(Math.Max(remaining, 0.001), GridUnitType.Star) });
            bar.Children.Add(new Border { Background = Ui.B(UiBrush.Track) });
            bar.Children.Add(new Border
            {
                Background = Ui.B(remaining == 0 ? UiBrush.Alarm : remaining < 30 ? UiBrush.Due : UiBrush.Mint),
            }.Also(p => Grid.SetColumn(p, 1)));
            var days = new DockPanel
            {
                Children =
                {
                    new TextBlock { Text = remaining > 0 ? Fmt.N(remaining) + " يومًا متبقية" : "منتهية",
                        FontWeight = FontWeights.Bold,
                        Foreground = Ui.B(remaining == 0 ? UiBrush.Alarm : UiBrush.Mint) }.Also(p =>
                        DockPanel.SetDock(p, Dock.Right)),
                    new TextBlock { Text = "باقي الضمان", FontSize = 12, Foreground = Ui.B(UiBrush.Muted) },
                }
            };
            var warranty = new StackPanel
            {
                Children =
                {
                    days, bar,
                    new TextBlock { Text = Fmt.T((story.WarrantyProvider.Length > 0 ? story.WarrantyProvider + " — " : Strings.DashPad) + "من ‏" + Fmt.Date(start) + " حتى ‏" + Fmt.Date(end)),
                        FontSize = 12, Foreground = Ui.B(UiBrush.Muted), TextWrapping = TextWrapping.Wrap },
                }
            };
            answer.Children.Add(new Border
            {
                Background = Ui.B(UiBrush.Inset), BorderBrush = Ui.B(UiBrush.Divider), BorderThickness = new(1),
                Padding = new(14, 12, 14, 12), Margin = new(0, 6, 0, 0), Child = warranty,
            });
        }
        verdict.Content = new Border
        {
            Background = Ui.B(UiBrush.Surface), BorderBrush = Ui.B(UiBrush.Divider), BorderThickness = new(1),
            Padding = new(18), Child = answer,
        };
    }

    /// <summary>
    /// Repaints the recents first so the chips show even when the lookup is blank or finds nothing.
    /// </summary>
    async Task Load()
    {
        PaintRecents();
        if (string.IsNullOrWhiteSpace(pending))
        {
            Empty("امسح الباركود أو اكتب رقم السيريال");
            return;
        }
        // The raw pending text is sent as entered.
        story = await S.Send<SerialStory>(new GetSerialStory(pending));
        if (story is null)
        {
            // Nothing found: Empty clears story, the timeline and the filters, and the message
            // quotes the normalized form of the serial.
            Empty(Strings.Quoted + Fmt.T(SerialLedger.Normalize(pending)) + "” لم يُطبع على أي فاتورة أو حركة في هذه الشركة.");
            return;
        }
        // The serial is moved to the front using story.Serial as the key. Example: [A,B,C,D,E,F]
        // loading C gives [C,A,B,D,E,F]; loading G inserts it as a seventh entry, and RemoveAt(6)
        // drops F.
        recent.Remove(story.Serial);
        recent.Insert(0, story.Serial);
        if (recent.Count > 6) recent.RemoveAt(6);
        PaintRecents();
        // Clearing the box readies it for the next scan. pending still holds this serial for
        // Reload.
        search.Clear();
        Show(story);
        // Show must run before PaintTimeline; both read the story stored above.
        PaintTimeline();
    }

    /// <summary>
    /// Rebuilds the chips from the static list. The caption is added only when the list has
    /// entries.
    /// </summary>
    void PaintRecents()
    {
        recents.Children.Clear();
        if (recent.Count == 0) return;
        recents.Children.Add(new TextBlock { Text = "جرى مسحها ‏", FontSize = 12, Foreground = Ui.B(UiBrush.Muted), VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 8, 0) });
        foreach (var serial in recent)
        {
            var chip = new Button
            {
                Template = Lists.Rounded(13),
                Content = new TextBlock { Text = Fmt.T(serial), FlowDirection = FlowDirection.LeftToRight, FontSize = 12 },
                Height = 26, Padding = new(10, 0, 10, 0), Margin = new(0, 0, 6, 0),
                Background = Ui.B(UiBrush.Surface), BorderBrush = Ui.B(UiBrush.Control),
                BorderThickness = new(1), Cursor = Cursors.Hand,
            };
            // Each chip captures its own loop serial, so a click reloads that serial through
            // Ui.Run.
            chip.Click += async (_, _) =>
            {
                pending = serial;
                await Ui.Run(Reload);
            };
            recents.Children.Add(chip);
        }
    }

    /// <summary>
    /// Assumes story is set; PaintFilters is reached only through PaintTimeline after a successful
    /// load.
    /// </summary>
    bool HasKind((string Kind, string Label, string Glyph) filter) => story!.Events.Any(x => x.Kind == filter.Kind);

    bool Visible(SerialEvent e) => !hiddenInquiries.Contains(e.Kind);

    /// <summary>
    /// Rebuilt on every timeline repaint so each chip's on or off styling matches hiddenInquiries.
    /// Hidden kinds persist across loads in the same screen instance.
    /// </summary>
    void PaintFilters()
    {
        filters.Children.Clear();
        foreach (var grp in Filters.Where(HasKind))
        {
            var on = !hiddenInquiries.Contains(grp.Kind);
            var chip = new Button
            {
                Template = Lists.Rounded(14), Height = 28, Padding = new(10, 0, 10, 0),
                Margin = new(0, 0, 6, 0), BorderThickness = new(1), Cursor = Cursors.Hand,
                Background = Ui.B(on ? UiBrush.AccentWash : UiBrush.Surface),
                BorderBrush = Ui.B(on ? UiBrush.Accent : UiBrush.Control),
                Content = Ui.IconText(grp.Glyph, grp.Label, Ui.B(on ? UiBrush.Ink : UiBrush.Muted), 13).Also(
                        s => ((TextBlock)s.Children[1]).FontSize = 12),
            };
            chip.Click += (_, _) =>
            {
                // Toggles the kind: if Remove finds nothing to remove, the kind was visible and is
                // added to the hidden set.
                if (!hiddenInquiries.Remove(grp.Kind)) hiddenInquiries.Add(grp.Kind);
                PaintTimeline();
            };
            filters.Children.Add(chip);
        }
    }

    void PaintTimeline()
    {
        PaintFilters();
        timeline.Children.Clear();
        // Filters out hidden kinds, then flips story.Events' order so the last recorded event is
        // drawn at the top.
        var events = story!.Events.Where(Visible).Reverse().ToList();
        for (var i = 0; i < events.Count; i++)
        {
            var ev = events[i];
            // Kinds not listed here get a clipboard icon in muted colours. Such kinds never get a
            // filter chip, so they are always visible.
            var (glyph, wash, ink) = ev.Kind switch
            {
                "عملکرد" => (PhosphorIcons.ReceiptRegular, UiBrush.AccentWash, UiBrush.Accent),
                "برگشت" => (PhosphorIcons.ArrowUUpLeftRegular, UiBrush.Keycap, UiBrush.Muted),
                "مشخصات" => (PhosphorIcons.DownloadSimpleRegular, UiBrush.Accent, UiBrush.Surface),
                "جابجایی" => (PhosphorIcons.ArrowUUpRightRegular, UiBrush.DueWash, UiBrush.Due),
                "مالی" => (PhosphorIcons.PackageRegular, UiBrush.IndigoWash, UiBrush.Indigo),
                "خدمت" => (PhosphorIcons.WrenchRegular, UiBrush.AlarmWash, UiBrush.Alarm),
                _ => (PhosphorIcons.ClipboardTextRegular, UiBrush.Keycap, UiBrush.Muted),
            };
            // A fixed-width date column shows the date and its relative age from Ago.
            var when = new StackPanel
            {
                Width = 96,
                Children =
                {
                    new TextBlock { Text = Fmt.Date(ev.Date), FontWeight = FontWeights.Bold },
                    new TextBlock { Text = Ago(ev.Date), FontSize = 11, Foreground = Ui.B(UiBrush.Muted) },
                }
            };
            var dot = new Border
            {
                Width = 30, Height = 30, CornerRadius = new(15), Background = Ui.B(wash),
                Child = Ui.Icon(glyph, Ui.B(ink), 15),
            };
            // The spine ties the dots together; it ends at the last one.
            var spine = new DockPanel { Width = 30, Margin = new(0, 0, 14, 0) };
            DockPanel.SetDock(dot, Dock.Top);
            spine.Children.Add(dot);
            // The connector line is added for every row except the last.
            if (i < events.Count - 1)
                spine.Children.Add(new Border { Width = 1.5, Background = Ui.B(UiBrush.Divider), HorizontalAlignment = HorizontalAlignment.Center });

            var top = new WrapPanel();
            top.Children.Add(new TextBlock { Text = Fmt.T(ev.Title), FontWeight = FontWeights.Bold, Margin = new(0, 0, 10, 0) });
            if (ev.Reference.Length > 0)
            {
                var link = new TextBlock { Text = Fmt.T(ev.Reference), Foreground = Ui.B(UiBrush.Accent), FontWeight = FontWeights.SemiBold };
                // The hand cursor marks a reference that has a target; an invoice id wins over a
                // plan id when both are set. The underline check below reuses the cursor as its
                // flag, so cursor and underline stay in step.
                link.Cursor = ev.InvoiceId.HasValue || ev.PlanId.HasValue ? Cursors.Hand : null;
                if (ev.InvoiceId is { } invoiceId)
                    link.MouseLeftButtonUp += (_, _) => S.Shell.Open(new InvoiceScreen(null, invoiceId, null));
                else if (ev.PlanId is { } planId)
                    link.MouseLeftButtonUp += (_, _) => S.Shell.Open(new PlanScreen(planId));
                if (link.Cursor is not null)
                    link.TextDecorations = TextDecorations.Underline;
                top.Children.Add(link);
            }

            var body = new StackPanel { Margin = new(0, 0, 0, 16) };
            body.Children.Add(top);
            if (ev.Detail.Length > 0)
                body.Children.Add(new TextBlock { Text = Fmt.T(ev.Detail), FontSize = 12, Foreground = Ui.B(UiBrush.Muted),
                    TextWrapping = TextWrapping.Wrap, Margin = new(0, 2, 0, 0) });
            // The amount line is skipped when the amount is zero.
            if (ev.Amount != 0)
                body.Children.Add(new TextBlock { Text = Fmt.MoneyUnit(ev.Amount), FontWeight = FontWeights.Bold, Margin = new(0, 2, 0, 0) });

            DockPanel.SetDock(when, Dock.Left);
            DockPanel.SetDock(spine, Dock.Left);
            timeline.Children.Add(new DockPanel { Uid = "serial-event",
                Children = { when, spine, body } });
        }
        // This message covers a serial with no events and also the case where every event is
        // filtered out.
        if (events.Count == 0)
            timeline.Children.Add(new TextBlock { Text = "لا حركات لهذا التسلسل في هذه الشركة.", Foreground = Ui.B(UiBrush.Muted) });
    }

    /// <summary>
    /// Integer buckets measured against S.Today. Example: 29 days shows days, 45 gives 45/30 = 1
    /// month, and 400 gives 400/365 = 1 year. Zero or future dates show the word for today.
    /// </summary>
    static string Ago(DateOnly date)
    {
        var days = S.Today.DayNumber - date.DayNumber;
        if (days <= 0) return "اليوم";
        if (days < 30) return Fmt.N(days) + " يومًا";
        if (days < 365) return Fmt.N(days / 30) + " شهرًا";
        return Fmt.N(days / 365) + " سنة";
    }

    /// <summary>
    /// Resets story and clears the timeline and filters so no stale events or chips remain. The
    /// recents are left as they are.
    /// </summary>
    void Empty(string text)
    {
        story = null;
        verdict.Content = new Border
        {
            Background = Ui.B(UiBrush.Inset), Padding = new(18),
            Child = new TextBlock { Text = text, Foreground = Ui.B(UiBrush.Muted), TextWrapping = TextWrapping.Wrap },
        };
        timeline.Children.Clear();
        filters.Children.Clear();
    }

    /// <summary>
    /// async void because it is an event handler. Only Enter triggers a lookup, and marking it
    /// Handled stops further processing of that key. The box text is taken as typed and run through
    /// Ui.Run(Reload).
    /// </summary>
    async void SearchKeyDown(object? _, KeyEventArgs e)
    {
        if (e.Key != System.Windows.Input.Key.Enter) return;
        e.Handled = true;
        pending = search.Text;
        await Ui.Run(Reload);
    }
}
