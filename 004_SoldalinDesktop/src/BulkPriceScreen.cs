/*
 * Builds a WPF screen for changing many prices at once. The scope filters load price rows through
 * S.Send(ListPriceRows), and each row becomes an Item whose grid cells show the current, proposed,
 * delta, cost and margin figures. Every edit to the value, change type, direction, rounding or a
 * pick box calls Refresh, which recomputes each item's new price with BulkPriceMath.Apply and
 * updates the summary and the apply button. Apply takes the picked items whose price actually
 * moves and asks for confirmation. It then sends ChangePrices, collecting approver credentials
 * first when needed, reports the outcome and searches again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Btn = System.Windows.Controls.Button;
using InputText = System.Windows.Controls.TextBox;

namespace Soldalin.Desktop;

/// <summary>Bulk price change: a group × item × code filter lists every priced item with its
/// current and proposed amount side by side — either a fixed amount, or a percentage with a
/// rounding quantum. Recomputation is live and flags every resulting price below the item's cost;
/// a batch containing one needs an approver — asked once, when the change is applied.</summary>
public sealed class BulkPriceScreen : Screen
{
    /// <summary>
    /// Shared by the header grid and every item row through WorkGrid, in the order pick, item,
    /// current, new, delta, cost, margin; a width of 0 becomes a star column that takes the
    /// remaining space.
    /// </summary>
    static readonly double[] ColWidths = { 46, 0, 140, 150, 110, 140, 90 };

    // ── Scope ───────────────────────────────────────────────────────────
    readonly ComboBox group;
    readonly LookupBox search;
    readonly InputText codeFilter;

    // ── Change ──────────────────────────────────────────────────────────
    readonly NumberBox percentBox;
    readonly AmountBox amountBox;
    readonly ContentControl valueHost;
    /// <summary>
    /// Both start true to match the initial values handed to the two segment controls in the
    /// constructor.
    /// </summary>
    bool byPercent = true, percentUp = true;
    readonly ComboBox quantumBox;

    // ── Results ─────────────────────────────────────────────────────────
    readonly StackPanel resultsHost;
    /// <summary>
    /// Kept in step with resultsHost's children: Search clears both and refills them in the same
    /// loop.
    /// </summary>
    readonly List<Item> items = new();
    readonly TextBlock summaryBlock;
    readonly TextBlock belowBlock;
    readonly Btn applyButton;
    /// <summary>
    /// Set while Reload fills the group picker, so the SelectionChanged raised by setting its items
    /// and index does not start a search; Reload searches once itself afterwards.
    /// </summary>
    private bool loading;

    public override string Heading => S.BulkPriceHeading;

    /// <summary>One item's pick box and grid cells.</summary>
    sealed class Item
    {
        public BulkPriceRow Row { get; }
        public CheckBox Pick { get; }
        public Border Root { get; }
        /// <summary>
        /// The price last passed to Refresh; it stays 0 until the screen's Refresh runs, which
        /// Search does right after building the items.
        /// </summary>
        public long New { get; private set; }
        readonly TextBlock newBlock = new() { FontWeight = FontWeights.Bold, FontSize = 14, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), Uid = "BulkPrice.Item.newBlock" };
        readonly TextBlock deltaBlock = new() { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Right };
        readonly TextBlock marginBlock = new() { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0), FlowDirection = FlowDirection.LeftToRight, TextAlignment = TextAlignment.Right };
        readonly ContentControl belowPill = new();
        /// <summary>
        /// Only a known cost (above 0), a lower new price and an actual change count; an item
        /// already at 90 against cost 100 and left at 90 is not flagged.
        /// </summary>
        public bool Below => Row.Cost > 0 && New < Row.Cost && New != Row.Price;

        public Item(BulkPriceRow row, bool multiCurrency)
        {
            Row = row;
            // Rows shown with their currency start unticked, so they join the batch only when
            // picked by hand; other rows start ticked.
            Pick = new CheckBox { IsChecked = !multiCurrency, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 0, 0), Uid = "BulkPrice.Item.Pick" };

            var col = WorkGrid();
            col.Children.Add(Pick);

            var identity = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };
            var name = new StackPanel { Orientation = Orientation.Horizontal };
            name.Children.Add(new TextBlock { Text = Fmt.T(row.Name), FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis });
            name.Children.Add(belowPill);
            identity.Children.Add(name);
            // Empty parts are dropped before joining, so no stray separators appear; the bracketed
            // currency falls back to its raw code when Currencies.Find returns null.
            var sub = string.Join(" · ", new[] { row.Code, row.Category, multiCurrency ? ("[" + (Currencies.Find(row.Currency)?.Name ?? row.Currency) + "]") : "" }.Where(x => x.Length > 0));
            if (sub.Length > 0) identity.Children.Add(new TextBlock { Text = Fmt.T(sub), FontSize = 11.5, Foreground = Ui.B(multiCurrency ? S.TextMuted : S.TextSecondary), TextTrimming = TextTrimming.CharacterEllipsis });
            Grid.SetColumn(identity, 1);
            col.Children.Add(identity);

            // A current price of 0 shows an em dash rather than an amount.
            Cell(col, new TextBlock { Text = row.Price == 0 ? S.EmDash : Fmt.Money(row.Price), FontSize = 13.5, Foreground = Ui.B(S.TextSecondary), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) }, 2);
            Cell(col, newBlock, 3);
            Cell(col, deltaBlock, 4);
            Cell(col, new TextBlock { Text = row.Cost == 0 ? S.EmDash : Fmt.Money(row.Cost), FontSize = 13, Foreground = Ui.B(S.TextSecondary), VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) }, 5);
            Cell(col, marginBlock, 6);

            Root = new Border { MinHeight = 46, Padding = new Thickness(0, 4, 0, 4), BorderBrush = Ui.B(S.RowDivider), BorderThickness = new Thickness(0, 0, 0, 1), Child = col, Uid = "BulkPrice.Item.gap" };
        }

        static void Cell(Grid col, UIElement child, int column)
        {
            Grid.SetColumn(child, column);
            col.Children.Add(child);
        }

        public void Refresh(long to)
        {
            New = to;
            long delta = to - Row.Price;
            // The em dash appears only when both the new and the current price are 0.
            newBlock.Text = to == 0 && Row.Price == 0 ? S.EmDash : Fmt.Money(to);
            // Below-cost takes priority over the unchanged colour.
            newBlock.Foreground = Ui.B(Below ? S.Warn : delta == 0 ? S.TextSecondary : S.TextPrimary);

            deltaBlock.Text = delta == 0 ? S.EmDash : Fmt.T((delta > 0 ? S.DeltaUp : S.DeltaDown) + Fmt.Money(Math.Abs(delta)));
            deltaBlock.Foreground = Ui.B(delta > 0 ? S.Success : delta < 0 ? S.Danger : S.TextSecondary);

            // Margin over cost at the resulting price.
            if (Row.Cost > 0 && to > 0)
            {
                // Margin is taken over the new price, not over cost: new 120 with cost 100 gives
                // 20·100/120 ≈ 16.7%, while new 80 gives −25%. The guard above avoids dividing by
                // a zero price.
                decimal pct = (to - Row.Cost) * 100m / to;
                // Invariant culture keeps the decimal point fixed, and "0.#" shows at most one
                // decimal; a negative margin gets the DeltaDown prefix and its absolute value.
                marginBlock.Text = Fmt.T((pct < 0 ? S.DeltaDown : "") + Math.Abs(pct).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + S.Percent);
                marginBlock.Foreground = Ui.B(pct < 0 ? S.Warn : S.TextPrimary);
            }
            else marginBlock.Text = S.EmDash;

            // Setting null on later refreshes removes a pill left from an earlier below-cost
            // result.
            belowPill.Content = Below ? Ui.Pill(S.PriceBelowCost, Tone.Bad).Also(p => p.Margin = new Thickness(8, 0, 0, 0)) : null;
            Root.Background = Below ? Ui.B(S.PriceBelowBg) : Brushes.Transparent;
        }
    }

    public BulkPriceScreen()
    {
        // ── Scope ───────────────────────────────────────────────────────
        group = new ComboBox { DisplayMemberPath = nameof(Choice<Guid>.Label), MinWidth = 210, Uid = "BulkPrice.group" };
        search = new LookupBox(S.PriceSearchHint) { Width = 220 };
        // This filter searches only when Enter is pressed, unlike the group picker and lookup box,
        // which search on every change.
        codeFilter = Ui.Input("").Also(b => b.Width = 200);

        // ── Change ──────────────────────────────────────────────────────
        percentBox = new NumberBox(10) { Width = 110, Uid = "BulkPrice.percentBox" };
        amountBox = new AmountBox { Width = 150, Uid = "BulkPrice.amountBox" };
        valueHost = new ContentControl();
        quantumBox = new ComboBox { DisplayMemberPath = nameof(Choice<long>.Label), MinWidth = 150, Uid = "BulkPrice.quantumBox" };
        resultsHost = new StackPanel();

        summaryBlock = new TextBlock { FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center, Uid = "BulkPrice.summaryBlock" };
        belowBlock = new TextBlock { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(16, 0, 0, 0), Uid = "BulkPrice.belowBlock" };

        var title = new TextBlock { Text = Heading, FontFamily = Ui.Display, FontWeight = Ui.DisplayWeight, FontSize = 22, Foreground = Ui.B(S.TextHeading), VerticalAlignment = VerticalAlignment.Center };
        // Each segment calls back into ChangeType or ChangeDirection with the tuple's bool.
        var typeSegment = Lists.Segments(new[] { (S.PriceByPercent, true), (S.PriceByAmount, false) }, byPercent, ChangeType);
        var directionSegment = Lists.Segments(new[] { (S.PriceRaise, true), (S.PriceReduce, false) }, percentUp, ChangeDirection);
        typeSegment.Margin = new Thickness(0, 0, 8, 0);
        directionSegment.Margin = new Thickness(0, 0, 8, 0);

        var scope = new WrapPanel { Margin = new Thickness(0, 12, 0, 0) };
        scope.Children.Add(Labelled(S.PriceGroup, group));
        scope.Children.Add(Labelled(S.ProductLabel, search));
        scope.Children.Add(Labelled(S.PriceCodeFilter, codeFilter));
        var change = new WrapPanel { Margin = new Thickness(0, 10, 0, 0) };
        change.Children.Add(Labelled(S.PriceDelta, new StackPanel { Orientation = Orientation.Horizontal }.Also(p => { p.Children.Add(directionSegment); p.Children.Add(typeSegment); p.Children.Add(valueHost); })));
        change.Children.Add(Labelled(S.PriceRounding, quantumBox));

        var inner = new StackPanel();
        inner.Children.Add(title);
        inner.Children.Add(scope);
        inner.Children.Add(change);
        var filters = new Border { Padding = new Thickness(22, 14, 22, 12), Child = inner };

        var header = WorkGrid();
        foreach (var (text, column) in new[] { ("", 0), (S.PriceItem, 1), (S.PriceCurrent, 2), (S.PriceNew, 3), (S.PriceDelta, 4), (S.PriceCost, 5), (S.PriceMargin, 6) })
        {
            var cell = new TextBlock
            {
                Text = text, FontSize = 12.5, FontWeight = FontWeights.Bold, Foreground = Ui.B(S.TextSecondary),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(column == 0 ? 18 : 8, 0, 8, 0),
            };
            Grid.SetColumn(cell, column);
            header.Children.Add(cell);
        }
        // Clicking sets every listed item's pick to this box's state and recomputes the totals.
        var selectAll = new CheckBox { IsChecked = true, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(18, 0, 0, 0), ToolTip = S.PriceAll, Uid = "BulkPrice.selectAll" };
        selectAll.Click += (_, _) =>
        {
            foreach (var row in items) row.Pick.IsChecked = selectAll.IsChecked == true;
            Refresh();
        };
        header.Children.Add(selectAll);

        // Apply is the click handler; the content is swapped for an icon and label whose second
        // child is cast to TextBlock to bold it.
        applyButton = Ui.Btn("", Apply, "primary").Also(b =>
        {
            b.Content = Ui.IconText(Icon.Plus, S.ApplyPriceChange, System.Windows.Media.Brushes.White, 15).Also(p => ((TextBlock)p.Children[1]).FontWeight = FontWeights.Bold);
            b.MinHeight = 38;
            b.Padding = new Thickness(16, 0, 16, 0);
            b.Uid = "BulkPrice.applyButton";
        });
        var footer = new DockPanel { Margin = new Thickness(22, 10, 22, 10) };
        DockPanel.SetDock(applyButton, Dock.Right);
        footer.Children.Add(applyButton);
        footer.Children.Add(new StackPanel { Orientation = Orientation.Horizontal }.Also(p => { p.Children.Add(summaryBlock); p.Children.Add(belowBlock); }));

        // The item list scrolls between the filters and the apply footer.
        var body = new DockPanel().Also(dock =>
        {
            dock.Children.Add(new StackPanel().Also(top =>
            {
                top.Children.Add(filters);
                top.Children.Add(new Border { Background = Ui.B(S.SurfacePanel), BorderBrush = Ui.B(S.TextPrimary), BorderThickness = new Thickness(0, 1.5, 0, 1), Height = 36, Child = header });
            }).Also(p => DockPanel.SetDock(p, Dock.Top)));
            dock.Children.Add(new Border { Background = Ui.B(S.SurfacePanel), BorderBrush = Ui.B(S.TextPrimary), BorderThickness = new Thickness(0, 1.5, 0, 0), Child = footer }.Also(p => DockPanel.SetDock(p, Dock.Bottom)));
            // Added last and undocked, so the scroll area fills the space left between the top and
            // bottom panels.
            dock.Children.Add(Ui.Scroll(resultsHost));
        });
        Content = Screen.Sheet(body);

        // Rounding steps are in money units; 0 means the computed price is used unrounded.
        quantumBox.ItemsSource = new long[] { 0, 1_000, 10_000, 100_000, 1_000_000 }
            .Select(q => new Choice<long>(q == 0 ? S.PriceNoRounding : Fmt.T(S.PriceRoundTo + Fmt.MoneyUnit(q)), q)).ToList();
        // Index 3 selects the 100_000 step as the default.
        quantumBox.SelectedIndex = 3;

        percentBox.TextChanged += (_, _) => Refresh();
        amountBox.TextChanged += (_, _) => Refresh();
        // Ui.Run wraps each search the handlers start.
        group.SelectionChanged += async (_, _) => { if (!loading) await Ui.Run(Search); };
        quantumBox.SelectionChanged += (_, _) => Refresh();
        search.Changed += async () => await Ui.Run(Search);
        codeFilter.KeyDown += async (_, e) => { if (e.Key == System.Windows.Input.Key.Enter) await Ui.Run(Search); };

        // byPercent starts true, so the percentage box is shown first.
        SyncValueCell();
    }

    /// <summary>Shows the percentage or the amount field, whichever the change type asks for.</summary>
    void SyncValueCell()
    {
        valueHost.Content = null;
        valueHost.Content = byPercent ? percentBox : amountBox;
    }

    static Grid WorkGrid()
    {
        var g = new Grid();
        foreach (var w in ColWidths)
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = w == 0 ? new GridLength(1, GridUnitType.Star) : new GridLength(w) });
        return g;
    }

    /// <summary>A caption above its field.</summary>
    internal static StackPanel Labelled(string label, UIElement field)
    {
        var panel = new StackPanel { Margin = new Thickness(0, 0, 14, 0) };
        panel.Children.Add(new TextBlock { Text = label, FontSize = 12, Foreground = Ui.B(S.TextSecondary), Margin = new Thickness(0, 0, 0, 4) });
        panel.Children.Add(field);
        return panel;
    }

    /// <summary>
    /// The hidden box keeps its text, so switching back restores the earlier value; the completed
    /// Task fits the segment callback shape.
    /// </summary>
    Task ChangeType(bool percent)
    {
        byPercent = percent;
        SyncValueCell();
        Refresh();
        return Task.CompletedTask;
    }

    Task ChangeDirection(bool up)
    {
        percentUp = up;
        Refresh();
        return Task.CompletedTask;
    }

    /// <summary>The group picker fills once, on the first load; every load then searches.</summary>
    public override async Task Reload()
    {
        // ItemsSource is null only until the first fill, so later reloads skip straight to Search.
        if (group.ItemsSource == null)
        {
            loading = true;
            var page = await S.Send(new ListEntities(CatalogEntities.Groups, null, 1, 100, null, false, null));
            // The leading All choice carries null, which SelectedGroup returns and the search
            // treats as no group filter.
            var choices = new List<Choice<Guid?>> { new(S.All, null) };
            // Each row is read by Erp.KeyName and Erp.KeyId; a missing name yields the default,
            // while Guid.Parse throws on a malformed id.
            choices.AddRange(page.Rows.Select(r => new Choice<Guid?>(Fmt.T(S.NsSep + r.GetValueOrDefault(Erp.KeyName)), Guid.Parse(r[Erp.KeyId]))));
            group.ItemsSource = choices;
            group.SelectedIndex = 0;
            loading = false;
        }
        await Search();
    }

    /// <summary>
    /// Returns null both for the All choice and when nothing is selected.
    /// </summary>
    Guid? SelectedGroup() => (group.SelectedItem as Choice<Guid?>)?.Value;

    /// <summary>Lists the items in scope, at most 500 of them.</summary>
    async Task Search()
    {
        var rows = await S.Send(new ListPriceRows(SelectedGroup(), search.Value, codeFilter.Text));
        items.Clear();
        resultsHost.Children.Clear();
        // Only the first 500 rows get an Item; with 620 rows, 500 are listed and a note reports
        // 120 more.
        foreach (var row in rows.Take(500))
        {
            // Currency is shown, and the pick starts unticked, only when all groups are in view
            // and the row names a currency.
            var item = new Item(row, SelectedGroup() == null && row.Currency.Length > 0);
            // Each pick click recomputes the chosen count, the below-cost warning and the button
            // state.
            item.Pick.Click += (_, _) => Refresh();
            items.Add(item);
            resultsHost.Children.Add(item.Root);
        }
        if (rows.Count == 0)
            resultsHost.Children.Add(new TextBlock { Text = S.PriceNoItems, Foreground = Ui.B(S.TextSecondary), Margin = new Thickness(22, 18, 22, 18) });
        if (rows.Count > 500)
            resultsHost.Children.Add(new TextBlock { Text = Fmt.T(Fmt.N(rows.Count - 500) + S.PriceMoreItems), Foreground = Ui.B(S.TextMuted), Margin = new Thickness(22, 14, 22, 14) });
        // Needed so new items get their New values; without it every proposed price would read 0.
        Refresh();
    }

    /// <summary>The chosen change, signed by its direction.</summary>
    decimal Amount()
    {
        // The percentage is used as entered, or the amount box's Rial value as a decimal; a
        // reduction negates it, so 10% down gives −10.
        decimal value = byPercent ? percentBox.Value : (decimal)amountBox.Rial;
        return percentUp ? value : -value;
    }

    /// <summary>
    /// Falls back to 0, the same as no rounding, when nothing is selected.
    /// </summary>
    long Quantum() => (quantumBox.SelectedItem as Choice<long>)?.Value ?? 0;

    void Refresh()
    {
        decimal value = Amount();
        long quantum = Quantum();

        // Every listed item is recomputed, picked or not, so each row's preview stays current.
        foreach (var row in items)
            row.Refresh(BulkPriceMath.Apply(row.Row.Price, byPercent, value, quantum));

        // Ticked items whose new price equals the current one are left out of the count and the
        // batch.
        var picked = items.Where(p => p.Pick.IsChecked == true && p.New != p.Row.Price).ToList();
        int below = picked.Count(p => p.Below);

        summaryBlock.Text = Fmt.T(Fmt.N(picked.Count) + S.PriceChosen);
        // The warning text depends on whether the user holds ApprovePriceBelowCost.
        belowBlock.Text = below == 0 ? "" : Fmt.T(S.Can(Policies.ApprovePriceBelowCost) ? S.CountLead + Fmt.N(below) + S.PriceBelowApply : S.CountLead + Fmt.N(below) + S.PriceBelowOwner);
        belowBlock.Foreground = Ui.B(S.Warn);
        // The button needs at least one changing pick and a nonzero value.
        applyButton.IsEnabled = picked.Count > 0 && value != 0;
        applyButton.Opacity = applyButton.IsEnabled ? 1 : 0.55;
    }

    async Task Apply()
    {
        // Uses the same rule as Refresh on the current New values; an empty batch raises a
        // business-rule DomainException.
        var picked = items.Where(p => p.Pick.IsChecked == true && p.New != p.Row.Price).ToList();
        if (picked.Count == 0) throw new DomainException(S.PriceNothing, ExitCode.BusinessRule);

        // One confirmation states what will happen.
        string scope = (group.SelectedItem as Choice<Guid?>)?.Label ?? "";
        // A percentage is first shown as a truncated whole number through the long cast; a
        // fractional one, for example 12.5, is replaced below by its exact decimal.
        string change = byPercent ? Fmt.N((long)Math.Abs(percentBox.Value)) + S.PricePercent : Fmt.MoneyUnit(amountBox.Rial);
        if (byPercent && percentBox.Value != decimal.Truncate(percentBox.Value))
        {
            decimal decimals = Math.Abs(percentBox.Value);
            change = Soldalin.Domain.PersianText.Digits(decimals.ToString(System.Globalization.CultureInfo.InvariantCulture)) + S.PricePercent;
        }
        // Cancelling returns before anything is sent.
        if (!Dialogs.Confirm(Fmt.T($"{scope}: {Fmt.N(picked.Count)}{S.PriceConfirmTail}{change}{S.English} {(percentUp ? S.PriceRaise : S.PriceReduce)}{S.PriceConfirmDirection}")))
            return;

        // Amount() and Quantum() are read again here; the two nulls are the approver credentials,
        // set with a with expression when needed.
        var request = new ChangePrices(
            SelectedGroup(), byPercent, Amount(), Quantum(),
            picked.Select(p => p.Row.ItemId).ToList(),
            null, null);

        // Below-cost changes need an approver when the user lacks the approve capability.
        PriceChangeResult? outcome = null;
        // Approval is asked only when some picked item is below cost and the user lacks the
        // approve capability; otherwise the request goes out directly.
        if (picked.Any(p => p.Below) && !S.Can(Policies.ApprovePriceBelowCost))
        {
            var chargeUser = Ui.Input("").Also(b => { b.FlowDirection = FlowDirection.LeftToRight; b.Uid = "BulkPrice.chargeUser"; });
            var chargePass = new PasswordBox { Uid = "BulkPrice.chargePass" };
            var chargeFields = Ui.V(10,
                Ui.Note(S.PriceApproverNote, Tone.Warn),
                Ui.Form(1, (S.UserColon, chargeUser), (S.PasswordLabel, chargePass)));
            // The dialog runs the send with the typed credentials and assigns outcome; a false
            // result returns without the info message.
            if (!Dialogs.Form(S.Confirmation, chargeFields, async () =>
                outcome = await S.Send(request with { ApproverUsername = chargeUser.Text, ApproverPassword = chargePass.Password }),
                440, S.ConfirmChange))
                return;
        }
        else outcome = await S.Send(request);

        // How many prices moved, and the below-cost exception the approver signed.
        Dialogs.Info(Fmt.T(outcome!.ApprovedBy.Length > 0 && outcome.BelowCost > 0
            ? S.CountLead + Fmt.N(outcome.Changed) + S.PriceOwnerApplied + Fmt.N(outcome.BelowCost) + S.PriceBySignature + outcome.ApprovedBy + S.PriceAudited
            : S.CountLead + Fmt.N(outcome.Changed) + S.PriceChangedTail));
        // Searching again reloads the rows, so the current prices show the applied change.
        await Search();
    }
}
