/*
 * Builds the point-of-sale screen's visible content from its shared state: the cart, the held
 * sales, the selected and tripped row indices, and the compact and short-screen layout flags.
 * Render is the single rebuild pass. It clears and refills the header strip, the line rows and the
 * totals panel, then hands off to UpdateFooter and UpdateDisplays so the footer, the customer
 * display and the pole match the same cart. The remaining methods are small element factories
 * (tiles, stepper buttons, chips, the dashed rule) and caption refreshers. Render has to be called
 * again after any state change, as DetailsPopup does, because nothing here updates itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace Soldalin.Desktop;

public sealed partial class PosScreen : Screen
{
    /// <summary>
    /// Every section is cleared before it is refilled, so calling this repeatedly never stacks
    /// duplicate headers, rows or totals.
    /// </summary>
    private void Render()
    {
        totalsStrip.Children.Clear();
        // Column definitions are cleared as well as children; otherwise each render would append
        // another full set of columns.
        totalsStrip.ColumnDefinitions.Clear();
        foreach (var def in ColumnDefs())
            totalsStrip.ColumnDefinitions.Add(def);

        // Column headers.
        string[] docHeaders = [Loc.L("rowNo"), Loc.L("name"), Loc.L("qty"), Loc.L("rial"), Loc.L("amount")];
        for (var i = 0; i < docHeaders.Length; i++)
        {
            var h = Ui.T(docHeaders[i], 12, true, Tone.Muted);
            // The margins line each header up with its cell in LineRow. Amount (index 4) gets 14,
            // matching the total Viewbox's left margin of 14. Rial (index 3) gets 6, like the
            // price cell. The name column gets 10, like the name cell.
            h.Margin = new Thickness(i == 4 ? 14 : i == 3 ? 6 : 10, 0, 6, 0);
            // Row number and quantity are centred with no margin, the same way the number cell and
            // the stepper sit in their columns.
            if (i is 0 or 2) { h.HorizontalAlignment = HorizontalAlignment.Center; h.Margin = new Thickness(0); }
            Grid.SetColumn(h, i);
            totalsStrip.Children.Add(h);
        }

        // Totals are computed once and reused for the big total and for every row of the details
        // panel.
        var t = Totals();
        linesPanel.Children.Clear();
        for (var i = 0; i < cart.Count; i++)
            linesPanel.Children.Add(LineRow(cart[i], i));
        // The empty-state content appears only when the cart has no lines; assigning null removes
        // it once a line exists.
        linesPlaceholder.Content = cart.Count == 0 ? EmptyState() : null;

        totalText.Text = Fmt.Money(t.Total);
        // The caption sums quantities across all lines, so lines with 2 and 3 read as 5. Weighed
        // quantities are added in unchanged.
        totalCaption.Text = Fmt.T(Fmt.Qty(cart.Sum(o => o.Quantity)) + Loc.L("piece"));
        // Restoring is offered only when the cart is empty and at least one sale is held; a
        // non-empty cart always shows the park caption.
        var hasParked = cart.Count == 0 && heldSales.Count > 0;
        bottomLeftButton.Content = Ui.IconText(Vec.Invoice, hasParked ? (compact ? Loc.L("Restore") + Fmt.N(heldSales.Count) + Loc.L("piece") : Loc.L("parkRestore") + Fmt.N(heldSales.Count) + Loc.L("piece")) : compact ? Loc.L("Park") : Loc.L("parkInvoice"), Ui.B(Tone.Muted), 15);
        // The button is dimmed only when there is nothing to park and nothing to restore. This
        // changes opacity only.
        bottomLeftButton.Opacity = cart.Count == 0 && heldSales.Count == 0 ? 0.55 : 1;

        // Totals.
        var taxRates = cart.Select(o => (Vat: o.Info.VatPercent, Toll: o.Info.TollPercent)).Distinct().ToList();
        // The tax caption names the VAT rate only when every line shares one VAT rate, no line
        // carries a toll, and the VAT rate is above zero. Mixed rates, or an empty invoice where the
        // list is empty, fall back to the plain total caption.
        var taxLabel = taxRates.Count == 1 && taxRates[0].Toll == 0m && taxRates[0].Vat > 0m
            ? Loc.L("rail") + Fmt.Qty(taxRates[0].Vat) + Loc.L("withRail") : Loc.L("total");
        detailsPanel.Children.Clear();
        // A zero subtotal shows the localized zero word instead of a formatted amount. The tax row
        // below does the same.
        detailsPanel.Children.Add(TotalRow(Loc.L("subtotal"), t.Subtotal == 0 ? Loc.L("zero") : Fmt.Money(t.Subtotal)));
        // The line-discount row appears only for a positive discount total and is shown with a
        // minus sign in the warning tone.
        if (t.LineDiscounts > 0)
            detailsPanel.Children.Add(TotalRow(Loc.L("lineDiscounts"), "−" + Fmt.Money(t.LineDiscounts), Tone.Warn));
        // VAT and toll are summed into one row under the caption chosen above.
        detailsPanel.Children.Add(TotalRow(taxLabel, t.Vat + t.Toll == 0 ? Loc.L("zero") : Fmt.Money(t.Vat + t.Toll)));
        detailsPanel.Children.Add(DashedRule());
        detailsPanel.Children.Add(Status());
        // On an empty cart both action buttons are only made translucent; nothing here disables
        // them.
        foreach (var b in new[] { firstActionButton, secondActionButton }) b.Opacity = cart.Count == 0 ? 0.45 : 1;

        // The footer and displays are refreshed last, so they read the same cart this pass has
        // just drawn.
        UpdateFooter();
        UpdateDisplays();
    }

    /// <summary>
    /// One invoice line — a frameless card: running number, product name with
    /// its serials, the (− qty +) stepper, the unit price, and the line total.
    /// Kept columns line up with the header above.
    /// </summary>
    private Border LineRow(PosItemView line, int index)
    {
        var grid = LineGrid();

        // The running number is one-based: index 0 shows 1.
        var no = Ui.T(Fmt.N(index + 1), compact ? 13 : 15, color: Tone.Muted);
        no.HorizontalAlignment = HorizontalAlignment.Center;

        var nameText = new TextBlock
        {
            Text = Fmt.T(line.Info.Name),
            FontSize = compact ? 14 : 16,
            FontWeight = FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Uid = "invoice-line-name",
        };
        // The name cell starts as the bare name and is swapped for a stack whenever a second line
        // is added under it.
        FrameworkElement nameCell = nameText;
        if (line.Serials.Count > 0)
        {
            var serial = new TextBlock
            {
                Text = Fmt.T(string.Join(Loc.L("serialDelimiter"), line.Serials)),
                FontSize = 11.5,
                Foreground = Ui.B(Tone.Muted),
                TextWrapping = TextWrapping.NoWrap,
                Uid = "invoice-line-serial",
            };
            var name = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            name.Children.Add(nameText);
            name.Children.Add(serial);
            nameCell = name;
        }
        var weighed = line.Info.Weighed;
        // Promo text is shown only for unweighed lines without serials. Because it replaces
        // nameCell, a line never shows serials and promo together.
        if (line.Offer is { } offer && !weighed && line.Serials.Count == 0)
        {
            var promo = new TextBlock
            {
                Text = Fmt.T(Loc.L("promoLabel") + Fmt.Pct(offer.Percent) + " " + Loc.L("offerPriceOf") + Fmt.Money(line.Discount)),
                FontSize = 11, FontWeight = FontWeights.Bold, Foreground = Ui.B(Tone.CampaignMark), Uid = "invoice-line-promo",
            };
            var named = new StackPanel();
            named.Children.Add(nameText);
            named.Children.Add(promo);
            nameCell = named;
        }
        // A weighed line replaces whatever cell was built before. If it also has serials, the unit
        // caption wins and the serial line is dropped.
        if (weighed)
        {
            var unit = new TextBlock { Text = Fmt.T(Loc.L("priced") + line.Info.UnitName), FontSize = 11, FontWeight = FontWeights.Bold, Foreground = Ui.B(Tone.Link), Uid = "invoice-line-unit-pill" };
            var named = new StackPanel();
            named.Children.Add(nameText);
            named.Children.Add(unit);
            nameCell = named;
        }
        nameCell.VerticalAlignment = VerticalAlignment.Center;
        nameCell.Margin = new Thickness(10, 0, 10, 0);
        // The tooltip is set on nameText itself, so it applies whether the name stands alone or
        // sits inside one of the stacks.
        nameText.ToolTip = Fmt.T($"{line.Label}{Loc.L("inStock")}{Fmt.Qty(line.Info.OnHand)}{Loc.L("pieceNamed")}{line.Info.UnitName}");

        // Weighed quantities use the grams format and a smaller font than counted ones.
        var qty = new TextBlock
        {
            Text = weighed ? Fmt.Grams(line.Quantity) : Fmt.Qty(line.Quantity),
            FontSize = weighed ? 17 : 20,
            FontWeight = FontWeights.Bold,
            MinWidth = 26,
            TextAlignment = TextAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(compact ? 4 : 10, 0, compact ? 4 : 10, 0),
            Uid = "invoice-line-qty",
        };
        // Each row gets its own actions object holding this row's index, so the stepper and click
        // handlers act on the right cart line.
        var actions = new LineRowActions { Owner = this, Index = index };
        // Despite its name, `add` is the left button wired to Decrease. At quantity 1 or below, or
        // for any weighed line, it shows the trash icon and delete tooltip: quantity 1 gives
        // trash, quantity 3 gives minus.
        var add = QtyButton(line.Quantity <= 1m || weighed ? Vec.Trash : Vec.Minus,
            line.Quantity <= 1m || weighed ? Loc.L("delTooltip") : Loc.L("minusQtyTooltip"),
            actions.Decrease);
        var dec = QtyButton(Vec.Plus, Loc.L("plusQtyTooltip"), actions.Increase);
        // Hidden, not Collapsed, keeps the plus button's space so weighed and counted rows keep
        // the same stepper width.
        if (weighed) dec.Visibility = Visibility.Hidden;
        var stepper = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Stretch };
        stepper.Children.Add(add);
        stepper.Children.Add(qty);
        stepper.Children.Add(dec);

        var price = Ui.T(Fmt.Money(line.Info.Price), compact ? 13 : 15, color: Tone.Muted);
        price.Margin = new Thickness(6, 0, 6, 0);
        price.HorizontalAlignment = HorizontalAlignment.Stretch;
        // DownOnly lets a long total shrink to fit its column but never enlarges a short one.
        var total = new Viewbox { StretchDirection = StretchDirection.DownOnly, HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(14, 0, 10, 0) };
        total.Child = new TextBlock { Text = Fmt.Money(line.Sum), FontSize = 18, FontWeight = FontWeights.Bold, Uid = "invoice-line-total" };

        UIElement[] cells = [no, nameCell, stepper, price, total];
        // Cells go into columns 0 to 4 in the same order as the header labels.
        for (var i = 0; i < cells.Length; i++) { Grid.SetColumn(cells[i], i); grid.Children.Add(cells[i]); }

        // The selected row wears the blue edge; a tripped row is tinted.
        var focused = index == selectedIndex;
        var card = new Border
        {
            BorderBrush = Ui.B(Tone.Blue),
            BorderThickness = new Thickness(focused ? 4 : 0, 0, 0, 0),
            Child = grid,
            Background = index == trippedRow ? Ui.B(Tone.WarnTint) : focused ? Ui.B(Tone.BlueTint) : System.Windows.Media.Brushes.Transparent,
        };
        card.Padding = new Thickness(0, compact ? 4 : 6, 0, compact ? 4 : 6);
        // The outer border supplies the minimum height and the one-pixel bottom separator between
        // rows.
        var row = new Border
        {
            MinHeight = RowHeight,
            BorderBrush = Ui.B(Tone.LineStroke),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Child = card,
            Cursor = System.Windows.Input.Cursors.Hand,
            Uid = "invoice-line-row",
        };
        // The row reacts on button release, then returns keyboard focus to the search box.
        row.MouseLeftButtonUp += (sender, e) => { actions.OnMouseDown(sender, e); FocusSearch(); };
        return row;
    }

    /// <summary>The empty-invoice invitation to scan a product.</summary>
    private static UIElement EmptyState()
    {
        // The vertical margin of 70 gives the empty invoice area some height while it holds no
        // rows.
        var stack = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 70, 0, 70) };
        stack.Children.Add(Ui.Icon(Vec.Scan, Ui.B(Tone.Blue), 40));
        stack.Children.Add(Ui.T(Loc.L("scanProductNow"), 16, true).Also(t => t.HorizontalAlignment = HorizontalAlignment.Center));
        stack.Children.Add(Ui.T(Loc.L("tableClear"), 13, color: Tone.Muted).Also(t => t.HorizontalAlignment = HorizontalAlignment.Center));
        return stack;
    }

    /// <summary>A total/subtotal line — bold value, muted label, an optional ink for accent rows.</summary>
    private DockPanel TotalRow(string label, string value, Tone? ink = null)
    {
        // Only accent rows get a custom foreground; others keep the default ink from Ui.T.
        var val = Ui.T(value, 13.5, true);
        if (ink is { } tone) val.Foreground = Ui.B(tone);
        var row = new DockPanel { Height = shortScreen ? 24 : 30 };
        // The value is docked left and the label, added last, fills the remaining width.
        DockPanel.SetDock(val, Dock.Left);
        row.Children.Add(val);
        row.Children.Add(Ui.T(label, 13, color: Tone.Muted));
        return row;
    }

    /// <summary>
    /// The Enter gesture, worn as a badge: the keycap then its Farsi verb, as
    /// one LTR run in its own DockPanel so neither its order nor its wrap
    /// bleeds into the running total above it.
    /// </summary>
    private Border Status()
    {
        var keycap = new TextBlock
        {
            Text = Legend.Word(nameof(System.Windows.Input.Key.Enter)), FontSize = 11,
            Foreground = Ui.B(Tone.Muted), FlowDirection = FlowDirection.LeftToRight,
            VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 0, 0),
        };
        // Context substitution lets the keycap's digits follow the surrounding text's culture
        // rather than forcing one digit set.
        NumberSubstitution.SetSubstitution(keycap, NumberSubstitutionMethod.Context);

        var gesture = new DockPanel { Height = shortScreen ? 26 : 32 };
        // The keycap is docked right and the phrase stack fills the rest.
        DockPanel.SetDock(keycap, Dock.Right);
        gesture.Children.Add(keycap);
        gesture.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children = { Ui.T(Loc.L("pressEnter"), 13, color: Tone.Muted), new TextBlock
            {
                Text = Loc.L("toFinalize"), FontSize = 13, Foreground = Ui.B(Tone.Ink), Margin = new Thickness(6, 0, 0, 0),
            } },
        });

        var badge = new Border { Background = System.Windows.Media.Brushes.Transparent, Cursor = System.Windows.Input.Cursors.Hand, Child = gesture, ToolTip = Loc.L("startPayment"), SnapsToDevicePixels = false };
        // Clicking anywhere on the badge starts payment.
        badge.MouseLeftButtonUp += (_, _) => StartPayment();
        return badge;
    }

    private void DetailsPopup()
    {
        var customer = new LookupBox(Loc.L("search"));
        // The lookup is prefilled only when a customer is already chosen; otherwise it opens
        // empty.
        if (customerId is { } id) customer.Set(id, Fmt.T(customerName));
        var form = Ui.V(10,
            Ui.Note(Loc.L("voucherNote"), Tone.Muted),
            Ui.Form(1, (Loc.L("customerBelongings"), customer)));
        Dialogs.Form(Loc.L("invoiceDetails"), form, async () =>
            {
                // The chosen customer (or none, the walk-in) becomes the sale's, then the toast
                // says so without holding the dialog open.
                await new CustomerSelection { Box = customer, Owner = this }.Apply();
                _ = ShowMessage(Loc.L("invoiceDetailsUpdated"));
            }, 460, Loc.L("saveEdits"), false);
        // Render runs once Dialogs.Form returns, so the panel reflects the current customer state.
        Render();
    }

    /// <summary>A filled sale-mode button; its icon, caption, key hint and ink ride in Tag for PaintTile.</summary>
    private Button Tile(string icon, string caption, string keys, string fill, string ink, Func<Task> click)
    {
        // The tuple in Tag is what PaintTile later unpacks; its shape must stay four strings in
        // this order or that cast throws.
        var button = new Button
        {
            Background = Ui.B(fill),
            BorderBrush = Ui.B(fill),
            Foreground = Ui.B(ink),
            Focusable = false,
            Padding = new Thickness(8, 4, 8, 4),
            Tag = (icon, caption, keys, ink),
            Effect = (Effect)Application.Current.FindResource("TileShadow"),
        };
        button.Click += async (_, _) => await click();
        return button;
    }

    /// <summary>Lays a tile out as a strip (icon, caption and keys in a row) or as icon over caption.</summary>
    private void PaintTile(Button button)
    {
        // Only buttons built by Tile carry this tuple, so PaintTile must not be given any other
        // button.
        var (icon, caption, keys, ink) = ((string, string, string, string))button.Tag;
        var title = new TextBlock
        {
            Text = caption, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22,
            Foreground = Ui.B(ink), VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center,
        };
        var hint = new TextBlock
        {
            Text = keys, FontSize = 13, FontWeight = FontWeights.Bold, Foreground = Ui.B(ink),
            FlowDirection = FlowDirection.LeftToRight, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center,
        };
        // European substitution keeps the key hint in Latin digits whatever the surrounding
        // culture.
        NumberSubstitution.SetSubstitution(hint, NumberSubstitutionMethod.European);
        var glyph = Ui.Icon(icon, Ui.B(ink), 26);
        glyph.HorizontalAlignment = HorizontalAlignment.Center;
        // On short screens a tile is a 52-high horizontal strip; otherwise it is 92 high, with the
        // icon stacked over caption and keys.
        var strip = shortScreen;
        title.Margin = strip ? new Thickness(8, 0, 8, 0) : new Thickness(0, 2, 0, 2);
        button.Height = strip ? 52 : 92;
        var stack = new StackPanel
        {
            Orientation = strip ? Orientation.Horizontal : Orientation.Vertical,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        stack.Children.Add(glyph);
        stack.Children.Add(title);
        stack.Children.Add(hint);
        button.Content = stack;
        button.HorizontalContentAlignment = HorizontalAlignment.Center;
    }

    /// <summary>A muted icon-and-caption button in the sail's own style.</summary>
    private static Button SailButton(string icon, string caption, Func<Task> click)
    {
        // Ui.Btn supplies the click wiring with an empty caption; the style and content are then
        // replaced.
        var button = Ui.Btn("", click, Tone.Ghost);
        button.Style = (Style)Application.Current.FindResource("SailButton");
        button.Focusable = false;
        button.Content = Ui.IconText(icon, caption, Ui.B(Tone.Muted), 15);
        button.HorizontalContentAlignment = HorizontalAlignment.Center;
        return button;
    }

    /// <summary>Refreshes the customer-display toggle and the tools button captions.</summary>
    private void RefreshDeviceButtons()
    {
        // The same on/off word is appended to both the caption and the tooltip so they always
        // agree.
        var state = customerDisplay.IsOpen ? Loc.L("displayOn") : Loc.L("displayOff");
        topMiddleButton.Content = Ui.IconText(Vec.Display, Loc.L("customerDisplay") + state, Ui.B(Tone.Muted), 15);
        topMiddleButton.ToolTip = Loc.L("customerDisplayTooltip") + state;
        // Compact layouts use the short tools caption, while the tooltip always carries the full
        // one.
        topLeftButton.Content = Ui.IconText(Vec.Tools, compact ? Loc.L("toolsShort") : Loc.L("tools"), Ui.B(Tone.Muted), 15);
        topLeftButton.ToolTip = Loc.L("tools");
    }

    /// <summary>The footer: station and cashier, then today's sales and invoice count.</summary>
    private void UpdateFooter()
    {
        // Long station or cashier names are trimmed with an ellipsis rather than wrapping the
        // footer.
        var who = new TextBlock
        {
            Text = Fmt.T(Loc.L("station") + cashLabel + Loc.L("cashier") + S.Session.DisplayName),
            Foreground = Ui.B(Tone.Muted),
            FontSize = 12,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        // The day line reads the running day totals in posDay, not the current cart.
        var day = new TextBlock
        {
            Text = Fmt.T($"{Loc.L("todaySales")}{Fmt.Money(posDay.Sales)}{Loc.L("pieceNamed")}{S.UnitName}{Loc.L("across")}{Fmt.N(posDay.Invoices)}{Loc.L("invoicesCount")}"),
            Foreground = Ui.B(Tone.Muted),
            FontSize = 12,
            Uid = "pos-day-summary",
        };
        bottomContent.Content = Ui.V(3, who, day);
        customerText.Text = Fmt.T(Loc.L("customer") + customerName);
    }

    /// <summary>Mirrors the selected (or last) line and the total to the customer display and the pole.</summary>
    private void UpdateDisplays()
    {
        // The display mirrors the selected line when selectedIndex is in range, else the last
        // line. With an empty cart both give null and an empty caption is shown.
        var line = selectedIndex >= 0 && selectedIndex < cart.Count ? cart[selectedIndex] : cart.LastOrDefault();
        customerDisplay.Show(line == null ? "" : line.Info.Name + Loc.L("qtyDelimiter") + Fmt.Qty(line.Quantity), Totals().Total);
        // The pole display is optional; when it is null this call is skipped. Totals is recomputed
        // here rather than passed in.
        poleDisplay?.Show(Soldalin.Domain.Money.ToDisplay(Totals().Total, S.Unit));
    }

    /// <summary>A shortcut chip: the keys in bold, then what they do.</summary>
    private static Border ShortcutHint(string keys, string label)
    {
        // The right margin of 14 spaces chips apart when several sit in a row.
        var chip = new Border { Margin = new Thickness(0, 2, 14, 2) };
        var stack = new StackPanel { Orientation = Orientation.Horizontal };
        stack.Children.Add(new TextBlock
        {
            Text = keys, FontSize = 12, FontWeight = FontWeights.Bold, Foreground = Ui.B(Tone.Ink),
            FlowDirection = FlowDirection.LeftToRight, Margin = new Thickness(0, 0, 5, 0),
        });
        stack.Children.Add(new TextBlock { Text = Fmt.T(label), FontSize = 12, Foreground = Ui.B(Tone.Muted) });
        chip.Child = stack;
        return chip;
    }

    /// <summary>A square icon button of the quantity stepper.</summary>
    private static Button QtyButton(string icon, string tooltip, Func<Task> click)
    {
        // Not focusable, so clicking a stepper button leaves keyboard focus where it was.
        var button = new Button
        {
            Content = Ui.Icon(icon, Ui.B(Tone.Blue), 15),
            ToolTip = tooltip,
            Width = 32,
            Height = 32,
            MinHeight = 32,
            Padding = new Thickness(0),
            Focusable = false,
            Background = Ui.B(Tone.Surface),
            VerticalAlignment = VerticalAlignment.Center,
        };
        button.Click += async (_, _) => await click();
        return button;
    }

    /// <summary>A frameless button around any content.</summary>
    private static Button LinkButton(UIElement content, Func<Task> click)
    {
        // The transparent background with no border leaves only the content visible, while keeping
        // it clickable.
        var button = new Button
        {
            Content = content,
            Background = System.Windows.Media.Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4, 0, 4, 0),
            MinHeight = 28,
            Focusable = false,
        };
        button.Click += async (_, _) => await click();
        return button;
    }

    /// <summary>The dashed rule between the totals and the badge below them.</summary>
    private static Line DashedRule()
    {
        // With X running from 0 to 1 and Stretch.Fill, the line widens to its container; the dash
        // pattern is 4 on and 3 off, in stroke-thickness units.
        return new Line
        {
            X1 = 0,
            X2 = 1,
            Stretch = Stretch.Fill,
            Height = 1,
            Stroke = Ui.B(Tone.Rule),
            StrokeThickness = 1,
            StrokeDashArray = new DoubleCollection { 4, 3 },
            SnapsToDevicePixels = true,
        };
    }
}
