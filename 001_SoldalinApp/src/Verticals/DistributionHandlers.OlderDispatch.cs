/*
 * Moves orders through numeric dispatch states. Loading accepts only orders at state 2, records a
 * numbered load sheet and sets the orders to 3. Dispatching moves any state-2 orders to 3, and
 * delivery moves one state-3 order to 4. Each handler works through the shared database context
 * and saves once before returning. Loading also builds a per-item quantity summary for the
 * returned sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;
using Soldalin.Moadian;

namespace Soldalin.App.Verticals;

public sealed partial class DistributionHandlers(
    SoldalinContext database,
    DocumentNumberer numbering,
    TimeProvider clock) :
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
    public async Task<LoadSheetView> HandleAsync(LoadOrders q, CancellationToken ct)
    {
        if (q.OrderIds.Count == 0)
            throw new DomainException(R.AtLeastOneLine, R.LoadOrders);
        var rows = await LoadDispatchRows(q.OrderIds, ct);
        // Every loaded row must be at state 2, and a single row at any other state rejects the
        // whole request.
        if (rows.Any(r => r.State != 2))
            throw new DomainException(R.LoadOrdersOnlyApproved, R.LoadOrders);
        var total = rows.Sum(r => r.Weight);
        // A capacity of zero or less skips the weight check: capacity 1000 with a total of 1200
        // throws, while capacity 0 lets any total through.
        if (q.Capacity > 0 && total > q.Capacity)
            throw new DomainException(
                $"بار این سفارش ها ({PersianText.Number(total, 3)} کیلوگرم) از ظرفیت وسیله ({PersianText.Number(q.Capacity)} کیلوگرم) بیشتر است.",
                R.LoadOrders);

        var sheet = new LoadSheet
        {
            Number = await numbering.Next(DocumentDocType.LoadSheet, ct: ct),
            Date = clock.Today,
            Vehicle = PersianText.Normalize(q.Vehicle).Trim(),
            Capacity = q.Capacity,
            Orders = string.Join(',', q.OrderIds)
        };
        database.LoadSheets.Add(sheet);
        foreach (var inv in await database.Invoices.Where(i => q.OrderIds.Contains(i.Id)).ToListAsync(ct))
            inv.DispatchState = 3;
        await database.SaveChangesAsync(ct);

        // Lines are read untracked and grouped in memory by item name and second-unit factor.
        // Boxes add each line's rounded quantity times factor, so quantities 2.5 and 3 at factor
        // 12 give 30 + 36 = 66. A factor of 0 gives no second name.
        var lines = (await database.InvoiceLines.AsNoTracking().Where(l => q.OrderIds.Contains(l.InvoiceId))
            .Join(database.Items.AsNoTracking(), l => l.ItemId, i => i.Id,
                (l, i) => new { i.Name, l.Quantity, i.SecondUnitFactor })
            .ToListAsync(ct))
            .GroupBy(l => (l.Name, l.SecondUnitFactor))
            .Select(g => new LoadLine(g.Key.Name, g.Key.SecondUnitFactor == 0 ? null : g.Key.Name + " بسته کوچک",
                g.Sum(l => l.Quantity), g.Sum(l => Math.Round(l.Quantity * g.Key.SecondUnitFactor))))
            .OrderByDescending(l => l.Boxes)
            .ToList();

        // The rows were read before the update, so their State is set to 3 here to match what was
        // saved.
        return new LoadSheetView(sheet.Number, sheet.Date, sheet.Vehicle, sheet.Capacity, total,
            rows.Select(r => r with { State = 3 }).ToList(), lines);
    }

    public async Task<Done> HandleAsync(DispatchOrders c, CancellationToken ct)
    {
        // Unknown ids and orders not at state 2 are skipped without an error.
        var invs = await database.Invoices.Where(i => c.OrderIds.Contains(i.Id) && i.DispatchState == 2).ToListAsync(ct);
        foreach (var inv in invs)
            inv.DispatchState = 3;
        await database.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Guid> HandleAsync(DeliverOrder c, CancellationToken ct)
    {
        // Only invoices with Type 2 are matched, and any other id throws as not found.
        var inv = await database.Invoices.SingleOrDefaultAsync(i => i.Id == c.OrderId && i.Type == 2, ct)
                  ?? throw new DomainException(R.DeliverOrder, R.OrderNotFound);
        // Only state 3 can move to 4, so delivering the same order twice throws on the second
        // call.
        if (inv.DispatchState != 3)
            throw new DomainException(R.DeliverOrder, R.DeliverOnlyDispatched);
        inv.DispatchState = 4;
        await database.SaveChangesAsync(ct);
        return inv.Id;
    }
}
