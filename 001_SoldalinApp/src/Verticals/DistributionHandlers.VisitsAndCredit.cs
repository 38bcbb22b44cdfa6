#nullable enable

using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Distribution logistics: visit routes and their stop order, visit records, the
/// dispatch list, order credit approval, load sheets and visitor commissions.
/// </summary>
public sealed partial class DistributionHandlers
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
      IHandler<PostCommissions, Guid> {

    // ----------------------------------------------------------------- routes

    /// <summary>Move a stop one step up/down — re-sequences this route.</summary>
    public async Task<Done> Handle(MoveStop c, CancellationToken ct = default) {
        VisitRoute r = await database.VisitRoutes.FirstOrDefaultAsync(x => x.Id == c.RouteId, ct)
                       ?? throw new NotFoundException("مسیر یافت نشد");
        List<Guid> order = VisitRouteStopIds(r);
        int from = order.IndexOf(c.PartyId), to = from + Math.Sign(c.By);
        // An unknown party gives from = -1 and is ignored; moving the first stop up or the last
        // stop down falls outside the list and changes nothing. Math.Sign caps any By at one step,
        // so By = 3 moves a single position and By = 0 swaps the stop with itself.
        if (from < 0 || to < 0 || to >= order.Count)
            return default;
        (order[from], order[to]) = (order[to], order[from]);   // swap → new sequence
        // Stops are stored as a comma-joined list of ids, so the whole sequence is rewritten after
        // the swap.
        r.Stops = string.Join(',', order);
        await database.SaveChangesAsync(ct);
        return default;
    }

    // ----------------------------------------------------------------- visits

    /// <summary>
    /// Log a visit. An order result is attributed to the visiting sales agent as the
    /// order's broker when the order has none yet.
    /// </summary>
    public async Task<Guid> Handle(RecordVisit c, CancellationToken ct = default) {
        string result = PersianText.Normalize(c.Reason).Trim();
        // A visit needs either an order or a non-empty result once the reason is normalized and
        // trimmed; whitespace alone counts as empty.
        if (c.OrderId is null && result.Length == 0)
            throw new DomainException("یکی از گزینه‌های نتیجهٔ ویزیت را انتخاب کنید",
                "فقط سفارش ارسال‌شدهٔ بدون گزارش نهایی قابل بررسی است");
        var v = new VisitRecord {
            VisitorId = c.VisitorId, PartyId = c.PartyId, Date = clock.Today,
            OrderInvoiceId = c.OrderId,
            Result = c.OrderId is not null ? VisitResults.Ordered : result,
        };
        database.VisitRecords.Add(v);
        // An existing broker is never overwritten, and a missing order id still saves the visit
        // without an error.
        if (c.OrderId is { } orderId
            && await database.Invoices.FirstOrDefaultAsync(f => f.Id == orderId, ct) is { } o
            && o.BrokerId is null)
            o.BrokerId = c.VisitorId;
        // The visit and the broker change are saved together in one call.
        await database.SaveChangesAsync(ct);
        return v.Id;
    }

    // ------------------------------------------------------- load & commission

    public async Task<Done> Handle(ApproveOrderCredit c, CancellationToken ct = default) {
        Invoice inv = await database.Invoices.FirstOrDefaultAsync(
                          f => f.Id == c.OrderId && f.Kind == InvoiceKind.SaleOrder, ct)
                      ?? throw new NotFoundException("سفارش یافت نشد");
        // Only an order still at None can be approved; it moves to Queued.
        if (inv.DispatchState != (int)DispatchState.None)
            throw new DomainException("این سفارش برگشت اعتبار دارد نثبت شده",
                "فقط سفارش ارسال‌شدهٔ بدون گزارش نهایی قابل بررسی است");
        inv.DispatchState = (int)DispatchState.Queued;
        await database.SaveChangesAsync(ct);
        return default;
    }
}
