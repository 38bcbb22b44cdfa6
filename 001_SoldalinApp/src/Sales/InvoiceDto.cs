using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>صفحه‌بندی‌شده با تعداد کل (Items + Total).</summary>
public sealed record PagedResult<T>(IReadOnlyList<T> Items, int Total);

/// <summary>
/// یک ردیف فاکتور از فرم.
/// BatchNumber/ExpiryDate فقط برای کالای دارای سری‌ساخت/انقضا معنا دارند.
/// </summary>
public sealed record InvoiceLineDto(
    Guid ItemId,
    decimal Quantity,
    long UnitPrice,
    long Discount = 0,
    decimal? VatPercent = null,
    decimal? TollPercent = null,
    string Description = "",
    string Serials = "",
    string BatchNumber = "",
    DateOnly? ExpiryDate = null);

/// <summary>
/// فرم فاکتور. PartyId بسته به نوع: خرید/مرجوعی خرید → تامین‌کننده، فروش/مرجوعی فروش → مشتری؛
/// تسویه/اصلاح لازم نیست (nullable).
/// </summary>
public sealed record InvoiceDto(
    Guid? Id,
    InvoiceKind Kind,
    DateOnly Date,
    Guid? PartyId,
    Guid? WarehouseId,
    IReadOnlyList<InvoiceLineDto> Lines,
    PaymentTerm Term = PaymentTerm.Cash,
    DateOnly? DueDate = null,
    Guid? PriceListId = null,
    long HeaderDiscount = 0,
    long Shipping = 0,
    Guid? BrokerId = null,
    decimal BrokerPercent = 0,
    long BrokerAmount = 0,
    Guid? CourierId = null,
    string Notes = "",
    // فاکتور مرجع برای «برگشت از فروش/خرید» (اختیاری).
    Guid? SourceInvoiceId = null);
