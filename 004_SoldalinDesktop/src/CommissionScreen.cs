/*
 * Builds a payroll and commission sheet for one Jalali month window, showing a row per person, a
 * column header, a total and a button that posts the result. Window() turns monthsBack into a date
 * range. Reload() sends ListCommissions for that range and the lite flag, redraws every row
 * through RowGrid and recomputes the total. Commit() asks for confirmation with that total and
 * then sends PostCommissions for the same range and flag. The selectors write their field before
 * calling Reload, so the rows, the total and the posted window stay in step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class CommissionScreen : Screen
{
    /// <summary>
    /// These are star weights for the six columns shared by the header and every data row, so all
    /// the grids line up; RowGrid places each cell into these columns by its index.
    /// </summary>
    private static readonly double[] ColumnWidths = [ 2, 1.4, 1.4, 0.6, 2, 1.3 ];

    private readonly StackPanel constellation;
    private readonly TextBlock sum;
    private readonly TextBlock period;

    /// <summary>
    /// Keeps the last fetched rows so the total is summed from the same list that was drawn.
    /// </summary>
    private IReadOnlyList<CommissionRow> rows = [];
    private bool lite;
    private int monthsBack;

    public CommissionScreen()
    {
        constellation = new StackPanel();
        sum = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Theme.Accent), Uid = "Screens.Commission.T" };
        period = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Theme.Accent) };

        // Each segment callback stores the chosen value before reloading, because Reload and
        // Commit read lite and monthsBack from the fields rather than taking arguments; the
        // initial selections match the field defaults.
        Border kind = Lists.Segments<bool>([ new("کامل", false), new("سبک", true) ], false, _ => { lite = _; return Reload(); });
        Border scale = Lists.Segments<int>([ new("این ماه", 0), new("ماه قبل", 1) ], 0, _ => { monthsBack = _; return Reload(); });

        Button commit = Ui.Primary("ثبت سند حقوق", Commit);
        commit.Uid = "Screens.Commission.S";

        // The commit button is added first and docked right, so the period title and the selectors
        // take the remaining width.
        DockPanel bar = new() { Margin = new Thickness(22, 14, 22, 10) };
        DockPanel.SetDock(commit, Dock.Right);
        bar.Children.Add(commit);
        bar.Children.Add(new StackPanel { Children = { period, new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 8, 0, 0), Children = { scale, new Border { Width = 12 }, kind } } } });

        Grid head = RowGrid(null, [ "حسابدار", "پرونده‌ها", "پرداختی", "سطح", "مسیر این ماه", "حق کار" ], true);

        DockPanel stats = new() { Margin = new Thickness(22, 10, 22, 6) };
        DockPanel.SetDock(sum, Dock.Right);
        stats.Children.Add(sum);
        stats.Children.Add(new TextBlock { Text = "جمع حق کار این پنجره", FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center });

        Border formula = new()
        {
            Background = Ui.B(Theme.Surface),
            Padding = new Thickness(12, 10, 12, 10),
            Margin = new Thickness(22, 6, 22, 16),
            Child = new TextBlock { Text = "کف حق کار را هر سند باید بپردازد؛ مابه‌التفاوت وصول درصدی است. پیشخوان تأییدکننده حق کار ندارد. مسیر این ماه تراز همین پنجره را نشان می‌دهد.", TextWrapping = TextWrapping.Wrap, FontSize = 12, Foreground = Ui.B(Theme.Accent) }
        };

        // Top and bottom are docked before the scroller is added; as the last child it fills the
        // space between them, so only the rows scroll.
        DockPanel layout = new() { Background = Ui.B(Theme.Base) };
        StackPanel top = new() { Children = { bar, new Border { Margin = new Thickness(22, 0, 22, 0), Child = head } } };
        StackPanel bottom = new() { Children = { stats, formula } };
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(bottom, Dock.Bottom);
        layout.Children.Add(top);
        layout.Children.Add(bottom);
        layout.Children.Add(Ui.Scroll(new Border { Margin = new Thickness(22, 0, 22, 0), Child = constellation }));

        // FindResource throws if the shadow key is not found in the application's resources, so
        // the theme must be loaded before this screen is built.
        Content = new Border { Margin = new Thickness(18, 6, 18, 18), Child = layout, Effect = (Effect)Application.Current.FindResource(Theme.Shadow) };
    }

    public override string Heading => "حقوق و کارمزد";

    /// <summary>
    /// A monthsBack of 0 gives the current Jalali month from its first day to today; any other
    /// value gives the whole previous month, ending the day before the current month's first day.
    /// In month 1 the previous month is month 12 of the prior year.
    /// </summary>
    private (DateOnly From, DateOnly To) Window()
    {
        (int year, int month, _) = Jalali.Parts(S.Today);
        if (monthsBack == 0)
        {
            return (Jalali.ToDate(year, month, 1), S.Today);
        }
        (int prevYear, int prevMonth) = month == 1 ? (year - 1, 12) : (year, month - 1);
        return (Jalali.ToDate(prevYear, prevMonth, 1), Jalali.ToDate(year, month, 1).AddDays(-1));
    }

    /// <summary>
    /// custom may supply a view for each column index; when it returns null, a text cell is made
    /// instead. Columns 1, 2 and 5 are right aligned, only column 5 is bold in data rows, and
    /// header cells are smaller and muted.
    /// </summary>
    private static Grid RowGrid(Func<int, UIElement?>? custom, string[] cells, bool head)
    {
        Grid grid = new();
        foreach (double width in ColumnWidths)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
        }
        for (int index = 0; index < cells.Length; index++)
        {
            UIElement view = custom?.Invoke(index) ?? new TextBlock
            {
                Text = Fmt.T(cells[index]),
                FontSize = head ? 12 : 13,
                Foreground = Ui.B(head ? Theme.Muted : Theme.Text),
                VerticalAlignment = VerticalAlignment.Center,
                TextAlignment = index is >= 1 and <= 2 or 5 ? TextAlignment.Right : TextAlignment.Left,
                FontWeight = !head && index == 5 ? FontWeights.Bold : FontWeights.Normal
            };
            if (view is FrameworkElement layoutable)
            {
                layoutable.Margin = new Thickness(6, head ? 6 : 9, 6, head ? 6 : 9);
            }
            Grid.SetColumn(view, index);
            grid.Children.Add(view);
        }
        return grid;
    }

    public override async Task Reload()
    {
        (DateOnly from, DateOnly to) = Window();
        (int year, int month, _) = Jalali.Parts(from);
        // The title uses the start of the window, so the previous-month choice shows that month's
        // name and year.
        period.Text = Fmt.T("کارمزد " + Jalali.MonthName(month) + " " + PersianText.Digits(year.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        rows = await S.Send(new ListCommissions(from, to, lite));
        constellation.Children.Clear();
        foreach (CommissionRow visitor in rows)
        {
            // A non-positive ToNextTier means there is no further tier, so both the label and a
            // full bar mark the top level.
            string scale = visitor.ToNextTier <= 0 ? "آخرین سطح مسیر" : Fmt.T(Fmt.Money(visitor.ToNextTier) + " تا " + Fmt.Pct(visitor.NextRate));
            // This is the share of the way to the next tier: a Base of 300 and a ToNextTier of 100
            // give 300/400 = 0.75, so the inner bar is 112.5 of 150 units wide.
            double fill = visitor.ToNextTier <= 0 ? 1 : (double)visitor.Base / (visitor.Base + visitor.ToNextTier);

            // Custom captures these two variables; both are assigned below before RowGrid calls
            // it, so columns 0 and 4 get the built views in place of their "·" placeholders.
            StackPanel? nameCell = null, chart = null;
            UIElement? Custom(int column)
            {
                return column switch
                {
                    0 => nameCell,
                    4 => chart,
                    _ => null
                };
            }

            chart = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            chart.Children.Add(new TextBlock { Text = scale, FontSize = 12, Foreground = Ui.B(Theme.Muted) });
            chart.Children.Add(new Border
            {
                Width = 150,
                Height = 5,
                CornerRadius = new CornerRadius(3),
                Background = Ui.B("#D8D6CC"),
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(0, 4, 0, 0),
                Child = new Border { Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B("#2F7D59"), HorizontalAlignment = HorizontalAlignment.Left, Width = 150 * fill }
            });
            nameCell = new StackPanel { Orientation = Orientation.Vertical, VerticalAlignment = VerticalAlignment.Center };
            nameCell.Children.Add(new TextBlock { Text = Fmt.T(visitor.Visitor), FontWeight = FontWeights.Bold });
            nameCell.Children.Add(new TextBlock { Text = Fmt.T(visitor.Route.Length > 0 ? visitor.Route : "بدون مسیر"), FontSize = 11.5, Foreground = Ui.B(Theme.Muted) });

            constellation.Children.Add(new Border
            {
                BorderBrush = Ui.B("#D8D6CC"),
                BorderThickness = new Thickness(0, 0, 0, 1),
                Uid = "Screens.Commission.constellation",
                Child = RowGrid(Custom, [ "·", Fmt.Money(visitor.Sales), Fmt.Money(visitor.Collected), Fmt.Pct(visitor.Rate), "·", Fmt.Money(visitor.Commission) ], false)
            });
        }

        // With no rows, a notice takes the place of the list and the total is formatted from a sum
        // of zero.
        if (rows.Count == 0)
        {
            constellation.Children.Add(new TextBlock { Text = "در این پنجره فروشی برای کارمزد شمرده نمی‌شود.", Foreground = Ui.B(Theme.Muted), Margin = new Thickness(6, 14, 6, 14) });
        }
        sum.Text = Fmt.Money(rows.Sum(_ => _.Commission));
    }

    private async Task Commit()
    {
        (DateOnly from, DateOnly to) = Window();
        // The prompt shows the total from the last Reload together with the window as recomputed
        // now.
        if (!Dialogs.Confirm(Fmt.T("ثبت سند حقوق «" + sum.Text + " " + S.UnitName + " از " + Fmt.Date(from) + " تا " + Fmt.Date(to) + "؟")))
        {
            return;
        }
        // Posts with the same range and lite flag as the listing request.
        await S.Send(new PostCommissions(from, to, lite));
        Dialogs.Info("سند حقوق دقیقاً همان چیزی که دیدید را در ریال منجمد کرد و در بایگانی دردسترس است.");
    }
}
