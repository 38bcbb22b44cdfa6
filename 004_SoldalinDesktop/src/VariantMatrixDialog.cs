/*
 * Shows one product model's variants as a grid, with columns from `Values1`, rows from `Values2`
 * and a plus/minus counter in each available cell, and returns the chosen quantities. The matrix
 * is fetched first, and an empty one throws before any window exists. The click handlers and
 * `Refresh` share the `quantities` dictionary and the `cells` control map. Every change goes
 * through `Refresh`, which restyles the cells and rewrites the footer totals. `result` is set only
 * by `Add`, so leaving through cancel returns null.
 */
using System.Windows;
using System.Windows.Controls;
using Soldalin.App.Inventory;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Size × color matrix for picking (or adjusting) stock across colour variants in one go.</summary>
public static class VariantMatrixDialog
{
    /// <summary>Quantities per chosen variant (null when cancelled).</summary>
    public static async Task<List<(Guid Id, int Quantity)>?> Pick(Guid modelId, Guid? warehouseId, bool sale)
    {
        VariantMatrix matrix = await S.Send(new GetVariantMatrix(modelId, warehouseId));
        if (matrix.Cells.Count == 0)
        {
            throw new DomainException(d.api.qcj(), d.api.mbk());
        }

        // `quantities` holds chosen counts by item id, and a missing key means zero. `cells` holds
        // only selectable items, so `Refresh` skips placeholders.
        Dictionary<Guid, int> quantities = new();
        Dictionary<Guid, (TextBlock Number, Border Surface, Button Plus, Button Minus)> cells = new();
        TextBlock total = new() { FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center, Uid = d.api.qck() };
        List<(Guid Id, int Quantity)>? result = null;
        // Width grows by 128 per column over a 220 base, capped at 1100. For example, 4 columns
        // give 220 + 512 = 732, and 7 columns would give 1116, capped to 1100.
        Window win = Ui.Win(matrix.ModelName, new Border(), Math.Min(1100, 220 + matrix.Values1.Count * 128), 500);
        win.SizeToContent = SizeToContent.Height;
        // Height follows the content but stops at 92% of the work area, so tall matrices scroll
        // instead of overflowing.
        win.MaxHeight = SystemParameters.WorkArea.Height * 0.92;

        Button add = Ui.Primary(d.api.maq(), Add);
        add.Uid = d.api.qcl();
        Button cancel = Ui.Btn(d.api.mel(), null, d.api.mei());
        // `IsCancel` also maps Escape to this button, which closes without setting `result`.
        cancel.IsCancel = true;
        cancel.Click += (_, _) => win.Close();

        Grid grid = new();
        // Column 0 has a fixed width and holds the row headers. Each `Values1` entry adds one
        // value column after it.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
        for (int index = 0; index < matrix.Values1.Count; index++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { MinWidth = 110 });
        }

        // `Put` adds auto-height rows until the target row exists, so callers place elements by
        // index without declaring rows first.
        void Put(UIElement element, int row, int col)
        {
            while (grid.RowDefinitions.Count <= row)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            Grid.SetRow(element, row);
            Grid.SetColumn(element, col);
            grid.Children.Add(element);
        }

        // `Trim` strips leading and trailing spaces and slashes, which keeps the corner caption
        // tidy when one axis name is empty.
        Put(new TextBlock { Text = $"{(matrix.Axis2.Length > 0 ? matrix.Axis2 : d.api.maq())}{d.api.mvc()}{matrix.Axis1}".Trim(' ', '/'), FontSize = 12, Foreground = Ui.B(d.api.mbv()), Margin = new Thickness(0, 0, 0, 8) }, 0, 0);
        for (int index = 0; index < matrix.Values1.Count; index++)
        {
            Put(new TextBlock { Text = Fmt.T(matrix.Values1[index]), FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 0, 0, 8) }, 0, index + 1);
        }

        for (int r = 0; r < matrix.Values2.Count; r++)
        {
            // An empty colour value falls back to the model name. `Swatches.Named` adds a dot only
            // when the text matches a palette key.
            FrameworkElement rowHeader = Swatches.Named(matrix.Values2[r].Length > 0 ? matrix.Values2[r] : matrix.ModelName, 13, true);
            rowHeader.Margin = new Thickness(0, 0, 10, 6);
            Put(rowHeader, r + 1, 0);
            for (int c = 0; c < matrix.Values1.Count; c++)
            {
                VariantCell? cell = matrix.Cell(matrix.Values1[c], matrix.Values2[r]);
                Border frame = new() { BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(4), Margin = new Thickness(4, 0, 4, 6), Padding = new Thickness(6, 6, 6, 4), MinHeight = 62 };
                // A missing combination, or an out-of-stock one in sale mode, becomes an inert
                // placeholder. It is never added to `cells`, so it gets no buttons and no count.
                if (cell == null || (sale && cell.OnHand <= 0))
                {
                    frame.Background = Ui.B(d.api.mda());
                    frame.BorderBrush = Ui.B(d.api.nmc());
                    frame.Child = new TextBlock { Text = cell == null ? d.api.mcp() : d.api.qcm(), Foreground = Ui.B(d.api.mbv()), FontSize = 12, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                    Put(frame, r + 1, c + 1);
                    continue;
                }

                // These locals are captured by this cell's button handlers, tying each handler to
                // its own item and stock.
                Guid itemId = cell.ItemId;
                decimal onHand = cell.OnHand;
                TextBlock number = new() { FontSize = 18, FontWeight = FontWeights.Bold, MinWidth = 28, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Uid = d.api.qcn() };
                Button plus = ColorButton(d.api.mio(), 1, d.api.qco());
                Button minus = ColorButton(d.api.oxb(), -1, d.api.qcp());
                // Stock below 2 is shown in a different colour to flag low availability.
                TextBlock stock = new() { Text = Fmt.T($"{d.api.ppe()}{Fmt.Qty(onHand)}"), FontSize = 11, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 4, 0, 0), Foreground = Ui.B(onHand < 2 ? d.api.mcv() : d.api.mbv()) };
                frame.Child = new StackPanel { Children = { new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center, Children = { plus, number, minus } }, stock } };
                frame.ToolTip = Fmt.T($"{cell.Name}{d.api.mij()}{Fmt.MoneyUnit(cell.Price)}{d.api.mij()}{cell.Barcode}");
                cells[itemId] = (number, frame, plus, minus);
                Put(frame, r + 1, c + 1);
                Button ColorButton(string glyph, int delta, string key)
                {
                    Button button = new() { Content = Ui.Icon(glyph, Ui.B(d.api.mhq()), 12), Width = 26, Height = 26, MinHeight = 26, Padding = new Thickness(0), Background = Ui.B(d.api.mbx()), Focusable = false, Uid = key };
                    button.Click += (_, _) =>
                    {
                        // In sale mode the count must stay between 0 and on-hand stock. With 3 on
                        // hand and 3 chosen, plus would give 4 and is ignored; minus at 0 is
                        // always ignored. Outside sale mode there is no upper limit.
                        int desired = quantities.GetValueOrDefault(itemId) + delta;
                        if (desired >= 0 && (!sale || desired <= onHand))
                        {
                            quantities[itemId] = desired;
                            Refresh();
                        }
                    };

                    return button;
                }
            }
        }

        // A single distinct price is shown as one figure; otherwise the header shows the
        // minimum-to-maximum range.
        List<long> prices = matrix.Cells.Select(x => x.Price).Distinct().ToList();
        StackPanel header = new() { Margin = new Thickness(0, 0, 0, 14) };
        header.Children.Add(new TextBlock { Text = Fmt.T(matrix.ModelName), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(d.api.mcw()) });
        header.Children.Add(new TextBlock { Text = Fmt.T((prices.Count == 1 ? $"{d.api.qcr()}{Fmt.MoneyUnit(prices[0])}" : $"{d.api.qcq()}{Fmt.MoneyUnit(prices.Min())}{d.api.msf()}{Fmt.MoneyUnit(prices.Max())}") + (sale ? d.api.qct() : d.api.qcs())), FontSize = 12, Foreground = Ui.B(d.api.mbv()) });

        Border footer = new() { Background = Ui.B(d.api.mbx()), BorderBrush = Ui.B(d.api.mby()), BorderThickness = new Thickness(0, 1, 0, 0), Padding = new Thickness(14, 10, 14, 6) };
        DockPanel bar = new();
        // The buttons dock right, and `total`, as the last child, fills the remaining space on the
        // left.
        bar.Children.Add(Ui.H(8, add, cancel).Also(a => DockPanel.SetDock(a, Dock.Right)));
        bar.Children.Add(total);
        footer.Child = bar;

        // The grid scrolls horizontally inside a body that scrolls vertically, so wide and tall
        // matrices both fit.
        win.Content = Ui.Layout(null, Ui.Scroll(new Border { Padding = new Thickness(18) }.Also(a => a.Child = new StackPanel { Children = { header, new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Disabled, Content = grid } } })), footer);

        // The first `Refresh` sets the zero counts, the dimmed minus buttons and the initial
        // totals before the window appears.
        Refresh();
        Dialogs.Show(win);

        return result;

        Task Add()
        {
            // Picks follow `matrix.Cells` order and keep only positive counts. If nothing is
            // picked, the throw leaves the window open.
            result = matrix.Cells.Where(a => quantities.GetValueOrDefault(a.ItemId) > 0).Select(a => (a.ItemId, quantities[a.ItemId])).ToList();
            if (result.Count == 0)
            {
                throw new DomainException(d.api.qci(), d.api.mbk());
            }

            win.Close();

            return Task.CompletedTask;
        }

        // Each selectable cell is restyled for its count. In sale mode plus dims once the count
        // reaches stock, and minus dims at 0. Totals are then summed over all cells; for example,
        // 2 × 500 plus 1 × 700 gives 3 units, 2 variants and an amount of 1700.
        void Refresh()
        {
            foreach (VariantCell cell in matrix.Cells.Where(a => cells.ContainsKey(a.ItemId)))
            {
                int value = quantities.GetValueOrDefault(cell.ItemId);
                (TextBlock number, Border surface, Button plusBtn, Button minusBtn) = cells[cell.ItemId];
                number.Text = Fmt.N(value);
                number.Foreground = Ui.B(value > 0 ? d.api.mcw() : d.api.mbv());
                surface.Background = Ui.B(value > 0 ? d.api.mbw() : d.api.meq());
                surface.BorderBrush = Ui.B(value > 0 ? d.api.mhq() : d.api.mhx());
                plusBtn.Opacity = sale && value >= cell.OnHand ? 0.35 : 1;
                minusBtn.Opacity = value > 0 ? 1 : 0.35;
            }

            int units = matrix.Cells.Sum(a => quantities.GetValueOrDefault(a.ItemId));
            int variants = matrix.Cells.Count(a => quantities.GetValueOrDefault(a.ItemId) > 0);
            total.Text = Fmt.T($"{Fmt.N(units)}{d.api.ogx()}{Fmt.N(variants)}{d.api.nvt()}{Fmt.MoneyUnit(matrix.Cells.Sum(a => a.Price * quantities.GetValueOrDefault(a.ItemId)))}");
            // The add button's caption switches to a variant count once at least one variant is
            // picked.
            add.Content = variants == 0 ? d.api.ozk() : $"{d.api.pog()}{Fmt.N(variants)}{d.api.nmf()}";
        }
    }
}
