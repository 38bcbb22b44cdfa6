using Soldalin.App.Treasury;

namespace Soldalin.App.Sales;

/// <summary>ثبت طرح اقساط.</summary>
[Permission("installments.write"), Module("installments"), Audited("ثبت طرح اقساط")]
public sealed record CreatePlan(Guid InvoiceId, InstallmentPlanDto Plan) : ICommand<Guid>;

/// <summary>دریافت قسط.</summary>
[Permission("installments.write"), Module("installments"), Audited("دریافت قسط")]
public sealed record RecordInstallmentPayment(
    Guid PlanId, DateOnly Date, long Amount, long Penalty, IReadOnlyList<PaymentLineDto> Lines)
    : ICommand<Guid>;

/// <summary>برگشت دریافت قسط.</summary>
[Permission("installments.write"), Module("installments"), Audited("برگشت دریافت قسط")]
public sealed record ReverseInstallmentPayment(Guid PaymentId) : ICommand<Done>;

/// <summary>لغو طرح اقساط.</summary>
[Permission("installments.write"), Module("installments"), Audited("لغو طرح اقساط")]
public sealed record CancelPlan(Guid PlanId) : ICommand<Done>;

/// <summary>داشبورد وصول اقساط.</summary>
[Permission("installments.read"), Module("installments")]
public sealed record GetCollections() : IQuery<CollectionsDashboard>;

/// <summary>تقویم اقساط یک ماه شمسی.</summary>
[Permission("installments.read"), Module("installments")]
public sealed record GetInstallmentCalendar(int JalaliYear, int JalaliMonth)
    : IQuery<IReadOnlyList<CalendarDay>>;

/// <summary>برج نظارت روز.</summary>
[Permission("installments.read"), Module("installments")]
public sealed record GetCalendarDay(DateOnly Date) : IQuery<CalendarDayView>;
