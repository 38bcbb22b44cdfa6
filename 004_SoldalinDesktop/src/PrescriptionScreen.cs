/*
 * Builds a WPF screen for entering a prescription as item lines and splits their cost between the
 * patient and the selected insurer, recomputing that split whenever an input changes. The `lines`
 * list is the model, and `linesHost` is rebuilt from it. `Totals` calls `Sums`, which computes the
 * totals and also writes each counted line's patient amount into that line's cell. `Reload` lists
 * the current month's insurance claims in the side panel. `Saving` sends the counted lines and at
 * most one payment line as a `FillPrescription`, then clears the form and reloads.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using System.Collections.Generic;
using System.Linq;

namespace Soldalin.Desktop;

// A doctor's prescription: dispensed lines whose cost is split between the patient and the insurer.
public sealed class PrescriptionScreen : Screen
{
    /// <summary>
    /// Each `Line` keeps its own controls, so rebuilding `linesHost` from this list reuses those
    /// controls rather than creating new ones.
    /// </summary>
    private readonly List<Line> lines = [];
    private readonly StackPanel linesHost = new();
    private readonly StackPanel totalsPanel = new();
    private readonly StackPanel claimsList = new();
    private readonly LookupBox prescriber = new(Names.Prescriber) { Uid = AutomationIds.PrescriptionScreenPrescriberLookup };
    private readonly TextBox diagnosis = UiExtensions.Also(Ui.Input(Strings.Blank), t => t.Uid = AutomationIds.PrescriptionScreenDiagnosisBox);
    private readonly TextBox treatment = UiExtensions.Also(Ui.Input(Strings.Blank), t =>
    {
        t.FlowDirection = FlowDirection.LeftToRight;
        t.Uid = AutomationIds.PrescriptionScreenTreatmentBox;
    });
    private readonly TextBox referral = Ui.Input(Strings.Blank);
    private readonly TextBox pharmacy = UiExtensions.Also(Ui.Input(Strings.Blank), t => t.FlowDirection = FlowDirection.LeftToRight);
    private readonly TextBox national = UiExtensions.Also(Ui.Input(Strings.Blank), t =>
    {
        t.FlowDirection = FlowDirection.LeftToRight;
        t.Uid = AutomationIds.PrescriptionScreenNationalIdBox;
    });
    private readonly JalaliDateBox issued = new();
    /// <summary>
    /// Percentage of each covered line's amount that goes to the insurer; it starts at 70 and is
    /// overwritten with the insurer's default whenever an insurer segment is picked.
    /// </summary>
    private readonly NumberBox share = new(70) { MinWidth = 0, Width = 60, TextAlignment = TextAlignment.Center, Uid = AutomationIds.PrescriptionScreenInsurerShareBox };
    /// <summary>
    /// Name of the selected insurer; when it equals `Strings.Not_insured`, both `Sums` and `Saving`
    /// use a rate of zero whatever the share box shows.
    /// </summary>
    private string insurer = Insurers.Usual[0].Item1;
    /// <summary>
    /// Set by the "charge to" segments; `Saving` uses it to choose between a Bank and a Cash
    /// payment-method lookup, and between `CardPos` and `Cash`.
    /// </summary>
    private bool wallet;

    /// <summary>
    /// Star widths for the eight columns shared by the header row and every line row, so their
    /// cells line up; the last, narrow column holds the remove button.
    /// </summary>
    private static readonly double[] Cols = [2.4, 1.6, 1.1, 0.7, 1.2, 0.8, 1.2, 0.35];
    public override string Heading => Strings.New_prescription;

    public PrescriptionScreen()
    {
        // Editing the share percentage recomputes the totals at once.
        share.TextChanged += Totals;
        var title = new TextBlock
        {
            Text = Strings.Prescription_form,
            FontFamily = Ui.Display,
            FontWeight = Ui.DisplayWeight,
            FontSize = 22,
            Foreground = Ui.B(Theme.Title),
            Margin = new Thickness(0, 0, 0, 10),
        };
        var fields = Ui.Form(4,
            (Strings.Prescriber, prescriber), (Strings.Diagnosis, diagnosis), (Strings.Treatment, treatment), (Strings.Date, issued),
            (Strings.Referral, referral), (Strings.Our_pharmacy, pharmacy), (Strings.National_id, national), (Strings.Blank, new Border()));
        // Segments are keyed by index into `Insurers.Usual`. Picking one sets the insurer name and
        // its default share, then refreshes the totals.
        var insurers = Lists.Segments<int>(
            Insurers.Usual.Select((x, i) => (x.Item1, i)).ToList(), 0, i =>
        {
            insurer = Insurers.Usual[i].Item1;
            share.Value = Insurers.Usual[i].Item2;
            Totals();
            return Task.CompletedTask;
        });
        var insurerTop = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(0, 14, 0, 12),
        };
        insurerTop.Children.Add(new TextBlock
        {
            Text = Strings.Insurance,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0),
            FontWeight = FontWeights.Bold,
        });
        insurerTop.Children.Add(insurers);
        insurerTop.Children.Add(new Border { Width = 14 });
        insurerTop.Children.Add(new TextBlock
        {
            Text = Strings.Their_share,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 6, 0),
            Foreground = Ui.B(Theme.Muted),
        });
        insurerTop.Children.Add(share);

        // Passing null for the custom cells makes `Row` render each title as a muted header label.
        var head = Row([Strings.Item, Strings.Dose, Strings.Batch, Strings.Qty, Strings.Price, Strings.Covered, Strings.Patient, Strings.Blank], null, true);

        var add = Lists.Adder(Strings.New_line, () =>
        {
            AddLine();
            return Task.CompletedTask;
        });
        add.Margin = new Thickness(0, 8, 0, 0);
        var form = new StackPanel { Margin = new Thickness(22, 14, 22, 18) };
        form.Children.Add(title);
        form.Children.Add(fields);
        form.Children.Add(insurerTop);
        form.Children.Add(head);
        form.Children.Add(linesHost);
        form.Children.Add(add);

        var save = Ui.Primary(Strings.Save, Saving);
        save.Uid = AutomationIds.PrescriptionScreenSaveButton;

        var right = new Border { Margin = new Thickness(0, 14, 18, 18), Width = 310, VerticalAlignment = VerticalAlignment.Top };
        right.Background = Ui.B(Theme.Raised);
        right.Padding = new Thickness(18);
        var sp = new StackPanel();
        sp.Children.Add(totalsPanel);
        sp.Children.Add(new TextBlock { Text = Strings.Charge_to, Foreground = Ui.B(Theme.Dim), Margin = new Thickness(0, 8, 0, 6) });
        sp.Children.Add(Lists.Segments<bool>([(Strings.The_patient, false), (Strings.The_insurer, true)], false, v =>
        {
            wallet = v;
            return Task.CompletedTask;
        }));
        sp.Children.Add(UiExtensions.Also(save, b =>
        {
            b.Margin = new Thickness(0, 14, 0, 0);
            b.HorizontalAlignment = HorizontalAlignment.Stretch;
        }));
        sp.Children.Add(new TextBlock
        {
            Text = Strings.Pharmacy_note,
            Foreground = Ui.B(Theme.Dim),
            FontSize = 11.5,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 10, 0, 0),
        });
        sp.Children.Add(new TextBlock
        {
            Text = Strings.Claims,
            Foreground = Ui.B(Theme.Ink),
            FontWeight = FontWeights.Bold,
            Margin = new Thickness(0, 16, 0, 6),
        });
        sp.Children.Add(claimsList);
        right.Child = sp;

        var bottom = new DockPanel();
        // `right` is added first and docked, so the scrolling form, added last, fills the
        // remaining space.
        DockPanel.SetDock(right, Dock.Left);
        bottom.Children.Add(right);
        bottom.Children.Add(Ui.Scroll(form));

        Content = new Border
        {
            Margin = new Thickness(18, 6, 18, 18),
            Background = Ui.B(Theme.Surface),
            Child = bottom,
            Effect = (System.Windows.Media.Effects.Effect)Application.Current.FindResource(Theme.Shadow),
        };
        // With no lines yet, this shows all three totals as zero.
        Totals();
    }

    public override async Task Reload()
    {
        // The claims span runs from day 1 of the current Jalali month up to today.
        var (y, m, _) = Jalali.Parts(S.Today);
        var claims = await S.Send(new ListInsuranceClaims(Jalali.ToDate(y, m, 1), S.Today));
        // Clearing first keeps repeated reloads from stacking duplicate rows.
        claimsList.Children.Clear();
        foreach (var x in claims)
        {
            var row = new DockPanel { Margin = new Thickness(0, 0, 0, 5) };
            row.Children.Add(UiExtensions.Also(new TextBlock
            {
                Text = Fmt.Money(x.InsurerShare),
                Foreground = Ui.B(Theme.Accent),
                FontWeight = FontWeights.Bold,
            }, t => DockPanel.SetDock(t, Dock.Right)));
            row.Children.Add(new TextBlock
            {
                Text = Fmt.T(x.Insurer + @" · " + Fmt.N(x.Count) + Strings.Count_suffix),
                Foreground = Ui.B(Theme.Ink),
            });
            claimsList.Children.Add(row);
        }
        if (claims.Count == 0)
            claimsList.Children.Add(new TextBlock { Text = Strings.No_claims_yet, Foreground = Ui.B(Theme.Dim), FontSize = 12 });
        Totals();
    }

    /// <summary>
    /// Builds one grid row using the `Cols` widths. Cell i comes from `custom` when it is given and
    /// returns non-null; otherwise it is a muted label holding `titles[i]`.
    /// </summary>
    private static Grid Row(string[] titles, Func<int, UIElement>? custom, bool header)
    {
        var g = new Grid();
        foreach (var c in Cols) g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(c, GridUnitType.Star) });
        for (var i = 0; i < titles.Length; i++)
        {
            UIElement cell = custom?.Invoke(i) ?? new TextBlock { Text = titles[i], FontSize = 12, Foreground = Ui.B(Theme.Muted), VerticalAlignment = VerticalAlignment.Center };
            if (cell is FrameworkElement f)
            {
                // Line controls outlive the grids that `LinesHost` discards. A WPF element already
                // owned by one panel cannot be added to another, so it is detached from its old
                // grid first.
                if (f.Parent is Panel fp) fp.Children.Remove(f);
                // Header cells get no top margin and a larger bottom gap than body cells.
                f.Margin = new Thickness(4, header ? 0 : 4, 4, header ? 6 : 4);
            }
            Grid.SetColumn(cell, i);
            g.Children.Add(cell);
        }
        return g;
    }


    /// <summary>
    /// Handlers are attached once here, when the line is created. Because `LinesHost` reuses the
    /// same controls on every rebuild, attaching them there would stack duplicates.
    /// </summary>
    private void AddLine()
    {
        var line = new Line();
        lines.Add(line);
        line.Quantity.TextChanged += (_, _) => Totals();
        line.Price.Changed += Totals;
        line.Covered.Click += (_, _) => Totals();
        line.Item.Changed += () =>
        {
            Ui.Run(async () =>
            {
                // A cleared item only needs the totals refreshed; its price is left as it was.
                if (line.Item.Value is not { } item)
                {
                    Totals();
                    return;
                }
                var info = await S.Send(new GetSaleItemInfo(item, null, null, null));
                line.Price.Rial = info.Price;
                // The batch is reset before any lookup, so a batch from the previously chosen item
                // never stays on the line.
                line.BatchNumber = Strings.Blank;
                line.Batch.Text = Strings.Optional;
                if (info.TrackBatch)
                {
                    var choice = await S.Send(new GetBatchChoice(item, null));
                    // Takes the first batch, in the order returned, that has no expiry or expires
                    // today or later. If none qualifies, `BatchNumber` stays blank and the label
                    // shows the optional hint.
                    if (choice.Batches.FirstOrDefault(x => x.Expiry is not { } expiry || expiry >= S.Today) is { } b)
                    {
                        line.BatchNumber = b.Batch;
                        line.Batch.Text = Fmt.T(b.Batch + (b.Expiry is { } date ? @" · " + Fmt.Date(date) : Strings.Blank));
                    }
                }
                Totals();
            });
        };
        LinesHost();
    }

    /// <summary>
    /// Rebuilds every row from `lines`; each row's remove button captures its own line.
    /// </summary>
    private void LinesHost()
    {
        linesHost.Children.Clear();
        foreach (var l in lines)
        {
            var remove = new Button { Content = Ui.Icon(Icons.Remove, Ui.B(Theme.Danger), 13), Width = 28, Height = 28, MinHeight = 28, Padding = new Thickness(0), Background = Brushes.Transparent, BorderThickness = new Thickness(0), Focusable = false };
            remove.Click += (_, _) =>
            {
                lines.Remove(l);
                // Removing the only line adds a fresh empty one, so at least one row remains.
                // `AddLine` already rebuilds the rows, hence the early return.
                if (lines.Count == 0)
                {
                    AddLine();
                    return;
                }
                LinesHost();
            };
            // Maps a column index to that line's control; index 7 and above give the remove
            // button.
            UIElement cell(int c) => c switch { 0 => l.Item, 1 => l.Dose, 2 => l.Batch, 3 => l.Quantity, 4 => l.Price, 5 => l.Covered, 6 => l.Patient, _ => remove };
            var row = Row([Strings.Blank, Strings.Blank, Strings.Blank, Strings.Blank, Strings.Blank, Strings.Blank, Strings.Blank, Strings.Blank], cell, false);
            var border = new Border { BorderBrush = Ui.B(Theme.Line), BorderThickness = new Thickness(0, 0, 0, 1), Child = row, Uid = AutomationIds.PrescriptionScreenLine };
            linesHost.Children.Add(border);
        }
        Totals();
    }

    /// <summary>
    /// Only lines with an item and a quantity above zero are counted. Each amount is rounded to
    /// whole rials, half away from zero. For example, quantity 2 at price 1,250 gives 2,500; at 70%
    /// the insurer's share is 1,750 and the patient owes 750.
    /// </summary>
    private (long, long) Sums()
    {
        long total = 0, covered = 0;
        // Not insured forces the rate to zero without changing the share box.
        var rate = insurer == Strings.Not_insured ? 0m : share.Value;
        foreach (var l in lines.Where(x => x.Item.Value.HasValue && x.Quantity.Value > 0))
        {
            var amount = (long)Math.Round(l.Quantity.Value * l.Price.Rial, MidpointRounding.AwayFromZero);
            // Unchecked lines give the insurer nothing. Rounding is per line: an amount of 1,005
            // at 70% is 703.5, which rounds to 704, leaving 301 for the patient.
            var insurerShare = l.Covered.IsChecked == true
                ? (long)Math.Round(amount * rate / 100m, MidpointRounding.AwayFromZero) : 0;
            // `Sums` writes into the UI here as well as returning totals, which is why it runs on
            // every recalculation.
            l.Patient.Text = Fmt.Money(amount - insurerShare);
            total += amount;
            covered += insurerShare;
        }
        return (total, covered);
    }

    /// <summary>
    /// Adapts the share box's `TextChanged` event to the parameterless `Totals`.
    /// </summary>
    private void Totals(object s, TextChangedEventArgs e) => Totals();

    /// <summary>
    /// Rebuilds the totals panel from scratch as three rows: the total, the insurer's share, and
    /// the large payable amount.
    /// </summary>
    private void Totals()
    {
        (var total, var covered) = Sums();
        totalsPanel.Children.Clear();
        R(Strings.Total, total);
        R(Strings.Shared_by_insurer, covered);
        R(Strings.To_be_paid + S.UnitName + Strings.Price_currency, total - covered, 28, true, AutomationIds.PrescriptionScreenPayable);
    }

    /// <summary>
    /// Adds one label/value row to the totals panel; the value is docked to the right of its label.
    /// </summary>
    private void R(string label, long v, double size = 14, bool bold = false, string? uid = null)
    {
        var value = new TextBlock
        {
            Text = Fmt.Money(v), FontSize = size, FontWeight = FontWeights.Bold,
            Foreground = Ui.B(bold ? Theme.Accent : Theme.Ink),
            FontFamily = bold ? Ui.Display : Ui.Font,
            Uid = uid ?? Strings.Blank,
        };
        var row = new DockPanel { Margin = new Thickness(0, 0, 0, 8) };
        DockPanel.SetDock(value, Dock.Right);
        row.Children.Add(value);
        row.Children.Add(new TextBlock { Text = label, Foreground = Ui.B(Theme.Dim), VerticalAlignment = VerticalAlignment.Center });
        totalsPanel.Children.Add(row);
    }

    private async Task Saving()
    {
        // Uses the same filter as `Sums`, so the saved lines match the totals on screen.
        var live = lines.Where(x => x.Item.Value.HasValue && x.Quantity.Value > 0)
            .Select(x => new PrescriptionLineDto(x.Item.Value!.Value, x.Quantity.Value, x.Price.Rial, x.Covered.IsChecked == true, x.Dose.Text, x.BatchNumber)).ToList();
        var date = issued.Need(Strings.Date);
        var refer = referral.Text;
        var referredBy = prescriber.Value;
        var dx = diagnosis.Text;
        var rx = treatment.Text;
        var ph = pharmacy.Text;
        var meli = national.Text;
        var ins = insurer;
        // Applies the same zero-rate rule for Not insured as `Sums`.
        var rate = insurer == Strings.Not_insured ? 0 : share.Value;
        var doc = new PrescriptionDto(date, meli, referredBy, dx, rx, refer, ph, ins, rate, live);
        (var total, var covered) = Sums();
        // Takes the first payment method whose kind is Bank or Cash, according to the charge
        // choice.
        var method = (await S.Send(new LookupSearch("PaymentMethod", null, 1, new Dictionary<string, string> { ["kind"] = wallet ? "Bank" : "Cash" })))
            .FirstOrDefault();
        var payable = total - covered;
        // No payment line is sent when nothing is payable or no matching method exists. Otherwise
        // a single line carries the whole payable amount.
        var payments = payable <= 0 || method is null
            ? new List<PaymentLineDto>()
            : new List<PaymentLineDto> { new(wallet ? PaymentMethod.CardPos : PaymentMethod.Cash, payable, Guid.Parse(method.Id), Strings.Blank, null, null, null) };
        await S.Send(new FillPrescription(doc, payments));
        // Reached only if the send completes. If it throws, the form keeps everything entered. The
        // insurer, share, date and charge choice are not reset and carry over to the next
        // prescription.
        lines.Clear();
        foreach (var t in new[] { diagnosis, treatment, referral, pharmacy, national })
            t.Clear();
        prescriber.Clear();
        // Leaves one blank line, and the rebuild this triggers also refreshes the totals.
        AddLine();
        await Reload();
    }

    /// <summary>
    /// Holds the controls of one dispensed row. `BatchNumber` keeps the chosen batch code apart
    /// from `Batch`, which only shows it with its expiry.
    /// </summary>
    private sealed class Line
    {
        public LookupBox Item { get; } = new(Names.Item) { Uid = AutomationIds.PrescriptionLineItem };
        public TextBox Dose { get; } = UiExtensions.Also(Ui.Input(Strings.Blank), t => t.Uid = AutomationIds.PrescriptionLineDose);
        public NumberBox Quantity { get; } = new(1) { MinWidth = 0, Width = 60, TextAlignment = TextAlignment.Center, Uid = AutomationIds.PrescriptionLineQuantity };
        /// <summary>
        /// Price is held in rials and is filled from the item's sale info when an item is picked.
        /// </summary>
        public AmountBox Price { get; } = new(0) { MinWidth = 0, Uid = AutomationIds.PrescriptionLinePrice };
        /// <summary>
        /// Starts checked, so a new line counts toward the insurer's share unless it is unticked.
        /// </summary>
        public CheckBox Covered { get; } = new() { IsChecked = true, VerticalAlignment = VerticalAlignment.Center, Content = Strings.Insurance, Uid = AutomationIds.PrescriptionLineCovered };
        public TextBlock Batch { get; } = new() { FontSize = 11.5, Foreground = Ui.B(Theme.Muted), VerticalAlignment = VerticalAlignment.Center };
        public TextBlock Patient { get; } = new() { FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center, TextAlignment = TextAlignment.Right };
        public string BatchNumber { get; set; } = Strings.Blank;
    }
}
