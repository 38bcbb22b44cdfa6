/*
 * Builds the dispatch list rows for sale orders. It loads up to 300 non-cancelled sale orders,
 * then runs separate queries for their lines joined to item unit factors, for customer and broker
 * names, and for active visit routes. It then combines these in memory, one row per order, and
 * adjusts each row's dispatch state from a credit check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class DistributionHandlers :
    IHandler<ListRoutes, IReadOnlyList<RouteRow>>,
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
    /// A null onlyIds lists all orders. Otherwise only the given ids are kept, still capped at 300.
    /// </summary>
    private async Task<List<DispatchRow>> BuildDispatchRows(IReadOnlyCollection<Guid>? onlyIds, CancellationToken ct)
    {
        // Take(300) follows the ordering, so it keeps the newest orders by date, then by number.
        var orders = await database.Invoices.AsNoTracking()
            .Where(x => x.Kind == InvoiceKind.SaleOrder &&
                        x.Status != InvoiceStatus.Cancelled &&
                        (onlyIds == null || onlyIds.Contains(x.Id)))
            .OrderByDescending(x => x.Date).ThenByDescending(x => x.Number)
            .Take(300).ToListAsync(ct);

        var visibleIds = orders.Select(o => o.Id).ToList();
        var lines = await database.InvoiceLines.AsNoTracking()
            .Where(l => visibleIds.Contains(l.InvoiceId))
            .Join(database.Items.AsNoTracking(), l => l.ItemId, i => i.Id,
                (l, i) => new { l.InvoiceId, l.Quantity, i.SecondUnitFactor })
            .ToListAsync(ct);

        // Customer and broker ids share one dictionary, so a single query resolves both kinds of
        // name.
        var loadedIds = orders.Select(o => o.PartyId)
            .Concat(orders.Where(o => o.BrokerId != null).Select(o => o.BrokerId!.Value))
            .Distinct().ToList();
        var parties = await database.Parties.AsNoTracking()
            .Where(p => loadedIds.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        var routes = await database.VisitRoutes.AsNoTracking()
            .Where(r => r.IsActive).ToListAsync(ct);

        var rows = new List<DispatchRow>();
        foreach (var o in orders)
        {
            // A stored None becomes CreditHold when the customer's assessment reports over limit,
            // and a stored CreditHold is shown as Ready. Each None order awaits its own
            // assessment, one after another.
            var state = (DispatchState)o.DispatchState;
            if (state == DispatchState.None && (await risk.Assess(o.PartyId, ct)).OverCreditLimit)
                state = DispatchState.CreditHold;
            else if (state == DispatchState.CreditHold)
                state = DispatchState.Ready;
            // If no active route has the customer among its stops, the row shows "—".
            var route = routes.FirstOrDefault(r => VisitRouteStopIds(r).Contains(o.PartyId))?.Name ?? "—";
            // Quantity sums CeilingQuotient of each line's quantity by its item's second-unit
            // factor. Missing names show "—".
            rows.Add(new DispatchRow(o.Id, o.Number,
                parties.GetValueOrDefault(o.PartyId, "—"), route,
                o.BrokerId is { } b ? parties.GetValueOrDefault(b, "—") : "—",
                lines.Where(l => l.InvoiceId == o.Id).Sum(l => CeilingQuotient(l.Quantity, l.SecondUnitFactor)),
                o.Total, state));
        }
        return rows;
    }
}
