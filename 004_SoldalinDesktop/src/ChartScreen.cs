using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Soldalin.App.Accounting;
using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;

// The chart of accounts as a screen: a tree of control, subsidiary and detail accounts that expands
// and collapses in place, with the selected account's figures and actions in a pane beside it.
public sealed class ChartScreen : Screen
{
    public override string Heading => Msg.M("account_chart");

    private static string LevelName(AccountLevel level) => level switch
    {
        AccountLevel.Group => Msg.M("level_control"),
        AccountLevel.General => Msg.M("level_subsidiary"),
        _ => Msg.M("level_detail"),
    };

    private IReadOnlyList<ChartNode> _nodes = [];
    /// <summary>
    /// An empty lookup rather than null, so HasChildren and the pane can query it before the first
    /// Reload completes.
    /// </summary>
    private ILookup<Guid?, ChartNode> _children =
        Enumerable.Empty<ChartNode>().ToLookup(n => n.ParentId);
    private readonly HashSet<Guid> _expanded = [];

    // The selected row, kept across repaints.
    private Guid? _selected;

    private readonly StackPanel _tree = new();
    private readonly List<ChartNode> _visible = [];
    private readonly Button _collapseAll;
    private readonly StackPanel _pane = new();

    public ChartScreen()
    {
        // The screen must be focusable to receive the keys handled in OnKey.
        Focusable = true;
        FocusVisualStyle = null;

        // One toggle: expand every branch, or collapse them all — whether every branch is already
        // open decides which.
        _collapseAll = Lists.Action("Chevrons", Msg.M("chart_expand_all"), Msg.M("add"),
            () => { ToggleAll(); return Task.CompletedTask; });
        _collapseAll.Uid = Msg.M("chart_expand_all");

        // The header: the heading, with the books and the toggle to its right. Below it the column
        // captions, on the same grid as the rows.
        var action_bar = new StackPanel { Orientation = Orientation.Horizontal };
        action_bar.Children.Add(VoucherListScreen.Books(1));
        action_bar.Children.Add(_collapseAll);
        var header = new DockPanel();
        DockPanel.SetDock(action_bar, Dock.Right);
        header.Children.Add(action_bar);
        header.Children.Add(Ui.H1(Heading).Also(t => t.VerticalAlignment = VerticalAlignment.Center));
        var caption = BalanceGrid();
        Column(caption, Ui.T(Msg.M("label_code"), 12.5, bold: true, tone: Tone.Muted)
            .Also(t => t.Margin = new(22, 0, 8, 0)), 0);
        Column(caption, Ui.T($"{Msg.M("debit")}{S.UnitName}{Msg.M("unit_close")}", 12.5, bold: true, tone: Tone.Muted)
            .Also(t => t.Margin = new(8, 0, 8, 0)), 1);
        Column(caption, Ui.T($"{Msg.M("credit")}{S.UnitName}{Msg.M("unit_close")}", 12.5, bold: true, tone: Tone.Muted)
            .Also(t => t.Margin = new(8, 0, 22, 0)), 2);
        // The header and the caption band docked on top, the scrolling tree filling the rest.
        var card = new DockPanel();
        card.Children.Add(new Border { Padding = new(22, 14, 22, 14), Child = header }
            .Also(d => DockPanel.SetDock(d, Dock.Top)));
        card.Children.Add(new Border
        {
            Background = Ui.B(Theme.TableHead),
            BorderBrush = Ui.B(Theme.Primary),
            BorderThickness = new(0, 1.5, 0, 1.5),
            Height = 34,
            Child = caption,
        }.Also(d => DockPanel.SetDock(d, Dock.Top)));
        card.Children.Add(Ui.Scroll(_tree));
        var frame = Sheet(card).Also(s => s.Margin = new(18, 4, 11, 18));

        // The task pane: a raised card beside the table.
        var sheet = new Border { Background = Ui.B(Theme.Card), CornerRadius = new(4), Padding = new(18, 16, 18, 16), Child = _pane, VerticalAlignment = VerticalAlignment.Top,
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource("Raised") }.Also(s => s.Width = 320);
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new());
        grid.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
        Content = grid
            .Also(g => g.Children.Add(frame))
            .Also(g => { sheet.Margin = new(11, 4, 18, 18); Grid.SetColumn(sheet, 1); g.Children.Add(sheet); }
            );

        PreviewKeyDown += OnKey;
        // Focus is taken on load so the arrow keys work without a first click.
        Loaded += (_, _) => Focus();
    }

    // The chart's three-column grid — caption strip and every account row share it, so the captions
    // sit over their figures. The figures keep fixed widths; the code and name take the rest.
    private static Grid BalanceGrid()
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new());
        grid.ColumnDefinitions.Add(new() { Width = new(190) });
        grid.ColumnDefinitions.Add(new() { Width = new(190) });
        return grid;
    }

    private static void Column(Grid grid, UIElement el, int col)
    {
        Grid.SetColumn(el, col);
        grid.Children.Add(el);
    }

    public override async Task Reload()
    {
        _nodes = await S.Send(new GetChart());
        _children = _nodes.ToLookup(n => n.ParentId);
        // First entry: every top-level branch open, the first of them selected.
        if (_selected is null)
        {
            // Only on first entry, while nothing is selected yet. Later reloads keep the user's
            // open branches and selection as they were.
            foreach (var n in _children[null]) _expanded.Add(n.Id);
            // Ordered the same way as Add paints the rows, so the first selected account is the
            // topmost row on screen.
            _selected = _children[null].OrderBy(n => n.Code, StringComparer.Ordinal).FirstOrDefault()?.Id;
        }
        Build();
        UpdateCollapseAll();
        RenderPane();
    }

    // Repaint the tree from the cached nodes, without a server round trip.
    private void Build()
    {
        _tree.Children.Clear();
        _visible.Clear();
        // A null parent selects the top-level accounts, which are drawn at depth 0.
        Add(null, 0);
    }

    private bool HasChildren(ChartNode n) => _children[n.Id].Any();
    private bool Expanded(ChartNode n) => _expanded.Contains(n.Id);

    // The row: the account's mark, code, name and level badge, then its debit and credit on the
    // shared grid.
    private Border Node(ChartNode n, int depth)
    {
        bool leaf = !HasChildren(n);
        bool open = Expanded(n);

        FrameworkElement mark = leaf
            ? new Ellipse { Width = 5, Height = 5, Fill = Ui.B(Theme.Muted),
                Margin = new(5, 0, 5, 0), VerticalAlignment = VerticalAlignment.Center }
            : Ui.Icon(open ? "ChevronDown" : "ChevronLeft", Ui.B(Theme.Muted), 15);

        // The mark, then the code, then the name, indented by depth.
        var head = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center,
            Margin = new(22 + depth * 22, 0, 8, 0) };
        head.Children.Add(mark);
        head.Children.Add(new TextBlock { Text = Fmt.T(n.Code), Foreground = Ui.B(Theme.Muted), FontSize = 12.5, Margin = new(8,0,8,0), VerticalAlignment = VerticalAlignment.Center });
        head.Children.Add(new TextBlock { Text = Fmt.T(n.Name), FontWeight = depth < 2 ? FontWeights.Bold : FontWeights.Normal, Foreground = Ui.B(n.IsActive ? Theme.Primary : Theme.Muted), VerticalAlignment = VerticalAlignment.Center });
        // A badge naming the account's level.
        head.Children.Add(new Border
        {
            Background = Ui.B(Theme.TableHead), CornerRadius = new(8), Padding = new(7, 0, 7, 1)
            , Margin = new(8, 0, 0,0), VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock { Text = LevelName(n.Level), FontSize = 11, Foreground = Ui.B(Theme.Muted) },
        });


        var row = BalanceGrid();
        Column(row, head, 0);
        // Zero figures render as a muted dash rather than a zero amount.
        Column(row, Amount(n.Debit, 8), 1);
        Column(row, Amount(n.Credit, 22), 2);

        var line = new Border
        {
            Height = depth == 0 ? 44 : 40,
            Child = row,
            // Each row is bordered below; the selected row is tinted, top-level rows banded.
            BorderBrush = Ui.B(Theme.RowLine),
            BorderThickness = new(0, 0, 0, 1),
            Cursor = System.Windows.Input.Cursors.Hand,
            Uid = Msg.M("chart_select"),
            Background = Guid.Equals(_selected, n.Id)
                ? Ui.B(Theme.Tinted)
                : depth == 0 ? Ui.B(Theme.TableHead) : Brushes.Transparent,
            Tag = n,
        };
        // Clicking a leaf only selects it, while clicking a branch also opens or closes it.
        line.MouseLeftButtonUp += (_, _) => Select(n, toggle: !leaf);
        return line;
    }

    // A figure in its column — shrinking with a narrower window, with the grid.
    private static Viewbox Amount(long value, double trailing) => new()
    {
        StretchDirection = StretchDirection.DownOnly,
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Center,
        Margin = new(8, 0, trailing, 0),
        Child = new TextBlock { Text = value == 0 ? Msg.M("empty_dash") : Fmt.Money(value), Foreground = Ui.B(value == 0 ? Theme.Muted : Theme.Primary) }
    };

    private void Select(ChartNode n, bool toggle)
    {
        _selected = n.Id;
        // Remove returns false when the branch was closed, and then it is added. The single
        // expression flips the branch either way. Leaves never change state.
        if (toggle && HasChildren(n) && !_expanded.Remove(n.Id)) _expanded.Add(n.Id);
        Build();
        UpdateCollapseAll();
        RenderPane();
        Focus();  // keeps keyboard input after a click on a row
    }

    private void UpdateCollapseAll()
    {
        // All over an empty set is true, so a chart with no branches shows the collapse caption.
        bool all_open = _nodes.Where(HasChildren).All(Expanded);
        _collapseAll.Content = Ui.IconText("Chevrons", all_open ? Msg.M("chart_collapse_all") : Msg.M("chart_expand_all"),
            Ui.B(Theme.Primary), 16);
    }

    private void ToggleAll()
    {
        var branches = _nodes.Where(HasChildren).Select(n => n.Id).ToList();
        // If every branch is open, all are closed. Otherwise every branch is opened, including
        // ones the user closed by hand.
        if (branches.All(_expanded.Contains)) _expanded.Clear();
        else _expanded.UnionWith(branches);
        Build();
        UpdateCollapseAll();
    }

    // Up/down arrows step the selection through the visible rows. Enter expands or collapses the
    // selected branch, the same gesture as clicking its row.
    private void OnKey(object sender, System.Windows.Input.KeyEventArgs e)
    {
        // Typing in a text box keeps its arrow and Enter keys. An empty tree has no row to step
        // to.
        if (System.Windows.Input.Keyboard.FocusedElement is TextBox || _visible.Count == 0) return;
        // The index is -1 when the selection is hidden under a closed parent. Up and Down then
        // both land on the first row, through Max(0, -2) and Min(Count - 1, 0), and Enter does
        // nothing.
        int index = _visible.FindIndex(n => n.Id == _selected);
        switch (e.Key)
        {
            case System.Windows.Input.Key.Up:
                Select(_visible[Math.Max(0, index - 1)], toggle: false); e.Handled = true; break;
            case System.Windows.Input.Key.Down:
                Select(_visible[Math.Min(_visible.Count - 1, index + 1)], toggle: false); e.Handled = true; break;
            case System.Windows.Input.Key.Enter:
                if (index >= 0) { Select(_visible[index], toggle: true); e.Handled = true; } break;
        }
    }

    private void Add(Guid? parent, int depth)
    {
        // Ordinal order compares codes character by character, so "10" sorts before "9".
        foreach (var n in _children[parent].OrderBy(n => n.Code, StringComparer.Ordinal))
        {
            // _visible is filled in paint order, so arrow keys step through rows exactly as they
            // appear on screen.
            _visible.Add(n);
            _tree.Children.Add(Node(n, depth));
            // Only open branches are descended into. Children of closed branches are neither
            // painted nor reachable by keys.
            if (_expanded.Contains(n.Id)) Add(n.Id, depth + 1);
        }
    }

    // The task pane: the picked account's detail, and what can be done to it. New-account-under-this
    // is on the pane (the picked node is the parent).
    private void RenderPane()
    {
        _pane.Children.Clear();
        var node = _nodes.FirstOrDefault(n => n.Id == _selected);
        if (node is null) return;

        _pane.Children.Add(Ui.T(Fmt.T($"{LevelName(node.Level)}{Msg.M("bullet_separator")}{node.Code}"),
            12.5, tone: Tone.Muted));
        _pane.Children.Add(new TextBlock { Text = Fmt.T(node.Name), FontSize = 17, FontWeight = FontWeights.Bold,
            TextWrapping = TextWrapping.Wrap, Margin = new(0, 2, 0, 10), Uid = Msg.M("account_column_name") });

        // Debit minus credit, so the sign gives the side. For example, debit 500 and credit 800
        // give -300, shown as 300 with the creditor mark.
        long balance = node.Debit - node.Credit;
        foreach (var (label, value) in new[]
        {
            (Msg.M("debit"), Fmt.Money(node.Debit)),
            (Msg.M("credit"), Fmt.Money(node.Credit)),
            (Msg.M("flow_column_balance"), balance == 0 ? Msg.M("empty_dash") : $"{Fmt.Money(Math.Abs(balance))}{Msg.M("document_note_separator")}{(balance > 0 ? Msg.M("flow_debtor_short") : Msg.M("flow_creditor_short"))}"),
            // The number of accounts directly beneath it.
            (Msg.M("activity"), Fmt.N(_children[node.Id].Count())),
        })
        {
            // The figure shrinks to fit within 190 but never grows beyond its natural size.
            var figure = new Viewbox { StretchDirection = StretchDirection.DownOnly, MaxWidth = 190,
                HorizontalAlignment = HorizontalAlignment.Right,
                Child = new TextBlock { Text = Fmt.T(value), FontWeight = FontWeights.Bold,
                    Foreground = Ui.B(label == Msg.M("flow_column_balance") ? Theme.Danger : Theme.Primary) } };
            var row = new DockPanel { Margin = new(0, 5, 0, 5) };
            DockPanel.SetDock(figure, Dock.Right);
            row.Children.Add(figure);
            row.Children.Add(Ui.T(label, 13, tone: Tone.Muted));
            _pane.Children.Add(row);
        }
        // The dashed bar between the figures and the actions.
        _pane.Children.Add(Lists.Dashed().Also(l => l.Margin = new(0, 10, 0, 12)));

        var actions = new WrapPanel();
        // Detail accounts take no sub-accounts. A control account offers a subsidiary and a
        // subsidiary offers a detail account, which keeps the tree at three levels.
        if (S.Can(Perm.ChartEdit) && node.Level != AccountLevel.Subsidiary)
            actions.Children.Add(Lists.Action(Msg.M("account_new_under"), node.Level == AccountLevel.Group ? Msg.M("chart_add_subsidiary_after") : Msg.M("chart_add_detail_after"),
                Msg.M("add"), () => AddUnder(node)).Also(b => b.Margin = new(0, 0, 8, 8)));
        // System accounts can't be edited from here, whatever the permission.
        if (S.Can(Perm.ChartEdit) && !node.IsSystem)
            actions.Children.Add(Lists.Action(Msg.M("document_edit"), Msg.M("chart_edit"), Msg.M("add"),
                () => Edit(node)).Also(b => b.Margin = new(0, 0, 8, 8)));
        if (S.Can(Perm.ReportsRun))
            actions.Children.Add(Lists.Action(Msg.M("ledger"),
                Msg.M("chart_open_ledger"), Msg.M("add"), () => OpenLedger(node)).Also(b => b.Margin = new(0, 0, 8, 8)));
        _pane.Children.Add(actions);
    }

    private async Task AddUnder(ChartNode node)
    {
        if (await EntityForms.Edit(Msg.M("account_new"), null, new() { [Msg.M("account_column_parent")] = node.Id.ToString() }))
        {
            // The parent is opened before the reload, so the new sub-account is visible in the
            // repainted tree.
            _expanded.Add(node.Id);
            await Reload();
        }
    }

    private async Task Edit(ChartNode node)
    {
        if (await EntityForms.Edit(Msg.M("account_new"), node.Id, null))
            await Reload();
    }

    // Ledger on the account.
    private async Task OpenLedger(ChartNode node)
    {
        // The report is found by its key, not its name.
        var reports = await S.Send(new ListReports());
        // First throws when the list holds no report with this key.
        var ledger  = reports.First(r => r.Key == "ledger");
        S.Shell.Open(new ReportScreen(ledger, new Dictionary<string, string> { [Msg.M("account_new")] = node.Id.ToString() }));
    }

}
