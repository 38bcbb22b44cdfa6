/*
 * Prices precious metal by weight and hands the result to a new sale invoice as lines. Reload
 * fills the metal list and a default tax rate, then RatesChanged fetches a one-gram quote for the
 * chosen metal to learn its stored rate, and Quote prices the full inputs. Typing into any input
 * box restarts a short timer whose tick runs Quote, while the `ignore` flag stops programmatic
 * writes from re-triggering these handlers. Show keeps the last good quote, and Open and PrintTag
 * only proceed through Held when one exists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.Desktop;

// «جعبهٔ طلا» — prices precious metal by the gram and gives it to a sale invoice as one priced line.
public sealed class GoldScreen : Screen
{
    readonly ComboBox metal;
    readonly FrameworkElement metalField;   // hidden when there is only one metal to choose from
    readonly TextBlock rate;
    readonly AmountBox rateOverride;
    readonly NumberBox grams;
    readonly NumberBox fee;
    readonly AmountBox feeAmt;
    readonly FrameworkElement feePct;
    readonly FrameworkElement feeMoney;
    readonly NumberBox margin;
    readonly NumberBox tax;
    readonly LookupBox customer;
    readonly TextBlock summaryLine;
    readonly StackPanel summaryPanel;
    readonly TextBlock error;
    /// <summary>
    /// Debounce timer: each keystroke restarts it, so Quote runs only once typing pauses for 220
    /// ms.
    /// </summary>
    readonly DispatcherTimer timer = new() { Interval = TimeSpan.FromMilliseconds(220) };

    GoldMakingFeeMode feeMode;
    /// <summary>
    /// `quote` is the last full result shown and the one Held returns; `active` is the one-gram
    /// probe for the selected metal, and Advice compares its RatePerGram with the override box.
    /// </summary>
    GoldQuote? quote, active;
    /// <summary>
    /// Set around programmatic writes to inputs so their change events neither restart the timer
    /// nor reload rates.
    /// </summary>
    bool ignore;

    public override string Heading => T.IVBoxGold;

    public GoldScreen()
    {
        const int defaultFee = 18;
        const int defaultProfit = 7;
        metal = Ui.Combo(Array.Empty<(string Key, string Label)>(), "");
        rate = FormLabel(T.GoldRateAuto);
        rateOverride = new AmountBox();
        grams = new NumberBox();
        fee = new NumberBox(defaultFee);
        feeAmt = new AmountBox();
        margin = new NumberBox(defaultProfit);
        tax = new NumberBox();
        customer = new LookupBox(T.SaleCash);
        summaryLine = new TextBlock { FontSize = 12.5, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center };
        summaryPanel = new StackPanel();
        error = new TextBlock
        {
            FontSize = 12.5,
            Foreground = Ui.B(Semantic.Grayish),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 10, 0, 0)
        };

        // Stops first so the tick fires once per pause rather than repeating every 220 ms.
        timer.Tick += async (_, _) =>
        {
            timer.Stop();
            await Ui.Run(Quote, null);
        };
        // Every numeric and amount box funnels into the same debounce, so a burst of edits costs
        // one quote.
        foreach (TextBox box in new TextBox[] { rateOverride, grams, fee, feeAmt, margin, tax })
            box.TextChanged += (_, _) => { if (!ignore) Debounce(); };
        // A new metal needs a new stored rate, so it goes through RatesChanged rather than
        // straight to Quote.
        metal.SelectionChanged += async (_, _) =>
        {
            if (!ignore) await Ui.Run(RatesChanged, null);
        };

        TextBlock title = new() { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Margin = new Thickness(0, 0, 0, 14) };
        Border banner = new()
        {
            Background = Ui.B(Semantic.WarnBg),
            CornerRadius = new CornerRadius(3),
            Padding = new Thickness(12, 9, 12, 9),
            Margin = new Thickness(0, 0, 0, 14),
            Child = new DockPanel
            {
                Children =
                {
                    Ui.Icon("refresh-cw", Ui.B(Semantic.Warn), 16).Also(i => { i.Margin = new Thickness(0, 0, 8, 0); DockPanel.SetDock(i, Dock.Left); }),
                    summaryLine
                }
            }
        };
        // Shown only when there is more than one metal to choose.
        metalField = Field(T.GoldAt, metal);

        // Picking a mode swaps which fee box is visible and requotes, because Inputs reads a
        // different box per mode.
        Border feeModes = Lists.Segments<GoldMakingFeeMode>(
        [
            (T.GoldFeeModePercent, GoldMakingFeeMode.PercentOfGold),
            (T.GoldFeeModeAmount, GoldMakingFeeMode.Fixed),
            (T.GoldFeeNone, GoldMakingFeeMode.PerGram)
        ], feeMode, o =>
        {
            feeMode = o;
            ReflectMode();
            Debounce();
            return Task.CompletedTask;
        });
        feeModes.Margin = new Thickness(0);
        feeModes.HorizontalAlignment = HorizontalAlignment.Right;         // a «گروه دکمه»-based box stretches across otherwise
        DockPanel feeSwitch = new() { Margin = new Thickness(0, 0, 0, 6) };
        DockPanel.SetDock(feeModes, Dock.Right);
        feeSwitch.Children.Add(feeModes);
        feeSwitch.Children.Add(FormLabel(T.GoldFeeAsterisk).Also(t => { t.Margin = new Thickness(0); t.VerticalAlignment = VerticalAlignment.Center; }));

        feePct = Field(fee, T.InputPct);
        feeMoney = Field(feeAmt, S.UnitName);
        StackPanel feeFields = new()
        {
            Children =
            {
                title,
                banner,
                metalField,
                rate,
                Field(rateOverride, S.UnitName).Also(g => g.Margin = new Thickness(0, 0, 0, 14)),
                Field(T.GoldGrams, Field(grams, T.GoldGramUnit)),
                feeSwitch,
                new StackPanel { Margin = new Thickness(0, 0, 0, 14), Children = { feePct, feeMoney } },
                Field(T.ProfitPercent, Field(margin, T.InputPct)),
                Field(T.GoldTaxRate, Field(tax, T.InputPct)),
                Field(T.GoldLookup, customer)
            }
        };
        // Applies the starting fee mode's visibility before the screen first shows.
        ReflectMode();

        TextBlock breakdown = new() { Text = T.GoldBreakdown, FontWeight = FontWeights.Bold, FontSize = 14, Margin = new Thickness(0, 0, 0, 10) };
        StackPanel actions = new()
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 22, 0, 0)
        };
        // The send-to-invoice button exists only with the sale-post permission; printing a tag has
        // no such check.
        if (S.Can(Perms.SalePost))
        {
            Button create = Ui.Primary(V.OperationalSendToInvoice, Open);
            create.Content = Ui.IconText("cart", V.OperationalSendToInvoice, Ui.B(Semantic.OnPrimary), 16).Also(c => ((TextBlock)c.Children[1]).FontWeight = FontWeights.Bold);
            create.Background = Ui.B(Semantic.Primary);
            create.BorderBrush = Ui.B(Semantic.Primary);
            create.Margin = new Thickness(0, 0, 10, 0);
            actions.Children.Add(create);
        }
        Button readTags = Ui.Btn(V.OperationalPrintGoldLabel, PrintTag, V.OperationalPrintGoldTip);
        readTags.Content = Ui.IconText("print", V.OperationalPrintGoldLabel, Ui.B(Semantic.Ink), 16).Also(c => ((TextBlock)c.Children[1]).FontWeight = FontWeights.SemiBold);
        actions.Children.Add(readTags);

        StackPanel summary = new()
        {
            Margin = new Thickness(26, 20, 26, 22),
            Children = { breakdown, new Border { Height = 1.5, Background = Ui.B(Semantic.Ink) }, summaryPanel, error, actions }
        };

        Border input = new() { Padding = new Thickness(22, 20, 22, 20), Child = feeFields };
        Grid feeSheet = Sheet(Ui.Scroll(input));
        feeSheet.Width = 440;
        feeSheet.Margin = new Thickness(18, 14, 9, 18);
        Grid summarySheet = Sheet(summary);
        summarySheet.Margin = new Thickness(9, 14, 18, 18);
        summarySheet.VerticalAlignment = VerticalAlignment.Top;
        DockPanel panel = new();
        DockPanel.SetDock(feeSheet, Dock.Left);
        panel.Children.Add(feeSheet);
        panel.Children.Add(Ui.Scroll(summarySheet));
        Content = panel;     // just the two panels; a section label and a whole-width rule above them was noise
        // Starts with an empty breakdown where every amount reads as T.MoneyZero until a quote
        // succeeds.
        Show(null);
    }

    static TextBlock FormLabel(string text) => new() { Text = Fmt.T(text), FontSize = 12.5, Foreground = Ui.B(Semantic.Grayish), Margin = new Thickness(0, 0, 0, 6) };

    static StackPanel Field(string caption, FrameworkElement input) => new()
    {
        Margin = new Thickness(0, 0, 0, 14),
        Children = { FormLabel(caption), input }
    };

    /// <summary>
    /// Overlays the unit caption on the box in one Grid cell; IsHitTestVisible false lets clicks on
    /// the caption fall through to the box.
    /// </summary>
    static Grid Field(TextBox box, string unit)
    {
        box.FontSize = 17;
        box.FontWeight = FontWeights.Bold;
        box.MinHeight = 44;
        box.VerticalContentAlignment = VerticalAlignment.Center;
        box.Padding = new Thickness(64, 0, 14, 0);
        TextBlock label = new()
        {
            Text = Fmt.T(unit),
            FontSize = 12.5,
            Foreground = Ui.B(Semantic.Grayish),
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 0, 14, 0),
            IsHitTestVisible = false
        };
        return new Grid { Children = { box, label } };
    }

    /// <summary>
    /// The percent box is shown only in PercentOfGold; both Fixed and PerGram use the money box.
    /// </summary>
    void ReflectMode()
    {
        feePct.Visibility = feeMode == GoldMakingFeeMode.PercentOfGold ? Visibility.Visible : Visibility.Collapsed;
        feeMoney.Visibility = feeMode == GoldMakingFeeMode.PercentOfGold ? Visibility.Collapsed : Visibility.Visible;
    }

    void Debounce() { timer.Stop(); timer.Start(); }

    /// <summary>
    /// Order matters: metals first, then a default tax, then rates, because RatesChanged reads the
    /// selected metal.
    /// </summary>
    public override async Task Reload()
    {
        EntityPage page = await S.Send(new ListEntities(T.GoldStockEntity, null, 1, 1000, null, false, null));
        // Keeps non-empty stock names that are not currency codes, drops duplicates, puts names
        // containing T.InputRowOf first, then sorts the rest ordinally.
        List<string> metals = [.. page.Rows
            .Select(r => r.GetValueOrDefault(T.GoldStock) ?? "")
            .Where(n => n.Length > 0 && !Currencies.IsCode(n))
            .Distinct()
            .OrderBy(n => n.Contains(T.InputRowOf, StringComparison.Ordinal) ? 0 : 1)
            .ThenBy(n => n, StringComparer.Ordinal)];
        // Remembers the current metal so a reload keeps it if it still exists, otherwise falling
        // back to the first.
        string? was = (metal.SelectedItem as Choice<string>)?.Value;
        List<Choice<string>> choices = [.. metals.Select(m => new Choice<string>(Fmt.T(m), m))];
        ignore = true;
        metal.ItemsSource = choices;
        metal.SelectedItem = choices.FirstOrDefault(c => c.Value == was) ?? choices.FirstOrDefault();
        ignore = false;
        // With zero or one metal the picker is hidden.
        metalField.Visibility = choices.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        // Only a blank tax box is filled, so a rate the user typed survives reloads.
        if (tax.IsBlank)
        {
            ignore = true;
            // A throwaway quote with an empty metal, one gram and no tax is used only for its
            // TaxPercent.
            tax.Value = (await S.Send(new QuoteGold("", 1M, 0M, 0M, null, GoldMakingFeeMode.PercentOfGold, 1L))).TaxPercent;
            ignore = false;
        }
        await RatesChanged();
    }

    QuoteGold Inputs()
    {
        // Fixed and PerGram both send the money box's amount; only PercentOfGold sends the
        // percent.
        decimal feeValue = feeMode == GoldMakingFeeMode.PercentOfGold ? fee.Value : feeAmt.Rial;
        // A blank tax goes as null and a non-positive override as null, leaving those values to
        // the quote itself.
        return new QuoteGold((metal.SelectedItem as Choice<string>)?.Value ?? "", grams.Value, feeValue, margin.Value, tax.IsBlank ? null : tax.Value, feeMode, rateOverride.Rial > 0 ? rateOverride.Rial : null);
    }

    async Task RatesChanged()
    {
        string? chosen = (metal.SelectedItem as Choice<string>)?.Value;
        active = null;
        if (chosen != null)
        {
            try
            {
                // One gram with zero fee, margin and tax and no override isolates the stored rate
                // per gram.
                active = await S.Send(new QuoteGold(chosen, 1M, 0M, 0M, 0M, GoldMakingFeeMode.PercentOfGold, null));
            }
            catch (DomainException)
            {
                // no rate for this metal yet; the banner says so
            }
        }
        // Names the source row by stripping T.GoldRateToken from the metal name.
        rate.Text = Fmt.T(chosen == null ? T.GoldRateAuto : T.GoldRateRow + chosen.Replace(T.GoldRateToken, "").Trim());
        // Writing the override would otherwise fire TextChanged and schedule a redundant second
        // quote.
        ignore = true;
        if (active != null) rateOverride.Rial = active.RatePerGram;
        else rateOverride.Clear();
        ignore = false;
        await Quote();
    }

    /// <summary>
    /// An empty `problem` hides the error line; a non-empty one with a null quote makes Held refuse
    /// later actions.
    /// </summary>
    void Show(GoldQuote? q, string problem = "")
    {
        quote = q;
        error.Text = Fmt.T(problem);
        error.Visibility = problem.Length > 0 ? Visibility.Visible : Visibility.Collapsed;

        string feeLine = feeMode switch
        {
            GoldMakingFeeMode.Fixed => Fmt.Money(feeAmt.Rial) + T.GoldFeeAmount,
            GoldMakingFeeMode.PerGram => T.GoldFeeNone,
            _ => Fmt.Pct(fee.Value) + T.GoldFeePercent
        };

        // The breakdown is rebuilt from scratch each time rather than updated in place.
        summaryPanel.Children.Clear();
        summaryPanel.Children.Add(FormRow(T.KeepGold, T.GoldPartAmount, q?.GoldValue));
        summaryPanel.Children.Add(Lists.Dashed());
        summaryPanel.Children.Add(FormRow(T.KeepValueWage, feeLine, q?.MakingFee));
        summaryPanel.Children.Add(Lists.Dashed());
        summaryPanel.Children.Add(FormRow(T.GoldIncreaseMargin, Fmt.Pct(margin.Value) + T.GoldMarginSuffix, q?.Profit));
        summaryPanel.Children.Add(Lists.Dashed());
        // Shows the quote's tax rate when there is one, else the typed value.
        summaryPanel.Children.Add(FormRow(T.GoldIncreaseTax, Fmt.Pct(q?.TaxPercent ?? tax.Value) + T.GoldTaxSuffix, q?.Tax));
        summaryPanel.Children.Add(new Border
        {
            BorderBrush = Ui.B(Semantic.Ink),
            BorderThickness = new Thickness(0, 1.5, 0, 1.5),
            Height = 5,
            Margin = new Thickness(0, 4, 0, 0)
        });
        DockPanel total = new() { Margin = new Thickness(0, 16, 0, 0) };
        // DownOnly shrinks a long total to fit 420 units but never enlarges a short one.
        Viewbox big = new()
        {
            StretchDirection = StretchDirection.DownOnly,
            MaxWidth = 420,
            VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock
            {
                Text = q == null ? T.MoneyZero : Fmt.Money(q.Total),
                FontSize = 32,
                FontWeight = FontWeights.Bold,
                Foreground = Ui.B(Semantic.Danger),
                Uid = V.OperationalBigTotal
            }
        };
        total.Children.Add(big.Also(b => { DockPanel.SetDock(b, Dock.Right); }));
        total.Children.Add(new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                new TextBlock { Text = T.GoldTagSuffix, FontWeight = FontWeights.Bold, FontSize = 15 },
                new TextBlock { Text = S.UnitName, FontSize = 12, Foreground = Ui.B(Semantic.Grayish) }
            }
        });
        summaryPanel.Children.Add(total);
    }

    /// <summary>
    /// A null amount reads as T.MoneyZero, matching rows before any quote exists.
    /// </summary>
    static DockPanel FormRow(string what, string how, long? rial)
    {
        DockPanel row = new() { Margin = new Thickness(0, 14, 0, 14) };
        TextBlock amount = new()
        {
            Text = rial == null ? T.MoneyZero : Fmt.Money(rial.Value),
            FontSize = 19,
            FontWeight = FontWeights.Bold,
            VerticalAlignment = VerticalAlignment.Top
        };
        DockPanel.SetDock(amount, Dock.Right);
        row.Children.Add(amount);
        row.Children.Add(new StackPanel
        {
            Children =
            {
                new TextBlock { Text = what, FontWeight = FontWeights.Bold, FontSize = 14 },
                new TextBlock { Text = Fmt.T(how), FontSize = 12, Foreground = Ui.B(Semantic.Grayish), Margin = new Thickness(0, 3, 0, 0) }
            }
        });
        return row;
    }

    /// <summary>
    /// The banner text is refreshed before validation, so it stays current even when the quote is
    /// refused.
    /// </summary>
    async Task Quote()
    {
        summaryLine.Text = Fmt.T(Advice());
        // Zero or negative grams stops here with a prompt instead of asking for a quote.
        if (grams.Value <= 0)
        {
            Show(null, T.GoldEnterWeight);
            return;
        }
        // Checks the override box, not `active`, so a hand-typed rate can price a metal that has
        // no stored rate.
        if (rateOverride.Rial <= 0)
        {
            Show(null, T.GoldNoRate);
            return;
        }
        try
        {
            // Sends the full inputs; any DomainException message becomes the error line and clears
            // the held quote.
            GoldQuote q = await S.Send(Inputs());
            // An empty tax field takes the shop's own rate once, so a value typed survives.
            if (tax.IsBlank)
            {
                ignore = true;
                tax.Value = q.TaxPercent;
                ignore = false;
            }
            Show(q);
        }
        catch (DomainException ex)
        {
            Show(null, ex.Message);
        }
    }

    /// <summary>
    /// With no probe there is no rate to describe. If the override differs from the stored rate,
    /// the manual message quotes the stored rate and its date; otherwise the automatic message adds
    /// the recorded time when present.
    /// </summary>
    string Advice()
    {
        GoldQuote? q = active;
        if (q == null) return T.GoldNoMetalRate;
        string stamp = q.RateRecordedAt is { } at ? T.GoldRecordedAt + PersianText.Digits(at.ToLocalTime().ToString(T.InputWhen)) : "";
        // Adds the stale note when the rate's date is earlier than S.Today.
        string age = q.RateDate < S.Today ? T.GoldRateStale : "";
        if (rateOverride.Rial != q.RatePerGram)
            return T.GoldRateManual + Fmt.Money(q.RatePerGram) + T.GoldRateAtSuffix + Fmt.Date(q.RateDate);
        return $"{T.GoldRateAutoInfix1}{Fmt.Date(q.RateDate)}{stamp}{T.GoldRateAutoInfix2}{age}";
    }

    /// <summary>
    /// Guard for actions: without a quote it throws the current error text, or T.GoldEnterAbove
    /// when there is none.
    /// </summary>
    GoldQuote Held()
    {
        if (quote == null) throw new DomainException(error.Text.Length > 0 ? error.Text : T.GoldEnterAbove, T.GoldValidationCode);
        return quote;
    }

    /// <summary>
    /// Held is called only as a check; the invoice lines come from a fresh request built from the
    /// current inputs.
    /// </summary>
    async Task Open()
    {
        Held();
        IReadOnlyList<InvoiceLineDto> lines = await S.Send(new GoldInvoiceLines(customer.Need(T.GoldCustomerNeeded), Inputs()));
        S.Shell.Open(new InvoiceScreen(InvoiceKind.Sale, null, lines));
    }

    /// <summary>
    /// The fee percent goes to the tag only in PercentOfGold mode, and the customer label only when
    /// a customer is chosen.
    /// </summary>
    async Task PrintTag() => await Printing.GoldTag(Held(), grams.Value, customer.Value.HasValue ? customer.Label : "", feeMode == GoldMakingFeeMode.PercentOfGold ? fee.Value : null, margin.Value);
}
