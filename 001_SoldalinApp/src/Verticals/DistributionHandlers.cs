/*
 * Manages visitor routes, order loading and dispatch, and visitor commissions over the shared
 * database context. A route keeps its stops as comma-joined party ids: SaveRoute writes that
 * string, and ListRoutes and GetRoute split it and match it against today's visit records.
 * Dispatch moves an order through states. LoadOrders takes orders at None to Queued while it
 * creates a load sheet, and DispatchOrders then takes Queued orders to Dispatched, so loading must
 * come first. PostCommissions calls ListCommissions again for the same range and books the rows it
 * returns as one voucher.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Accounting;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Verticals;

/// <summary>Visitor pipeline: ordered route stops per visitor, visit recording,
/// order dispatch and delivery, and visitor commissions.</summary>
public sealed partial class DistributionHandlers : IHandler<ListRoutes, IReadOnlyList<RouteRow>>,
    IHandler<GetRoute, RouteView>, IHandler<SaveRoute, Guid>, IHandler<MoveStop, Done>,
    IHandler<RecordVisit, Guid>, IHandler<ListDispatchOrders, IReadOnlyList<DispatchRow>>,
    IHandler<ApproveOrderCredit, Done>, IHandler<LoadOrders, LoadSheetView>,
    IHandler<DispatchOrders, Done>, IHandler<DeliverOrder, Guid>,
    IHandler<ListCommissions, IReadOnlyList<CommissionRow>>, IHandler<PostCommissions, Guid>
{
    private readonly AppDbContext database;
    private readonly Numbering numbering;
    private readonly IDispatcherInner dispatcher;
    private readonly VoucherWriter vouchers;
    private readonly RiskService risk;
    private readonly SettingsStore settings;
    private readonly IClock clock;

    public DistributionHandlers(AppDbContext db, Numbering numbering, IDispatcherInner inner,
        VoucherWriter vouchers, RiskService risk, SettingsStore settings, IClock clock)
    {
        database = db; this.numbering = numbering; dispatcher = inner; this.vouchers = vouchers; this.risk = risk; this.settings = settings; this.clock = clock;
    }

    // ---- helpers ----

    private static List<Guid> VisitRouteStopIds(VisitRoute route)
        => route.Stops.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList();

    // ---- routes ----

    public async Task<IReadOnlyList<RouteRow>> Handle(ListRoutes r, CancellationToken ct)
    {
        DateOnly today = clock.Today;
        List<VisitRoute> routes = await database.VisitRoutes.OrderBy(x => x.Name).ToListAsync(ct);
        Dictionary<Guid, string> parties = (await database.Parties.ToListAsync(ct)).ToDictionary(x => x.Id, x => x.Name);
        // A stop counts as visited today only when a record from today carries an order invoice.
        // Records without an order are left out here.
        List<(Guid visitor, Guid party)> visitedToday = await database.VisitRecords
            .Where(x => x.OrderInvoiceId.HasValue && x.Date == today)
            .Select(x => new ValueTuple<Guid, Guid>(x.VisitorId, x.PartyId)).ToListAsync(ct);

        // Suppose stops are A,B,C and today's visitor records with orders are (visitor,A) and
        // (other,B). The visited count is then 1. A stop id that appears twice in the string is
        // counted twice.
        return routes.Select(route => {
            List<Guid> stops = VisitRouteStopIds(route);
            // When the visitor id matches no party, the shared fallback string stands in for the
            // name.
            return new RouteRow(route.Id, route.Name, parties.GetValueOrDefault(route.VisitorId, StringTable.GetString361()),
                route.Days, stops.Count, stops.Count(s => visitedToday.Contains((route.VisitorId, s))));
        }).ToList();
    }

    public async Task<RouteView> Handle(GetRoute r, CancellationToken ct)
    {
        // FirstAsync throws when no route has this id.
        VisitRoute route = await database.VisitRoutes.FirstAsync(x => x.Id == r.Id, ct);
        List<Guid> stopIds = VisitRouteStopIds(route);
        // Each stop id is expected to name an existing party, because the stop projection below
        // indexes this dictionary directly.
        Dictionary<Guid, Party> parties = (await database.Parties.Where(x => stopIds.Contains(x.Id)).ToListAsync(ct))
            .ToDictionary(x => x.Id);
        DateOnly today = clock.Today;
        // These are all of this visitor's records for today, at any party. Each stop then picks
        // its own records from them.
        List<VisitRecord> todays = await database.VisitRecords
            .Where(x => x.VisitorId == route.VisitorId && x.Date == today).ToListAsync(ct);
        List<Guid> orderIds = todays.Where(x => x.OrderInvoiceId.HasValue)
            .Select(x => x.OrderInvoiceId!.Value).ToList();
        // This holds the totals of the orders placed today. A stop whose order invoice is absent
        // from it shows 0.
        Dictionary<Guid, long> invoiced = (await database.Invoices.Where(x => orderIds.Contains(x.Id)).ToListAsync(ct))
            .ToDictionary(x => x.Id, x => x.Total);

        string visitor = await database.Parties.Where(x => x.Id == route.VisitorId).Select(x => x.Name).FirstOrDefaultAsync(ct)
                         ?? StringTable.GetString361();

        return new RouteView(route.Id, route.Name, route.VisitorId, visitor, route.Days, stopIds.Select(s => {
            Party party = parties[s];
            // Only the latest record by CreatedAt decides the state. With no record the stop is
            // Pending, with no order it is NotOrdered, and otherwise it is Visited. The visit's
            // Result text is shown only for NotOrdered.
            VisitRecord? last = todays.Where(x => x.PartyId == s)
                .OrderByDescending(x => x.CreatedAt).FirstOrDefault();
            StopState state = last is null ? StopState.Pending
                : last.OrderInvoiceId is null ? StopState.NotOrdered : StopState.Visited;
            return new StopView(s, party.Name, party.Address, state,
                last?.OrderInvoiceId is { } oid ? invoiced.GetValueOrDefault(oid) : 0L,
                last is not null && last.OrderInvoiceId is null ? last.Result : StringTable.GetString361());
        }).ToList());
    }

    public async Task<Guid> Handle(SaveRoute r, CancellationToken ct)
    {
        // A null Id creates a new route. A given Id must exist, or FirstAsync throws.
        VisitRoute route = r.Id is { } id ? await database.VisitRoutes.FirstAsync(x => x.Id == id, ct)
            : database.VisitRoutes.Add(new VisitRoute()).Entity;
        route.Name = r.Name; route.VisitorId = r.VisitorId; route.Days = r.Days;
        // The order of r.Stops becomes the stop order, which VisitRouteStopIds reads back by
        // splitting on commas.
        route.Stops = string.Join(',', r.Stops);
        await database.SaveChangesAsync(ct);
        return route.Id;
    }

    /// <summary>
    /// This gives the carton count for a load line. For 25 units at factor 12, Math.Ceiling(2.083)
    /// gives 3 cartons. A factor of 1 or less returns the quantity unchanged.
    /// </summary>
    private static decimal CeilingQuotient(decimal a, decimal b) => b > 1 ? Math.Ceiling(a / b) : a;

    // ---- dispatch ----

    public async Task<IReadOnlyList<DispatchRow>> Handle(ListDispatchOrders r, CancellationToken ct)
        => await BuildDispatchRows(null, ct);

    public async Task<LoadSheetView> Handle(LoadOrders r, CancellationToken ct)
    {
        // These rows give each selected order's state and cartons. Their State decides which
        // orders get queued below.
        IReadOnlyCollection<DispatchRow> rows = await BuildDispatchRows(r.OrderIds, ct);
        // The query yields one entry per invoice line, joined to its item for name, carton factor
        // and quantity.
        var lines = await database.InvoiceLines.Where(x => r.OrderIds.Contains(x.InvoiceId))
            .Join(database.Items, x => x.ItemId, g => g.Id, (x, g) => new { g.Id, g.Name, g.SecondUnitFactor, x.Quantity })
            .ToListAsync(ct);
        List<Guid> goodIds = lines.Select(x => x.Id).Distinct().ToList();
        // Only the existence of a balance row per item is checked here.
        List<Guid> stocked = await database.StockBalances.Where(x => goodIds.Contains(x.ItemId))
            .Select(x => x.ItemId).Distinct().ToListAsync(ct);
        // Loading is refused if any selected order has a line with no warehouse stock. The stock
        // quantity is not compared.
        if (lines.Any(x => !stocked.Contains(x.Id)))
        { throw new DomainException(string.Format(Labels.Dispatch.sfxjsngofkm.aawy(), StringTable.GetString361())); }
        // The sheet number comes from the "LOAD" series. The vehicle text is normalized before
        // trimming, and the order ids are stored comma-joined.
        var sheet = new LoadSheet
        {
            Number = await numbering.Next("LOAD", null, ct), Date = clock.Today,
            Vehicle = PersianText.Normalize(r.Vehicle).Trim(), Capacity = r.Capacity, Orders = string.Join(',', r.OrderIds),
        };
        database.LoadSheets.Add(sheet);
        // Loaded orders still at None (within their credit limit) move to Queued, ready to dispatch.
        List<Guid> queued = rows.Where(x => x.State == DispatchState.None).Select(x => x.Id).ToList();
        foreach (Invoice order in await database.Invoices.Where(x => queued.Contains(x.Id)).ToListAsync(ct))
            order.DispatchState = (int)DispatchState.Queued;
        // A single save writes the new sheet together with every state change to Queued.
        await database.SaveChangesAsync(ct);
        // The load sheet shows each order at its state after loading and groups lines by good name
        // and carton factor.
        return new LoadSheetView(sheet.Number, sheet.Date, sheet.Vehicle, sheet.Capacity, rows.Sum(x => x.Cartons),
            rows.Select(x => queued.Contains(x.Id) ? x with { State = DispatchState.Queued } : x).ToList(),
            lines.GroupBy(x => (x.Name, x.SecondUnitFactor))
            .Select(g => new LoadLine(g.Key.Item1, g.Sum(x => x.Quantity),
                CeilingQuotient(g.Sum(x => x.Quantity), g.Key.Item2))).ToList());
    }

    public async Task<Done> Handle(DispatchOrders r, CancellationToken ct)
    {
        // Orders are loaded and saved one at a time. If a later order is not Queued, the exception
        // stops the loop, and earlier orders stay saved as Dispatched.
        foreach (Guid id in r.OrderIds)
        {
            Invoice order = await database.Invoices.FirstAsync(x => x.Id == id, ct);
            if (order.DispatchState != (int)DispatchState.Queued) { throw new DomainException(Labels.Dispatch.hwvkbhqigyk); }
            // Stock and cost are booked when the delivered order is posted as an invoice
            // (DeliverOrder), which takes an order only once it is Dispatched.
            order.DispatchState = (int)DispatchState.Dispatched;
            await database.SaveChangesAsync(ct);
        }
        return new Done();
    }

    // ---- commissions ----

    public async Task<IReadOnlyList<CommissionRow>> Handle(ListCommissions r, CancellationToken ct)
    {
        // Visitors are parties with the Broker role plus the ids of active users.
        List<Guid> visitorIds = (await database.Parties.Where(x => (x.Roles & PartyRole.Broker) != 0)
            .ToListAsync(ct)).Select(x => x.Id).Concat(database.Users.Where(x => x.IsActive).Select(x => x.Id)).ToList();
        // The date range includes both From and To.
        List<Guid> invoiceIds = (await database.Invoices.Where(x => x.Date >= r.From && x.Date <= r.To).ToListAsync(ct)).Select(x => x.Id).ToList();
        // Only invoices whose broker is one of the visitors count. Sale orders and cancelled
        // invoices are left out.
        var invoices = await database.Invoices
            .Where(x => visitorIds.Contains(x.BrokerId!.Value) && invoiceIds.Contains(x.Id) &&
                        x.Kind != InvoiceKind.SaleOrder && x.Status != InvoiceStatus.Cancelled)
            .Select(x => new { x.Id, Visitor = x.BrokerId!.Value, x.Kind, x.Total })
            .ToListAsync(ct);
        List<Guid> saleIds = invoices.Where(x => x.Kind == InvoiceKind.Sale).Select(x => x.Id).ToList();
        // Settlements are summed per sale invoice, and they are the only source of collected
        // money.
        Dictionary<Guid, long> collections = (await database.InvoiceSettlements
                .Where(x => saleIds.Contains(x.InvoiceId))
                .Select(x => new { x.InvoiceId, x.Amount }).ToListAsync(ct))
            .GroupBy(x => x.InvoiceId).ToDictionary(g => g.Key, g => g.Sum(x => x.Amount));
        List<(long, decimal)> tiers = CommissionTiers.Read((await settings.Get<GeneralSettings>(ct)).CommissionTiers)
            .Select(x => (x.Toman, x.Percent)).ToList();
        Dictionary<Guid, string> parties = (await database.Parties.ToListAsync(ct)).ToDictionary(x => x.Id, x => x.Name);
        List<VisitRoute> routes = await database.VisitRoutes.ToListAsync(ct);

        return visitorIds.Select(v => {
            var mine = invoices.Where(x => x.Visitor == v).ToList();
            // Sales add and every other kind subtracts. A sale of 1,000 with a return of 200 gives
            // a net of 800.
            long net = mine.Sum(x => x.Kind != InvoiceKind.Sale ? -x.Total : x.Total);
            // Collected is settled sale money minus return totals. A sale of 1,000 with 600
            // settled and a return of 200 gives 400, and a negative result is shown as 0.
            long collected = mine.Where(x => x.Kind == InvoiceKind.Sale).Sum(x => collections.GetValueOrDefault(x.Id))
                             - mine.Where(x => x.Kind == InvoiceKind.SaleReturn).Sum(x => x.Total);
            // A negative basis is raised to 0. The tier is the last one whose threshold is at or
            // below the basis, so the tiers must ascend, and Last throws if none qualifies. The
            // next tier defaults to (0, 0), which the next.min > 0 checks treat as none. With
            // tiers (0, 1%) and (10,000,000, 2%), a basis of 4,000,000 gives 1%, 6,000,000 to go,
            // and a next rate of 2%.
            long basis = Math.Max(0, r.OnCollected ? collected : net);
            (long min, decimal rate) tier = tiers.Last(t => basis >= t.Item1);
            (long min, decimal rate) next = tiers.FirstOrDefault(t => t.Item1 > basis);
            // Each visitor shows the name of their first route, if any. Visitors whose commission
            // is not positive are dropped.
            return new CommissionRow(v, parties.GetValueOrDefault(v, StringTable.GetString361()),
                routes.FirstOrDefault(x => x.VisitorId == v)?.Name ?? StringTable.GetString361(), net, Math.Max(0, collected), basis,
                tier.rate, next.min > 0 ? next.min - basis : 0, next.min > 0 ? next.rate : 0,
                Money.Percent(basis, tier.rate));
        }).Where(x => x.Commission > 0).ToList();
    }

    public async Task<Guid> Handle(PostCommissions r, CancellationToken ct)
    {
        // The rows are recomputed with the same range and basis choice, so the posted amounts
        // match the list.
        IReadOnlyList<CommissionRow> list = await Handle(new ListCommissions(r.From, r.To, r.OnCollected), ct);
        // One voucher: the commission expense is debited with the total and each visitor's own
        // account is credited with that visitor's commission.
        List<VoucherLineInput> lines = [new(await vouchers.Account(SystemAccounts.CommissionExpense, ct), list.Sum(x => x.Commission), 0,
            Description: Labels.Dispatch.vewshttb.aawy())];
        foreach (CommissionRow x in list)
            lines.Add(new VoucherLineInput(await vouchers.PartyControl(x.VisitorId, false, ct), 0, x.Commission, x.VisitorId,
                Description: Labels.Dispatch.vewshttb.aawy()));
        // The voucher is dated today, not at the end of the range, and is tagged with the
        // Commission source.
        Voucher v = await vouchers.Write(clock.Today, VoucherSource.Commission, null, Labels.Dispatch.tsdgifzoaaq.aawy(), lines, ct);
        // The voucher's changes are written by this save after Write returns.
        await database.SaveChangesAsync(ct);
        return v.Id;
    }
}
