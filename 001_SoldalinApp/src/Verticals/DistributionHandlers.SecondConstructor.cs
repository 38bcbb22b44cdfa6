/*
 * Handles the distribution commands: visit routes and their stops, credit approval and dispatch
 * listing for sales orders, deliveries, and broker commissions. Query handlers read the database
 * with no tracking, while command handlers load tracked entities, change them and pass them to
 * entry.SaveAsync, sometimes with an untracked snapshot as the prior state. Commission posting
 * first rebuilds the commission list for the same date range, then builds a journal voucher and a
 * payment voucher from the rows that earn something. Route saving sends a push notification only
 * after the save has been awaited.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>Commands on the distribution/sales layer: visit routing, credit, dispatch, delivery and
/// visitor commissions.</summary>
public sealed partial class DistributionHandlers(Entry entry)
    : IHandler<ListRoutes, IReadOnlyList<RouteRow>>,
      IHandler<GetRoute, RouteView>,
      IHandler<SaveRoute, Guid>,
      IHandler<MoveStop, Done>,
      IHandler<RecordVisit, Guid>,
      IHandler<ListDispatchOrders, IReadOnlyList<DispatchRow>>,
      IHandler<ApproveOrderCredit, Done>,
      IHandler<LoadOrders, LoadSheetView>,
      IHandler<DispatchOrders, Done>,
      IHandler<DeliverOrder, Guid>,
      IHandler<ListCommissions, IReadOnlyList<CommissionRow>>,
      IHandler<PostCommissions, Guid>
{
    /// <summary>
    /// Builds one row per broker that has posted sale or sale-return invoices dated From to To
    /// inclusive, ordered by commission, highest first.
    /// </summary>
    public async Task<IReadOnlyList<CommissionRow>> Handle(ListCommissions request, CancellationToken cancellationToken)
    {
        var gen = await settings.Get<GeneralSettings>(cancellationToken);
        var thresholds = CommissionTiers.Read(gen.CommissionTiers);
        // With no tiers configured, a single tier starting at 0 with rate 1 is used, so there is
        // still a tier to look the rate up in.
        if (thresholds.Count == 0) thresholds = [(0, 1m)];
        // Only invoices with a BrokerId are read, so unassigned sales never reach any row.
        var visitorInvoices = await database.Invoices.AsNoTracking()
            .Where(v => v.BrokerId != null && v.Status == InvoiceStatus.Posted
                && (v.Kind == InvoiceKind.Sale || v.Kind == InvoiceKind.SaleReturn)
                && v.Date >= request.From && v.Date <= request.To)
            .Select(v => new { Id = v.Id, Visitor = v.BrokerId!.Value, Kind = v.Kind, Total = v.Total })
            .ToListAsync(cancellationToken);
        // Only sale invoice ids are collected, so amountByInvoice holds sale invoices only and the
        // return term in settledNet finds no entries and adds 0.
        var visitorIds = visitorInvoices.Where(v => v.Kind == InvoiceKind.Sale).Select(v => v.Id).ToList();
        // A settlement counts only when its treasury document is also dated inside the range; a
        // payment dated after To is not included here.
        var settled = await database.InvoiceSettlements.AsNoTracking()
            .Where(s => visitorIds.Contains(s.InvoiceId))
            .Join(database.TreasuryDocs.AsNoTracking(), s => s.DocId, t => t.Id, (s, d) => new { s, d })
            .Where(x => x.d.Date >= request.From && x.d.Date <= request.To)
            .Select(x => new { x.s.InvoiceId, x.s.Amount })
            .ToListAsync(cancellationToken);
        // Several settlements on one invoice are summed, e.g. 300 and 200 give 500 for that
        // invoice.
        var amountByInvoice = settled.GroupBy(x => x.InvoiceId).ToDictionary(g => g.Key, g => g.Sum(z => z.Amount));

        // Rows are built from this list, so a broker with no invoices in the range gets no row
        // even if they own a route.
        var routeVisitorIds = visitorInvoices.Select(v => v.Visitor).Distinct().ToList();
        var visitorNames = await database.Parties.AsNoTracking()
            .Where(p => routeVisitorIds.Contains(p.Id)).ToDictionaryAsync(p => p.Id, p => p.Name, cancellationToken);
        // Active routes are loaded once and filtered per broker in memory below.
        var routes = await database.VisitRoutes.AsNoTracking().Where(r => r.IsActive).ToListAsync(cancellationToken);

        return routeVisitorIds.Select(vid =>
        {
            var sold = visitorInvoices.Where(v => v.Visitor == vid && v.Kind == InvoiceKind.Sale).Sum(v => v.Total);
            var returned = visitorInvoices.Where(v => v.Visitor == vid && v.Kind == InvoiceKind.SaleReturn).Sum(v => v.Total);
            var net = sold - returned;
            // Settled net is worked out only when net sales are positive; otherwise it stays 0.
            var settledNet = net > 0
                ? visitorInvoices.Where(v => v.Visitor == vid && v.Kind == InvoiceKind.Sale).Sum(v => amountByInvoice.GetValueOrDefault(v.Id, 0))
                  - visitorInvoices.Where(v => v.Visitor == vid && v.Kind == InvoiceKind.SaleReturn).Sum(v => amountByInvoice.GetValueOrDefault(v.Id, 0))
                : 0;
            // Rate is null when net is zero or negative, which also forces the commission to 0.
            decimal? rate = net > 0 ? CommissionMath.RateFor(net, thresholds) : null;
            // The rate is a percentage and the result is floored, e.g. settledNet 12,345,678 at
            // rate 2.5 gives 308,641.95, stored as 308,641.
            var commission = rate is { } r ? (long)Math.Floor(settledNet * r / 100) : 0;
            // Picks the broker's most recently updated active route; With attaches its id, or null
            // when the broker has none.
            var route = routes.Where(r => r.BrokerId == vid).OrderByDescending(r => r.UpdatedAtUtc).FirstOrDefault();
            return new CommissionRow(vid, visitorNames.GetValueOrDefault(vid) ?? "—", sold, returned, net, settledNet,
                rate, commission, routes.Count(r => r.Id != (route?.Id ?? Guid.Empty) || r.BrokerId == vid) == 0
                    ? null
                    : routes.Count(r => r.BrokerId == vid)).With(route?.Id);
        }).OrderByDescending(r => r.Commission).ToList();
    }

    /// <summary>
    /// Posts the commissions for a date range and returns the id of the journal voucher.
    /// </summary>
    public async Task<Guid> Handle(PostCommissions c, CancellationToken cancellationToken)
    {
        var settings = await this.settings.Get<GeneralSettings>(cancellationToken);
        // Reusing the list handler keeps the posted amounts identical to what the list shows for
        // the same range.
        var rows = await Handle(new ListCommissions(c.From, c.To), cancellationToken);
        // Only rows with positive net, settled amount and commission are posted; with none, a
        // SoldalinException is thrown before anything is added.
        var positives = rows.Where(r => r.Net > 0 && r.Settled > 0 && r.Commission > 0).ToList();
        if (positives.Count == 0) throw new SoldalinException("هیچ ردیف قابل ثبتی در این بازه نیست.");

        // The default cash account from settings is the credit side of the payment voucher.
        var cashId = entry.ParsedGuid(settings.DefaultCashAccountId);
        // The expense account is code 6200, or 6000 when no 6200 exists; SingleAsync throws when
        // 6000 is also missing.
        var commAccount = database.Accounts.SingleOrDefault(x => x.Code == "6200" && !x.IsDeleted)
            ?? (await database.Accounts.SingleAsync(x => x.Code == "6000" && !x.IsDeleted));
        // The journal voucher credits each broker's 2220 liability account and debits the expense
        // account with the total.
        var voucher = new Voucher
        {
            Kind = VoucherKind.Journal,
            Reference = $"تسویه پورسانت {c.From:yyyy-MM-dd}..{c.To:yyyy-MM-dd}",
            Date = c.ToDate,
            Lines = positives.Select(r =>
            {
                // Each broker has their own 2220 account keyed by PartyId; one is created and
                // added to the context when none exists.
                var account = database.Accounts.SingleOrDefault(x => x.Code == "2220" && !x.IsDeleted
                    && x.PartyId == r.Visitor && !x.IsDeleted);
                if (account is null)
                    database.Accounts.Add(account = new Account { Name = "بابت پورسانت — ", Code = "2220", Group = AccountGroup.ShortTermLiability, Type = AccountType.Ap, NormalBalance = NormalBalance.Credit, PartyId = r.Visitor, IsActive = true });
                return new VoucherLine { AccountId = account.Id, Debit = 0, Credit = r.Commission, Description = r.VisitorName };
            }).ToList()
        };
        // The single debit equals the sum of the visitor credits, which keeps the journal
        // balanced.
        voucher.Lines.Add(new VoucherLine { AccountId = commAccount.Id, Debit = positives.Sum(r => r.Commission), Credit = 0, Description = "پورسانت فروش" });
        // Scans the locally tracked 2220 accounts of the posted brokers and calls Add again on any
        // whose Id is still the default value.
        foreach (var r in positives)
            if (database.Accounts.Local.FirstOrDefault(a => a.Code == "2220" && a.PartyId == r.Visitor) is var acc && acc != null && acc.Id == default)
                database.Accounts.Add(acc);
        // The payment voucher reverses each broker's liability against cash, e.g. commissions 400
        // and 600 are credited in the journal, then debited here with 1000 credited to cash, so
        // each 2220 account nets to zero for the batch.
        var paymentVoucher = new Voucher
        {
            Kind = VoucherKind.Payment,
            Reference = $"پرداخت تسویه پورسانت {c.From:yyyy-MM-dd}",
            Date = c.ToDate,
            Lines = [
                ..positives.Select(r =>
                {
                    // The tracked local copy is tried first so accounts created above but not yet
                    // saved are found; otherwise the database is queried.
                    var pmt = database.Accounts.Local.FirstOrDefault(a => a.Code == "2220" && a.PartyId == r.Visitor) ?? database.Accounts.Single(a => a.Code == "2220" && a.PartyId == r.Visitor);
                    return new VoucherLine { AccountId = pmt.Id, Debit = r.Commission, Credit = 0, Description = r.VisitorName };
                }),
                new() { AccountId = cashId, Debit = 0, Credit = positives.Sum(r => r.Commission), Description = "پرداخت پورسانت" },
            ],
        };

        // The untracked lookup by the journal voucher's id is passed to SaveAsync as its prior
        // state.
        var before = await database.Vouchers.AsNoTracking().FirstOrDefaultAsync(v => v.Id == voucher.Id);
        // The payment voucher is only added to the context, while the journal voucher goes through
        // entry.SaveAsync.
        database.Vouchers.Add(paymentVoucher);
        var id = (await entry.SaveAsync(voucher, before)).Id;
        return id;
    }

    /// <summary>
    /// Lists every route, newest update first, each projected against today's date from settings.
    /// </summary>
    public async Task<IReadOnlyList<RouteRow>> Handle(ListRoutes _, CancellationToken cancellationToken)
    {
        var rows = await database.VisitRoutes.AsNoTracking().ToListAsync();
        var day = await settings.Today();
        return rows.OrderByDescending(r => r.UpdatedAtUtc)
                   .Select(r => r.Row(day))
                   .ToList();
    }

    /// <summary>
    /// Throws NotFoundException for an unknown id; entry.NearbyParties runs on the stops before the
    /// view is built.
    /// </summary>
    public async Task<RouteView> Handle(GetRoute c, CancellationToken cancellationToken)
    {
        var route = await database.VisitRoutes.SingleOrDefaultAsync(r => r.Id == c.Id)
            ?? throw new NotFoundException("مسیر ویزیت", c.Id);
        await entry.NearbyParties(route.Stops);
        var day = await settings.Today();
        return route.View(day);
    }

    /// <summary>
    /// With an Id the tracked route is loaded and updated; without one a new route is built.
    /// </summary>
    public async Task<Guid> Handle(SaveRoute c, CancellationToken cancellationToken)
    {
        var route = c.Id is { } id
            ? await database.VisitRoutes.SingleOrDefaultAsync(r => r.Id == id)
                ?? throw new NotFoundException("مسیر ویزیت", id.ToString())
            : new VisitRoute();
        // isNew relies on the route's Id still being Guid.Empty before the save.
        var isNew = route.Id == Guid.Empty;
        // The snapshot is read before any field is changed, so it holds the prior values.
        var before = isNew ? null : await database.VisitRoutes.AsNoTracking().SingleOrDefaultAsync(r => r.Id == route.Id);
        // A new owner of a live route is notified that the route was handed over to them.
        var oldOwner = isNew ? Guid.Empty : route.BrokerId;
        route.Title = c.Title;
        route.Weekday = c.Weekday;
        route.IsActive = c.IsActive;
        route.BrokerId = c.BrokerId;
        route.StreetId = c.StreetId;
        route.Notes = c.Notes;
        // Stops are replaced as a whole from the command, with ids parsed by entry.ParsedGuid.
        route.ReplaceStops(c.Stops, entry.ParsedGuid);
        await entry.SaveAsync(route, before);
        // A new active route notifies its broker, with different text when it has no stops; an
        // existing active route notifies only a changed broker; inactive routes send nothing.
        if (isNew && c.IsActive && c.BrokerId is { } owner)
            await entry.Push.Push(owner,
                c.Stops.Count == 0 ? $"مسیر «{c.Title}» برای شما تعریف شد." : $"مسیر «{c.Title}» برای شما فعال شد.",
                "", ("kind", "route"));
        else if (!isNew && c.IsActive && oldOwner != c.BrokerId && c.BrokerId is { } assignee)
            await entry.Push.Push(assignee, $"مسیر «{c.Title}» به شما منتقل شد.",
                "", ("kind", "route"));
        return route.Id;
    }

    public async Task<Done> Handle(MoveStop c, CancellationToken cancellationToken)
    {
        // Stops with DeletedAtUtc set are treated as missing.
        var stop = await database.Set<RouteStop>().SingleOrDefaultAsync(s => s.Id == c.StopId && s.DeletedAtUtc == null)
            ?? throw new NotFoundException("محل توقف", c.StopId);
        // A stop whose IsCurrent is set is left as is and nothing is saved.
        if (stop.IsCurrent) return new Done();
        // The position is stamped with the caller's id, null when anonymous, and the Persian
        // year-month of today.
        stop.SetPosition(c.Latitude, c.Longitude, null, entry.Caller?.Id, (await settings.Today()).PersianYearMonth);
        await entry.SaveAsync(stop);
        return new Done();
    }

    public async Task<Guid> Handle(RecordVisit c, CancellationToken cancellationToken)
    {
        var route = await database.VisitRoutes.SingleOrDefaultAsync(r => r.Id == c.RouteId)
            ?? throw new NotFoundException("مسیر ویزیت", c.RouteId.ToString());
        // The party must be a stop on the route; SingleOrDefault also throws if the party appears
        // on it twice.
        var stop = route.Stops.SingleOrDefault(s => s.PartyId == c.PartyId)
            ?? throw new ValidationException("مشتری در این مسیر نیست.", nameof(c.PartyId));
        // The visit date is set before position handling so every branch below saves it.
        stop.LastVisitedOn = await settings.Today();
        if (c.Check is { } want) stop.RecordCheck(want, entry.Caller?.Id);
        if (c.BrokerLatitude is { } lat && c.BrokerLongitude is { } lng)
        {
            var month = (await settings.Today()).PersianYearMonth;
            // A route with a broker stores the position on the route; otherwise a non-current stop
            // stores it; otherwise the route is saved without a position.
            if (route.BrokerId is { } driver)
            {
                route.SetPosition(driver, lat, lng, null, month);
                await entry.SaveAsync(route);
            }
            else if (!stop.IsCurrent)
            {
                // No owner on the route: fall back to the per-stop path so the position still lands.
                stop.SetPosition(lat, lng, null, entry.Caller?.Id, month);
                await entry.SaveAsync(stop);
            }
            else await entry.SaveAsync(route);
        }
        else await entry.SaveAsync(route);
        // Returns the visited stop's id, not the route's.
        return stop.Id;
    }

    public async Task<Done> Handle(ApproveOrderCredit c, CancellationToken cancellationToken)
    {
        var order = await database.SalesOrders.SingleOrDefaultAsync(o => o.Id == c.OrderId)
            ?? throw new NotFoundException("سفارش فروش", c.OrderId.ToString());
        // Approval needs a signed-in caller, whose id is recorded as approver; otherwise
        // UnauthorizedAppException is thrown.
        order.ApproveCredit(entry.Caller?.Id ?? throw new UnauthorizedAppException("تایید اعتبار نیاز به ورود کاربر دارد."));
        await entry.SaveAsync(order);
        return new Done();
    }

    public async Task<IReadOnlyList<DispatchRow>> Handle(ListDispatchOrders _, CancellationToken cancellationToken)
    {
        var stores = await entry.StoreScope.Options();
        // Orders qualify when their warehouse is among the caller's stores, credit is approved
        // where required, and status is Confirmed, Processed or PartiallyReserved.
        var orders = await database.SalesOrders.AsNoTracking()
            .Where(o => stores.Any(s => s.Id == o.WarehouseId)
                && (!o.ApprovalRequired || o.CreditApprovedById != null)
                && (o.Status == SalesOrderStatus.Confirmed || o.Status == SalesOrderStatus.Processed
                    || o.Status == SalesOrderStatus.PartiallyReserved))
            .ToListAsync();
        var stockScope = entry.BranchIds(o => o.GetCurrentMonth().BranchId);
        // Available stock per brand is Amount minus Reserved summed over balances whose route is
        // active and, when a branch scope exists, inside it.
        var onHand = await database.StockBalances.AsNoTracking()
            .Where(b => b.GetCurrentMonth() != null && database.VisitRoutes.IgnoreQueryFilters().Any(vr => vr.Id == b.RouteId && vr.IsActive)
                && (stockScope == null || database.VisitRoutes.IgnoreQueryFilters().Any(vr => vr.Id == b.RouteId && stockScope.Contains(vr.BranchId))))
            .GroupBy(b => b.BrandId)
            .Select(g => new { BrandId = g.Key, OnHand = g.Sum(b => b.Amount - b.Reserved) })
            .ToListAsync();
        // Orders are grouped by brand, broker and warehouse, keeping the count and the oldest
        // order date.
        var meta = orders
            .GroupBy(o => new { o.BrandId, o.BrokerId, o.WarehouseId }, o => o.OrderDate)
            .Select(g => (g.Key.BrandId, g.Key.BrokerId, g.Key.WarehouseId, Count: g.Count(), Oldest: g.Min()))
            .ToList();
        // With no qualifying orders the name and stay lookups are skipped.
        if (meta.Count == 0) return [];
        var names = await database.Parties.AsNoTracking()
            .Where(p => meta.Select(m => m.BrokerId).Contains(p.Id)).ToDictionaryAsync(p => p.Id, p => p.Name);
        // Warehouses without a stay setting fall back to 365 days below.
        var stays = await StayInBin.Days(entry, stores.Select(s => s.Id));
        return [.. meta.Select(m =>
        {
            var built = onHand.SingleOrDefault(o => o.BrandId == m.BrandId);
            // The last value is the oldest order day plus the warehouse stay, e.g. day number 1000
            // with 30 days gives 1030.
            return new DispatchRow(m.BrandId, BrandNames.Name(m.BrandId), m.BrokerId,
                names.GetValueOrDefault(m.BrokerId) ?? "—", m.WarehouseId, m.Count, built?.OnHand ?? 0, m.Oldest.Day.DayNumber,
                m.Oldest.Day.AddDays(stays.GetValueOrDefault(m.WarehouseId, 365)).DayNumber);
        }).OrderBy(r => r.EarliestOrderDay)];
    }

    public async Task<Guid> Handle(DeliverOrder c, CancellationToken cancellationToken)
    {
        // The order must exist and belong to the requested warehouse, else an exception is thrown
        // before any delivery is created.
        var order = await database.SalesOrders.SingleOrDefaultAsync(o => o.Id == c.OrderId) ?? throw new NotFoundException("سفارش فروش", c.OrderId.ToString());
        if (order.WarehouseId != c.WarehouseId) throw new SoldalinException("سفارش برای این انبار ثبت نشده است.");
        // The delivery copies the order's reference so it can be shown without loading the order.
        var delivery = new Delivery { Reference = c.Reference, SalesOrderId = order.Id, OrderReference = order.Reference, WarehouseId = c.WarehouseId };
        await database.Deliveries.AddAsync(delivery);
        await entry.SaveAsync(delivery);
        return delivery.Id;
    }
}
