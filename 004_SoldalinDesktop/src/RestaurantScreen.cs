/*
 * Runs a restaurant's service screen: a grid of table cards on the left and, docked right, a sheet
 * with the selected table's open order, a dish menu, a lookup search, a send-to-kitchen button and
 * a bill button. Reload fetches the floor and menu and picks a default table, then Order fetches
 * that table's order and redraws both sides through DrawFloor and Show. Each line edit (Add,
 * Change, Inspect) rebuilds the complete line list from the loaded order and hands it to Save,
 * which stores it, refetches the floor and calls Order again. _floor, _menus, _selected and _order
 * are the state these steps share.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Headquarters of a restaurant: the floor of tables and the open order of the selected table.</summary>
public sealed partial class RestaurantScreen : Screen
{
    /// <summary>
    /// Latest floor from GetFloor; Order finds the selected table's OrderId here, so it is
    /// refetched after any request that can open, change or close an order.
    /// </summary>
    private IReadOnlyList<TableView> _floor = Array.Empty<TableView>();
    /// <summary>
    /// Dishes drawn as quick-add buttons by Show; only Reload refreshes them.
    /// </summary>
    private IReadOnlyList<MenuDish> _menus = Array.Empty<MenuDish>();
    /// <summary>
    /// The column count is switched between 4 and 5 by the SizeChanged handler in the constructor.
    /// </summary>
    private readonly UniformGrid _tables = new() { Columns = 5, Margin = new Thickness(10), VerticalAlignment = VerticalAlignment.Top };
    private readonly StackPanel _legend = new() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 0, 0) };
    private readonly TextBlock _header = new() { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock _status = new() { FontSize = 12, Foreground = Ui.B(Ui.Ink3), VerticalAlignment = VerticalAlignment.Center };
    private readonly StackPanel _lines = new();
    private readonly WrapPanel _menu = new();
    private readonly LookupBox _search = new(Pick.Menu);
    private readonly TextBlock _total = new() { FontSize = 22, FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Both buttons are built in the constructor; Show turns them on and off from the loaded order.
    /// </summary>
    private readonly Button _send;
    private readonly Button _bill;
    /// <summary>
    /// Id of the selected table, null until Reload or a card click sets it; Reload keeps an
    /// existing value, so refreshing does not move the selection.
    /// </summary>
    private Guid? _selected;
    /// <summary>
    /// Order of the selected table as Order last loaded it, or null when that table has no open
    /// order or nothing is selected.
    /// </summary>
    private OrderView? _order;

    /// <summary>The mode of a dining table as TableView.Mode carries it: 0 is an ordinary table
    /// (the App seeds one conference hall and one workbench with modes 1 and 2).</summary>
    private static class TableMode
    {
        public const int None = 0;
    }

    public override string Heading => D.RestaurantManagement;

    public RestaurantScreen()
    {
        // Floor: the tables on the left.
        var head = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24, Foreground = Brushes.White, VerticalAlignment = VerticalAlignment.Center };
        var tableHead = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(18, 12, 18, 12),
        };
        tableHead.Children.Add(head);
        tableHead.Children.Add(_legend);

        var floor = new DockPanel();
        DockPanel.SetDock(tableHead, Dock.Top);
        floor.Children.Add(tableHead);
        floor.Children.Add(new Border { Background = Ui.B(Ui.Bg1), CornerRadius = new CornerRadius(4), Margin = new Thickness(18, 0, 9, 18), Child = Ui.Scroll(_tables) });

        // Order: the open order of the selected table.
        var header = new DockPanel { Margin = new Thickness(20, 16, 20, 14) };
        DockPanel.SetDock(_status, Dock.Right);
        header.Children.Add(_status);
        header.Children.Add(_header);
        _search.ToolTip = D.RestaurantAddDishHint;
        // Choosing a dish in the lookup adds one serving of it; a null Value does nothing.
        _search.Changed += () =>
        {
            var selected = _search.Value;
            if (selected is not null)
                Ui.Run(async () => await Add(selected.Value));
        };
        var menu = new StackPanel { Margin = new Thickness(20, 12, 20, 14) };
        menu.Children.Add(_menu);
        menu.Children.Add(new TextBlock { Text = D.RestaurantMenu, FontSize = 12, Foreground = Ui.B(Ui.Ink3), Margin = new Thickness(0, 8, 0, 4) });
        menu.Children.Add(_search);
        _bill = Ui.Primary(D.CloseChecker, async () =>
        {
            // Copies the field into a local so the dialog text and the BillTableOrder request use
            // this order even if _order is replaced later.
            var order = _order;
            if (order is null) return;
            // The payment lines start with the whole order total as their amount.
            var payments = new PaymentLines(receiving: true, initialAmount: order.Total);
            var content = Ui.V(10,
                Ui.T(Fmt.T($"{order.TableName}{D.MiddleDot}{Fmt.N(order.Lines.Count)}{D.BillPrintMessage}{Fmt.MoneyUnit(order.Total)}"), 13.5, bold: true),
                payments);
            // When the form returns false the handler stops here, so only a confirmed bill
            // refreshes the screen and reports CheckerDone.
            if (!Dialogs.Form(D.CloseChecker + " " + order.TableName, content, async () =>
            {
                await S.Send(new BillTableOrder(order.Id, payments.Read()));
            }, width: 640, action: D.BillPay))
            { return; }
            // The floor is refetched before Order because Order reads the table's OrderId from it,
            // so the billed table's card and sheet are redrawn from the new floor.
            _floor = await S.Send(new GetFloor());
            await Order();
            _status.Text = D.CheckerDone;
        });
        // The label is the second child of the icon-and-text panel; the cast makes it bold.
        _bill.Content = Ui.IconText(Ic.Receipt, D.CloseChecker, Ui.B(Ui.Bg1), 16).Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
        _bill.Background = Ui.B(Ui.Seafoam);
        _bill.BorderBrush = Ui.B(Ui.Seafoam);
        _bill.MinHeight = 42;
        _bill.Padding = new Thickness(18, 0, 18, 0);
        _send = Ui.Btn(string.Empty, async () =>
        {
            var order = _order;
            if (order is null) return;
            // Each returned kitchen item carries a Station; the count and the joined stations make
            // up the status text.
            var kitchen = await S.Send(new SendToKitchen(order.Id));
            _floor = await S.Send(new GetFloor());
            await Order();
            _status.Text = Fmt.T(Fmt.N(kitchen.Count) + D.ItemsWentToKitchen + string.Join(D.ListJoin, kitchen.Select(k => k.Station)) + D.ItemsWentToKitchenEnd);
            // Tickets are printed only after the screen has been redrawn and the status set.
            await Printing.KitchenTickets(kitchen);
        }, Ui.Ink2);
        _send.Content = Ui.IconText(Ic.Send, D.SendToKitchen, Ui.B(Ui.Ink2), 15);
        _send.MinHeight = 38;
        _send.Margin = new Thickness(20, 0, 20, 12);
        _send.Uid = "RestaurantSend";
        _send.HorizontalAlignment = HorizontalAlignment.Stretch;
        // Without the CloseOrders grant the send button is collapsed and the bill button below is
        // never added to the footer.
        _send.Visibility = S.Can(Grants.CloseOrders) ? Visibility.Visible : Visibility.Collapsed;
        var actions = new DockPanel { Margin = new Thickness(20, 12, 20, 12) };
        DockPanel.SetDock(_bill, Dock.Right);
        if (S.Can(Grants.CloseOrders))
            actions.Children.Add(_bill);
        actions.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center }
            .Also(s => { s.Children.Add(new TextBlock { Text = D.Total, FontSize = 13, Foreground = Ui.B(Ui.Ink3), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 10, 0) }); s.Children.Add(_total); }));
        var actionPane = new StackPanel();
        actionPane.Children.Add(Lists.Dashed());
        actionPane.Children.Add(menu);
        actionPane.Children.Add(_send);
        var footer = new Border { Background = Ui.B(Ui.Bg0), BorderBrush = Ui.B(Ui.Ink4), BorderThickness = new Thickness(0, 1.5, 0, 0), Child = actions };
        actionPane.Children.Add(footer);

        var order = new DockPanel();
        DockPanel.SetDock(header, Dock.Top);
        order.Children.Add(header);
        var title = new Border { Height = 1.5, Background = Ui.B(Ui.Ink4) };
        DockPanel.SetDock(title, Dock.Top);
        order.Children.Add(title);
        DockPanel.SetDock(actionPane, Dock.Bottom);
        order.Children.Add(actionPane);
        // Added last, the scrolling line list fills the space left between the header and the
        // action pane.
        order.Children.Add(Ui.Scroll(_lines));

        var sheet = Screen.Sheet(order);
        sheet.Width = 400;
        sheet.Margin = new Thickness(9, 14, 18, 18);

        var page = new DockPanel();
        DockPanel.SetDock(sheet, Dock.Right);
        page.Children.Add(sheet);
        // Added last, the floor fills the width left beside the 400-wide sheet.
        page.Children.Add(floor);

        Content = page;
        // A window 1300 wide or more gets 5 table columns; at 1299 it gets 4.
        SizeChanged += (_, e) => _tables.Columns = e.NewSize.Width >= 1300 ? 5 : 4;
    }

    public override async Task Reload()
    {
        _floor = await S.Send(new GetFloor());
        _menus = await S.Send(new GetRestaurantMenu(8));
        // Default selection: the first ordinary table, else the first table of any mode, else null
        // when the floor is empty.
        if (_selected is null)
            _selected = _floor.FirstOrDefault(t => t.Mode == TableMode.None)?.TableId ?? _floor.FirstOrDefault()?.TableId;
        await Order();
    }

    private static string WithoutPrefix(string text)
    {
        if (!text.StartsWith(D.TableNamePrefix, StringComparison.Ordinal))
            return text;
        // Drops the first four characters when the name starts with the prefix; other names are
        // returned unchanged.
        return text.Substring(4);
    }

    private void DrawFloor()
    {
        // The legend counts only ordinary tables, while every table of any mode still gets a card
        // below.
        var open = _floor.Where(t => t.Mode == TableMode.None).ToList();
        var booked = open.Count(t => t.OrderId is not null);
        _legend.Children.Clear();
        // Free is the ordinary tables minus the booked ones: 10 ordinary tables with 3 open orders
        // show 7 free and 3 booked.
        foreach (var (label, count, hex) in new[]
        {
            (D.Free, open.Count - booked, Ui.Ok),
            (D.Booked, booked, Ui.Seafoam),
        })
        {
            _legend.Children.Add(new Border { Width = 13, Height = 13, Background = Ui.B(hex), Margin = new Thickness(0, 0, 6, 0), VerticalAlignment = VerticalAlignment.Center });
            _legend.Children.Add(new TextBlock { Text = Fmt.T(label + " " + Fmt.N(count)), Foreground = Ui.B(Ui.Ink1), FontSize = 13, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 16, 0) });
        }
        _tables.Children.Clear();
        foreach (var t in _floor) _tables.Children.Add(Card(t));
        // The empty-floor message appears whenever there is no ordinary table, even if tables of
        // other modes were drawn.
        if (open.Count == 0) _tables.Children.Add(new TextBlock { Text = D.FloorIsEmpty, Foreground = Ui.B(Ui.Red2), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(12) });
    }

    /// <summary>
    /// One table on the floor: its name without the shared prefix and, while an order is open, the
    /// line count and the running total. The colour is the legend's (free or booked) and the
    /// selected table gets the heavier border; a click selects the table and loads its order.
    /// </summary>
    private Button Card(TableView t)
    {
        var booked = t.OrderId is not null;
        var on = t.TableId == _selected;
        var body = new StackPanel();
        body.Children.Add(new TextBlock { Text = Fmt.T(WithoutPrefix(t.Name)), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(Ui.Ink1), TextTrimming = TextTrimming.CharacterEllipsis });
        if (booked)
            body.Children.Add(new TextBlock { Text = Fmt.T(Fmt.N(t.LineCount) + D.MiddleDot + Fmt.Money(t.Total)), FontSize = 12, Foreground = Ui.B(Ui.Ink3), TextTrimming = TextTrimming.CharacterEllipsis });
        var card = new Button
        {
            Content = body, MinHeight = 84, Margin = new Thickness(8), Padding = new Thickness(12, 10, 12, 10),
            HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Top,
            Background = Ui.B(booked ? Ui.Seafoam : Ui.Ok), BorderBrush = Ui.B(on ? Ui.Ink1 : Ui.Ink4),
            BorderThickness = new Thickness(on ? 2.5 : 1), Cursor = Cursors.Hand, Uid = "RestaurantTable",
        };
        // Setting _selected before Order lets the redraw move the heavy border to this card and
        // load its order.
        card.Click += async (_, _) =>
        {
            _selected = t.TableId;
            await Ui.Run(Order);
        };
        return card;
    }

    private void Show(TableView? table)
    {
        _header.Text = table is null ? D.ChoosePlace : Fmt.T(table.Name);
        // The opening time shows only while an order is loaded, converted to local time as HH:mm.
        var opened = _order?.OpenedAt;
        _status.Text = opened is null ? string.Empty : Fmt.T(D.OpenedAt + PersianText.Digits(opened.Value.ToLocalTime().ToString("HH:mm", CultureInfo.InvariantCulture)));
        _lines.Children.Clear();
        foreach (var line in _order?.Lines ?? Array.Empty<OrderLineView>()) _lines.Children.Add(LineRow(line));
        // A placeholder replaces the line list when there is no order or it has no lines; its text
        // depends on whether a table is selected.
        if (_order is null || _order.Lines.Count == 0)
            _lines.Children.Add(new TextBlock { Text = table is null ? D.OrderAppears : D.TableIsBlank, FontSize = 13, Foreground = Ui.B(Ui.Ink3), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(20, 16, 20, 16) });

        _menu.Children.Clear();
        foreach (var m in _menus)
        {
            // Stock text appears only when Portions is known and below 5: 0 gives the sold-out
            // text, 3 gives the portions text with 3, while null or 5 and above give nothing.
            var stock = m.Portions is { } left and < 5
                ? left == 0 ? D.SoldOut : D.Portions + Fmt.N(left) + D.PortionsSuffix
                : string.Empty;
            // A dish button works only with a selected table, the CloseOrders grant and Portions
            // other than 0; an unknown (null) stock stays enabled.
            var add = new Button { Content = Ui.IconText(Ic.Plus, Fmt.T(m.Name + stock), Ui.B(m.Portions == 0 ? Ui.Ink0 : Ui.Ink4), 13), MinHeight = 32, Padding = new Thickness(12, 0, 12, 0), Margin = new Thickness(0, 0, 8, 8), Background = Ui.B(Ui.Ok), BorderBrush = Ui.B(m.Portions is not null and < 5 ? Ui.Gold : Ui.Caramel), ToolTip = Fmt.T(Fmt.MoneyUnit(m.Price) ?? string.Empty), Uid = "RestaurantMenuAdd", IsEnabled = table is not null && S.Can(Grants.CloseOrders) && m.Portions != 0 };
            add.Click += async (_, _) => await Ui.Run(() => Add(m.ItemId));
            _menu.Children.Add(add);
        }
        _search.IsEnabled = table is not null && S.Can(Grants.CloseOrders);
        _total.Text = Fmt.Money(_order?.Total ?? 0);
        // Billing needs at least one line; sending needs a line whose quantity exceeds what was
        // already sent.
        _bill.IsEnabled = _order is { Lines.Count: > 0 };
        _send.IsEnabled = _order is not null && _order.Lines.Any(l => l.Quantity > l.Sent);
    }

    private Border LineRow(OrderLineView line)
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition());
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(130) });

        // Quantity 3 with 1 sent leaves 2, shown as remaining; with 0 sent it shows as not sent;
        // with all 3 sent no status is added unless there is a note.
        var remaining = line.Quantity - line.Sent;
        var name = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Background = Brushes.Transparent,
            Cursor = Cursors.Hand,
            ToolTip = D.EditNote,
            Uid = "RestaurantLineInspect",
        };
        name.Children.Add(new TextBlock { Text = Fmt.T(line.ItemName), FontSize = 13.5, TextTrimming = TextTrimming.CharacterEllipsis });
        var lineStatus = new List<string>();
        if (line.Notes.Length > 0)
            lineStatus.Add(D.OrderNote + line.Notes);
        if (remaining > 0 && line.Sent > 0)
            lineStatus.Add(Fmt.Qty(remaining) + D.Remaining);
        else if (remaining > 0)
            lineStatus.Add(D.NotSent);
        if (lineStatus.Count > 0)
            name.Children.Add(new TextBlock { Text = Fmt.T(string.Join(D.MiddleDot, lineStatus)), FontSize = 11.5, Foreground = Ui.B(remaining > 0 ? Ui.Gold : Ui.Ink3), TextTrimming = TextTrimming.CharacterEllipsis, Uid = "RestaurantLineStatus" });
        // Clicking the name opens the note editor for this line.
        name.MouseLeftButtonUp += async (_, _) => await Ui.Run(() => Inspect(line));
        grid.Children.Add(name);

        var count = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(10, 0, 10, 0) };
        count.Children.Add(Step(Ic.Minus, D.LessOne, -1));
        count.Children.Add(new TextBlock { Text = Fmt.Qty(line.Quantity), FontWeight = FontWeights.Bold, MinWidth = 26, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center });
        count.Children.Add(Step(Ic.Plus, D.MoreOne, 1));
        Grid.SetColumn(count, 1);
        grid.Children.Add(count);

        // The line amount is quantity times unit price rounded to a whole number with
        // midpoint-to-even: 1.5 × 333 = 499.5 shows 500.
        grid.Children.Add(new TextBlock { Text = Fmt.Money((long)Math.Round(line.Quantity * line.UnitPrice)), FontWeight = FontWeights.SemiBold, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center }
            .Also(t => Grid.SetColumn(t, 2)));

        // Each step button captures this row's line and sends its delta to Change for the line's
        // item.
        Button Step(string icon, string tip, decimal delta)
        {
            var b = new Button { Content = Ui.Icon(icon, Ui.B(Ui.Ink2), 14), Width = 28, MinHeight = 28, Padding = new Thickness(0), BorderThickness = new Thickness(0), Background = Brushes.Transparent, ToolTip = tip, IsEnabled = S.Can(Grants.CloseOrders) };
            b.Click += async (_, _) => await Ui.Run(() => Change(line.ItemId, delta));
            return b;
        }

        return new Border { BorderBrush = Ui.B(Ui.Rule), BorderThickness = new Thickness(0, 0, 0, 1), Margin = new Thickness(20, 0, 20, 0), MinHeight = 42, Child = grid, Uid = "RestaurantLine" };
    }

    /// <summary>
    /// Turns the loaded order's lines back into request lines; with no order it yields an empty
    /// list, so the first edit starts a new one.
    /// </summary>
    private IEnumerable<OrderLineDto> Lines() => _order?.Lines.Select(l => new OrderLineDto(l.ItemId, l.Quantity, l.UnitPrice, l.Notes)) ?? Array.Empty<OrderLineDto>();

    /// <summary>Adds one serving of a dish to the open order.</summary>
    private async Task Add(Guid itemId)
    {
        if (_selected is null) return;
        _search.Clear();
        var lines = Lines().ToList();
        // An item already on the order gets one more on its first matching line, whatever its
        // note, instead of a new line.
        var held = lines.FindIndex(l => l.ItemId == itemId);
        if (held >= 0) lines[held] = lines[held] with { Quantity = lines[held].Quantity + 1 };
        else
        {
            // A new item's price comes from GetSaleItemInfo; the line starts at quantity 1 with no
            // note.
            var dish = await S.Send(new GetSaleItemInfo(itemId, null, null, null));
            lines.Add(new OrderLineDto(itemId, 1, dish.Price, string.Empty));
        }
        await Save(_selected.Value, lines);
    }

    /// <summary>Reveals or edits a portion note without taking the item off the bill.</summary>
    private async Task Inspect(OrderLineView line)
    {
        if (_selected is null || !S.Can(Grants.CloseOrders)) return;
        var notes = Ui.Input(line.Notes).Also(t => t.Uid = "RestaurantLineNote");
        if (!Dialogs.Form(D.EditNote, Ui.V(10,
                Ui.Note(Fmt.T(D.Dish + line.ItemName + D.ItemNoteHint), Tone.Muted),
                notes), () => Task.CompletedTask, width: 440, action: D.Save))
            return;
        // Every line with the same item and the same old note gets the trimmed new note;
        // quantities are untouched.
        var lines = Lines()
            .Select(l => l.ItemId == line.ItemId && l.Notes == line.Notes ? l with { Notes = notes.Text.Trim() } : l)
            .ToList();
        await Save(_selected.Value, lines);
    }

    private async Task Change(Guid itemId, decimal delta)
    {
        if (_selected is null) return;
        // Lines whose quantity drops to zero or below are removed, so pressing minus on a quantity
        // of 1 takes the item off the order.
        var lines = Lines()
            .Select(l => l.ItemId == itemId ? l with { Quantity = l.Quantity + delta } : l)
            .Where(l => l.Quantity > 0).ToList();
        await Save(_selected.Value, lines);
    }

    private async Task Save(Guid tableId, List<OrderLineDto> lines)
    {
        await S.Send(new SaveTableOrder(tableId, lines, string.Empty));
        // Refetching the floor first lets Order find an order that this save has just opened on a
        // blank table.
        _floor = await S.Send(new GetFloor());
        await Order();
    }

    /// <summary>Loads the open checker of the selected table and redraws the screen.</summary>
    private async Task Order()
    {
        // When the selected id is not on the current floor, table is null and the sheet shows the
        // choose-a-place state.
        var table = _floor.FirstOrDefault(t => t.TableId == _selected);
        var id = table?.OrderId;
        _order = id is null ? null : await S.Send(new GetOrder(id.Value));
        DrawFloor();
        Show(table);
    }
}
