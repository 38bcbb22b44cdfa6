using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.App.Accounting;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Schema;
using App.Records2;

namespace Soldalin.App.Company;

/// <summary>
/// شرکت نمونه آرامش — قصهٔ یک سال فروشگاه
/// </summary>
public sealed partial class DemoCompany
{
    public static readonly (string, string, string)[] Staff =
    {
        (StringTable.GetString3017(), StringTable.GetString3018(), StringTable.GetString3019()),
        (StringTable.GetString3020(), StringTable.GetString3021(), StringTable.GetString3022()),
        (StringTable.GetString3023(), StringTable.GetString3024(), StringTable.GetString3025()),
        (StringTable.GetString3026(), StringTable.GetString3027(), StringTable.GetString3028()),
    };

    private static readonly (string, long, int, int, long)[] OpeningAssets =
    {
        (StringTable.GetString3029(), 950_000_000L, 5, 400, 150_000_000L),
        (StringTable.GetString3030(), 120_000_000L, 3, 200, 10_000_000L),
        (StringTable.GetString3031(), 210_000_000L, 10, 120, 20_000_000L),
    };

    /// <summary>
    /// Opens stock at the item's Opening quantity, valued at Cost, and issues that many serials in
    /// the same store.
    /// </summary>
    private OpeningStockLine BuildOpeningStockLine(StockItem item) =>
        new(item.Id, storeId, item.Opening, item.Cost, IssueSerials(item, item.Opening, storeId));

    /// <summary>
    /// Divides the store balance by 8 for big items or 18 otherwise, so a big item holding 4 gives
    /// 0.5.
    /// </summary>
    private decimal ComputeStockRatio(StockItem item) =>
        GetBalance(item, storeId) / (item.Big ? 8m : 18m);

    private int RandomQuantity(StockItem item) => random.Next();

    private InvoiceLineDto BuildSaleLine(StockItem item)
    {
        // Tops the balance up toward 8 (big) or 18 (other), with a floor of 3 or 6, plus 0 to 2
        // more. A small item with balance 15 gets max(6, 3) = 6, so 6 to 8 units. The cast
        // truncates a fractional balance before subtracting.
        int quantity = Math.Max(item.Big ? 3 : 6, (item.Big ? 8 : 18) - (int)GetBalance(item, storeId)) + random.Next(0, 3);
        // The balance is raised before serials are issued, and both use the same quantity.
        AddBalance(item, storeId, quantity);
        string serials = IssueSerials(item, quantity, storeId);
        // The unit price here is the item's Cost rather than its Price.
        return new InvoiceLineDto(item.Id, quantity, item.Cost, 0L, null, null,
            StringTable.GetString361(), serials, StringTable.GetString361(), null);
    }

    private int RandomJitter((StockItem, string, int, int) entry) => jitterRandom.Next();

    private int RandomCount(Guid id) => random.Next();

    /// <summary>
    /// Both this check and the next need at least 2 units on hand, which leaves room for a 1 or 2
    /// unit line such as the discounted sale.
    /// </summary>
    private bool IsSimpleSellable(StockItem item) =>
        item.Sellable && !item.Serial && GetBalance(item, storeId) >= 2m;

    private bool IsBigSellable(StockItem item) =>
        item.Big && item.Sellable && !item.Serial && GetBalance(item, storeId) >= 2m;

    private int RandomWeight(StockItem item) => random.Next();

    /// <summary>
    /// Quantity is 1 or 2, because the upper bound of Next is exclusive. The price is 94% of list,
    /// divided first, so a Price of 1_234_567 gives 12_345 × 94 = 1_160_430.
    /// </summary>
    private InvoiceLineDto BuildDiscountedSaleLine(StockItem item) =>
        new(item.Id, random.Next(1, 3), item.Price / 100L * 94L, 0L, null, null,
            StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null);

    /// <summary>
    /// An item qualifies only if it has both a balance and at least one available serial in the
    /// store.
    /// </summary>
    private bool HasBigStockToReturn(StockItem item) =>
        item.Big && item.Sellable && GetBalance(item, storeId) >= 1m && AvailableSerialCount(item, storeId) > 0;

    private int RandomDays(StockItem item) => random.Next();

    /// <summary>
    /// First throws if no product has exactly this name.
    /// </summary>
    private Guid FindItemId((string, string, decimal, decimal) line) =>
        products.First(p => p.Name == line.Item1).Id;

    private bool IsSmallSellable(StockItem item) =>
        item.Sellable && !item.Big && !item.Serial && GetBalance(item, storeId) >= 3m;

    private bool HasSerialStock(StockItem item) =>
        item.SerialPrefix == StringTable.GetString3015() && AvailableSerialCount(item, storeId) > 0;

    /// <summary>
    /// This check and the next split handovers at six days before periodEnd, so each pair falls
    /// into exactly one of the two.
    /// </summary>
    private bool IsOverdueHandover(JobDatePair<HandoverJob, DateOnly> pair) =>
        pair.Date < periodEnd.AddDays(-6);

    private bool IsRecentHandover(JobDatePair<HandoverJob, DateOnly> pair) =>
        pair.Date >= periodEnd.AddDays(-6);

    /// <summary>
    /// itemsById must contain the item, or the lookup throws. Code, name and sale price come from
    /// the stored Item, not from the StockItem.
    /// </summary>
    private static StoreOrderLineInput BuildStoreOrderLine(StockItem item, int quantity, IReadOnlyDictionary<Guid, Item> itemsById, long discount = 0L) =>
        new(itemsById[item.Id].Code, itemsById[item.Id].Name, quantity, itemsById[item.Id].SalePrice, discount, 0L);

    private async Task<Guid> PlaceBuildOrderAsync(int partyIndex, StockItem item, string title, long basePrice, string description,
        long extraPrice, bool withAddOn, int depositPercent, params SpecLine[] specs)
    {
        // The scaled prices are summed and multiplied by the percent before dividing by 100, which
        // keeps integer precision. The result is then rounded down to a whole multiple of the
        // scaled million.
        long deposit = (ScaleByTen(basePrice) + ScaleByTen(extraPrice) + (withAddOn ? ScaleByTen(60_000_000L) : 0L))
            * depositPercent / 100L / ScaleByTen(1_000_000L) * ScaleByTen(1_000_000L);
        // The deposit is paid as one cash line into cashBoxId.
        return await ExecuteRequest(new PlaceBuildOrder(
            new BuildOrderDto(partyIds[partyIndex], item.Id, title, specs, description, ScaleByTen(extraPrice), ScaleByTen(basePrice),
                withAddOn, 30, StringTable.GetString4260(), StringTable.GetString4261(), depositPercent),
            [new PaymentLineDto(PaymentMethod.Cash, deposit, cashBoxId, StringTable.GetString361(), null, null, null)],
            null, null));
    }

    private async Task AdvanceBuildOrderAsync(Guid orderId, int steps)
    {
        // Each request advances the order one step, awaited in sequence. A steps value of zero or
        // less sends nothing.
        for (int i = 0; i < steps; i++)
        {
            await ExecuteRequest(new AdvanceBuildOrder(orderId));
        }
    }

    /// <summary>
    /// First throws when no item matches. AsNoTracking keeps the lookup out of the change tracker.
    /// </summary>
    private static Guid FindItemIdByName(string name, IQueryable<Item> items) =>
        items.AsNoTracking().Where(i => i.Name == name).Select(i => i.Id).First();

    /// <summary>
    /// The comparison is inclusive, so a line exactly 20 days before periodEnd counts.
    /// </summary>
    private bool IsStaleReconciliation(ReconciliationLine line) =>
        line.Date <= periodEnd.AddDays(-20);

    /// <summary>
    /// The comparison is strict: an invoice dated on periodEnd itself does not count.
    /// </summary>
    private bool IsTaxDocumentBackdated(DocumentInvoicePair<TaxDocument, Invoice> pair) =>
        pair.Invoice.Date < periodEnd;

    /// <summary>
    /// The date and time are read as machine-local time, so the UTC result depends on the host's
    /// time zone.
    /// </summary>
    internal static DateTime ToUtcDateTime(DateOnly date, int hour, int minute) =>
        date.ToDateTime(new TimeOnly(hour, minute), DateTimeKind.Local).ToUniversalTime();

    private sealed class StockItem
    {
        public required Guid Id { get; init; }
        public required string Name { get; init; }
        public required long Price { get; init; }
        /// <summary>
        /// Cost is 78% of Price, divided first, so 1_234_567 gives 12_345 × 78 = 962_910.
        /// </summary>
        public long Cost => Price / 100L * 78L;
        public bool Big { get; init; }
        public bool Service { get; init; }
        public string? SerialPrefix { get; init; }
        public bool Serial => SerialPrefix != null;
        public int Opening { get; init; }
        public bool Active { get; init; } = true;
        /// <summary>
        /// Inactive items, services and items with no opening stock can never be sold.
        /// </summary>
        public bool Sellable => Active && !Service && Opening > 0;
    }

    /// <summary>
    /// Id, payer and dues are fixed at construction. Paid and Done are the only mutable progress
    /// state.
    /// </summary>
    private sealed class PaymentPlan(Guid id, PayerKind payer, DateOnly firstDue, IReadOnlyList<(int, DateOnly)> dues)
    {
        public Guid Id { get; } = id;
        public PayerKind Payer { get; } = payer;
        public DateOnly FirstDue { get; } = firstDue;
        public IReadOnlyList<(int, DateOnly)> Dues { get; } = dues;
        public int Paid { get; set; }
        public bool Done { get; set; }
    }

    private sealed record ChequeRecord(string Number, DateOnly Due, bool Bounces);

    private sealed class StockBatch
    {
        public required string Batch { get; init; }
        public required DateOnly Expiry { get; init; }
        public decimal Left { get; set; }
    }
}
