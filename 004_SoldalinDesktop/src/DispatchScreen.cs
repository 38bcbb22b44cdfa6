/*
 * Shows the dispatch queue as a nine-column table filtered by the selected phase tab, with a load
 * gauge that compares the cartons of ticked orders against the van value. Reload fetches the rows
 * with S.Send and prunes the tick set. Draw then rebuilds the tab buttons, the rows, the gauge and
 * the header actions from _queue, _ticked, _tab and the van box. Every action awaits S.Send and
 * then Reload, so the screen is always redrawn from fresh data rather than patched in place.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Dispatch queue, one tab per phase. Confirmed orders are ticked and
/// loaded onto a van, which prints a load sheet; loaded orders are dispatched
/// together, and delivered one by one.</summary>
public sealed class DispatchScreen : Screen
{
    /// <summary>
    /// Draw picks the header actions by tab index (0 for loading, 2 for dispatch), so reordering
    /// this array moves those buttons. The third tab covers two states, so its count and rows
    /// include both.
    /// </summary>
    private static readonly (string Label, DispatchState[] Phase)[] Tabs =
    [
        (d.api.okb(), [DispatchState.None]),
        (d.api.mgk(), [DispatchState.CreditHold]),
        (d.api.okc(), [DispatchState.Queued, DispatchState.Dispatched]),
        (d.api.okd(), [DispatchState.Delivered])
    ];

    public override string Heading => d.api.ncy();

    /// <summary>
    /// Nine star ratios, one per column; every Row call passes nine cells so each cell lands in its
    /// own column.
    /// </summary>
    static readonly double[] Wide = [0.4, 0.8, 2, 1.2, 1.4, 0.7, 1.4, 1.5, 1.4];

    private readonly StackPanel _rows = new();
    private readonly WrapPanel _vans = new();
    /// <summary>
    /// Ids of unloaded orders ticked for the next van; it outlives redraws and Reload prunes it.
    /// </summary>
    private readonly HashSet<Guid> _ticked = [];
    private readonly TextBox _notes = UiExtensions.Also(
        Ui.Input(d.api.ojg()), b => { b.Width = 160; b.Uid = d.api.qqx(); });
    private readonly NumberBox _van = new(240)
    {
        MinWidth = 0, Width = 80, TextAlignment = TextAlignment.Center,
        Uid = d.api.ojh()
    };
    private readonly TextBlock _loadSummary = new()
    {
        FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center,
        Uid = d.api.oji()
    };
    /// <summary>
    /// Left-aligned inside the 240-wide track built in the constructor, so setting Width to a
    /// fraction of 240 shows the fill proportion.
    /// </summary>
    private readonly Border _loadFill = new() { Height = 8, CornerRadius = new(4), HorizontalAlignment = HorizontalAlignment.Left };
    private readonly StackPanel _actions = new() { Orientation = Orientation.Horizontal };
    private IReadOnlyList<DispatchRow> _queue = [];
    /// <summary>
    /// Index into Tabs; it starts at 0, the first tab.
    /// </summary>
    private int _tab;

    public DispatchScreen()
    {
        // Editing the van value redraws everything, so the load summary and fill follow each
        // keystroke.
        _van.TextChanged += (_, _) => Draw();
        var header = new DockPanel { Margin = new(22, 14, 22, 10) };
        // Docked right and added before the title, so the title, as the DockPanel's last child,
        // takes the remaining width.
        DockPanel.SetDock(_actions, Dock.Right);
        header.Children.Add(_actions);
        var title = new StackPanel { Orientation = Orientation.Horizontal };
        title.Children.Add(new TextBlock
        {
            Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight,
            FontSize = 22, Foreground = Ui.B(d.api.mcw())
        });
        title.Children.Add(new Border { Width = 18 });
        title.Children.Add(_vans);
        header.Children.Add(title);

        var load = new StackPanel { Orientation = Orientation.Horizontal, Margin = new(22, 0, 22, 10) };
        load.Children.Add(new TextBlock
        {
            Text = d.api.ojj(), Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 8, 0)
        });
        load.Children.Add(_loadSummary);
        load.Children.Add(new Border
        {
            Width = 240, Height = 8, CornerRadius = new(4), Background = Ui.B(d.api.nmc()),
            Margin = new(12, 0, 12, 0), VerticalAlignment = VerticalAlignment.Center,
            Child = _loadFill
        });
        load.Children.Add(new TextBlock
        {
            Text = d.api.ojk(), Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center,
            Margin = new(0, 0, 6, 0)
        });
        load.Children.Add(_notes);
        load.Children.Add(new TextBlock
        {
            Text = d.api.ojl(), Foreground = Ui.B(d.api.mbv()), VerticalAlignment = VerticalAlignment.Center,
            Margin = new(12, 0, 6, 0)
        });
        load.Children.Add(_van);

        var head = Row(null, [d.api.maq(), d.api.ojc(), d.api.ojm(), d.api.ojn(), d.api.ojo(), d.api.ojp(),
            $"{d.api.mcd()}{S.UnitName}{d.api.mce()}", d.api.nnm(), d.api.maq()], true);

        var match = new DockPanel { Background = Ui.B(d.api.mbx()) };
        var body = new StackPanel();
        body.Children.Add(header);
        body.Children.Add(load);
        body.Children.Add(new Border { Margin = new(22, 0, 22, 0), Child = head });
        // The fixed header block docks at the top and the scrolled rows, added last, fill the rest
        // of the panel.
        DockPanel.SetDock(body, Dock.Top);
        match.Children.Add(body);
        match.Children.Add(Ui.Scroll(new Border { Margin = new(22, 0, 22, 16), Child = _rows }));

        Content = new Border
        {
            Margin = new(18, 6, 18, 18),
            Child = match,
            Effect = (Effect)System.Windows.Application.Current.FindResource(d.api.men())
        };
    }

    /// <summary>
    /// Builds one table row on the shared Wide column ratios so the header and every order line
    /// line up. custom may supply a cell by column index; where it returns null a text cell from
    /// cells is used. header marks the header row, which gets smaller, muted text and tighter padding.
    /// </summary>
    private static Grid Row(Func<int, UIElement?>? custom, string[] cells, bool header)
    {
        var grid = new Grid();
        foreach (var w in Wide)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new(w, GridUnitType.Star) });
        }

        for (var i = 0; i < cells.Length; i++)
        {
            // Only the header row passes a null custom, so it always gets text cells. Columns 5
            // and 6 (cartons and total) are right-aligned.
            var cell = custom?.Invoke(i) ?? new TextBlock
            {
                Text = Fmt.T(cells[i]), FontSize = header ? 12 : 13,
                Foreground = Ui.B(header ? d.api.mbv() : d.api.mcg()),
                VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis,
                TextAlignment = i is 5 or 6 ? TextAlignment.Right : TextAlignment.Left
            };
            if (cell is FrameworkElement fe)
            {
                // This also replaces any margin a custom cell brought, keeping padding uniform
                // across a row.
                fe.Margin = new(5, header ? 6 : 8, 5, header ? 6 : 8);
            }

            Grid.SetColumn(cell, i);
            grid.Children.Add(cell);
        }
        return grid;
    }

    public override async Task Reload()
    {
        _queue = await S.Send(new ListDispatchOrders());
        // Keeps a tick only if some queued row with that id is still in state None. For example, a
        // ticked order that another user loaded, or one that vanished from the list, is dropped,
        // so it no longer counts toward the load.
        _ticked.RemoveWhere(id => _queue.All(r => r.Id != id || r.State != DispatchState.None));
        Draw();
    }

    /// <summary>
    /// Maps a state to its status text and brush name; Delivered and any other state fall to the
    /// last arm.
    /// </summary>
    private static (string Label, string Color) Wraps(DispatchState s) => s switch
    {
        DispatchState.None => (d.api.ojq(), d.api.mhq()),
        DispatchState.CreditHold => (d.api.ojr(), d.api.mcu()),
        DispatchState.Queued => (d.api.ojs(), d.api.mbv()),
        DispatchState.Dispatched => (d.api.ojt(), d.api.mhq()),
        _ => (d.api.ode(), d.api.mct())
    };

    private void Draw()
    {
        _vans.Children.Clear();
        for (var i = 0; i < Tabs.Length; i++)
        {
            // A for-loop variable is shared by all iterations, so the click handler captures this
            // copy; capturing i would see Tabs.Length after the loop. The Count on the next line
            // is evaluated immediately, so using i there is fine.
            var index = i;
            var inPhase = _queue.Count(r => Tabs[i].Phase.Contains(r.State));
            var active = _tab == i;
            UIElement tab = new Button
            {
                Template = Lists.Rounded(14),
                Background = Ui.B(active ? d.api.mhq() : d.api.meq()),
                BorderBrush = Ui.B(active ? d.api.mhq() : d.api.mhx()),
                BorderThickness = new(1), Padding = new(12, 4, 12, 4), Margin = new(0, 0, 6, 0),
                Content = new TextBlock
                    { Text = Fmt.T(Tabs[i].Label + d.api.mbl() + Fmt.N(inPhase)), Foreground = active ? Brushes.White : Ui.B(d.api.mcg()) },
                Cursor = Cursors.Hand,
                Uid = d.api.oju()
            }.Also(t => t.Click += (_, _) => { _tab = index; Draw(); });
            _vans.Children.Add(tab);
        }

        _rows.Children.Clear();
        foreach (var o in _queue.Where(r => Tabs[_tab].Phase.Contains(r.State)))
        {
            var (wrap, color) = Wraps(o.State);
            // Columns 0, 7 and 8 are supplied here. When they return null, the placeholder text in
            // the cells array shows instead; for example, a held order without permission gets no
            // button.
            var cells = Row(c => c switch
            {
                0 => o.State == DispatchState.None
                    ? new CheckBox { IsChecked = _ticked.Contains(o.Id), VerticalAlignment = VerticalAlignment.Center, Uid = d.api.qrb() }
                        .Also(b => b.Click += (_, _) => { if (b.IsChecked == true) _ticked.Add(o.Id); else _ticked.Remove(o.Id); Draw(); })
                    : null,
                7 => new TextBlock { Text = wrap, Foreground = Ui.B(color), FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center },
                8 => RowActions(o),
                _ => null
            }, [d.api.maq(), o.Number, o.Store, o.Route.Length > 0 ? o.Route : d.api.mcp(),
                o.Visitor.Length > 0 ? o.Visitor : d.api.mcp(),
                Fmt.Qty(o.Cartons), Fmt.Money(o.Total), d.api.maq(), d.api.maq()], false);

            _rows.Children.Add(new Border
            {
                BorderBrush = Ui.B(d.api.nmc()), BorderThickness = new(0, 0, 0, 1),
                Child = cells, Uid = d.api.ojv()
            });
        }

        if (_rows.Children.Count == 0)
        {
            _rows.Children.Add(new TextBlock { Text = d.api.ojw(), Foreground = Ui.B(d.api.mbv()), Margin = new(6, 14, 6, 14) });
        }

        // Sums every ticked row found in the queue, whichever tab is shown.
        var loading = _queue.Where(r => _ticked.Contains(r.Id)).Sum(r => r.Cartons);
        // The floor of 1 keeps the division below from failing on a zero van value.
        var cap = Math.Max(1m, _van.Value);
        _loadSummary.Text = Fmt.T(Fmt.Qty(loading) + d.api.ojx() + Fmt.Qty(cap));
        // For example, 180 cartons against 240 gives 240 × 0.75 = 180 pixels. Overloading is
        // capped at the full 240 and shown through the brush instead.
        _loadFill.Width = 240.0 * (double)Math.Min(1m, loading / cap);
        // There are three bands: above capacity, above 90 percent (for example, more than 216 of
        // 240), and otherwise.
        _loadFill.Background = Ui.B(loading > cap ? d.api.mcv() : loading > cap * 0.9m ? d.api.mcu() : d.api.mhq());

        _actions.Children.Clear();
        if (_tab == 0)
        {
            _actions.Children.Add(Ui.Primary(d.api.ojy(), PrepareAsync).Also(b =>
            {
                b.Uid = d.api.oke();
                // Loading needs at least one ticked order.
                b.IsEnabled = _ticked.Count > 0;
            }));
        }

        if (_tab == 2)
        {
            _actions.Children.Add(Ui.Btn(d.api.ojz(), async () =>
            {
                // Only Queued rows are dispatched, even though this tab also lists Dispatched
                // ones. An empty selection raises a DomainException instead of sending.
                var ids = _queue.Where(r => r.State == DispatchState.Queued).Select(r => r.Id).ToList();
                if (ids.Count == 0)
                {
                    throw new DomainException(d.api.qrc(), d.api.mbk());
                }

                await S.Send(new DispatchOrders(ids));
                await Reload();
            }, d.api.mei()).Also(b => b.Uid = d.api.qqy()));
        }
    }

    private async Task PrepareAsync()
    {
        // The picking sheet first, while the warehouse is still standing at
        // the rack — print (or PDF) stalling must never lose the start.
        var sheet = await S.Send(new LoadOrders(_ticked.ToArray(), _notes.Text, (int)_van.Value));
        // Clearing before Reload drops every tick, not only those Reload would prune.
        _ticked.Clear();
        await Reload();
        await Printing.LoadSheet(sheet);
    }

    /// <summary>
    /// Returns a button only when the state matches and S.Can passes for that arm's key. Each
    /// button sends its command for this order and then reloads.
    /// </summary>
    private UIElement? RowActions(DispatchRow o) => o.State switch
    {
        DispatchState.CreditHold when S.Can(d.api.ocd()) => Ui.Btn(d.api.oka(), async () =>
        {
            await S.Send(new ApproveOrderCredit(o.Id));
            await Reload();
        }, d.api.mei()).Also(b => b.Uid = d.api.qqz()),
        DispatchState.Queued or DispatchState.Dispatched when S.Can(d.api.mzl()) => Ui.Btn(d.api.ode(), async () =>
        {
            await S.Send(new DeliverOrder(o.Id));
            await Reload();
        }, d.api.mei()).Also(b => b.Uid = d.api.qra()),
        _ => null
    };
}
