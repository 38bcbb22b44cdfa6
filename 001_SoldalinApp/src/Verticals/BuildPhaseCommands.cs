using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// مرحلهٔ ساخت را یک پله جلو می‌برد.
/// </summary>
[Permission("invoices.write")]
[Audited("مرحله سفارش ساخت")]
public sealed record AdvanceBuildOrder(Guid Id) : ICommand<BuildStage>;

/// <summary>
/// تحویل سفارش ساخت با ردیف‌های پرداخت.
/// </summary>
[Permission("invoices.post")]
[Audited("تحویل سفارش ساخت")]
public sealed record DeliverBuildOrder(Guid Id, IReadOnlyList<PaymentLineDto> Payments) : ICommand<Guid>;
