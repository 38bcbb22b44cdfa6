/*
 * Builds and shows a modal form that assembles a product from a parts list. The user picks the
 * product item, enters an optional or required product serial and a labour amount, and scans
 * serials for each tracked part line. Each grid row mirrors one entry of list.Lines and is kept in
 * a tuple, so Refresh can recount statuses and totals whenever a serial box or the labour amount
 * changes. On submit, an Assemble request carries only the tracked lines' serial text. Grid, Col
 * and Row are shared layout helpers for the five-column table and the label/value summary lines.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;

namespace Soldalin.Desktop;

/// <summary>اسمبلِ یک محصول از قطعاتِ یک فهرستِ قطعات؛ برای قطعاتِ ردیابی‌شونده شماره سریال گرفته می‌شود.</summary>
public static class AssembleDialog
{
    public static async Task<bool> Show(PartsListView list)
    {
        var productLookup = new LookupBox(T.NewProductItem);
        // Only the first lookup match is used to pre-fill the product picker; with no match the
        // picker stays empty and Need enforces a choice at submit.
        var seed = (await S.Send(new LookupSearch(T.NewProductItem, null, 1))).FirstOrDefault();
        if (seed != null) productLookup.Set(Guid.Parse(seed.Id), Fmt.T(seed.Label));
        var laborBox = new AmountBox(list.Labor) { Uid = T.ToRial };
        var serialBox = Ui.Input(T.AssembleSerialTip).Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Left; t.Uid = T.SerialNumber; });
        // Tuples follow list.Lines order and tie each line to its serial box and its status text,
        // which Refresh and the submit callback both read.
        var rows = new List<(PartsLineView l, TextBox serial, TextBlock state)>();

        var head = new StackPanel();
        var grid = Grid();
        string[] hdr = [T.Part, T.PartRole, T.PartQuantity, T.UnitCostPrefix + S.UnitName + T.AfterParen, T.LineCost];
        for (int i = 0; i < hdr.Length; i++) grid.Children.Add(Col(new TextBlock { Text = hdr[i], FontSize = 12, Foreground = Ui.B(T.TextMuted) }, i));
        head.Children.Add(new Border { BorderBrush = Ui.B(T.Line), BorderThickness = new Thickness(0, 0, 0, 1), Padding = new Thickness(0, 0, 0, 4), Child = grid });
        foreach (var l in list.Lines)
        {
            var row = Grid();
            row.Children.Add(Col(new TextBlock { Text = l.Role.Length > 0 ? Fmt.T(l.Role) : T.NewMaterial, Foreground = Ui.B(T.TextMuted) }, 0));
            row.Children.Add(Col(new TextBlock { Text = Fmt.T(l.Quantity == 1 ? l.ItemName : l.ItemName + " × " + Fmt.Qty(l.Quantity)), FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap }, 1));
            // A serial box is created for every line, but untracked lines get it disabled and show
            // a text in its place, so only tracked lines expose it.
            var sb = Ui.Input(T.AssembleSerialTip).Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Left; t.Uid = T.AssembleSerialScan; t.IsEnabled = l.TrackSerial; });
            row.Children.Add(Col(l.TrackSerial ? sb : (FrameworkElement)new TextBlock { Text = T.NothingNeeded, Foreground = Ui.B(T.TextMuted) }, 2));
            // Line cost is quantity times unit cost rounded with Math.Round's default to-even
            // rule, e.g. 3 × 333.5 = 1000.5 shows 1000.
            row.Children.Add(Col(new TextBlock { Text = Fmt.Money((long)Math.Round(l.Quantity * l.UnitCost)) }, 3));
            var state = new TextBlock { FontSize = 12, FontWeight = FontWeights.SemiBold };
            row.Children.Add(Col(state, 4));
            head.Children.Add(new Border { Padding = new Thickness(0, 6, 0, 6), BorderBrush = Ui.B(T.LineSoft), BorderThickness = new Thickness(0, 0, 0, 1), Child = row });
            rows.Add((l, sb, state));
        }

        var materials = new TextBlock { FontWeight = FontWeights.SemiBold };
        var overhead = new TextBlock { FontWeight = FontWeights.SemiBold };
        var product = new TextBlock { FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(T.Accent) };

        void Refresh()
        {
            // scanned counts tracked lines and ready counts those whose serial count matches
            // exactly.
            int scanned = 0, ready = 0;
            foreach (var (l, t, state) in rows)
            {
                if (!l.TrackSerial) { state.Text = T.NothingNeeded; state.Foreground = Ui.B(T.TextMuted); continue; }
                int n = SerialLedger.Parse(t.Text).Count;
                // A line is ready only on an exact match, e.g. quantity 3 with two parsed serials
                // shows "2 of 3" in amber, and four serials also stays amber.
                scanned++; bool ok = n == l.Quantity; if (ok) ready++;
                state.Text = ok ? T.Ready : n == 0 ? T.NotEntered : Fmt.N(n) + T.Of + Fmt.Qty(l.Quantity);
                state.Foreground = Ui.B(ok ? T.Success : T.Amber);
            }
            // With no tracked lines this reads 0 of 0 and uses the success colour, since ready
            // equals scanned.
            overhead.Text = Fmt.N(ready) + T.Of + Fmt.N(scanned);
            overhead.Foreground = Ui.B(ready == scanned ? T.Success : T.Amber);
            materials.Text = Fmt.MoneyUnit(list.Cost);
            // The product total is the list's material cost plus the current labour amount, not a
            // sum of the displayed line costs.
            product.Text = Fmt.MoneyUnit(list.Cost + laborBox.Rial);
        }
        foreach (var r in rows) r.serial.TextChanged += (_, _) => Refresh();
        laborBox.Changed += Refresh;
        // The first call fills statuses and totals before the dialog is shown, since the handlers
        // only fire on later edits.
        Refresh();

        var layout = Ui.V(10,
            new TextBlock { Text = Fmt.T(T.AssembleParts + list.Name + T.AssembleProduces + list.ItemName), FontSize = 12, Foreground = Ui.B(T.TextMuted) },
            Ui.Form(3, (T.AssembleProduct, productLookup),
                (list.TrackSerial ? T.AssembleSerial : T.AssembleSerialOptional, serialBox),
                (T.AssembleLabour + S.UnitName + T.AfterParen, laborBox)),
            Ui.H2(T.AssembleChips),
            head,
            new Border
            {
                Background = Ui.B(T.SurfaceRaised), Padding = new Thickness(14, 10, 14, 10),
                Child = new StackPanel
                {
                    Children = { AssembleDialog.Row(T.AssembleReady, overhead), AssembleDialog.Row(T.MaterialsCost, materials), AssembleDialog.Row(T.OverheadRule, product) }
                }
            },
            Ui.Note(T.AssembleAutoNote, Tone.Muted));
        if (!list.TrackSerial)
        {
            // The product serial box is disabled, yet its text is still sent with the request.
            serialBox.IsEnabled = false;
        }
        // The callback's Need call uses T.ProductRequired when no product is chosen; untracked
        // rows are filtered out so their serial text is never sent.
        return Dialogs.Form(T.ConfigureProduction, layout, async () =>
            await S.Send(new Assemble(list.Id, productLookup.Need(T.ProductRequired), serialBox.Text, laborBox.Rial,
                rows.Where(r => r.l.TrackSerial).Select(r => new AssemblyPartDto(r.l.ItemId, r.serial.Text)).ToList())), 860, T.Produce);
    }

    internal static Grid Grid()
    {
        var g = new Grid();
        // Column order must match the indexes 0–4 passed to Col and the five header strings: fixed
        // 110, star 1, star 1.2, fixed 120, fixed 110.
        foreach (var w in new GridLength[] { new(110), new(1, GridUnitType.Star), new(1.2, GridUnitType.Star), new(120), new(110) })
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = w });
        return g;
    }
    internal static FrameworkElement Col(FrameworkElement e, int c) { System.Windows.Controls.Grid.SetColumn(e, c); e.Margin = new Thickness(0, 0, 10, 0); e.VerticalAlignment = VerticalAlignment.Center; return e; }
    internal static DockPanel Row(string label, FrameworkElement num)
    {
        var d = new DockPanel { Margin = new Thickness(0, 0, 0, 6) };
        // The value is docked right and added first, so the label added last fills the remaining
        // width.
        DockPanel.SetDock(num, Dock.Right); d.Children.Add(num);
        d.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(T.TextMuted), VerticalAlignment = VerticalAlignment.Center });
        return d;
    }
}
