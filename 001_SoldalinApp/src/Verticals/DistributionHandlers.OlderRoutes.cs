/*
 * Reads and saves visit routes. The read path loads a route, its stop parties and visitor, today's
 * visit records by that visitor at those stops, and the totals of invoices linked to those visits,
 * then builds a stop view in the order VisitRouteStopIds returns. The save path checks the name
 * and visitor, then creates or updates the route with normalized text and a deduplicated stop
 * list.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class DistributionHandlers
{
    public async Task<RouteView> HandleAsync(GetRoute request, CancellationToken cancellationToken)
    {
        var route = await database.VisitRoutes.AsNoTracking().FirstOrDefaultAsync(x => x.Id == request.Id, cancellationToken) ?? throw new NotFoundException("مسیر یافت نشد.");
        var routeStopIds = VisitRouteStopIds(route);
        // The visitor is fetched in the same query so its name can be shown without a second
        // lookup.
        var partiesById = await database.Parties.AsNoTracking().Where(x => routeStopIds.Contains(x.Id) || x.Id == route.VisitorId).ToDictionaryAsync(x => x.Id, cancellationToken);
        var visitDate = clock.Today;
        var visits = await database.VisitRecords.AsNoTracking().Where(x => x.Date == visitDate && x.VisitorId == route.VisitorId && routeStopIds.Contains(x.PartyId)).ToListAsync(cancellationToken);
        // Despite the name, this collects invoice ids taken from visits that produced an order.
        var visitedPartyIds = visits.Where(x => x.OrderInvoiceId.HasValue).Select(x => x.OrderInvoiceId!.Value).ToList();
        var orderAmounts = await database.Invoices.AsNoTracking().Where(x => visitedPartyIds.Contains(x.Id)).ToDictionaryAsync(x => x.Id, x => x.Total, cancellationToken);
        // Stop ids with no matching party are dropped here, so the partiesById lookup in BuildStop
        // cannot miss.
        return new(route.Id, route.Name, route.VisitorId, partiesById.GetValueOrDefault(route.VisitorId)?.Name ?? "—", route.Days, routeStopIds.Where(partiesById.ContainsKey).Select(BuildStop).ToList());

        StopView BuildStop(Guid id)
        {
            var visit = visits.FirstOrDefault(x => x.PartyId == id);
            // The amount is 0 when there is no visit, the visit has no invoice, or the invoice was
            // not found.
            return new StopView(id, partiesById[id].Name, visit is not null, visit?.OrderInvoiceId is { } invoiceId ? orderAmounts.GetValueOrDefault(invoiceId) : 0);
        }
    }

    public async Task<Guid> HandleAsync(SaveRoute request, CancellationToken cancellationToken)
    {
        if (PersianText.Normalize(request.Name).Trim().Length == 0) throw new DomainException("نام مسیر الزامی است.", Schema.StringTable.GetString485());
        if (!await database.Parties.AnyAsync(x => x.Id == request.VisitorId, cancellationToken)) throw new DomainException("ویزیتور نامعتبر است.", Schema.StringTable.GetString485());
        // A null Id creates and tracks a new route; otherwise the existing route is loaded tracked
        // so the assignments below are saved.
        var route = request.Id is { } routeId ? await database.VisitRoutes.FirstOrDefaultAsync(x => x.Id == routeId, cancellationToken) ?? throw new NotFoundException("مسیر یافت نشد.") : database.VisitRoutes.Add(new()).Entity;
        // Stops are deduplicated and comma-joined, so [a, b, a] is stored as "a,b".
        route.Name = PersianText.Normalize(request.Name).Trim(); route.VisitorId = request.VisitorId; route.Days = PersianText.Normalize(request.Days).Trim(); route.Stops = string.Join(',', request.Stops.Distinct());
        await database.SaveChangesAsync(cancellationToken);
        return route.Id;
    }
}
