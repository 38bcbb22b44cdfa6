using System.Globalization;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Schema;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// The demo's own helpers that its pieces call: the entry point, the catalogue item maker, and the
/// small predicate and state holders the steps pass to LINQ.
/// </summary>
public sealed partial class DemoCompany
{
    /// <summary>
    /// Fills the open, freshly seeded company with the demo year. Without a session the demo signs
    /// in with its own login (<see cref="Username"/>/<see cref="Password"/>).
    /// </summary>
    public async Task Fill(Soldalin.App.SessionInfo? session, CancellationToken ct)
    {
        session ??= await dispatcher.Execute(new Login(Username, Password), null, ct);
        await PopulateAsync(ct, session);
    }

    /// <summary>
    /// Creates one catalogue item through the entity path and tracks it in <see cref="products"/>.
    /// The category and units are found or created by name; the price is given in the unscaled
    /// unit the seed lists use and stored through <see cref="ScaleByTen"/>. A serial prefix makes
    /// the item serial-tracked, and the opening count is what <see cref="SeedOpeningBalancesAsync"/>
    /// puts in the store.
    /// </summary>
    private async Task<StockItem> CreateTrackedItemAsync(string name, string category, long price, string unit,
        string brand, string model, string taxItemCode, int minStock, int opening, string? serialPrefix,
        bool big, bool service, bool active, string barcode, int warrantyMonths, (string Unit, int Factor)? secondUnit,
        decimal vatPercent, bool trackBatch)
    {
        var values = new Dictionary<string, string>
        {
            [nameof(Item.Name)] = name,
            [nameof(Item.Kind)] = ToInvariantText((int)(service ? ItemKind.Service : ItemKind.Goods)),
            [nameof(Item.CategoryId)] = (await EnsureCategoryAsync(category)).ToString(),
            [nameof(Item.UnitId)] = (await EnsureUnitAsync(unit)).ToString(),
            [nameof(Item.Brand)] = brand,
            [nameof(Item.Model)] = model,
            [nameof(Item.TaxItemCode)] = taxItemCode,
            [nameof(Item.Barcode)] = barcode,
            [nameof(Item.SalePrice)] = ToInvariantText(ScaleByTen(price)),
            [nameof(Item.VatPercent)] = vatPercent.ToString(CultureInfo.InvariantCulture),
            [nameof(Item.MinStock)] = ToInvariantText(minStock),
            [nameof(Item.WarrantyMonths)] = ToInvariantText(warrantyMonths),
            [nameof(Item.TrackSerial)] = serialPrefix is null ? "0" : "1",
            [nameof(Item.TrackBatch)] = trackBatch ? "1" : "0",
            [nameof(Item.IsActive)] = active ? "1" : "0",
        };
        if (secondUnit is { } pair)
        {
            values[nameof(Item.SecondUnitId)] = (await EnsureUnitAsync(pair.Unit)).ToString();
            values[nameof(Item.SecondUnitFactor)] = ToInvariantText(pair.Factor);
        }
        var item = new StockItem
        {
            Id = await SaveEntity(StringTable.GetString1334(), values),
            Name = name,
            Price = ScaleByTen(price),
            Big = big,
            Service = service,
            SerialPrefix = serialPrefix,
            Opening = opening,
            Active = active,
        };
        products.Add(item);
        return item;
    }

    /// <summary>The same line as the dictionary overload, reading the items through the lookup.</summary>
    private static StoreOrderLineInput BuildStoreOrderLine(StockItem item, int quantity, long discount, ref ItemLookup lookup) =>
        BuildStoreOrderLine(item, quantity, lookup.ItemsById, discount);

    /// <summary>
    /// A day of instalment collections: the plans the instalment sales have opened so far are
    /// picked up into <see cref="installmentPlans"/>, and every instalment of a tracked plan that has fallen
    /// due by the date is paid, oldest first. The checkpoint index sets how the payer of a newly
    /// seen plan is recorded.
    /// </summary>
    private async Task CollectInstallmentsAsync(DateOnly date, int index)
    {
        await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
        var known = installmentPlans.Select(o => o.Id).ToHashSet();
        var plans = await db.InstallmentPlans.AsNoTracking().Where(p => p.Status == PlanStatus.Active)
            .OrderBy(p => p.CreatedAt).Select(p => p.Id).ToListAsync(cancellation);
        foreach (var planId in plans.Where(id => !known.Contains(id)))
        {
            var dues = await db.Installments.AsNoTracking().Where(i => i.PlanId == planId).OrderBy(i => i.Sequence)
                .Select(i => new { i.Sequence, i.DueDate }).ToListAsync(cancellation);
            if (dues.Count == 0) continue;
            installmentPlans.Add(new PaymentPlan(planId, (PayerKind)((index + installmentPlans.Count) % 4), dues[0].DueDate,
                dues.Select(d => (d.Sequence, d.DueDate)).ToList()));
        }
        foreach (var plan in installmentPlans.Where(o => !o.Done))
        {
            while (plan.Paid < plan.Dues.Count && plan.Dues[plan.Paid].Item2 <= date)
            {
                var sequence = plan.Dues[plan.Paid].Item1;
                var amount = await db.Installments.AsNoTracking()
                    .Where(i => i.PlanId == plan.Id && i.Sequence == sequence).Select(i => i.Amount).FirstAsync(cancellation);
                await PayInstallmentAsync(plan, date, amount, 0, ToInvariantText(sequence));
                plan.Paid++;
            }
            plan.Done = plan.Paid == plan.Dues.Count;
        }
    }

    /// <summary>One unit of a stocked, non-serial item written off as waste at its cost.</summary>
    private async Task GenerateWastageAsync(DateOnly date)
    {
        var item = products.FirstOrDefault(IsSimpleSellable);
        if (item is null) return;
        AddBalance(item, storeId, -1m);
        var id = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Waste, date, regularCustomerId, storeId,
            [new InvoiceLineDto(item.Id, 1m, item.Cost, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)])));
        await ExecuteRequest(new PostInvoice(id, null, null, null));
    }

    /// <summary>
    /// A count of the store's small stocked items as the seed's own tally has them, with one unit
    /// found missing on the first, applied so the books follow the count.
    /// </summary>
    private async Task CountStockAsync(DateOnly date)
    {
        var counted = products.Where(IsSmallSellable).Take(3).ToList();
        if (counted.Count == 0) return;
        var lines = counted.Select((p, i) => new Soldalin.App.Inventory.StockCountLineDto(p.Id, GetBalance(p, storeId) - (i == 0 ? 1m : 0m))).ToList();
        var id = await ExecuteRequest(new Soldalin.App.Inventory.SaveStockCount(date, storeId, null, lines));
        await ExecuteRequest(new Soldalin.App.Inventory.ApplyStockCount(id));
        AddBalance(counted[0], storeId, -1m);
    }

    /// <summary>Runs the fixed assets' depreciation for the fiscal year the date falls in.</summary>
    private async Task GenerateDepreciationAsync(DateOnly date)
    {
        var year = await FirstIdAsync<FiscalYear>(q => q.Where(y => y.StartDate <= date && y.EndDate >= date).Select(y => y.Id));
        await ExecuteRequest(new Soldalin.App.Verticals.RunDepreciation(year));
    }

    /// <summary>The items of the store orders the demo books, loaded once.</summary>
    private struct ItemLookup
    {
        public IReadOnlyDictionary<Guid, Item> ItemsById;
    }

    /// <summary>The two picked items and the date the demo's online-store orders are made from.</summary>
    private sealed class DemoOrderContext
    {
        public StockItem TargetItem;
        public StockItem SourceItem;
        public DateOnly OrderDate;

        /// <summary>A waiting store order as the online store delivers one, dated on the order date.</summary>
        public StoreOrder CreateStoreOrder(long siteOrderId, string customer, string mobile, string address, bool paid,
            long shipping, params StoreOrderLineInput[] lines) => new()
        {
            SiteOrderId = siteOrderId,
            Number = siteOrderId.ToString(CultureInfo.InvariantCulture),
            Date = OrderDate,
            Status = StoreOrderStatus.Waiting,
            CustomerName = customer,
            Mobile = mobile,
            Address = address,
            Paid = paid,
            Lines = System.Text.Json.JsonSerializer.Serialize(lines, StoreOrderBooker.LineJson),
            Shipping = shipping,
            Total = lines.Sum(l => (long)(l.Quantity * l.UnitPrice) - l.Discount + l.Tax) + shipping,
        };
    }

    /// <summary>The sale return made from an earlier cash sale and the restock after it.</summary>
    private sealed class ReturnContext
    {
        public DemoCompany Company;
        public StockItem TargetItem;

        public bool TestLineItem(InvoiceLineView line) => line.ItemId == TargetItem.Id;
        public bool TestStockableAbove4(StockItem item) => item.Sellable && !item.Serial && GetStockQuantity(item) > 4m;
        public decimal GetStockQuantity(StockItem item) => Company.GetBalance(item, Company.storeId);
    }

    /// <summary>A staff member's own session, for the requests made at the till in their name.</summary>
    private sealed class LoginScope
    {
        public DemoCompany Company;
        public Soldalin.App.SessionInfo Session;

        /// <summary>
        /// Closes the register's shift with the cash counted short by the given amount: the expected
        /// cash less the shortage is counted in notes, largest first. A shortage past the tolerance
        /// is signed off with the demo's own administrator login.
        /// </summary>
        public async Task CloseShiftAsync(Guid registerId, long shortage, string notes)
        {
            var summary = await Company.dispatcher.Execute(new GetShiftSummary(registerId), Session, Company.cancellation);
            var left = Math.Max(0, summary.Expected - shortage);
            var counts = new List<int>();
            foreach (var (_, value) in TillNotes.All)
            {
                counts.Add((int)(left / value));
                left %= value;
            }
            await Company.dispatcher.Execute(new CloseShift(registerId, counts, notes, Username, Password), Session, Company.cancellation);
        }
    }

    private sealed class RoleNameMatcher
    {
        public string RoleName;
        public bool TestRoleNameMatch(RoleRow role) => role.Name == RoleName;
    }

    private sealed class RoleLabelMatcher
    {
        public string RoleLabel;
        public bool TestRoleLabel(RoleRow role) => role.Name == RoleLabel;
    }

    /// <summary>Tracked cheques that have fallen due by the day.</summary>
    private sealed class DueDateFilter
    {
        public DateOnly DueDate;
        public bool TestDueNear(ChequeRecord cheque) => cheque.Due <= DueDate;
        public bool TestDueTupleMatch((string Number, DateOnly Due) cheque) => cheque.Due <= DueDate;
    }

    private sealed class NameMatcher
    {
        public string Name;
        public bool TestName(StockItem item) => item.Name == Name;
    }

    private sealed class GroupMatcher
    {
        public string Group;
        public bool TestGroup((string Name, string Group, decimal Price, decimal Rate) row) => row.Group == Group;
    }

    private sealed class AccountIdQuery
    {
        public string AccountCode;
        public IQueryable<Guid> SelectIdsByCode(IQueryable<Account> accounts) =>
            accounts.Where(a => a.Code == AccountCode).Select(a => a.Id);
    }

    /// <summary>Makes the serials of one item, each from the demo's running serial counter.</summary>
    private sealed class SerialMaker
    {
        public DemoCompany Owner;
        public StockItem Item;
        public string MakeSerial(int _) => Owner.NextSerial(Item);
    }

    /// <summary>Takes serials off the front of a queue, one per call.</summary>
    private sealed class PendingQueueReader
    {
        public Queue<string> Pending;
        public string NextItem(int _) => Pending.Dequeue();
    }

    /// <summary>Batches still usable on a day: some left and not yet expired.</summary>
    private sealed class DateFilter
    {
        public DateOnly CutoffDate;
        public bool TestBatchLive(StockBatch batch) => batch.Left > 0 && batch.Expiry > CutoffDate;
    }

    /// <summary>The fixed selectors and predicates the demo steps hand to LINQ.</summary>
    private sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new();

        public DateOnly GetBatchExpiry(StockBatch batch) => batch.Expiry;
        public string GetBatchCode(StockBatch batch) => batch.Batch;
        public DateOnly GetOpenInvoiceDate(OpenInvoiceRow row) => row.Date;

        /// <summary>An opening asset at its cost: (name, cost, life, days, accumulated).</summary>
        public long AssetCost((string, long, int, int, long) asset) => ScaleByTen(asset.Item2);
        /// <summary>The depreciation already accumulated on an opening asset.</summary>
        public long AssetDepreciation((string, long, int, int, long) asset) => ScaleByTen(asset.Item5);
        /// <summary>The book value left, so cost = accumulated + book value and the opening balances.</summary>
        public long AssetBookValue((string, long, int, int, long) asset) => ScaleByTen(asset.Item2 - asset.Item5);

        /// <summary>A cash sale a non-serial item can be returned from.</summary>
        public bool IsReturnableSale((Guid, StockItem, Guid) sale) => sale.Item1 != Guid.Empty && !sale.Item2.Serial;

        /// <summary>
        /// The staff order for seats: the cashier the shift close signs in as comes first, then the
        /// list's own order.
        /// </summary>
        public int StaffSeatOrder((string, string, string) staff) =>
            staff.Item1 == StringTable.GetString3023() ? -1 : Array.IndexOf(Staff, staff);

        public bool TestRoleName(RoleRow role) => !role.IsAdministrator;

        public void ApplyMustChangePassword(UpdateSettersBuilder<AppUser> user) =>
            user.SetProperty(u => u.MustChangePassword, false);

        public bool TestOpeningPositive(StockItem item) => item.Opening > 0 && !item.Service;
        public bool TestOpeningAvailable(StockItem item) => item.Opening > 0 && !item.Service;
        public bool TestSellable(StockItem item) => item.Sellable;
        public bool TestStockable(StockItem item) => item.Sellable && !item.Serial;
        public bool TestSerialPrefixA(StockItem item) => item.SerialPrefix == StringTable.OptionText1();
        public bool TestSerialPrefixB(StockItem item) => item.SerialPrefix == StringTable.OptionText2();
        public bool TestSerialPrefixC(StockItem item) => item.SerialPrefix == StringTable.OptionText3();
        public bool TestNameB(StockItem item) => item.Name == StringTable.ItemName09();
        public bool TestNameC(StockItem item) => item.Name == StringTable.ItemName10();
        public bool TestNameD(StockItem item) => item.Name == StringTable.ItemName12();
        public bool TestNameE(StockItem item) => item.Name == StringTable.ItemName14();
        public bool TestNameF(StockItem item) => item.Name == StringTable.ItemName11();
        public bool TestNameStartsA(StockItem item) => item.Name.StartsWith(StringTable.ItemName13(), StringComparison.Ordinal);
    }
}
