namespace Soldalin.Desktop;

using System.Windows;
using System.Windows.Controls;
using Soldalin.App;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;

/// <summary>The vertical's heart: the sales routes, each stop a call to make.</summary>
public sealed class RoutesScreen : Screen {

    public override string Heading => Product.Modules.Routes;

    readonly StackPanel stops = new();
    readonly StackPanel day = new() { Margin = new Thickness(22, 16, 22, 16) };
    IReadOnlyList<RouteRow> rows = [];
    Guid? selected;
    RouteView? selection;

    public RoutesScreen() {
        var heading = new Border {
            Padding = new Thickness(18, 14, 18, 14),
            BorderBrush = Ui.B(Ui.Line), BorderThickness = new Thickness(0, 0, 0, 1.5),
            Child = new TextBlock {
                Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(Tone.Ink),
            },
        };
        var board = new DockPanel { Background = Ui.B(Ui.Panel) };
        DockPanel.SetDock(heading, Dock.Top);
        board.Children.Add(heading);

        if (S.Can(Rights.Manage)) {
            var add = Lists.Adder(Phrase.AddRoute, async () => await Assign(null).ConfigureAwait(true));
            add.Margin = new Thickness(14, 10, 14, 10);
            add.HorizontalAlignment = HorizontalAlignment.Stretch;
            add.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            DockPanel.SetDock(add, Dock.Bottom);
            board.Children.Add(add);
        }
        board.Children.Add(Ui.Scroll(stops));

        var split = new Grid { Margin = new Thickness(18, 6, 18, 18) };
        split.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300) });
        split.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(22) });
        split.ColumnDefinitions.Add(new ColumnDefinition());
        var effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource("SoftLift")!;
        var dayCard = new Border { Effect = effect, Child = new Border { Background = Ui.B(Ui.Panel), Child = Ui.Scroll(day) } };
        Grid.SetColumn(dayCard, 2);
        split.Children.Add(new Border { Effect = effect, Child = board });
        split.Children.Add(dayCard);
        Content = split;
    }

    public override async Task Reload() {
        rows = await S.Send(new ListRoutes()).ConfigureAwait(true);
        // A remembered route that no longer appears in the list (deleted, or never set) falls back
        // to the first row; with no rows, selected becomes null and the day pane is left empty.
        if (selected is null || !rows.Any(a => a.Id == selected)) {
            selected = rows.FirstOrDefault()?.Id;
        }
        // The detail view is fetched fresh on every reload, so stop order, states and amounts
        // always match the list counts painted beside them.
        selection = selected is { } id ? await S.Send(new GetRoute(id)).ConfigureAwait(true) : null;
        Paint();
    }

    void Paint() {
        stops.Children.Clear();
        foreach (var route in rows) {
            var on = route.Id == selected;
            // Guards the division: a route with no stops shows an empty bar instead of NaN. For
            // example, 3 done of 12 stops fills 0.25 of the bar, 57.5 of its 230 units.
            var filled = route.Stops == 0 ? 0 : (double)route.Done / route.Stops;
            var bar = new Border {
                Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(Ui.LineSoft), Margin = new Thickness(0, 6, 0, 0),
                Child = new Border {
                    Height = 5, CornerRadius = new CornerRadius(3), Background = Ui.B(Ui.Accent),
                    HorizontalAlignment = HorizontalAlignment.Left, Width = 230 * filled,
                },
            };
            var item = new Button {
                Template = Lists.Rounded(), Background = Ui.B(on ? Ui.AccentTint : Ui.Panel),
                BorderBrush = Ui.B(on ? Ui.Accent : Ui.LineSoft), BorderThickness = new Thickness(on ? 4 : 0, 0, 0, 1),
                Padding = new Thickness(18, 10, 18, 10),
                HorizontalContentAlignment = HorizontalAlignment.Stretch, Cursor = System.Windows.Input.Cursors.Hand,
                Uid = Phrase.RoutesList,
                Content = new StackPanel {
                    Children = {
                        new TextBlock { Text = Fmt.T(route.Name), FontWeight = FontWeights.Bold },
                        new TextBlock { Text = Fmt.T(route.Visitor + " · " + route.Days), FontSize = 11.5, Foreground = Ui.B(Ui.Muted) },
                        new TextBlock { Text = Fmt.T(Fmt.N(route.Done) + "/" + Fmt.N(route.Stops) + " " + Phrase.RoutesDone), FontSize = 11.5, Foreground = Ui.B(Ui.Muted) },
                        bar,
                    },
                },
            };
            // Copied into a local so each click handler captures its own route id.
            var id = route.Id;
            // Clicking only changes the selection and reloads; the list and the day pane are both
            // rebuilt from the server.
            item.Click += async (_, _) => await Ui.Run(async () => { selected = id; await Reload().ConfigureAwait(true); }, null).ConfigureAwait(true);
            stops.Children.Add(item);
        }
        if (rows.Count == 0) {
            stops.Children.Add(new TextBlock {
                Text = Phrase.RoutesEmptyList, TextWrapping = TextWrapping.Wrap,
                Foreground = Ui.B(Ui.Muted), Margin = new Thickness(18),
            });
        }

        // The route list is repainted before this point, so it still shows when nothing is
        // selected.
        day.Children.Clear();
        var view = selection;
        if (view is null) {
            return;
        }
        var title = new TextBlock { Text = Fmt.T(view.Name), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(Tone.Ink) };
        var actions = Ui.H(8, S.Can(Rights.Manage) ? Ui.Btn(Product.Actions.Record, async () => await Assign(view).ConfigureAwait(true), Tone.Primary) : null);
        var heading = new DockPanel { Margin = new Thickness(0, 0, 0, 4) };
        DockPanel.SetDock(actions, Dock.Right);
        heading.Children.Add(actions);
        heading.Children.Add(title);
        day.Children.Add(heading);
        day.Children.Add(new TextBlock {
            Text = Fmt.T(view.Visitor + " · " + view.Days + " · sales visit record"),
            FontSize = 12, Foreground = Ui.B(Ui.Muted), Margin = new Thickness(0, 0, 0, 14),
        });

        for (var index = 0; index < view.Stops.Count; index++) {
            var stop = view.Stops[index];
            // Anything not Done or Skipped is treated as open, so a new state shows as still to go
            // rather than failing.
            var (status, publication, statusTone) = stop.State switch {
                StopState.Visited => (Fmt.Mark + Fmt.MoneyUnit(stop.Amount), Phrase.StatusDone, Ui.Ok),
                StopState.NotOrdered => (Fmt.Skip + stop.Reason, Phrase.StatusSkipped, Ui.Alert),
                _ => (Phrase.StatusOpen, Phrase.RoutesToGo, Ui.Muted),
            };
            var mover = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
            // Moving up is disabled on the first stop and moving down on the last, so the server
            // never receives a move past either end.
            mover.Children.Add(Mover(view, stop, Fmt.Up, -1, index > 0));
            mover.Children.Add(Mover(view, stop, Fmt.Down, 1, index < view.Stops.Count - 1).Also(b => b.Margin = new Thickness(4, 0, 0, 0)));
            var actionsPanel = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
            // Only open stops can be sold or skipped, and only by users with the sell right;
            // finished stops show their outcome alone.
            if (stop.State == StopState.Pending && S.Can(Rights.Sell)) {
                actionsPanel.Children.Add(Ui.Btn(Product.Actions.Done, async () => await Sell(view, stop).ConfigureAwait(true), Tone.Primary)
                    .Also(b => { b.Margin = new Thickness(0, 0, 6, 0); b.Uid = Phrase.HintStopDone; }));
                actionsPanel.Children.Add(Ui.Btn(Product.Actions.Skip, async () => await Skip(view, stop).ConfigureAwait(true), Tone.Primary)
                    .Also(b => b.Uid = Phrase.HintStopSkip));
            }
            var order = new Border {
                Width = 28, Height = 28, CornerRadius = new CornerRadius(14), Background = Ui.B(Ui.Paper), Margin = new Thickness(0, 0, 12, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock {
                    Text = Fmt.N(index + 1), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center, Foreground = Ui.B(Tone.Ink),
                },
            };
            var who = new StackPanel {
                VerticalAlignment = VerticalAlignment.Center,
                Children = {
                    new TextBlock { Text = Fmt.T(stop.Name), FontWeight = FontWeights.Bold },
                    new TextBlock { Text = Fmt.T(stop.Address.Length > 0 ? stop.Address : Fmt.NotSet), FontSize = 11.5, Foreground = Ui.B(Ui.Muted) },
                    Ui.IconText(publication, Fmt.T(status), Ui.B(statusTone), 12).Also(s => s.Margin = new Thickness(0, 3, 0, 0)),
                },
            };
            var headerRow = new DockPanel { Margin = new Thickness(0) };
            // Right-docked children stack inward in the order added: the mover sits at the far
            // right, the actions to its left, and who fills the space left over.
            DockPanel.SetDock(mover, Dock.Right);
            DockPanel.SetDock(actionsPanel, Dock.Right);
            DockPanel.SetDock(order, Dock.Left);
            headerRow.Children.Add(mover);
            headerRow.Children.Add(actionsPanel.Also(a => a.Margin = new Thickness(0, 0, 12, 0)));
            headerRow.Children.Add(order);
            headerRow.Children.Add(who);
            day.Children.Add(new Border {
                BorderBrush = Ui.B(Ui.LineSoft), BorderThickness = new Thickness(0, 0, 0, 1), Padding = new Thickness(0, 10, 0, 10),
                Uid = Phrase.RoutesQueue,
                Child = headerRow,
            });
        }

        day.Children.Add(new Border {
            Background = Ui.B(Ui.Paper), Padding = new Thickness(12, 10, 12, 10), Margin = new Thickness(0, 16, 0, 0),
            Child = new TextBlock { Text = Phrase.RoutesHint, TextWrapping = TextWrapping.Wrap, FontSize = 12, Foreground = Ui.B(Tone.Ink) },
        });
    }

    /// <summary>Create or revise a route; the stops keep the order in which they were added.</summary>
    async Task Assign(RouteView? route) {
        var name = Ui.Input(route?.Name ?? Fmt.None).Also(t => t.Uid = Phrase.HintRouteName);
        var visitor = new LookupBox(LookupCatalog.Parties) { Uid = Phrase.HintSellerName };
        if (route is not null) {
            visitor.Set(route.VisitorId, Fmt.T(route.Visitor));
        }
        var days = Ui.Input(route?.Days ?? Fmt.None).Also(t => t.Uid = Phrase.HintDays);
        // Starts from the route's current stops, keeping their order; a new route starts empty.
        var list = new List<(Guid Id, string Name)>((route?.Stops ?? Array.Empty<StopView>()).Select(a => (a.PartyId, a.Name)));
        var picked = new StackPanel();

        void Paint() {
            picked.Children.Clear();
            foreach (var (id, label) in list) {
                var stop = Ui.Btn(Fmt.None, () => {
                    // Removes by party id, which is unique in the list because Add refuses
                    // duplicates.
                    list.RemoveAll(x => x.Id == id);
                    Paint();
                    return Task.CompletedTask;
                }, Tone.Primary);
                stop.Content = Ui.IconText(Phrase.StatusSkipped, Fmt.T(label), Ui.B(Ui.Line), 12);
                stop.Margin = new Thickness(0, 0, 0, 6);
                stop.HorizontalAlignment = HorizontalAlignment.Left;
                picked.Children.Add(stop);
            }
        }

        Paint();
        var party = new LookupBox(LookupCatalog.Parties) { Uid = Phrase.HintStopParty };

        Task Add() {
            if (party.Value is { } one) {
                // A party already on the route is not added twice; the box is cleared either way.
                if (list.All(x => x.Id != one)) {
                    list.Add((one, party.Label));
                }
            }
            party.Clear();
            Paint();
            return Task.CompletedTask;
        }

        var add = Ui.Btn(Phrase.ListAddLine, Add, Tone.Primary);
        var adder = new Grid();
        adder.ColumnDefinitions.Add(new ColumnDefinition());
        adder.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        add.Margin = new Thickness(8, 0, 0, 0);
        Grid.SetColumn(add, 1);
        adder.Children.Add(party);
        adder.Children.Add(add);

        // Filled only by a successful Save, so a dialog that is cancelled or fails leaves the
        // selection untouched.
        Guid? saved = null;

        async Task Save() {
            // A seller is required; without one the save is refused before anything is sent.
            var who = visitor.Value ?? throw new DomainException(Has.NoText, Fmt.BadField);
            // Passing a null id creates a route, otherwise the existing one is revised; the stops
            // are sent in their on-screen order.
            saved = await S.Send(new SaveRoute(route?.Id, name.Text, who, days.Text, list.Select(a => a.Id).ToList())).ConfigureAwait(true);
        }

        if (!Dialogs.Form(route is null ? Phrase.AddRoute : Phrase.ReviseRoute, Ui.V(10,
            Ui.Form(1, (Phrase.AssignName, name), (Phrase.AssignVisitor, visitor), (Phrase.AssignDays, days)),
            new TextBlock { Text = Phrase.ListOrderHint, FontSize = 12, Foreground = Ui.B(Ui.Muted) },
            picked,
            adder), Save, 540, Product.Actions.Save, false))
        {
            return;
        }
        // Selects the route just saved, so a new route opens straight away after reload.
        selected = saved;
        await Reload().ConfigureAwait(true);
    }

    /// <summary>One tap: a stop becomes an invoice, then the visit is recorded against it.</summary>
    async Task Sell(RouteView view, StopView stop) {
        var lines = new List<(LookupBox Item, NumberBox Quantity)>();
        var linesPanel = new StackPanel();

        void AddLine() {
            var item = new LookupBox(LookupCatalog.Items) { Uid = Phrase.HintItem };
            // Every line starts at quantity 1, so choosing an item is enough to sell one unit.
            var quantity = new NumberBox(1) { MinWidth = 0, Width = 90, TextAlignment = TextAlignment.Center, Uid = Phrase.HintQuantity };
            lines.Add((item, quantity));
            var row = new Grid { Margin = new Thickness(0, 0, 0, 8) };
            row.ColumnDefinitions.Add(new ColumnDefinition());
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            quantity.Margin = new Thickness(8, 0, 0, 0);
            Grid.SetColumn(quantity, 1);
            row.Children.Add(item);
            row.Children.Add(quantity);
            linesPanel.Children.Add(row);
        }

        async Task Save() {
            var invoiceLines = new List<InvoiceLineDto>();
            // Lines with no item or a quantity of zero or less are dropped silently, not reported.
            foreach (var (item, quantity) in lines.Where(x => x.Item.Value.HasValue && x.Quantity.Value > 0)) {
                // The price is looked up per line for this stop's party, so the invoice uses
                // whatever price applies to that customer.
                var info = await S.Send(new GetSaleItemInfo(item.Value!.Value, null, null, stop.PartyId)).ConfigureAwait(true);
                invoiceLines.Add(new InvoiceLineDto(item.Value.Value, quantity.Value, info.Price, 0, null, null, Fmt.None, Fmt.None, Fmt.None, null));
            }
            // An invoice is never saved without at least one usable line.
            if (invoiceLines.Count == 0) {
                throw new DomainException(Has.NoLines, Fmt.BadField);
            }
            var invoice = await S.Send(new SaveInvoice(new InvoiceDto(
                null, InvoiceKind.Sale, S.Today, stop.PartyId, null, invoiceLines, PaymentTerm.Credit,
                null, null, 0, 0, view.VisitorId, 0m, 0, null, Fmt.None, null))).ConfigureAwait(true);
            // The visit is recorded only after the invoice is saved, and is linked to it; if
            // saving the invoice throws, no visit is recorded.
            await S.Send(new RecordVisit(view.VisitorId, stop.PartyId, invoice, Fmt.None)).ConfigureAwait(true);
        }

        // The dialog opens with one empty line ready to fill.
        AddLine();
        if (!Dialogs.Form(Product.Actions.Sell, Ui.V(10,
            Ui.Note(Fmt.T(Phrase.SellStop + stop.Name + Phrase.SellVisitor + view.Visitor + Phrase.SellEnd), Tone.Muted),
            linesPanel,
            Lists.Adder(Phrase.AddLine, () => { AddLine(); return Task.CompletedTask; })), Save, 560, Product.Actions.Sell, false)) {
            return;
        }
        await Reload().ConfigureAwait(true);
    }

    async Task Skip(RouteView view, StopView stop) {
        var comment = Ui.Input(Fmt.None).Also(t => t.Uid = Phrase.VisitComment);
        var picks = new WrapPanel();
        foreach (var text in new[] {
            Phrase.VisitDone,
            Phrase.VisitPromised,
            Phrase.VisitNotPressed,
            Phrase.VisitOther,
        }) {
            // A quick pick replaces the comment text rather than appending to it, and it can still
            // be edited afterwards.
            picks.Children.Add(Ui.Btn(text, () => { comment.Text = text; return Task.CompletedTask; }, Tone.Primary).Also(b => b.Margin = new Thickness(0, 0, 6, 6)));
        }
        if (!Dialogs.Form(Phrase.VisitTitle, Ui.V(10,
            Ui.Note(Fmt.T(stop.Name + Phrase.VisitPrompt), Tone.Muted),
            picks,
            comment), () => S.Send(new RecordVisit(view.VisitorId, stop.PartyId, null, comment.Text)), 460, Product.Actions.Log, false)) {
            return;
        }
        await Reload().ConfigureAwait(true);
    }

    /// <summary>
    /// The server applies the move; the screen then reloads so the numbering and the up and down
    /// limits follow the new order.
    /// </summary>
    async Task Mover(Guid routeId, Guid partyId, int direction) {
        await S.Send(new MoveStop(routeId, partyId, direction)).ConfigureAwait(true);
        await Reload().ConfigureAwait(true);
    }

    Button Mover(RouteView view, StopView stop, string glyph, int direction, bool enabled) => new Button {
        Content = glyph, Width = 28, Height = 28, MinHeight = 28, Padding = new Thickness(0),
        Background = Ui.B(Ui.AccentSoft), IsEnabled = enabled && S.Can(Rights.Manage), Focusable = false,
        Uid = direction < 0 ? Phrase.HintTimeBlank : Phrase.HintTimeEnd,
    }.Also(b => b.Click += async (_, _) => await Ui.Run(async () => await Mover(view.Id, stop.PartyId, direction).ConfigureAwait(true), null).ConfigureAwait(true));
}
