
/*
 * Declares three distribution commands, each needing a permission, tagged with the distribution
 * module and audited under its own label: loading orders onto a vehicle returns a load sheet,
 * dispatching returns Done, delivering returns a Guid.
 */
namespace Soldalin.App.Verticals;

[Permission("invoices.write"), Module("distribution"), Audited("بارگیری سفارش‌ها")]
public sealed record LoadOrders(IReadOnlyList<Guid> OrderIds, string Vehicle, int Capacity) : ICommand<LoadSheetView>;

[Permission("invoices.write"), Module("distribution"), Audited("ارسال بار")]
public sealed record DispatchOrders(IReadOnlyList<Guid> OrderIds) : ICommand<Done>;

[Permission("invoices.post"), Module("distribution"), Audited("تحویل سفارش")]
public sealed record DeliverOrder(Guid OrderId) : ICommand<Guid>;
