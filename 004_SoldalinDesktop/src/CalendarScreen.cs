/*
 * Shows one Jalali month as a grid of day cells with what fell due and what was paid on each, plus
 * a side panel for the selected day and totals for the month. The fields year and month pick the
 * month shown, and focus is the selected date. Reload fetches the month into days, then rebuilds
 * the grid, the month totals and the day panel, in that order. GoAsync moves the focus: inside the
 * same month it only moves the focus ring and refreshes the day panel, and into another month it
 * reloads everything. Clicks, the navigation buttons and the arrow keys all go through GoAsync,
 * and Enter opens a table of the focused day's entries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Line = System.Windows.Shapes.Line;

namespace Soldalin.Desktop;

/// <summary>
/// Installment calendar: a month of Jalali days, each showing what fell due and what was paid.
/// </summary>
public sealed class CalendarScreen : Screen
{
    /// <summary>
    /// Seven header names, one per grid column from index 0 to 6; the column at index 6 is drawn in
    /// the primary tone.
    /// </summary>
    private static readonly string[] Weekdays = [d.api.ovv(), d.api.ovw(), d.api.ovx(), d.api.ovy(), d.api.ovz(), d.api.owa(), d.api.owb()];

    /// <summary>
    /// The month the grid shows; these change only in GoAsync(DateOnly), and only when the focus
    /// crosses into another month.
    /// </summary>
    private int year, month;
    private DateOnly focus;
    /// <summary>
    /// The shown month's entries keyed by date; a date with no entry has a blank cell body.
    /// </summary>
    private Dictionary<DateOnly, CalendarDay> days = [];
    /// <summary>
    /// The focused day's entries, refilled by ShowAsync each time the focus moves.
    /// </summary>
    private CalendarDayView? day;

    private readonly TextBlock heading = Ui.H1(d.api.maq());
    private readonly Grid grid = new();
    /// <summary>
    /// Maps each date to its focus-ring overlay, so GoAsync can move the ring without rebuilding
    /// the grid.
    /// </summary>
    private readonly Dictionary<DateOnly, Border> cells = [];
    private readonly StackPanel detail = new(), summary = new();

    public override string Heading => d.api.nab();

    public CalendarScreen()
    {
        focus = S.Today;
        (year, month, _) = Jalali.Parts(focus);

        // The screen must be able to take keyboard focus, or PreviewKeyDown never reaches OnKey.
        Focusable = true;
        FocusVisualStyle = null;

        var today = Ui.Btn(d.api.otc(), () => GoAsync(S.Today), d.api.mei()).Also(b => { b.MinHeight = 36; b.Margin = new Thickness(8, 0, 8, 0); });
        var navigate = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        navigate.Children.Add(Lists.Icon(d.api.mhy(), d.api.oki(), () => GoAsync(-1)).Also(b => b.Margin = new Thickness(0)));
        navigate.Children.Add(today);
        navigate.Children.Add(Lists.Icon(d.api.mia(), d.api.oqf(), () => GoAsync(1)).Also(b => b.Margin = new Thickness(0)));

        var page = new DockPanel();
        DockPanel.SetDock(navigate, Dock.Right);
        page.Children.Add(navigate);
        heading.VerticalAlignment = VerticalAlignment.Center;
        page.Children.Add(heading);

        var weekdayRow = new Grid { Background = Ui.B(d.api.mda()), Height = 30 };
        for (int i = 0; i < 7; i++)
        {
            weekdayRow.ColumnDefinitions.Add(new ColumnDefinition());
            var name = Ui.T(Weekdays[i], 12.5, true, i == 6 ? Tone.Primary : Tone.Muted);
            name.Margin = new Thickness(12, 0, 12, 0);
            name.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(name, i);
            weekdayRow.Children.Add(name);
        }

        var calendar = new DockPanel();
        UIElement[] boxes = [new Border
        {
            Padding = new Thickness(22, 14, 22, 14),
            Child = page,
        }, new Border
        {
            BorderBrush = Ui.B(d.api.mcg()),
            BorderThickness = new Thickness(0, 1.5, 0, 1.5),
            Child = weekdayRow,
        }];
        foreach (var box in boxes)
        {
            DockPanel.SetDock(box, Dock.Top);
            calendar.Children.Add(box);
        }
        calendar.Children.Add(grid);
        // The first element is the calendar sheet on the left, and the second is the card that
        // holds the focused day's details.
        var (date, cellsCard) = (Screen.Sheet(calendar).Also(b => b.Margin = new Thickness(18, 4, 11, 18)), new Border
        {
            Background = Ui.B(d.api.mbx()),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(18, 14, 18, 14),
            Child = detail,
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource(d.api.men()),
        });
        // Holds the three month totals that BuildProjection fills.
        var dayCard = new Border
        {
            Background = Ui.B(d.api.mim()),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(18, 12, 18, 12),
            Margin = new Thickness(0, 14, 0, 0),
            Child = summary,
        };

        var hint = new TextBlock
        {
            Text = d.api.ovk(),
            FontSize = 12,
            Foreground = Ui.B(d.api.nkq()),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(4, 14, 4, 0),
        };

        var sheet = new StackPanel();
        sheet.Children.Add(cellsCard);
        sheet.Children.Add(dayCard);
        sheet.Children.Add(hint);
        var panel = Ui.Scroll(sheet).Also(b => { b.Width = 330; b.Margin = new Thickness(11, 4, 18, 18); });

        var root = new Grid();
        root.ColumnDefinitions.Add(new ColumnDefinition());
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.Children.Add(date);
        Grid.SetColumn(panel, 1);
        root.Children.Add(panel);
        Content = root;

        // Below 1300 pixels of width the side panel shrinks from 330 to 290, leaving more room for
        // the grid.
        SizeChanged += (_, e) => panel.Width = e.NewSize.Width >= 1300 ? 330 : 290;
        // Keyboard focus is taken on load so the arrow keys work without clicking first.
        Loaded += (_, _) => Focus();
        PreviewKeyDown += OnKey;
    }

    /// <summary>
    /// Moves by whole months while keeping the day of month where it can. Months are counted as
    /// year*12 + month - 1: from month 12 of 1402 with offset +1, the stamp is 16836, which gives
    /// year 1403 and month 1. The day is clamped to the target month's length, so day 31 moved into
    /// a 30-day month becomes day 30.
    /// </summary>
    private Task GoAsync(int offset)
    {
        var stamp = year * 12 + month - 1 + offset;
        var (y, m) = (stamp / 12, stamp % 12 + 1);

        return GoAsync(Jalali.ToDate(y, m, Math.Min(Jalali.Parts(focus).Day, Jalali.DaysInMonth(y, m))));
    }

    private async Task GoAsync(DateOnly target)
    {
        focus = target;
        var (y, m, _) = Jalali.Parts(target);

        // Reload already calls ShowAsync, so this branch returns to avoid loading the day twice.
        if (y != year || m != month)
        {
            (year, month) = (y, m);
            await Reload();
            return;
        }
        else
        {
            // Same month: only the focus ring moves, with exactly the focused date's ring made
            // visible.
            foreach (var (date, box) in cells)
            {
                box.Visibility = date == focus ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        await ShowAsync();
        Focus();
    }

    public override async Task Reload()
    {
        heading.Text = Fmt.T($"{Heading}{d.api.mij()}{Jalali.MonthName(month)}{d.api.mbl()}{year}");
        // Each date must appear once in the result, or ToDictionary throws. The grid and totals
        // below read days, so it has to be set before they are built.
        days = (await S.Send(new GetInstallmentCalendar(year, month))).ToDictionary(x => x.Date);

        BuildGrid();
        BuildProjection();
        await ShowAsync();
    }

    private void BuildGrid()
    {
        grid.Children.Clear();
        grid.ColumnDefinitions.Clear();
        grid.RowDefinitions.Clear();
        // Cell registers a new ring for each date, so the old mapping is dropped along with the
        // old cells.
        cells.Clear();

        // lead is the column of day 1 and rows rounds (lead + count) up to whole weeks. With lead
        // 3 and 31 days, (3 + 31 + 6) / 7 gives 5 rows of 35 cells: indexes 0 to 2 are blank, 3 to
        // 33 hold days 1 to 31, and 34 is blank.
        int lead = Jalali.WeekColumn(Jalali.ToDate(year, month, 1)), count = Jalali.DaysInMonth(year, month), rows = (lead + count + 6) / 7;

        for (int i = 0; i < 7; i++) grid.ColumnDefinitions.Add(new ColumnDefinition());
        for (int i = 0; i < rows; i++) grid.RowDefinitions.Add(new RowDefinition());

        for (int i = 0; i < rows * 7; i++)
        {
            // Turns the cell index into a day of month; values outside 1..count fall before day 1
            // or after the last day and get an empty cell.
            var number = i - lead + 1;
            UIElement cell = number is < 1 || number > count ? EmptyCell() : Cell(Jalali.ToDate(year, month, number));

            Grid.SetRow(cell, i / 7);
            Grid.SetColumn(cell, i % 7);
            grid.Children.Add(cell);
        }
    }

    private static Border EmptyCell() => new()
    {
        Background = Ui.B(d.api.ong()),
        BorderBrush = Ui.B(d.api.mby()),
        BorderThickness = new Thickness(0, 0, 1, 1),
    };

    private Grid Cell(DateOnly date)
    {
        // A date missing from days leaves day null, and then no due, paid or count content is
        // added.
        days.TryGetValue(date, out var day);
        bool isToday = date == S.Today;

        var numbers = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
        numbers.Children.Add(new TextBlock
        {
            Text = Fmt.N(Jalali.Parts(date).Day),
            FontSize = 15,
            FontWeight = FontWeights.Bold,
            Foreground = Ui.B(date.DayOfWeek == DayOfWeek.Friday ? d.api.mcv() : d.api.mcg()),
        });
        if (isToday)
        {
            numbers.Children.Add(new Border
            {
                Background = Ui.B(d.api.mdx()),
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(7, 0, 7, 1),
                Margin = new Thickness(8, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock { Text = d.api.otc(), FontSize = 11, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(d.api.mil()) },
            });
        }

        var body = new StackPanel();
        body.Children.Add(numbers);
        if (day is { Due: > 0 })
        {
            body.Children.Add(Ui.T(d.api.mqw(), 11.5, false, Tone.Muted));
            body.Children.Add(AmountBox(new TextBlock
            {
                Text = Fmt.Money(day.Due),
                FontSize = 13,
                FontWeight = FontWeights.Bold,
                // a due day still in the past is a missed installment: it stays expected, but reads as overdue
                Foreground = Ui.B(date < S.Today ? d.api.mcv() : d.api.mcw()),
                Uid = d.api.ovl(),
            }));
        }
        if (day is { Paid: > 0 })
        {
            var paid = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 0) };
            paid.Children.Add(Ui.Icon(d.api.mor(), Ui.B(d.api.mhq()), 12));
            paid.Children.Add(new TextBlock
            {
                Text = Fmt.Money(day.Paid),
                FontSize = 12,
                Foreground = Ui.B(d.api.mhq()),
                Margin = new Thickness(4, 0, 0, 0),
                Uid = d.api.ovm(),
            });
            body.Children.Add(AmountBox(paid));
        }

        var cell = new Border
        {
            Background = isToday ? Ui.B(d.api.mcy()) : Brushes.Transparent,
            BorderBrush = Ui.B(d.api.mby()),
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(10, 8, 10, 6),
            Child = body,
        };

        // The ring lies over the cell and is invisible to hit testing, so clicks pass through to
        // the box beneath it.
        var focusRing = new Border
        {
            BorderBrush = Ui.B(d.api.mhq()),
            BorderThickness = new Thickness(2),
            Visibility = date == focus ? Visibility.Visible : Visibility.Collapsed,
            IsHitTestVisible = false,
        };
        cells[date] = focusRing;

        var box = new Grid();
        box.Children.Add(cell);
        box.Children.Add(focusRing);
        box.Cursor = Cursors.Hand;
        // A transparent background makes the whole box, including its empty space, take clicks.
        box.Background = Brushes.Transparent;
        box.Uid = d.api.ovn();
        if (day is { Count: > 0 } x)
        {
            box.ToolTip = Fmt.T(Fmt.N(x.Count) + d.api.ovo());
        }
        // A click only moves the focus; the dialog opens on Enter.
        box.MouseLeftButtonUp += async (_, _) => await Ui.Run(() => GoAsync(date));

        return box;
    }

    // A day total is the only text in its cell that takes the column's full width, so it is the first to outgrow it at a
    // narrower layout; scaled down in place it reads the same and never clips.
    private static Viewbox AmountBox(UIElement content) => new() { StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Left, Child = content };

    /// <summary>
    /// Builds the month totals from the loaded days: the scheduled sum, the paid sum, and the due
    /// sum of dates before today.
    /// </summary>
    private void BuildProjection()
    {
        var shown = days.Values.ToList();
        long due = shown.Sum(x => x.Scheduled), paid = shown.Sum(x => x.Paid);
        summary.Children.Clear();
        summary.Children.Add(AmountSubTable(d.api.ovp(), due, d.api.meq()));
        summary.Children.Add(AmountSubTable(d.api.mjw(), paid, d.api.mvl()));
        summary.Children.Add(AmountSubTable(d.api.oss(), shown.Where(x => x.Date < S.Today).Sum(x => x.Due), d.api.mdx()));
    }

    /// <summary>
    /// Used for the month totals: the amount is docked right and capped at 170 wide, so AmountBox
    /// scales a long figure down instead of pushing the label out.
    /// </summary>
    private static DockPanel AmountSubTable(string label, long amount, string tone)
    {
        var value = AmountBox(new TextBlock { Text = Fmt.Money(amount), FontSize = 14, FontWeight = FontWeights.Bold, Foreground = Ui.B(tone) });
        value.HorizontalAlignment = HorizontalAlignment.Right;
        value.MaxWidth = 170;

        var cell = new DockPanel { Margin = new Thickness(0, 4, 0, 4) };
        DockPanel.SetDock(value, Dock.Right);
        cell.Children.Add(value);
        cell.Children.Add(new TextBlock { Text = label, FontSize = 13, Foreground = Ui.B(d.api.mvl()), VerticalAlignment = VerticalAlignment.Center });
        return cell;
    }

    /// <summary>
    /// Used for the focused day's header, with a caller-chosen font size and Uid and a 190 cap.
    /// </summary>
    private static DockPanel AmountSubTable(string label, long amount, string tone, double size, string uid)
    {
        var value = AmountBox(new TextBlock { Text = Fmt.Money(amount), FontSize = size, FontWeight = FontWeights.Bold, Foreground = Ui.B(tone), Uid = uid });
        value.HorizontalAlignment = HorizontalAlignment.Right;
        value.MaxWidth = 190;

        var cell = new DockPanel { Margin = new Thickness(0, 8, 0, 0) };
        DockPanel.SetDock(value, Dock.Right);
        cell.Children.Add(value);
        cell.Children.Add(Ui.T(label, 13, false, Tone.Muted).Also(a => a.VerticalAlignment = VerticalAlignment.Center));
        return cell;
    }

    /// <summary>
    /// One due amount or one settlement, made tappable: a click opens its plan.
    /// </summary>
    private static Border Statement(Guid planId, string party, string detail, long amount, string tone, string amountTone)
    {
        var cell = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                new Ellipse { Width = 8, Height = 8, Fill = Ui.B(tone), Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center },
                new TextBlock { Text = Fmt.T(party), FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 120 },
            },
        };

        var value = AmountBox(new TextBlock { Text = Fmt.Money(amount), FontSize = 12.5, FontWeight = FontWeights.SemiBold, Foreground = Ui.B(amountTone) });
        value.HorizontalAlignment = HorizontalAlignment.Right;
        value.MaxWidth = 130;

        var right = new DockPanel();
        DockPanel.SetDock(value, Dock.Right);
        right.Children.Add(value);
        right.Children.Add(cell);

        var box = new StackPanel();
        box.Children.Add(right);
        box.Children.Add(new TextBlock { Text = Fmt.T(detail), FontSize = 11.5, Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(16, 1, 0, 0) });

        var frame = new Border { Padding = new Thickness(4, 6, 4, 6), Child = box, Cursor = Cursors.Hand, Background = Brushes.Transparent, ToolTip = d.api.ovq(), Uid = d.api.ovr() };

        // The hover background shows that the whole entry can be clicked.
        frame.MouseEnter += (_, _) => frame.Background = Ui.B(d.api.ong());
        frame.MouseLeave += (_, _) => frame.Background = Brushes.Transparent;
        frame.MouseLeftButtonUp += (_, _) => S.Shell.Open(new PlanScreen(planId));

        return frame;
    }

    /// <summary>
    /// Opens a dialog listing the focused day's due and collected entries, and does nothing when
    /// there are none. It uses the day view that the last ShowAsync loaded.
    /// </summary>
    private void BuildDetail()
    {
        if (day is null || day.Due.Count + day.Collected.Count == 0)
        {
            return;
        }

        // Due entries come first, showing their remaining amount, with the days late for overdue
        // ones; collected entries follow with the amount paid.
        var rows = day.Due.Select(x => (x.PlanId, x.PlanNumber, x.PartyName, State: x.State is InstallmentState.Overdue ? $"{d.api.otb()}{Fmt.N(x.DaysLate)}{d.api.mrm()}" : d.api.ooj(), Amount: x.Remaining)).Concat(day.Collected.Select(x => (x.PlanId, x.PlanNumber, x.PartyName, State: d.api.qup(), Amount: x.Amount))).Select(x => new DetailRow(x.PlanId, x.PlanNumber, x.PartyName, x.State, x.Amount)).ToList();

        var listing = new Table<DetailRow>().Col(d.api.npl(), x => x.Party, null, false, true, true)
            .Col(d.api.ovs(), x => x.Plan, 80).Col(d.api.nnm(), x => x.State, 120)
            .Col(d.api.mcd() + S.UnitName + d.api.mce(), x => Fmt.Money(x.Amount), number: true);
        // The table grows 36 per row from 44 and stops at 360: 3 rows give 152, while 9 rows would
        // give 368 and are capped.
        listing.Height = Math.Min(360, 44 + rows.Count * 36);
        listing.Fill(rows);
        listing.OnOpen = x =>
        {
            // Opening a row first closes the dialog that holds the table, then shows the plan.
            Window.GetWindow(listing)?.Close();
            S.Shell.Open(new PlanScreen(x.PlanId));
        };

        var (_, jm, jd) = Jalali.Parts(focus);
        Dialogs.Form(Fmt.T($"{d.api.ovt()}{jd}{d.api.mbl()}{Jalali.MonthName(jm)}"), Ui.V(8, Ui.Note(d.api.ovu(), Tone.Muted), listing), () => Task.CompletedTask, 620, d.api.oon());
    }

    private async Task ShowAsync()
    {
        day = await S.Send(new GetCalendarDay(focus));
        days.TryGetValue(focus, out var cell);
        var (_, m, dayOfMonth) = Jalali.Parts(focus);

        detail.Children.Clear();
        detail.Children.Add(Ui.T(Fmt.T($"{dayOfMonth}{d.api.mbl()}{Jalali.MonthName(m)}{d.api.mbl()}{Jalali.Parts(focus).Year}"), 12.5, false, Tone.Muted));
        // When the month data has an entry for the date, its scheduled total is shown; otherwise
        // the figure falls back to the sum of the remaining amounts in the day view.
        detail.Children.Add(AmountSubTable(d.api.mqw(), cell?.Scheduled ?? this.day.Due.Sum(x => x.Remaining), d.api.mcg(), 20, d.api.quq()));
        detail.Children.Add(AmountSubTable(d.api.mjw(), this.day.Collected.Sum(x => x.Amount), d.api.mct(), 15, d.api.qur()));
        detail.Children.Add(Lists.Dashed().Also(x => x.Margin = new Thickness(0, 8, 0, 6)));

        foreach (var x in this.day.Due)
        {
            var (state, color) = x.State switch
            {
                InstallmentState.DueToday => (d.api.otc(), d.api.mcu()),
                InstallmentState.Overdue => ($"{d.api.otb()}{Fmt.N(x.DaysLate)}{d.api.mrm()}", d.api.mcv()),
                _ => (d.api.ote(), d.api.mhq()),
            };
            // The amount takes the entry's own color only for overdue entries; every other entry
            // uses the default tone.
            detail.Children.Add(Statement(x.PlanId, x.PartyName, $"{state}{d.api.ovc()}{x.PlanNumber}", x.Remaining, color, color == d.api.mcv() ? d.api.mcv() : d.api.mcg()));
        }
        foreach (var x in this.day.Collected)
        {
            detail.Children.Add(Statement(x.PlanId, x.PartyName, x.Online ? d.api.qus() : d.api.qup(), x.Amount, d.api.mct(), d.api.mct()));
        }

        if (this.day.Due.Count == 0 && this.day.Collected.Count == 0)
        {
            detail.Children.Add(Ui.T(d.api.qut(), 12.5, false, Tone.Muted).Also(x => x.Margin = new Thickness(0, 4, 0, 4)));
        }
    }

    private async void OnKey(object _, KeyEventArgs e)
    {
        // While a text box has focus, the keys belong to the text box, so the calendar ignores
        // them.
        if (Keyboard.FocusedElement is TextBox)
        {
            return;
        }

        // Left moves one day forward and Right one day back. Down and Up move seven days, which is
        // the same column one row down or up. A step past the month's edge reloads the neighboring
        // month through GoAsync.
        var move = e.Key switch
        {
            System.Windows.Input.Key.Left => 1,
            System.Windows.Input.Key.Right => -1,
            System.Windows.Input.Key.Down => 7,
            System.Windows.Input.Key.Up => -7,
            _ => (int?)null,
        };

        if (move is { } days)
        {
            e.Handled = true;
            await Ui.Run(() => GoAsync(focus.AddDays(days)));
            return;
        }
        if (e.Key == System.Windows.Input.Key.Enter)
        {
            e.Handled = true;
            BuildDetail();
        }
    }

    /// <summary>
    /// One row of the Enter dialog's table, built from either a due entry or a collected one.
    /// </summary>
    private sealed record DetailRow(Guid PlanId, string Plan, string Party, string State, long Amount);
}
