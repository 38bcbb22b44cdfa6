using System.Windows;
using System.Windows.Controls;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Reports;
using Soldalin.Domain;
using static d.api;
namespace Soldalin.Desktop;

/// The report sheet, shared by the lists that export: title and count up top
/// with the actions, a filter row, the table, and a bottom bar holding the
/// summary, the hint keys and the pager.  <see cref="NoFilters"/>/<see cref="NoPages"/>
/// hide rows a screen doesn't use, and <see cref="Output"/> wires save/print once.
public sealed class ListSheet
{
    private readonly TextBlock pageLabel = new()
    {
        FontSize = 12, Foreground = Ui.B(mbv()), VerticalAlignment = VerticalAlignment.Center, Margin = new(6, 0, 6, 0)
    };

    private readonly Button previousButton, nextButton;
    private readonly ContentControl keysHost = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly Border filterRow;
    private readonly UIElement filterRule;
    private readonly UIElement pagerPanel, pagerDivider;
    public TextBlock Title { get; } = Ui.H1(maq());
    public TextBlock Count { get; } = Ui.T(maq(), 12.5, false, Tone.Muted, false);
    public StackPanel Actions { get; } = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
    public WrapPanel Filters { get; } = new() { VerticalAlignment = VerticalAlignment.Center };
    public StackPanel FilterEnd { get; } = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
    public StackPanel Summary { get; } = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
    public UIElement Root { get; }

    /// Page turns from the pager buttons: -1 for previous, +1 for next.
    public Func<int, Task>? Turn
    {
        get; set;
    }

    public ListSheet(UIElement table, params (string, string)[] keys)
    {
        StackPanel titleGroup = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        titleGroup.Children.Add(Title);
        titleGroup.Children.Add(Count);
        Count.Margin = new(14, 4, 0, 0);
        DockPanel headerBar = new();
        DockPanel.SetDock(titleGroup, Dock.Left);
        headerBar.Children.Add(titleGroup);
        headerBar.Children.Add(new Border { HorizontalAlignment = HorizontalAlignment.Right, Child = Actions });
        DockPanel filterBar = new();
        // FilterEnd is docked right before Filters is added, so Filters, as the last child, fills
        // the rest of the row.
        DockPanel.SetDock(FilterEnd, Dock.Right);
        filterBar.Children.Add(FilterEnd);
        filterBar.Children.Add(Filters);
        // A null Turn makes the buttons do nothing, because they fall back to a completed task.
        previousButton = Lists.Icon(mhy(), mhz(), () => Turn?.Invoke(-1) ?? Task.CompletedTask, 30);
        nextButton = Lists.Icon(mia(), mib(), () => Turn?.Invoke(1) ?? Task.CompletedTask, 30);
        var pager = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        pager.Children.Add(previousButton);
        pager.Children.Add(pageLabel);
        pager.Children.Add(nextButton);
        StackPanel barEnd = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        keysHost.Content = Lists.Keys(keys);
        barEnd.Children.Add(keysHost);
        barEnd.Children.Add(pagerDivider = new Border { Width = 1, Background = Ui.B(mhx()), Margin = new(12, 4, 12, 4) });
        barEnd.Children.Add(pagerPanel = pager);
        DockPanel bottomBar = new();
        // The key hints and pager sit at the right, and Summary takes the remaining width.
        DockPanel.SetDock(barEnd, Dock.Right);
        bottomBar.Children.Add(barEnd);
        bottomBar.Children.Add(Summary);
        DockPanel dock = new();
        foreach (var (node, at) in new (UIElement Node, Dock At)[]
                 {
                     (new Border
                         {
                             Padding = new(22, 14, 22, 12), BorderBrush = Ui.B(mcg()),
                             BorderThickness = new(0, 0, 0, 1.5), Child = headerBar
                         }, Dock.Top),
                     (filterRow = new Border { Padding = new(22, 10, 22, 10), Child = filterBar }, Dock.Top),
                     (filterRule = Lists.Dashed(), Dock.Top)
                 })
        {
            DockPanel.SetDock(node, at);
            dock.Children.Add(node);
        }

        Border footer = new()
        {
            Background = Ui.B(mda()), BorderBrush = Ui.B(mhx()), BorderThickness = new(0, 1, 0, 0),
            Padding = new(22, 7, 22, 7), MinHeight = 38, Child = bottomBar
        };
        // The footer is docked before the table is added, so it stays pinned at the bottom and the
        // table fills what is left.
        DockPanel.SetDock(footer, Dock.Bottom);
        dock.Children.Add(footer);
        // The table goes in last, so it takes the space left after the docked header, filter row,
        // rule and footer.
        dock.Children.Add(table);
        Root = Screen.Sheet(dock);
    }

    /// Hides the filter row — an all-rows screen has nothing to select on.
    public ListSheet NoFilters()
    {
        // The dashed rule under the filter row is hidden along with it, so no stray line is left.
        filterRow.Visibility = filterRule.Visibility = Visibility.Collapsed;
        return this;
    }

    /// Hides the pager and its divider — one-shot reports paginate nothing.
    public ListSheet NoPages()
    {
        pagerPanel.Visibility = pagerDivider.Visibility = Visibility.Collapsed;
        return this;
    }

    /// File → Save/Print one report through its use case.  Save asks for a
    /// file and is hidden on the remote.
    public void Output(string title, Func<Task<ReportResult>> report)
    {
        // A separator is added only when earlier actions exist, so the first output button has no
        // leading separator.
        if (Actions.Children.Count > 0)
        {
            Actions.Children.Add(Lists.Separator());
        }

        if (!S.IsRemote)
        {
            Actions.Children.Add(Lists.Icon(mic(), mid(), async () =>
            {
                string? file = Dialogs.PickFile(qit(), true, title + qiu());
                if (file != null)
                {
                    // The report is built only after a file is chosen, so cancelling the dialog
                    // builds nothing.
                    await S.Send(new ExportReportToExcel(await report(), file, S.Unit));
                    Dialogs.Info(qiv());
                }
            }, 38));
        }

        // Print calls the report delegate again, so each click builds a fresh report.
        Actions.Children.Add(Lists.Icon(mie(), mif(), async () => Printing.Report(await report()), 38));
    }

    /// Replaces the hint keys — the call shape of <c>Lists.Keys(keys)</c>.
    public void Keys(params (string, string)[] keys)
    {
        keysHost.Content = Lists.Keys(keys);
    }

    /// The pager's page label and button state.
    public void Pages(int page, int pages)
    {
        // The label floors the page count at one, so an empty result reads as page 1 of 1 rather
        // than of 0.
        pageLabel.Text = Fmt.T(mig() + Fmt.N(page) + mih() + Fmt.N(Math.Max(1, pages)));
        previousButton.IsEnabled = page > 1;
        // Pages is raw, so a count of 0 shows "1" in the label but still disables next when page
        // is 1.
        nextButton.IsEnabled = page < pages;
    }

    /// Rebuilds the bar's summary: a bold caption and the non-empty parts.
    public void Sum(params string[] parts)
    {
        Summary.Children.Clear();
        // The summary is cleared first because Sum replaces the whole summary each call.
        Summary.Children.Add(Ui.T(mii(), 12.5, true, Tone.Normal, false).Also(x => x.Margin = new(0, 0, 10, 0)));
        // Empty parts are dropped, so the joiner never appears doubled or at either end.
        Summary.Children.Add(Ui.T(string.Join(mij(), parts.Where(a => a.Length > 0)), 12.5, false, Tone.Muted, false));
    }
}

/// Fixed-size pages over a total row count.
public sealed class Pager(int size = 100)
{
    private int size = size;
    private int page = 1, total;
    public int Page
    {
        get => page;
        // There is no range check here. Turn only stays within range if Page already starts inside
        // 1..Pages.
        set => page = value;
    }

    public int Total
    {
        get => total;
        set => total = value;
    }

    public int Size => size;
    /// <summary>
    /// Ceiling division, floored at one page: with size 100, a total of 0 gives 1 page, 100 gives
    /// 1, and 101 gives 2. The sum can overflow when Total is near int.MaxValue.
    /// </summary>
    public int Pages => Math.Max(1, (Total + size - 1) / size);

    public bool Turn(int by)
    {
        // This is the target page, not a maximum. Out-of-range turns leave Page unchanged and
        // return false, so callers can skip a reload.
        int max = Page + by;
        if (max < 1 || max > Pages)
        {
            return false;
        }

        Page = max;
        return true;
    }
}
