/*
 * Builds a collections screen: a header, a row of five summary cards, and two sheets that list
 * overdue and upcoming due rows. Reload fetches a CollectionsDashboard by passing a GetCollections
 * request to S.Send and keeps it in data. It then rebuilds the summary cards and the overdue list,
 * and calls Refresh to fill the upcoming list. Refresh only filters the stored dashboard by
 * upcomingDays, which the segmented band changes, so switching the window redraws the upcoming
 * sheet without a new request. LayoutWorkspace runs on SizeChanged and places the two sheets side
 * by side or stacked, and rows open a PlanScreen for their plan.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Input;
using MediaBrush = System.Windows.Media.Brush;
using CoreBrushes = System.Windows.Media.Brushes;
using CoreOrientation = System.Windows.Controls.Orientation;
using CoreGrid = System.Windows.Controls.Grid;
using CoreColumn = System.Windows.Controls.ColumnDefinition;
using WpfUserControl = System.Windows.Controls.UserControl;
using CoreTextBlock = System.Windows.Controls.TextBlock;
using CoreTextBox = System.Windows.Controls.TextBox;
using CoreBorder = System.Windows.Controls.Border;
using CoreComboBox = System.Windows.Controls.ComboBox;
using CoreCheckBox = System.Windows.Controls.CheckBox;
using CoreDataGrid = System.Windows.Controls.DataGrid;
using CoreScrollViewer = System.Windows.Controls.ScrollViewer;
using CoreDockPanel = System.Windows.Controls.DockPanel;
using CoreStackPanel = System.Windows.Controls.StackPanel;
using CoreWrapPanel = System.Windows.Controls.WrapPanel;
using CoreViewbox = System.Windows.Controls.Viewbox;
using MHorizontal = System.Windows.HorizontalAlignment;
using MVertical = System.Windows.VerticalAlignment;
using MDock = System.Windows.Controls.Dock;
using MThickness = System.Windows.Thickness;
using MCursor = System.Windows.Input.Cursor;
using Key = System.Windows.Input.Key;
using PointerPressedEventArgs = System.Windows.Input.MouseButtonEventArgs;
using MGridLength = System.Windows.GridLength;
using MGridUnit = System.Windows.GridUnitType;
using MScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility;
using MCornerRadius = System.Windows.CornerRadius;
using MFontWeight = System.Windows.FontWeight;
using MFontWeights = System.Windows.FontWeights;
using MTextAlignment = System.Windows.TextAlignment;

using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.Desktop
{
    public sealed class CollectionsScreen : Screen
    {
        public override string Heading => d.api.naa();
        /// <summary>
        /// Number of days after today that the upcoming list covers. The segmented band offers 0, 7
        /// and 30 and receives this value as its current choice, so 7 starts selected.
        /// </summary>
        private int upcomingDays = 7;
        /// <summary>
        /// Null until the first Reload finishes. Refresh returns early while it is null, so a
        /// segment change before loading draws nothing.
        /// </summary>
        private CollectionsDashboard? data;

        /// <summary>
        /// Assigned in the constructor rather than inline, because its callback writes upcomingDays
        /// and calls the instance method Refresh.
        /// </summary>
        private readonly Border segments;
        /// <summary>
        /// Five columns, matching the five cards that Reload adds on each load.
        /// </summary>
        private readonly UniformGrid summaryCards = new UniformGrid { Columns = 5, Margin = new MThickness(11, 0, 11, 14) };
        private readonly CoreStackPanel overdueList = new CoreStackPanel();
        /// <summary>
        /// Sits in the overdue card's header; Reload overwrites its text with the overdue row
        /// count.
        /// </summary>
        private readonly CoreTextBlock overdueCount = Ui.T(d.api.maq(), 12.5, false, Tone.Muted);
        private readonly CoreStackPanel upcomingList = new CoreStackPanel();
        private readonly CoreGrid workspace = new CoreGrid();
        /// <summary>
        /// Holds the overdue sheet so LayoutWorkspace can reset its margin when the width changes.
        /// </summary>
        private readonly CoreGrid leftColumn;
        /// <summary>
        /// Holds the upcoming sheet, the only sheet LayoutWorkspace moves between grid cells.
        /// </summary>
        private readonly CoreGrid rightColumn;
        /// <summary>
        /// Shown in the upcoming footer; Refresh sets it to the total Remaining of the rows
        /// currently listed.
        /// </summary>
        private readonly CoreTextBlock upcomingTotal = new CoreTextBlock { FontWeight = MFontWeights.Bold, VerticalAlignment = MVertical.Center };

        /// <summary>
        /// Builds the fixed layout once; the lists and cards stay empty until Reload runs.
        /// </summary>
        public CollectionsScreen()
        {
            var title = new CoreTextBlock
            {
                Text = Heading,
                FontFamily = Ui.Display,
                FontWeight = Ui.DisplayWeight,
                FontSize = 24,
                Foreground = CoreBrushes.White,
                VerticalAlignment = MVertical.Center
            };

            var pills = new CoreStackPanel { Orientation = CoreOrientation.Horizontal, Margin = new MThickness(18, 0, 0, 0), VerticalAlignment = MVertical.Center };
            pills.Children.Add(Lists.FeltPill(d.api.ouu(), d.api.mir(), true));
            // Only the second pill has an action, which opens a PlansScreen through the shell; the
            // first pill is passed true and no action.
            pills.Children.Add(Lists.FeltPill(d.api.ouv(), d.api.mvy(), false, () => S.Shell.Open(new PlansScreen())));

            // Combines today's formatted date with its Jalali weekday name, wrapped in Fmt.T.
            var date = Ui.T($"{Fmt.T(d.api.nnw() + Fmt.Date(S.Today) + d.api.mij() + Soldalin.Domain.Jalali.WeekdayName(S.Today.DayOfWeek))}", 12.5);
            date.Foreground = Ui.B(d.api.nkq());

            var header = new CoreDockPanel { Margin = new MThickness(18, 12, 18, 14) };
            // The docked date is added before the title stack, because a DockPanel lets its last
            // child fill the space that is left.
            CoreDockPanel.SetDock(date, MDock.Right);
            header.Children.Add(date);
            header.Children.Add(new CoreStackPanel { Orientation = CoreOrientation.Horizontal }
                .Also(tools => { tools.Children.Add(title); tools.Children.Add(pills); }));

            // ── Segmented band ──
            segments = Lists.Segments(new[] { (d.api.otc(), 0), (d.api.ouw(), 7), (d.api.oux(), 30) }, upcomingDays, async n =>
            {
                // Stores the chosen window and redraws only the upcoming list from the cached
                // data. For example, picking 30 lists rows due up to 30 days from today. The await
                // on Task.CompletedTask just gives the async lambda something to await.
                upcomingDays = n;
                Refresh();
                await Task.CompletedTask;
            });
            segments.Margin = new MThickness(0);

            // ── Overdue card ──
            var overdueCard = Card(d.api.otj(), d.api.ouy(), overdueCount);

            // ── Upcoming card ──
            var upcomingCard = Card(d.api.nkk(), d.api.ouz(), segments);

            // The header widths {0, 120, 100, 160, 86} must stay equal to those in OverdueRow, or
            // the labels drift away from the row cells. A 0 becomes the star column.
            var overdueSheet = Screen.Sheet(Column(overdueCard,
                HeaderRow(new[] { d.api.mez(), d.api.mqw(), d.api.ova(), d.api.mcd() + S.UnitName + d.api.mce(), d.api.maq() }, new double[] { 0, 120, 100, 160, 86 }),
                overdueList, null));
            // This is the wide-layout margin; LayoutWorkspace replaces it whenever the size
            // changes.
            overdueSheet.Margin = new MThickness(18, 0, 11, 18);

            var totalBar = new CoreDockPanel { Margin = new MThickness(22, 10, 22, 10) };
            CoreDockPanel.SetDock(upcomingTotal, MDock.Right);
            totalBar.Children.Add(upcomingTotal);
            totalBar.Children.Add(Ui.T(d.api.ovb(), 12.5, false, Tone.Muted));
            var upcomingFoot = new CoreBorder { Background = Ui.B(d.api.mda()), Child = totalBar }
                .Also(b => b.BorderThickness = new MThickness(0));

            // These header widths {0, 120, 90, 150} must stay equal to the widths Refresh gives
            // each upcoming line.
            var upcomingSheet = Screen.Sheet(Column(upcomingCard,
                HeaderRow(new[] { d.api.mez(), d.api.mqw(), d.api.mmy(), d.api.mcd() + S.UnitName + d.api.mce() }, new double[] { 0, 120, 90, 150 }),
                upcomingList, upcomingFoot));
            upcomingSheet.Margin = new MThickness(11, 0, 18, 18);

            leftColumn = overdueSheet;
            rightColumn = upcomingSheet;
            workspace.Children.Add(overdueSheet);
            workspace.Children.Add(upcomingSheet);
            // The grid layout is applied only when the size changes, so the first size the screen
            // gets decides the initial arrangement.
            SizeChanged += (_, size) => LayoutWorkspace(size.NewSize.Width);

            var root = new CoreDockPanel();
            // Header and summary cards dock to the top in that order. The workspace is added last,
            // so it fills the rest.
            CoreDockPanel.SetDock(header, MDock.Top);
            root.Children.Add(header);
            CoreDockPanel.SetDock(summaryCards, MDock.Top);
            root.Children.Add(summaryCards);
            root.Children.Add(workspace);
            Content = root;
        }

        private void LayoutWorkspace(double width)
        {
            // At 1250 pixels or more the sheets sit in two columns sized 1.1:1; for example, 1300
            // gives columns and 1000 gives two equal rows.
            var wide = width >= 1250;
            // Both definition collections are cleared on every call, so repeated resizes don't
            // pile up extra rows or columns.
            workspace.ColumnDefinitions.Clear();
            workspace.RowDefinitions.Clear();
            if (wide)
            {
                workspace.ColumnDefinitions.Add(new CoreColumn { Width = new MGridLength(1.1, MGridUnit.Star) });
                workspace.ColumnDefinitions.Add(new CoreColumn { Width = new MGridLength(1, MGridUnit.Star) });
            }
            else
            {
                workspace.RowDefinitions.Add(new RowDefinition { Height = new MGridLength(1, MGridUnit.Star) });
                workspace.RowDefinitions.Add(new RowDefinition { Height = new MGridLength(1, MGridUnit.Star) });
            }
            // Only the right sheet moves. The left sheet keeps the default row 0 and column 0,
            // which suits both arrangements.
            CoreGrid.SetColumn(rightColumn, wide ? 1 : 0);
            CoreGrid.SetRow(rightColumn, wide ? 0 : 1);
            // In each mode the facing edges use 11 instead of 18, which leaves a narrower gap
            // between the two sheets than at the outer edges.
            leftColumn.Margin = wide ? new MThickness(18, 0, 11, 18) : new MThickness(18, 0, 18, 11);
            rightColumn.Margin = wide ? new MThickness(11, 0, 18, 18) : new MThickness(18, 0, 18, 18);
        }

        // ── Reusable card chrome ──

        private static CoreDockPanel Card(string icon, string title, UIElement content)
        {
            // The content, either the overdue count or the segment band, docks right; the icon and
            // title are added last and fill the remainder.
            var panel = new CoreDockPanel().Also(p =>
            {
                p.Margin = new MThickness(22, 12, 22, 12);
                CoreDockPanel.SetDock(content, MDock.Right);
                p.Children.Add(content);
                p.Children.Add(Ui.IconText(icon, title, Ui.B(d.api.mcg()), 17).Also(s =>
                {
                    // The cast assumes the second child of the IconText panel is a TextBlock; any
                    // other element type makes it throw.
                    var label = (CoreTextBlock)s.Children[1];
                    label.FontWeight = MFontWeights.Bold;
                    label.FontSize = 15;
                }));
            });
            return panel;
        }

        /// <summary>
        /// Label i goes to column i, so labels must not outnumber the widths.
        /// </summary>
        private static CoreGrid HeaderRow(string[] labels, double[] widths)
        {
            var g = ColumnsGrid(widths);
            for (var i = 0; i < labels.Length; i++)
            {
                var h = Ui.T(labels[i], 12.5, true, Tone.Muted);
                // The first label is inset 22, the same left margin PartyCell uses, so the
                // customer heading lines up with the names.
                h.Margin = new MThickness(i == 0 ? 22 : 8, 0, 8, 0);
                CoreGrid.SetColumn(h, i);
                g.Children.Add(h);
            }
            return g;
        }

        /// <summary>
        /// A width of 0 makes a star column that takes the leftover space, and any other value is
        /// fixed pixels. With {0, 120, 100, 160, 86} the first column gets the full width minus
        /// 466.
        /// </summary>
        private static CoreGrid ColumnsGrid(double[] widths)
        {
            var grid = new CoreGrid();
            foreach (var w in widths)
                grid.ColumnDefinitions.Add(new CoreColumn { Width = w == 0 ? new MGridLength(1, MGridUnit.Star) : new MGridLength(w) });
            return grid;
        }

        /// <summary>
        /// The top card and the header strip dock to the top in that order, and the optional footer
        /// docks to the bottom. The scrolling list is added last so it fills what remains.
        /// </summary>
        private static CoreDockPanel Column(UIElement top, CoreGrid headerGrid, CoreStackPanel list, UIElement? foot = null)
        {
            var panel = new CoreDockPanel();
            // The header strip is 34 pixels high, with 1.5-pixel rules above and below the column
            // labels.
            var grid = new CoreBorder { Background = Ui.B(d.api.mda()), BorderBrush = Ui.B(d.api.mcg()), BorderThickness = new MThickness(0, 1.5, 0, 1.5), Height = 34, Child = headerGrid };
            foreach (UIElement element in new UIElement[] { top, grid })
            {
                CoreDockPanel.SetDock(element, MDock.Top);
                panel.Children.Add(element);
            }
            if (foot is not null)
            {
                // The footer stacks a dashed separator above the supplied foot element.
                var footer = new CoreStackPanel().Also(s => { s.Children.Add(Lists.Dashed()); s.Children.Add(foot); });
                CoreDockPanel.SetDock(footer, MDock.Bottom);
                panel.Children.Add(footer);
            }
            panel.Children.Add(Ui.Scroll(list));
            return panel;
        }

        /// <summary>
        /// Assigns data before building anything, so the Refresh call at the end sees the new
        /// dashboard.
        /// </summary>
        public override async Task Reload()
        {
            var dash = data = await S.Send<CollectionsDashboard>(new GetCollections());

            // dueToday takes only rows dated exactly today. dueWeek takes every upcoming row dated
            // on or before today plus 7, earlier dates included.
            var dueToday = dash.Upcoming.Where(r => r.DueDate == S.Today).ToList();
            var dueWeek = dash.Upcoming.Where(r => r.DueDate <= S.Today.AddDays(7)).ToList();
            // The second part of Jalali.Parts is passed to Jalali.MonthName for the month named on
            // the collected card.
            var month = Jalali.Parts(S.Today).Item2;
            // Multiplying by the rate, dividing by 100 000 and multiplying by 1000 applies the
            // rate as a percentage and rounds to whole thousands. For example, 12 345 000 at rate
            // 80 gives 9876, then 9 876 000. Decimal Math.Round sends midpoints to the even
            // neighbour.
            var expectedNextMonth = (long)Math.Round(dash.ExpectedNext30Days * dash.CollectionRate / 100000m) * 1000L;

            // ── Summary cards ──

            summaryCards.Children.Clear();
            // The cards are cleared and rebuilt from the new dashboard on every reload, so old
            // cards never remain.
            summaryCards.Children.Add(SummaryCard(d.api.nkk(), d.api.otc(), dash.DueToday, Fmt.N(dueToday.Count) + d.api.qty(), d.api.mhq(), d.api.mbv()));
            summaryCards.Children.Add(SummaryCard(d.api.nkk(), d.api.qtz(), dash.DueThisWeek, Fmt.N(dueWeek.Count) + d.api.qua() + Fmt.Date(S.Today.AddDays(7)), d.api.mhq(), d.api.mbv()));
            // The overdue card's note counts distinct PartyId values among the overdue rows, so
            // one customer with several late instalments counts once.
            summaryCards.Children.Add(SummaryCard(d.api.otj(), d.api.oss(), dash.OverdueTotal, Fmt.N(dash.OverdueCount) + d.api.qub() + Fmt.N(dash.Overdue.Select(r => r.PartyId).Distinct().Count()) + d.api.quc(), d.api.mcv(), d.api.mcv()));
            summaryCards.Children.Add(SummaryCard(d.api.mng(), d.api.qud(), dash.CollectedThisMonth,
                $"{Fmt.N(dash.CollectedCount)}{d.api.qub()}{Fmt.Pct(dash.MonthRate)}{d.api.que()}{Jalali.MonthName(month)}",
                d.api.mct(), d.api.mct()));
            summaryCards.Children.Add(SummaryCard(d.api.oqo(), d.api.quf(), expectedNextMonth,
                d.api.mse() + Fmt.Money(dash.ExpectedNext30Days) + d.api.qug() + Fmt.Pct(dash.CollectionRate),
                d.api.miv(), d.api.miv()));

            // ── Overdue list ──
            var ordered = dash.Overdue.OrderByDescending(r => r.DaysLate).ToList();
            // Shows the number of overdue rows, which can differ from dash.OverdueCount on the
            // summary card.
            overdueCount.Text = Fmt.T(Fmt.N(ordered.Count) + d.api.quh());

            overdueList.Children.Clear();
            foreach (var row in ordered)
                overdueList.Children.Add(OverdueRow(row));
            // When there are no overdue rows, a muted placeholder message fills the empty list.
            if (ordered.Count == 0)
                overdueList.Children.Add(Ui.T(d.api.qui(), 13, false, Tone.Muted).Also(tb => tb.Margin = new MThickness(22, 20, 22, 20)));

            // ── Upcoming list ──
            Refresh();
        }

        /// <summary>A compact summary card.</summary>
        private static CoreBorder SummaryCard(string icon, string title, long amount, string note, string accent, string noteColor)
        {
            // The accent colour appears only as a 4-pixel top border; the note has its own colour.
            var card = new CoreBorder
            {
                Background = Ui.B(d.api.mbx()),
                BorderBrush = Ui.B(accent),
                BorderThickness = new MThickness(0, 4, 0, 0),
                CornerRadius = new MCornerRadius(4),
                Padding = new MThickness(16, 12, 16, 12),
                Margin = new MThickness(7, 0, 7, 0)
            };
            var stack = new CoreStackPanel();
            stack.Children.Add(Ui.IconText(icon, title, Ui.B(d.api.mbv()), 13).Also(s => ((CoreTextBlock)s.Children[1]).FontSize = 12.5));
            // With StretchDirection DownOnly, a long amount shrinks to fit the card but is never
            // enlarged past 22 points.
            stack.Children.Add(new CoreViewbox
            {
                StretchDirection = StretchDirection.DownOnly,
                HorizontalAlignment = MHorizontal.Left,
                Margin = new MThickness(0, 6, 0, 4),
                Child = new CoreTextBlock { Text = Fmt.Money(amount), FontSize = 22, FontWeight = MFontWeights.Bold, Foreground = Ui.B(d.api.mcg()) }
            });
            stack.Children.Add(new CoreTextBlock { Text = Fmt.T(note), FontSize = 12, FontWeight = MFontWeights.SemiBold, Foreground = Ui.B(noteColor), TextWrapping = TextWrapping.Wrap });
            card.Child = stack;
            return card;
        }

        /// <summary>Customer cell: name ellipsises, the mobile number shows as a tooltip, plan details below.</summary>
        private static CoreStackPanel PartyCell(DueRow row, bool showCount)
        {
            // The tooltip is set only when the mobile string is non-empty.
            var cell = new CoreStackPanel()
            {
                Margin = new MThickness(22, 0, 8, 0),
                VerticalAlignment = MVertical.Center,
                ToolTip = row.PartyMobile.Length > 0 ? Fmt.T(row.PartyMobile) : null
            };
            cell.Children.Add(new CoreTextBlock { Text = Fmt.T(row.PartyName), FontWeight = MFontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis });
            // The plan count is appended only when showCount is true and PlanCount is above zero.
            // The upcoming list passes false, so its rows never show it.
            cell.Children.Add(new CoreTextBlock
            {
                Text = Fmt.T(d.api.mpp() + Fmt.N(row.Sequence) + d.api.ovc() + row.PlanNumber
                    + (showCount && row.PlanCount > 0 ? d.api.ovd() + Fmt.N(row.PlanCount) + d.api.ove() : d.api.maq())),
                FontSize = 11.5,
                Foreground = Ui.B(d.api.mbv())
            });
            return cell;
        }

        /// <summary>
        /// The colour name is passed to Ui.B, with "Ink" as the default; bold switches the weight.
        /// </summary>
        private static CoreTextBlock Num(string text, string color = "Ink", bool bold = false) =>
            new CoreTextBlock { Text = Fmt.T(text), Foreground = Ui.B(color), FontWeight = bold ? MFontWeights.Bold : MFontWeights.Normal, VerticalAlignment = MVertical.Center, Margin = new MThickness(8, 0, 8, 0) };

        // ── Overdue row ──
        private static CoreBorder OverdueRow(DueRow row)
        {
            // Widths must match the overdue HeaderRow so each value sits under its label.
            var grid = ColumnsGrid(new double[] { 0, 120, 100, 160, 86 });

            grid.Children.Add(PartyCell(row, showCount: true));
            grid.Children.Add(Num(Fmt.Date(row.DueDate), d.api.mcg()).Also(x => CoreGrid.SetColumn(x, 1)));
            // Only more than 60 days late counts as severe: 61 gets the severe icon and colour, 60
            // does not.
            var severe = row.DaysLate > 60;
            grid.Children.Add(Ui.IconText(severe ? d.api.mkv() : d.api.nef(), Fmt.N(row.DaysLate) + d.api.mrm(), Ui.B(severe ? d.api.mcv() : d.api.mcu()), 14)
                .Also(x =>
                {
                    x.Margin = new MThickness(8, 0, 8, 0);
                    x.VerticalAlignment = MVertical.Center;
                    ((CoreTextBlock)x.Children[1]).FontWeight = MFontWeights.Bold;
                    CoreGrid.SetColumn(x, 2);
                }));
            grid.Children.Add(Num(Fmt.Money(row.Remaining), d.api.mcg(), true).Also(x => CoreGrid.SetColumn(x, 3)));

            // The button opens a PlanScreen for the row's PlanId and returns a completed task,
            // since the handler does no asynchronous work.
            var open = Ui.Btn(d.api.ovf(), () =>
            {
                S.Shell.Open(new PlanScreen(row.PlanId));
                return Task.CompletedTask;
            }, d.api.mei());
            open.MinHeight = 30; open.Padding = new MThickness(12, 0, 12, 0);
            open.VerticalAlignment = MVertical.Center;
            open.Margin = new MThickness(4, 0, 12, 0);
            open.ToolTip = d.api.ovg();
            // Column 4 is the fixed 86-pixel action column.
            CoreGrid.SetColumn(open, 4);
            grid.Children.Add(open);

            var item = new CoreBorder { BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new MThickness(0, 0, 0, 1), MinHeight = 46, Padding = new MThickness(0, 5, 0, 5), Child = grid, Uid = d.api.ovh() };

            return item;
        }

        private void Refresh()
        {
            // Before the first Reload there is nothing to filter, so a segment click leaves the
            // list unchanged.
            if (data is null) return;
            // Keeps rows due on or before today plus upcomingDays, earliest first. With 0 it lists
            // only rows dated today or earlier.
            var ordered = data.Upcoming.Where(r => r.DueDate <= S.Today.AddDays(upcomingDays)).OrderBy(r => r.DueDate).ToList();
            upcomingList.Children.Clear();
            foreach (var row in ordered)
            {
                // Days until the due date. Due in 2 days gives 2 and the gap <= 3 colour, and 0
                // shows the today label. A row dated before today gets a negative gap and also
                // falls into the gap <= 3 colour.
                var gap = row.DueDate.DayNumber - S.Today.DayNumber;
                var line = ColumnsGrid(new double[] { 0, 120, 90, 150 });
                line.Children.Add(PartyCell(row, false));
                line.Children.Add(Num(Fmt.Date(row.DueDate), d.api.mcg()).Also(x => CoreGrid.SetColumn(x, 1)));
                line.Children.Add(Num(gap == 0 ? d.api.otc() : Fmt.N(gap) + d.api.mrm(), gap == 0 ? d.api.mcv() : gap <= 3 ? d.api.mcu() : d.api.mbv(), true)
                    .Also(x => CoreGrid.SetColumn(x, 2)));
                line.Children.Add(Num(Fmt.Money(row.Remaining), d.api.mcg(), bold: true).Also(x => CoreGrid.SetColumn(x, 3)));
                var item = new CoreBorder { BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new MThickness(0, 0, 0, 1), MinHeight = 46, Padding = new MThickness(0, 5, 0, 5), Child = line };
                // The transparent background makes the whole row hit-testable, so clicks between
                // the text cells still fire.
                item.Cursor = Cursors.Hand; item.Background = CoreBrushes.Transparent;
                item.Uid = d.api.ovi();
                // Each handler captures its own row, so each line opens its own plan.
                item.MouseLeftButtonUp += (_, _) => S.Shell.Open(new PlanScreen(row.PlanId));
                upcomingList.Children.Add(item);
            }

            if (ordered.Count == 0)
                upcomingList.Children.Add(Ui.T(d.api.ovj(), 13, false, Tone.Muted).Also(t => t.Margin = new MThickness(22, 20, 22, 20)));

            // Sums only the rows listed for the current window, so the total changes with the
            // segment and is zero when none are due.
            upcomingTotal.Text = Fmt.Money(ordered.Sum(r => r.Remaining));
        }
    }
}
