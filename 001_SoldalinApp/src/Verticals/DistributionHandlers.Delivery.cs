/*
 * Delivers a sale order by loading it, checking its dispatch state, having the dispatcher convert
 * it into a sale invoice and post that invoice, then marking the order delivered. The order's
 * state changes only after both dispatched commands return.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class DistributionHandlers :
    IHandler<ListRoutes, IReadOnlyList<RouteRow>>, IHandler<GetRoute, RouteView>, IHandler<SaveRoute, Guid>,
    IHandler<MoveStop, Done>, IHandler<RecordVisit, Guid>, IHandler<ListDispatchOrders, IReadOnlyList<DispatchRow>>,
    IHandler<ApproveOrderCredit, Done>, IHandler<LoadOrders, LoadSheetView>, IHandler<DispatchOrders, Done>,
    IHandler<DeliverOrder, Guid>, IHandler<ListCommissions, IReadOnlyList<CommissionRow>>, IHandler<PostCommissions, Guid>
{
    // The delivered order converts to a real invoice, which is then posted.
    public async Task<Guid> Handle(DeliverOrder c, CancellationToken ct)
    {
        var order = await database.Invoices.FirstOrDefaultAsync(i => i.Id == c.OrderId && i.Kind == InvoiceKind.SaleOrder, ct)
            ?? throw new NotFoundException("Order not found.");
        // Priced and Dispatched orders pass; any other state, Delivered included, is rejected, so
        // one order can't be delivered twice.
        if (order.DispatchState is not ((int)DispatchState.Priced or (int)DispatchState.Dispatched))
            throw new DomainException("Only a dispatched order can be delivered.", "dispatch.not-dispatched");

        var invoiceId = await dispatcher.Run<Guid>(new Sales.ConvertInvoice(order.Id, InvoiceKind.Sale), ct);
        // The new invoice's id is posted, not the order's.
        await dispatcher.Run<Done>(new Sales.PostInvoice(invoiceId, null, null, null), ct);
        order.DispatchState = (int)DispatchState.Delivered;
        // Persists the order's Delivered state; the caller gets the invoice id.
        await database.SaveChangesAsync(ct);
        return invoiceId;
    }
}
