/*
 * Builds a searchable catalog of reports. Reload fetches the list through S.Send, and Render
 * filters it by the normalized search text, groups the matches by Group and lays each group out as
 * a column in a three-column grid. BuildGroup makes each column: a header with icon, name and
 * count, then one clickable row per report that opens a ReportScreen. OnSearch, the callback
 * handed to Lists.Search, simply re-renders. Render only sees what the last Reload stored, so the
 * grid stays empty until Reload completes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;

public sealed class ReportsScreen : Screen
{
    private readonly TextBox _search;
    /// <summary>
    /// Starts as an empty array so Render can run before any Reload, and each Reload replaces it
    /// whole.
    /// </summary>
    private IReadOnlyList<ReportInfo> _reports;
    private readonly Grid _grid;
    private readonly TextBlock _count;

    public override string Heading => "Reports";

    /// <summary>
    /// Any group name not listed here falls back to "icon-default".
    /// </summary>
    private static string GroupIcon(string group) => group switch
    {
        "group-1" => "icon-1",
        "group-2" => "icon-2",
        "group-3" => "icon-3",
        "group-4" => "icon-4",
        "group-5" => "icon-5",
        "group-6" => "icon-6",
        "group-7" => "icon-7",
        _ => "icon-default"
    };

    public ReportsScreen()
    {
        _reports = Array.Empty<ReportInfo>();
        _grid = new Grid { Margin = new Thickness(14, 4, 14, 14) };
        _count = Ui.T("", 12.5, false, Tone.Muted, false);

        var (searchBox, searchInput) = Lists.Search("Search reports", OnSearch, 320);
        _search = searchInput;
        _count.Margin = new Thickness(14, 6, 0, 0);

        var header = new DockPanel();
        DockPanel.SetDock(searchBox, Dock.Right);
        header.Children.Add(searchBox);
        var titleRow = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        titleRow.Children.Add(Ui.H1(Heading));
        titleRow.Children.Add(_count);
        header.Children.Add(titleRow);

        // Parameterless column definitions share the width equally, giving three columns that
        // Render fills left to right.
        for (int i = 0; i < 3; i++)
            _grid.ColumnDefinitions.Add(new ColumnDefinition());

        var root = new DockPanel();
        var headerBorder = new Border
        {
            Padding = new Thickness(22, 14, 22, 14),
            BorderBrush = Ui.B("Border"),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = header
        };
        DockPanel.SetDock(headerBorder, Dock.Top);
        root.Children.Add(headerBorder);
        root.Children.Add(Ui.Scroll(_grid));

        Content = Sheet(root);
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Replaces the cached list, then redraws with whatever search text is currently in the box.
    /// </summary>
    public override async Task Reload()
    {
        _reports = await S.Send<IReadOnlyList<ReportInfo>>(new ListReports());
        Render();
    }

    private void Render()
    {
        // The query and every title pass through the same normalization, so the ordinal Contains
        // compares like forms; an empty query keeps every report.
        var query = PersianText.Normalize(_search.Text);
        var shown = _reports
            .Where(r => query.Length == 0 || PersianText.Normalize(r.Title).Contains(query, StringComparison.Ordinal))
            .ToList();

        // For example, 12 reports with 3 matches shows "3 of 12 reports", while an empty query
        // shows "12 reports".
        _count.Text = Fmt.T(query.Length == 0
            ? Fmt.N(_reports.Count) + " reports"
            : Fmt.N(shown.Count) + " of " + Fmt.N(_reports.Count) + " reports");

        // Rows are cleared along with children; otherwise each render would add more row
        // definitions.
        _grid.Children.Clear();
        _grid.RowDefinitions.Clear();

        var groups = shown.GroupBy(r => r.Group).ToList();
        // A new auto-height row is added at every multiple of three, so the fifth group (i = 4)
        // lands in row 1, column 1.
        for (int i = 0; i < groups.Count; i++)
        {
            if (i % 3 == 0)
                _grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var column = BuildGroup(groups[i].Key, groups[i].ToList());
            Grid.SetRow(column, i / 3);
            Grid.SetColumn(column, i % 3);
            _grid.Children.Add(column);
        }

        // With no matches no row definition exists, so the message sits in the grid's implicit
        // single row and spans all three columns.
        if (groups.Count == 0)
        {
            _grid.Children.Add(Ui.T("No reports found", 14, false, Tone.Muted, false).Also(t =>
            {
                t.Margin = new Thickness(8, 40, 8, 40);
                Grid.SetColumnSpan(t, 3);
            }));
        }
    }

    private static StackPanel BuildGroup(string group, IReadOnlyList<ReportInfo> reports)
    {
        var title = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
        title.Children.Add(Ui.Icon(GroupIcon(group), Ui.B("Accent"), 17));
        title.Children.Add(Ui.T(group, 14, true, Tone.Normal, false).Also(t => t.Margin = new Thickness(8, 0, 8, 0)));
        title.Children.Add(Ui.T(Fmt.N(reports.Count), 12.5, false, Tone.Muted, false));

        var column = new StackPanel { Margin = new Thickness(8, 14, 8, 10) };
        column.Children.Add(new Border
        {
            BorderBrush = Ui.B("Border"),
            BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = title
        });

        foreach (var report in reports)
        {
            // Number width is fixed at 34 so titles line up across rows regardless of digit count.
            var number = Ui.T(PersianText.Digits(report.Number.ToString("0", CultureInfo.InvariantCulture)), 12.5, false, Tone.Muted, false);
            number.Width = 34;
            var chevron = Ui.Icon("ChevronLeft", Ui.B("Muted"), 14);

            var line = new DockPanel();
            // Both docked pieces are added before the title so the title, added last, fills the
            // space between them.
            DockPanel.SetDock(chevron, Dock.Right);
            line.Children.Add(chevron);
            DockPanel.SetDock(number, Dock.Left);
            line.Children.Add(number);
            line.Children.Add(Ui.T(report.Title, 13.5, false, Tone.Normal, false));

            // Tiles 4×4 squares every 8 units to draw a dotted bottom border.
            var dots = new DrawingBrush
            {
                Viewport = new Rect(0, 0, 8, 8),
                ViewportUnits = BrushMappingMode.Absolute,
                TileMode = TileMode.Tile,
                Drawing = new GeometryDrawing(Ui.B("Divider"), null, new RectangleGeometry(new Rect(0, 0, 4, 4)))
            };

            // A transparent background, unlike no background, lets the whole row area receive the
            // hover and click events; Tag keeps the report the row shows.
            var row = new Border
            {
                Padding = new Thickness(8, 9, 8, 9),
                Child = line,
                Cursor = Cursors.Hand,
                Background = Brushes.Transparent,
                Uid = "report-row",
                Tag = report,
                BorderBrush = dots,
                BorderThickness = new Thickness(0, 0, 0, 1)
            };

            row.MouseEnter += (_, _) => row.Background = Ui.B("Hover");
            row.MouseLeave += (_, _) => row.Background = Brushes.Transparent;
            // Each click opens a new ReportScreen for this row's report through the shell.
            row.MouseLeftButtonUp += (_, _) => S.Shell.Open(new ReportScreen(report, null));
            column.Children.Add(row);
        }

        return column;
    }

    /// <summary>
    /// Filtering is synchronous, so an already completed task is returned.
    /// </summary>
    private Task OnSearch()
    {
        Render();
        return Task.CompletedTask;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        _search.Focus();
    }
}
