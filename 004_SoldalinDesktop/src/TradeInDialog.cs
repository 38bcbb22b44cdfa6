/*
 * Builds a form for taking a device in trade against an existing sale and returns the result of
 * showing it through Dialogs.Form. The form holds a customer lookup, a serial field with live
 * check feedback, grade buttons, flaw chips and price fields. Local functions share captured state
 * (grade, flaws, priceEdited, updating) through closures. Price reruns when the base price, grade
 * or flaws change, and a manual edit of the final price stops it from being overwritten. Picking a
 * customer can prefill an empty base price, and Save sends the trade-in command with whatever the
 * form holds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// <summary>Take a used phone in while selling: device, grade and flaws.</summary>
public static class TradeInDialog
{
    /// <summary>
    /// All state lives in locals captured by the handlers, so every call builds an independent form
    /// with fresh grade, flaw and edit flags.
    /// </summary>
    public static bool Show(Soldalin.App.Sales.InvoiceView sale)
    {
        var customer = new LookupBox(C.S("nff"));
        var serial = Ui.Input(C.S("maq")).Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Right; t.Uid = C.S("qcc"); });
        var nid = Ui.Input(C.S("maq")).Also(t => { t.FlowDirection = FlowDirection.LeftToRight; t.TextAlignment = TextAlignment.Right; t.Text = Fmt.T(sale.PartyNationalId); t.Uid = C.S("qcd"); });
        var imeiCheck = new TextBlock { FontSize = 11, Margin = new Thickness(0, 4, 0, 0) };
        serial.TextChanged += (_, _) =>
        {
            // Digits are converted to Latin and one substring is removed before validation, so the
            // length and digit checks run on the normalized value.
            var v = PersianText.LatinDigits(serial.Text).Replace(C.S("mbl"), C.S("maq"));
            if (v.Length == 0) { imeiCheck.Text = C.S("maq"); return; }
            // Validity needs exactly 15 ASCII digits and a passing ImeiChecks; a 14-character
            // value skips the check and reports its length instead.
            var imei = v.Length == 15 && v.All(char.IsAsciiDigit) && SerialQueryHandlers.ImeiChecks(v);
            imeiCheck.Text = imei ? C.S("qch") : v.Length != 15 ? C.S("qcf") + Fmt.N(v.Length) + C.S("qcg") : C.S("qce");
            imeiCheck.Foreground = Ui.B(imei ? C.S("mct") : C.S("mcv"));
        };
        var basePrice = new AmountBox { Uid = C.S("nfg") };
        var price = new AmountBox { FontWeight = FontWeights.Bold, BorderBrush = Ui.B(C.S("mhq")), BorderThickness = new Thickness(1.5), Uid = C.S("nfh") };
        var notes = Ui.Input(C.S("maq"));
        // Grade is an index into TradeIns.Grades and starts at 1, so that array needs at least two
        // entries.
        var grade = 1;
        var flaws = new HashSet<string>();
        var offerLine = new TextBlock { Foreground = Ui.B(C.S("mcv")), FontWeight = FontWeights.SemiBold };
        var flawLine = new TextBlock { Foreground = Ui.B(C.S("mcv")), FontWeight = FontWeights.SemiBold };
        var total = new TextBlock
        {
            FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 20, Foreground = Ui.B(C.S("mcw"))
        };

        var gradeButtons = new List<(int, Button)>();
        var flawChips = new List<(string, ToggleButton)>();
        // Once priceEdited is set it is never cleared, so after any manual edit Price stops
        // refilling the final price. The updating flag marks changes made by Price itself, so they
        // are not mistaken for user edits.
        var priceEdited = false;
        var updating = false;

        var detailGrid = new Grid();
        detailGrid.ColumnDefinitions.Add(new ColumnDefinition());
        detailGrid.ColumnDefinitions.Add(new ColumnDefinition());
        void Place(FrameworkElement el, int row, int col, int span = 1)
        {
            while (detailGrid.RowDefinitions.Count <= row) detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Only single-span cells in the first column get a right margin, which gaps the two
            // columns; a spanning cell gets none.
            el.Margin = new Thickness(0, 0, col == 0 && span == 1 ? 12 : 0, 10);
            Grid.SetRow(el, row); Grid.SetColumn(el, col); Grid.SetColumnSpan(el, span);
            detailGrid.Children.Add(el);
        }
        Place(new StackPanel { Children = { Label(C.S("nfi")), customer } }, 0, 0, 1);
        Place(new StackPanel { Children = { Label(C.S("nfj")), nid } }, 0, 1, 1);
        Place(new StackPanel { Children = { Label(C.S("nfk")), serial, imeiCheck } }, 1, 0, 2);

        // grade buttons
        var gradeRow = new UniformGrid { Rows = 1 };
        for (var i = 0; i < TradeIns.Grades.Length; i++)
        {
            // The for-loop variable is shared across iterations, so each Click handler captures
            // its own copy of the index.
            var index = i;
            var (name, note, factor) = TradeIns.Grades[i];
            var button = new Button
            {
                Template = Lists.Rounded(4), Margin = new Thickness(0, 0, 8, 0), Padding = new Thickness(10, 8, 10, 8),
                BorderThickness = new Thickness(1.5), Cursor = Cursors.Hand, HorizontalContentAlignment = HorizontalAlignment.Stretch, Uid = C.S("nfl"),
                Content = new StackPanel
                {
                    Children =
                    {
                        new TextBlock { Text = name, FontWeight = FontWeights.Bold },
                        new TextBlock { Text = note + C.S("mij") + (factor == 0 ? C.S("nfm") : C.S("mbf") + Fmt.Pct(factor * 100m)), FontSize = 11, Foreground = Ui.B(C.S("mbv")) }
                    }
                }
            };
            button.Click += (_, _) => { grade = index; Price(); };
            gradeButtons.Add((index, button));
            gradeRow.Children.Add(button);
        }

        // flaw chips
        var flawRow = new WrapPanel();
        foreach (var (name, cost) in TradeIns.Flaws)
        {
            var chip = Lists.Chip(name + C.S("nfn") + Fmt.Money(cost), null, false);
            // Flaws is a set, so a chip checked twice still counts its cost once, and unchecking
            // removes it.
            chip.Checked += (_, _) => { flaws.Add(name); Price(); };
            chip.Unchecked += (_, _) => { flaws.Remove(name); Price(); };
            flawChips.Add((name, chip));
            flawRow.Children.Add(chip);
        }

        var form = new StackPanel();
        form.Children.Add(Label(C.S("nfo") + S.UnitName + C.S("mce"), basePrice.Also(x => x.Width = 200)));
        form.Children.Add(Label(C.S("nfp"), offerLine));
        form.Children.Add(Label(C.S("nfq"), flawLine));
        form.Children.Add(Label(C.S("nfr") + S.UnitName + C.S("mce"), price.Also(x => x.Width = 200)));
        form.Children.Add(Label(C.S("nfs"), total));

        var notice = new TextBlock { Text = C.S("nft"), FontSize = 12, Foreground = Ui.B(C.S("mcw")), TextWrapping = TextWrapping.Wrap };
        var header = new StackPanel { Margin = new Thickness(0, 0, 0, 4) };
        header.Children.Add(new TextBlock { Text = Fmt.T(C.S("nfu") + sale.Number + C.S("mij") + sale.PartyName), FontSize = 12, Foreground = Ui.B(C.S("mbv")) });
        header.Children.Add(new TextBlock { Text = C.S("nfv"), FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 24, Foreground = Ui.B(C.S("mcw")) });

        var body = new StackPanel();
        body.Children.Add(header);
        body.Children.Add(SectionTitle(C.S("nfw")));
        body.Children.Add(detailGrid);
        body.Children.Add(SectionTitle(C.S("nfx")));
        body.Children.Add(gradeRow);
        body.Children.Add(SectionTitle(C.S("nfy")));
        body.Children.Add(flawRow);
        body.Children.Add(SectionTitle(C.S("nfz")));
        body.Children.Add(form);
        body.Children.Add(new StackPanel { Margin = new Thickness(0, 8, 0, 0), Children = { Label(C.S("nga")), notes } });
        body.Children.Add(new Border
        {
            Background = Ui.B(C.S("mbw")), Padding = new Thickness(12, 10, 12, 10), Margin = new Thickness(0, 12, 0, 0),
            Child = notice
        });

        void Price()
        {
            var asking = basePrice.Rial;
            // The offer is asking times the grade factor, rounded away from zero; 1,000,005 × 0.5
            // = 500,002.5 becomes 500,003.
            var offer = (long)Math.Round(asking * TradeIns.Grades[grade].Item3, MidpointRounding.AwayFromZero);
            // Each selected name is matched back to its cost in TradeIns.Flaws; the names only
            // come from chips built from that list.
            var deduction = flaws.Sum(n => TradeIns.Flaws.First(y => y.Item1 == n).Item2);
            offerLine.Text = C.S("mug") + Fmt.Money(offer);
            flawLine.Text = C.S("mug") + Fmt.Money(deduction);
            // The suggested price from TradeIns.Offer is written only while the user has not typed
            // their own.
            if (!priceEdited)
            {
                updating = true;
                price.Rial = TradeIns.Offer(asking, grade, flaws);
                updating = false;
            }
            // The amount left to pay is clamped at zero when the trade-in price exceeds the sale
            // total.
            total.Text = Fmt.MoneyUnit(Math.Max(0L, sale.Total - price.Rial));
            // Restyles every grade button so only the selected one looks active.
            foreach (var (index, button) in gradeButtons)
            {
                button.BorderBrush = Ui.B(index == grade ? C.S("mhq") : C.S("mby"));
                button.Background = Ui.B(index == grade ? C.S("mbw") : C.S("meq"));
            }
        }

        void PriceEdited()
        {
            // Ignores changes raised by Price's own assignment, which would otherwise lock out
            // automatic pricing.
            if (updating) return;
            priceEdited = true;
            total.Text = Fmt.MoneyUnit(Math.Max(0L, sale.Total - price.Rial));
        }

        async Task LoadValue()
        {
            // Loads only when a customer is chosen and the base price is still zero, so a value
            // the user entered is kept.
            if (customer.Value is not { } partyId || basePrice.Rial > 0) return;
            var entity = await S.Send<Dictionary<string, string>>(new GetEntity(C.S("nff"), partyId));
            // Takes the record's value, applies 70/100, then truncates to a multiple of 1,000,000
            // through integer division; 25,000,000 becomes 17,500,000 and then 17,000,000, before
            // conversion to the display unit.
            basePrice.Text = PersianText.Number(Money.ToDisplay(Fmt.Long(entity.GetValueOrDefault(C.S("reh"))) * 70L / 100L / 1000000L * 1000000L, S.Unit));
        }

        async Task Save()
        {
            // Without a chosen customer the save fails with a DomainException before anything is
            // sent.
            if (customer.Value is not { } partyId) throw new DomainException(C.S("reg"), C.S("mbk"));
            // Sends the grade index, a copy of the flaw names and the final price, which may be
            // the manually edited one.
            await S.Send<Guid>(new TakeTradeIn(sale.Id, partyId, serial.Text, nid.Text, grade,
                [.. flaws], price.Rial, notes.Text));
        }

        // The handlers are attached after the local functions exist and before the first Price
        // call.
        basePrice.Changed += Price;
        price.Changed += PriceEdited;
        customer.Changed += () => Ui.Run(LoadValue);

        // This first run fills the offer, flaw and total lines and highlights the default grade
        // before the form is shown.
        Price();
        // Save is handed to Dialogs.Form, which decides when it runs; the bool it returns is what
        // Show returns.
        return Dialogs.Form(C.S("nfv"), body, Save, 760, C.S("ngb"));
    }

    internal static TextBlock Label(string text) => new() { Text = text, FontSize = 12, Foreground = Ui.B(C.S("mbv")), Margin = new Thickness(0, 0, 0, 5) };
    internal static TextBlock SectionTitle(string text) => new() { Text = text, FontSize = 14, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 14, 0, 8) };
    /// <summary>
    /// The control is added first and docked right, so the text, as the last child, fills the
    /// remaining width.
    /// </summary>
    internal static DockPanel Label(string text, FrameworkElement control)
    {
        var panel = new DockPanel { Margin = new Thickness(0, 0, 0, 6) };
        DockPanel.SetDock(control, Dock.Right); control.VerticalAlignment = VerticalAlignment.Center;
        panel.Children.Add(control);
        panel.Children.Add(new TextBlock { Text = text, Foreground = Ui.B(C.S("mbv")), VerticalAlignment = VerticalAlignment.Center });
        return panel;
    }
}
