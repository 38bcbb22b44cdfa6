/*
 * Builds a scheduling screen with a queue of handover cards on one side and a grid of teams by
 * time slots on the other, for today or one of the next two days. Reload fetches the board for the
 * selected day, keeps or resets the picked queue card, rebuilds the day tabs, queue lane and grid,
 * then updates the summary and button states. Picking a queue card only redraws the lane and grid
 * locally. Scheduling from an empty cell, finishing or unscheduling a card, notifying and
 * switching days all go through the server and then call Reload. The fields boardData, picked and
 * dayOffset are shared by every render method, so the render methods need Reload to have run
 * first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Soldalin.App;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>
/// ميز التسليم والاستلام: يُختار العنصر المطلوب من الطابور ثم تُضغط خانة الفريق فيُجدول
/// في اليوم المحدد. من لا يملك صلاحية الجدولة يرى اللوحة دون أن يحرّك شيئًا.
/// </summary>
public sealed class HandoverScreen : Screen
{
    /// <summary>
    /// Holds one button per queue card and is rebuilt by RenderLane; the empty message below it is
    /// shown only when the queue has no cards.
    /// </summary>
    private readonly StackPanel lane = new();
    private readonly TextBlock empty = new() { Text = "كل الأدوار مجدولة", Foreground = Ui.B(Palette.Muted), HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(18, 30, 18, 30) };
    /// <summary>
    /// Both buttons are created in the constructor, and their enabled state is recalculated on
    /// every Reload.
    /// </summary>
    private readonly Button printBtn, notifyBtn;
    /// <summary>
    /// Column 0 holds team headers, with one column per slot after it; row 0 holds slot headers,
    /// with one row per team below it. RenderBoard clears and rebuilds the whole grid each time.
    /// </summary>
    private readonly Grid board = new();
    public override string Heading => "ميز التسليم والاستلام";
    private readonly StackPanel days = new() { Orientation = Orientation.Horizontal };
    private readonly TextBlock summary = new() { FontSize = 12, VerticalAlignment = VerticalAlignment.Center };

    /// <summary>
    /// Stays null until the first Reload, while RenderLane and RenderBoard dereference it with the
    /// null-forgiving operator.
    /// </summary>
    private HandoverBoard? boardData;
    /// <summary>
    /// The Id of the queue card chosen for scheduling; null when nothing is picked.
    /// </summary>
    private Guid? picked;
    /// <summary>
    /// Offset in days from today, kept within 0 to 2 by the three day tabs.
    /// </summary>
    private int dayOffset;

    public HandoverScreen()
    {
        var hdr = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = "الطابور", FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Palette.Ink) },
                new TextBlock { Text = "الإدخال من الأسفل فقط. اختر عنصرًا ثابتًا ثم اضغط خانة الفريق.", FontSize = 12, Foreground = Ui.B(Palette.Muted), TextWrapping = TextWrapping.Wrap },
            },
        };
        var queue = new DockPanel
        {
            Background = Ui.B(Palette.Paper),
            Children =
            {
                new Border
                {
                    Padding = new Thickness(18, 14, 18, 14),
                    BorderBrush = Ui.B(Palette.Subtle),
                    BorderThickness = new Thickness(0, 0, 0, 1.5),
                    Child = hdr,
                }.Also(b => DockPanel.SetDock(b, Dock.Top)),
                Ui.Scroll(new StackPanel { Children = { lane, empty } }),
            },
        };

        var header = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24, Foreground = Ui.B(Palette.Ink), VerticalAlignment = VerticalAlignment.Center };
        var toolbar = new Border
        {
            Padding = new Thickness(22, 14, 22, 14),
            BorderBrush = Ui.B(Palette.Subtle),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = new DockPanel
            {
                Children =
                {
                    new Border
                    {
                        BorderBrush = Ui.B(Palette.Stroke), BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4), ClipToBounds = true, Background = Ui.B(Palette.Field), Child = days,
                    }.Also(b => DockPanel.SetDock(b, Dock.Right)),
                    header,
                },
            },
        };
        // Print is wired here, and Reload enables the button only when the loaded day has jobs.
        printBtn = Lists.Action(Icon.Print, "تطبيق", "", Print, false, false);
        notifyBtn = Lists.Action(Icon.Check, "حفظ الجدول", "", Notify, true, false);
        notifyBtn.Margin = new Thickness(0);
        var bar = new Grid
        {
            Background = Ui.B(Palette.Panel2),
            Children =
            {
                new DockPanel
                {
                    Margin = new Thickness(22, 10, 22, 10),
                    Children =
                    {
                        new StackPanel
                        {
                            Orientation = Orientation.Horizontal,
                            Children = { printBtn, notifyBtn },
                        }.Also(p => DockPanel.SetDock(p, Dock.Right)),
                        summary,
                    },
                },
                Lists.Dashed().Also(l => l.VerticalAlignment = VerticalAlignment.Top),
            },
        };

        // Three columns: a fixed 300-wide queue pane, a 22-wide gap, and the board pane taking the
        // rest. In the board pane, the toolbar is docked at the top, the action bar at the bottom,
        // and the grid scrolls between them.
        Content = new Grid
        {
            Margin = new Thickness(18, 6, 18, 18),
            ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(300) }, new ColumnDefinition { Width = new GridLength(22) }, new ColumnDefinition() },
            Children =
            {
                new Border { Child = queue, Effect = (Effect)Application.Current.FindResource("LiftShadow") }.Also(b => Grid.SetColumn(b, 0)),
                new Border { Child = new DockPanel { Background = Ui.B(Palette.Paper), Children = { toolbar.Also(t => DockPanel.SetDock(t, Dock.Top)), bar.Also(b => DockPanel.SetDock(b, Dock.Bottom)), Ui.Scroll(new Border { Padding = new Thickness(22, 14, 22, 14), Child = board }) } },
                    Effect = (Effect)Application.Current.FindResource("LiftShadow") }.Also(b => Grid.SetColumn(b, 2)),
            },
        };
    }

    /// <summary>
    /// Recomputed on every read; for example, dayOffset 2 gives the date two days after S.Today.
    /// </summary>
    private DateOnly Day => S.Today.AddDays(dayOffset);
    public override async Task Reload()
    {
        // Requests the board for the currently selected Day.
        var d = await S.Send<HandoverBoard>(new GetHandoverBoard(Day));
        boardData = d;
        // Drops a pick whose card has left the queue, for example after it was scheduled.
        if (picked is { } p && d.Queue.All(q => q.Id != p)) picked = null;
        // Falls back to the first queue card, which leaves picked null when the queue is empty.
        picked ??= d.Queue.FirstOrDefault()?.Id;
        RenderDays();
        RenderLane();
        RenderBoard();
        // A job counts as unnotified only while it is Scheduled and not Notified.
        var scheduled = d.Jobs.Count(j => j.Status == HandoverStatus.Scheduled);
        var unnotified = d.Jobs.Count(j => j.Status == HandoverStatus.Scheduled && !j.Notified);
        // Needs at least one scheduled job, so a day with none never reports everyone notified.
        // With 3 scheduled and 0 unnotified, the summary gains the notified suffix and turns
        // green.
        var allNotified = scheduled > 0 && unnotified == 0;
        summary.Text = Fmt.T($"{Fmt.N(d.Jobs.Count)} مؤهل · {Fmt.N(d.Queue.Count)} في الطابور{(allNotified ? " · أُخطر الجميع" : "")}");
        summary.Foreground = Ui.B(allNotified ? Palette.CheckOk : Palette.Muted);
        // Notify is possible only while some scheduled job is still unnotified and the user holds
        // the ScheduleHandover capability.
        notifyBtn.IsEnabled = unnotified > 0 && S.Can(Cap.ScheduleHandover);
        // Printing depends only on having jobs, whatever their status or the user's capabilities.
        printBtn.IsEnabled = d.Jobs.Count > 0;
    }

    private void RenderDays()
    {
        days.Children.Clear();
        // Three fixed tabs for offsets 0, 1 and 2; only the first label includes a date.
        foreach (var (off, label) in new[] { (0, "اليوم " + Fmt.Date(S.Today)), (1, "غدًا"), (2, "بعد غد") })
        {
            var selected = off == dayOffset;
            var b = new Button { Content = label, BorderThickness = new Thickness(0), MinHeight = 34, Padding = new Thickness(12, 0, 12, 0), Focusable = false, FontWeight = FontWeights.SemiBold, Background = selected ? Ui.B(Palette.AccentHot) : Brushes.Transparent, Foreground = selected ? Brushes.White : Ui.B(Palette.Subtle) };
            // dayOffset is set before Reload so that the fetch uses the new day; the current pick
            // survives only if that card is also in the new day's queue.
            b.Click += async (_, _) => { dayOffset = off; await Ui.Run(Reload); };
            days.Children.Add(b);
        }
    }

    /// <summary>
    /// Resolves the picked Id against the loaded queue; null if nothing is picked or nothing is
    /// loaded yet.
    /// </summary>
    private HandoverCard? Picked => boardData?.Queue.FirstOrDefault(a => a.Id == picked);

    private void RenderLane()
    {
        lane.Children.Clear();
        foreach (var a in boardData!.Queue)
        {
            // The selected card gets a 3-wide accent border on one side and a panel background.
            var on = a.Id == picked;
            var head = new DockPanel
            {
                Children =
                {
                    new TextBlock { Text = Handovers.Name(a.Kind), FontSize = 11, FontWeight = FontWeights.Bold, Foreground = Ui.B(a.Kind == HandoverKind.Delivery ? Palette.Muted : Palette.Accent), VerticalAlignment = VerticalAlignment.Center }.Also(x => DockPanel.SetDock(x, Dock.Right)),
                    new TextBlock { Text = Fmt.T(a.Quantity == 1 ? a.Item : $"{a.Item}  ×{Fmt.Qty(a.Quantity)}"), FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis },
                },
            };
            var contact = new TextBlock { FontSize = 12 };
            // The separator is added only when there is a mobile number to follow it.
            contact.Inlines.Add(new Run(Fmt.T(a.Customer + (a.Mobile.Length > 0 ? " · " : ""))));
            // The number goes in its own left-to-right Run so its digit order is kept inside the
            // surrounding right-to-left text.
            if (a.Mobile.Length > 0) contact.Inlines.Add(new Run(Fmt.T(a.Mobile)) { FlowDirection = FlowDirection.LeftToRight });
            var body = new StackPanel
            {
                Children =
                {
                    head,
                    contact,
                    new TextBlock { Text = Fmt.T(a.Address.Length > 0 ? a.Address : "بلا عنوان"), FontSize = 11, Foreground = Ui.B(Palette.Muted), TextWrapping = TextWrapping.Wrap },
                    new TextBlock { Text = Fmt.T($"فاتورة {a.InvoiceNumber} · {Fmt.Date(a.InvoiceDate)}"), FontSize = 11, Foreground = Ui.B(Palette.Muted) },
                },
            };
            var btn = new Button
            {
                Template = Lists.Rounded(0),
                Content = body,
                Padding = new Thickness(18, 10, 18, 10),
                Cursor = Cursors.Hand,
                Background = on ? Ui.B(Palette.Panel2) : Brushes.Transparent,
                BorderBrush = on ? Ui.B(Palette.AccentHot) : Ui.B(Palette.Frame),
                BorderThickness = on ? new Thickness(3, 0, 0, 1) : new Thickness(0, 0, 0, 1),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Uid = "Select the handover item to board",
            };
            // Selection makes no server call; redrawing the board makes every empty cell re-check
            // whether it can take the new pick.
            btn.Click += (_, _) => { picked = a.Id; RenderLane(); RenderBoard(); };
            lane.Children.Add(btn);
        }
        empty.Visibility = boardData!.Queue.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void RenderBoard()
    {
        var b = boardData!;
        board.Children.Clear(); board.RowDefinitions.Clear(); board.ColumnDefinitions.Clear();
        // A fixed 140-wide column for team names, then one star-sized column per slot.
        board.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });
        foreach (var s in b.Slots) board.ColumnDefinitions.Add(new ColumnDefinition());
        board.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Slot i is placed in column i + 1 because column 0 is the corner header.
        Place(Head("يوم العمل"), 0, 0); for (int i = 0; i < b.Slots.Count; i++) Place(Head(b.Slots[i]), 0, i + 1);

        // With no teams, one message row spans every column and the method returns before any pick
        // logic runs.
        if (b.Teams.Count == 0)
        {
            board.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var empty = new TextBlock { Text = "لا فرق في هذا الفرع. أنشئ فريقًا من شاشة الفرق لإنشاء حيز التسليم والاستلام.", Foreground = Ui.B(Palette.Muted), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10, 16, 10, 16) };
            Grid.SetColumnSpan(empty, b.Slots.Count + 1); Place(empty, 1, 0); return;
        }

        // Read once per render and passed to every cell in the grid.
        var pick = Picked; var allowed = S.Can(Cap.ScheduleHandover);
        for (int r = 0; r < b.Teams.Count; r++)
        {
            var t = b.Teams[r];
            board.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            var head = new StackPanel
            {
                Children =
                {
                    new TextBlock { Text = Fmt.T(t.Name), FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap },
                    new TextBlock { Text = t.DeliveryOnly ? "توصيل فقط" : "توصيل واستلام", FontSize = 11, Foreground = Ui.B(Palette.Muted) },
                },
            };
            Place(new Border { Background = Ui.B(Palette.Panel2), BorderBrush = Ui.B(Palette.Stroke2), BorderThickness = new Thickness(0, 0, 1, 1), Padding = new Thickness(10, 8, 10, 8), MinHeight = 92, Child = head }, r + 1, 0);
            for (int i = 0; i < b.Slots.Count; i++)
            {
                // Takes the first job matching this team and slot index; the cell is empty when
                // none matches.
                var occupant = b.Jobs.FirstOrDefault(j => j.TeamId == t.Id && j.Slot == i);
                Place(occupant is not null ? CardCell(occupant, allowed) : EmptyCell(t, i, pick, allowed), r + 1, i + 1);
            }
        }
    }

    private Border CardCell(HandoverCard card, bool allowed)
    {
        // Done cards get a muted background and a pill, and never show action links, whatever the
        // user's capability.
        var done = card.Status == HandoverStatus.Done;
        var body = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = Fmt.T(card.Item), FontWeight = FontWeights.Bold, FontSize = 12, Foreground = Ui.B(Palette.Ink), TextWrapping = TextWrapping.Wrap },
                new TextBlock { Text = Fmt.T($"{card.Customer} · {Handovers.Name(card.Kind)}"), FontSize = 12, TextWrapping = TextWrapping.Wrap },
                new TextBlock { Text = Fmt.T(string.Join("، ", card.Address.Split('،').Take(2))), FontSize = 11, Foreground = Ui.B(Palette.Muted), TextWrapping = TextWrapping.Wrap },
            },
        };
        var row = new WrapPanel { Margin = new Thickness(0, 4, 0, 0) };
        if (done) row.Children.Add(Ui.Pill("مُنجز", Tone.Good));
        else
        {
            if (card.Notified) row.Children.Add(Ui.IconText(Icon.Check, "تم الإخطار", Ui.B(Palette.CheckOk), 12).Also(x => { ((TextBlock)x.Children[1]).FontSize = 11; x.Margin = new Thickness(0, 0, 8, 0); }));
            // Only users who can schedule get the finish and remove links; others see the card
            // read-only.
            if (allowed)
            {
                row.Children.Add(Link("مُنجز", Palette.AccentHot, async () =>
                {
                    var note = Ui.Input("", null);
                    var form = Ui.V(8, new UIElement[] { Ui.Note(card.Customer + " · " + Handovers.Slots[card.Slot], Tone.Muted), Ui.Form(1, new (string, UIElement)[] { ("ملاحظة", note) }) });
                    // The FinishHandover request carrying the note text is passed as the form's
                    // action, and Reload runs only when Dialogs.Form returns true.
                    if (!Dialogs.Form("إنجاز " + Fmt.T(card.Item), form, () => S.Send<Done>(new FinishHandover(card.Id, note.Text)), 460, "مُنجز", false)) return;
                    await Reload();
                }));
                row.Children.Add(Link("أزِل المؤهل", Palette.Danger, async () =>
                {
                    // Sends UnscheduleHandover for this card, then reloads so the grid and queue
                    // reflect the change.
                    await S.Send<Done>(new UnscheduleHandover(card.Id));
                    await Reload();
                }));
            }
        }
        body.Children.Add(row);
        return new Border { Background = Ui.B(done ? Palette.PanelMuted : Palette.Panel), BorderBrush = Ui.B(Palette.Line), BorderThickness = new Thickness(0, 0, 1, 1), Padding = new Thickness(8), MinHeight = 92, Uid = "Worked and awaiting settlement", Child = body };
    }

    /// <summary>
    /// Turns a standard button into a flat, colored text link; the right margin of 10 spaces
    /// neighbouring links apart.
    /// </summary>
    private static Button Link(string text, string color, Func<Task> onClick)
    {
        var btn = Ui.Btn("", onClick, Palette.Ghost);
        btn.Template = Lists.Rounded(0);
        btn.Content = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(color) };
        btn.Background = Brushes.Transparent;
        btn.BorderThickness = new Thickness(0);
        btn.Padding = new Thickness(0);
        btn.Cursor = Cursors.Hand;
        btn.Margin = new Thickness(0, 0, 10, 0);
        return btn;
    }

    private Border EmptyCell(HandoverTeam t, int slot, HandoverCard? picked, bool allowed)
    {
        // A cell accepts a drop only with a picked card and the capability. A delivery-only team
        // accepts only Delivery items, so a non-Delivery pick on such a team gives false.
        var drop = picked is not null && allowed && (!t.DeliveryOnly || picked.Kind == HandoverKind.Delivery);
        var cell = new Border { Background = Ui.B(Palette.Field), BorderBrush = Ui.B(Palette.Line), BorderThickness = new Thickness(0, 0, 1, 1), MinHeight = 92, Uid = drop ? "Transfer the selected item here" : "" };
        // The explanation appears only for users who could schedule; users without the capability
        // see blank cells.
        if (picked is not null && !drop && allowed)
            cell.Child = new TextBlock { Text = "لا يحمل هذا الفريق النوع المحدد", FontSize = 11, Foreground = Ui.B(Palette.Muted), Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap };
        if (!drop) return cell;
        var dash = new Rectangle { Stroke = Ui.B(Palette.AccentSoft), StrokeThickness = 1.5, StrokeDashArray = new DoubleCollection { 4, 3 }, Margin = new Thickness(3) };
        cell.Child = new Grid { Children = { dash, new TextBlock { Text = "+", FontSize = 12, FontWeight = FontWeights.Bold, Foreground = Ui.B(Palette.AccentHot), Margin = new Thickness(10, 8, 10, 8) } } };
        cell.Cursor = Cursors.Hand;
        // Each click handler captures the picked card from the render that created it, not the
        // field's later value.
        cell.MouseLeftButtonUp += async (_, _) => await Ui.Run(async () =>
        {
            // Schedules the card for the shown Day, this team and this slot index.
            await S.Send<Done>(new ScheduleHandover(picked!.Id, Day, t.Id, slot));
            // Clearing the field lets Reload pick the first queue card again by default.
            this.picked = null;
            await Reload();
        });
        return cell;
    }

    /// <summary>
    /// Sends notifications for the shown Day and reports the sent count, a failure line only when
    /// Failed &gt; 0, and a quota line only when OverQuota &gt; 0. The Reload afterwards refreshes
    /// the notified flags and the button states.
    /// </summary>
    private async Task Notify()
    {
        var run = await S.Send<ReminderRun>(new NotifyHandovers(Day));
        var text = "أُرسل " + Fmt.N(run.Sent) + " إخطار";
        if (run.Failed > 0) text += "\n" + Fmt.N(run.Failed) + " تعذّر إرسالها";
        if (run.OverQuota > 0) text += "\nتجاوزت حصة الرسائل اليومية.";
        Dialogs.Info(text);
        await Reload();
    }

    /// <summary>
    /// Passes every job of the loaded day, or an empty array if nothing has loaded.
    /// </summary>
    private Task Print() => Printing.HandoverReceipts(boardData?.Jobs ?? Array.Empty<HandoverCard>());

    /// <summary>
    /// Sets the grid row and column attached properties before adding the element to the board
    /// grid.
    /// </summary>
    private void Place(UIElement element, int row, int column)
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
        board.Children.Add(element);
    }

    /// <summary>
    /// Builds the header cell used for the corner and for each slot column heading.
    /// </summary>
    internal static Border Head(string text) => new()
    {
        Background = Ui.B(Palette.Panel2), BorderBrush = Ui.B(Palette.Stroke2), BorderThickness = new Thickness(0, 0, 1, 1.5),
        Padding = new Thickness(10, 8, 10, 8), Child = new TextBlock { Text = text, FontWeight = FontWeights.Bold, Foreground = Ui.B(Palette.Muted) },
    };
}
