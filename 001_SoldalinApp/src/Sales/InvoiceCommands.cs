/*
 * Immutable command records for sales invoices, each gated by a permission name and tagged with an
 * audit label; the ICommand type argument is the result: Guid for SaveInvoice, ConvertInvoice and
 * QuickSale, Done otherwise.
 */
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

[Permission("invoices.write"), Audited("ذخیره فاکتور")]
public sealed record SaveInvoice(InvoiceDto Invoice) : ICommand<Guid>;

/// <summary>
/// Payments, Plan and DueDate default to null, so only Id is required.
/// </summary>
[Permission("invoices.post"), Audited("قطعی کردن فاکتور")]
public sealed record PostInvoice(
    Guid Id,
    IReadOnlyList<PaymentLineDto>? Payments = null,
    InstallmentPlanDto? Plan = null,
    DateOnly? DueDate = null) : ICommand<Done>;

[Permission("invoices.post"), Audited("برگرداندن فاکتور به پیش‌نویس")]
public sealed record UnpostInvoice(Guid Id) : ICommand<Done>;

[Permission("invoices.post"), Audited("ابطال فاکتور")]
public sealed record CancelInvoice(Guid Id) : ICommand<Done>;

[Permission("invoices.write"), Audited("حذف پیش‌نویس فاکتور")]
public sealed record DeleteInvoice(Guid Id) : ICommand<Done>;

[Permission("invoices.write"), Audited("تبدیل سند فروش")]
public sealed record ConvertInvoice(Guid Id, InvoiceKind To) : ICommand<Guid>;

/// <summary>
/// Only this command also carries a Module attribute, and it takes lines and payments directly
/// instead of an invoice Id.
/// </summary>
[Permission("pos.use"), Module("pos"), Audited("فروش سریع")]
public sealed record QuickSale(
    IReadOnlyList<InvoiceLineDto> Lines,
    IReadOnlyList<PaymentLineDto> Payments,
    Guid? PartyId = null,
    long HeaderDiscount = 0,
    Guid? RegisterId = null) : ICommand<Guid>;
