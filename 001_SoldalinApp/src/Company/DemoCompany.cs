/*
 * Holds the state and helpers used to seed a demonstration company by sending requests through the
 * application's local dispatcher. ExecuteRequest forwards each request with whatever session and
 * cancellation token are stored in the fields at call time. In-memory bookkeeping tracks what has
 * been seeded: serial queues and stock balances keyed by item and warehouse, batches per item,
 * used codes, and counters for serials, codes and cheque numbers. Two Random instances with fixed
 * seeds make every pick and jitter repeat identically from run to run.
 */
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.Domain;
namespace Soldalin.App.Company;
/// <summary>
/// A demonstration company: its definition, its login, and the state and helpers used while its
/// reference data, stock and documents are seeded through the application's own request path.
/// </summary>
public sealed partial class DemoCompany
{
    private LocalDispatcher dispatcher;
    private IClock clock;
    private IDbContextFactory<AppDbContext> databaseFactory;
    private ILicenseGate licenseGate;
    private Microsoft.Extensions.DependencyInjection.IServiceScopeFactory scopeFactory;

    public DemoCompany(LocalDispatcher dispatcher, IClock clock, IDbContextFactory<AppDbContext> databases, ILicenseGate license, Microsoft.Extensions.DependencyInjection.IServiceScopeFactory scopes)
    {
        this.dispatcher = dispatcher;
        this.clock = clock;
        databaseFactory = databases;
        licenseGate = license;
        scopeFactory = scopes;
    }

    /// <summary>
    /// Returns the live list rather than a copy, so callers see names added after they read it.
    /// </summary>
    public List<string> ActiveStaff => staffNames;

    /// <summary>The demo company's name.</summary>
    public const string Name = "فروشگاه نمونه آرامش";

    /// <summary>The demo company's login.</summary>
    public const string Username = "admin", Password = "demo1234";

    private readonly List<string> staffNames = [];
    private Soldalin.App.SessionInfo? session;
    private CancellationToken cancellation;
    /// <summary>
    /// Fixed seed keeps customer and item picks the same on every run.
    /// </summary>
    private readonly Random random = new(1405);
    private DateOnly periodStart;
    private DateOnly periodEnd;
    private int serialCounter;
    /// <summary>
    /// Next cheque numbers to hand out; issued and received cheques are numbered independently.
    /// </summary>
    private int nextIssuedChequeNumber = 345601;
    private int nextReceivedChequeNumber = 520000;
    private bool bounceFlagged;
    private long cashBalance;
    private readonly HashSet<Guid> transferredItemIds = [];
    private Guid cashBoxId;
    private Guid tillId;
    private Guid bankAccountId;
    private Guid secondBankAccountId;
    private Guid pettyCashId;
    private Guid storeId;
    private Guid secondWarehouseId;
    private Guid thirdWarehouseId;
    private Guid priceListId;
    private Guid firstCostCenterId;
    private Guid costCenterId;
    private Guid projectId;
    private readonly List<Guid> partyIds = [];
    private readonly Dictionary<Guid, Dictionary<string, string>> partyValues = [];
    private Guid regularCustomerId;
    private Guid primaryPartyId;
    private Guid secondaryPartyId;
    private readonly List<Guid> supplierIds = [];
    private Guid employeePartyId;
    private Guid brokerPartyId;
    private Guid courierPartyId;
    private Guid secondCourierPartyId;
    private Guid partnerPartyId;
    private Guid technicianPartyId;
    private Guid guarantorPartyId;
    private readonly List<StockItem> products = [];
    private StockItem featuredItem;
    private StockItem reorderItem;
    private StockItem packageItem;
    private StockItem returnItem;
    private readonly List<StockItem> menuItems = [];
    /// <summary>
    /// Each queue holds, first in first out, the serial numbers issued into one warehouse for one
    /// item.
    /// </summary>
    private readonly Dictionary<(Guid, Guid), Queue<string>> serialQueues = [];
    private readonly List<PaymentPlan> installmentPlans = [];
    private readonly List<ChequeRecord> receivedCheques = [];
    private readonly List<(string, DateOnly)> issuedCheques = [];
    private readonly List<(Guid InvoiceId, Guid CustomerId, DateOnly Date, StockItem Item)> serialSales = [];
    private readonly List<(Guid, StockItem, Guid)> cashSales = [];
    private readonly List<(StockItem, string, int, int)> batchItems = [];
    private readonly Dictionary<Guid, List<StockBatch>> batchesByItem = [];
    private int codeCounter = 2100;
    /// <summary>
    /// A separate generator, so jitter draws do not shift the sequence of the main random picks.
    /// </summary>
    private readonly Random jitterRandom = new(808);
    /// <summary>
    /// Running quantity per item and warehouse; a missing key reads as zero through GetBalance.
    /// </summary>
    private readonly Dictionary<(Guid, Guid), decimal> balances = [];
    private readonly HashSet<string> usedCodes = [];

    /// <summary>
    /// The year passed to the company is the first part of the Jalali date of today, and the
    /// currency is the toman.
    /// </summary>
    public static NewCompany Definition(DateOnly today) =>
        new(StringTable.GetDefinitionText1(), StringTable.GetDefinitionText2(), Jalali.Parts(today).Item1,
            StringTable.GetDefinitionText3(), StringTable.GetDefinitionText4(), StringTable.GetDefinitionText5(),
            CurrencyUnit.Toman, StringTable.GetString361(), 10m, false);

    private static long ScaleByTen(long value) => value * 10L;

    private Task<T> ExecuteRequest<T>(IRequest<T> request) => dispatcher.Execute(request, session, cancellation);

    private Task<Guid> SaveEntity(string type, Dictionary<string, string> values) =>
        ExecuteRequest<Guid>(new Soldalin.App.Metadata.SaveEntity(type, null, values));

    private static string ToInvariantText(long value) => value.ToString(CultureInfo.InvariantCulture);

    private static string FormatDate(DateOnly date) => date.ToString(StringTable.GetDateFormat(), CultureInfo.InvariantCulture);

    /// <summary>
    /// Next(Count) gives an index from 0 to Count-1; on an empty list it returns 0 and the indexing
    /// throws, so the list must hold at least one item.
    /// </summary>
    private T PickRandom<T>(IReadOnlyList<T> items) => items[random.Next(items.Count)];

    /// <summary>
    /// Pads to 12 digits, then keeps only the rightmost 12, so "123" becomes "000000000123" and a
    /// 14-character value loses its first two characters.
    /// </summary>
    private static string BuildPaddedCode(string value)
    {
        string prefix = StringTable.GetCodePrefix();
        string padded = value.PadLeft(12, '0');
        return prefix + padded.Substring(padded.Length - 12);
    }

    private Task<Guid> FindAccountIdByCode(string code)
    {
        var query = new AccountIdQuery { AccountCode = code };
        return FirstIdAsync<Account>(query.SelectIdsByCode);
    }

    /// <summary>
    /// The counter is incremented before use, so the first serial uses 1. With a custom prefix and
    /// counter 3, the result is the prefix followed by "14050003". Otherwise the result is the
    /// generated prefix, then the item's index in products padded to two digits, then the counter
    /// padded to eleven.
    /// </summary>
    private string NextSerial(StockItem item)
    {
        serialCounter++;
        if (item.SerialPrefix != StringTable.GetDefaultSerialPrefix())
            return item.SerialPrefix + ToInvariantText(14050000 + serialCounter);
        return StringTable.GetGeneratedSerialPrefix() + ToInvariantText(products.IndexOf(item)).PadLeft(2, '0') + ToInvariantText(serialCounter).PadLeft(11, '0');
    }

    /// <summary>
    /// Creates the queue on first use and stores it, so later enqueues and reads share one
    /// instance.
    /// </summary>
    private Queue<string> SerialQueue(StockItem item, Guid warehouse)
    {
        if (!serialQueues.TryGetValue((item.Id, warehouse), out var queue))
            serialQueues[(item.Id, warehouse)] = queue = new Queue<string>();
        return queue;
    }

    /// <summary>
    /// Non-serial items return the placeholder value without touching any queue. Serial items get
    /// count new serials, which are enqueued into that warehouse's queue and returned joined by the
    /// separator.
    /// </summary>
    private string IssueSerials(StockItem item, int count, Guid warehouse)
    {
        var maker = new SerialMaker { Owner = this, Item = item };
        if (!maker.Item.Serial)
            return StringTable.GetString361();
        List<string> serials = Enumerable.Range(0, count).Select(maker.MakeSerial).ToList();
        foreach (string serial in serials)
            SerialQueue(maker.Item, warehouse).Enqueue(serial);
        return string.Join(StringTable.GetString262(), serials);
    }

    /// <summary>
    /// Draws count entries from the same warehouse queue that IssueSerials fills, through a
    /// PendingQueueReader.
    /// </summary>
    private string PeekSerials(StockItem item, int count, Guid warehouse)
    {
        var reader = new PendingQueueReader();
        if (!item.Serial)
            return StringTable.GetString361();
        reader.Pending = SerialQueue(item, warehouse);
        return string.Join(StringTable.GetString262(), Enumerable.Range(0, count).Select(reader.NextItem));
    }

    /// <summary>
    /// Non-serial items report int.MaxValue so availability checks never limit them.
    /// </summary>
    private int AvailableSerialCount(StockItem item, Guid warehouse) =>
        !item.Serial ? int.MaxValue : SerialQueue(item, warehouse).Count;

    private decimal GetBalance(StockItem item, Guid warehouse) => balances.GetValueOrDefault((item.Id, warehouse));

    private void AddBalance(StockItem item, Guid warehouse, decimal amount) =>
        balances[(item.Id, warehouse)] = GetBalance(item, warehouse) + amount;

    /// <summary>
    /// The code is recorded only when value reaches minimum; the method returns false for a value
    /// below minimum or a code already used.
    /// </summary>
    private bool TryAddUsedCode(string code, int value, int minimum) => value >= minimum && usedCodes.Add(code);

    /// <summary>
    /// Pre-increment, so the first call yields the prefix followed by "2101".
    /// </summary>
    private string NextCode(string prefix) => prefix + ToInvariantText(++codeCounter);

    private List<StockBatch> BatchesOf(StockItem item)
    {
        if (!batchesByItem.TryGetValue(item.Id, out var batches))
            batchesByItem[item.Id] = batches = new List<StockBatch>();
        return batches;
    }

    /// <summary>
    /// Keeps the batches that pass the date filter and orders them by expiry, breaking ties by code
    /// with ordinal comparison, so the same batch comes first on every run.
    /// </summary>
    private IEnumerable<StockBatch> LiveBatches(StockItem item, DateOnly date)
    {
        var filter = new DateFilter { CutoffDate = date };
        return BatchesOf(item)
            .Where(filter.TestBatchLive)
            .OrderBy(DelegateCache.Instance.GetBatchExpiry)
            .ThenBy(DelegateCache.Instance.GetBatchCode, StringComparer.Ordinal);
    }

    /// <summary>
    /// Next(10) gives 0 to 9: 0 picks the primary party, 1 the secondary, and 2 to 9 a random entry
    /// of partyIds.
    /// </summary>
    private Guid PickCustomerId() => random.Next(10) switch
    {
        0 => primaryPartyId,
        1 => secondaryPartyId,
        _ => PickRandom<Guid>(partyIds)
    };

    /// <summary>
    /// Both values are scaled by ten before subtracting, and integer division truncates: first 25,
    /// second 10 and divisor 4 give (250 - 100) / 4 = 37.
    /// </summary>
    private static long ScaledDifference(long first, long second, int divisor) =>
        (ScaleByTen(first) - ScaleByTen(second)) / divisor;
}
