using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Inventory;

/// <summary>جدول نرخ ارز: نرخ آخرین اعمال هر ارز و تعداد کالاهای متصل</summary>
public sealed record CurrencyRateRow(
    string       Code,
    string       Name,
    long         Rate,
    DateOnly?    Date,
    int          ItemCount,
    long         Step);

/// <summary>تابلوی نرخ ارز با سابقهٔ آخرین تغییر</summary>
public sealed record CurrencyBoard(
    IReadOnlyList<CurrencyRateRow> Rates,
    DateTime? LastAt,
    string LastBy);

/// <summary>کالای ارزی با قیمت ارزی، سود و قیمت نهایی آن</summary>
public sealed record CurrencyItemRow(
    Guid    Id,
    string  Code,
    string  Name,
    decimal ForeignPrice,
    decimal Markup,
    long    Price);

/// <summary>
/// Read-only query that needs only items.read, the same permission as listing the items of a
/// currency.
/// </summary>
[Permission("items.read")]
public sealed record GetCurrencyBoard : IQuery<CurrencyBoard>;

/// <summary>
/// کالاهای ارزی یک ارز.
/// </summary>
[Permission("items.read")]
public sealed record ListCurrencyItems(string Code) : IQuery<IReadOnlyList<CurrencyItemRow>>;

/// <summary>
/// ثبت نرخ جدید ارز و اعمال دسته‌جمعی به قیمت کالاهای همان ارز.
/// </summary>
[Permission("items.write")]
[Audited("ثبت نرخ ارز و اعمال به قیمت\u200Cها")]
public sealed record ApplyCurrencyRate(
    string Code,
    long Rate,
    long RoundTo,
    IReadOnlyList<Guid> ItemIds) : ICommand<int>
{
    public const string Action = "ثبت نرخ ارز و اعمال به قیمت\u200Cها";
}

/// <summary>تغییر قیمت یک ردیف؛ Quoted همان قیمت نقل‌شده در پیش‌فاکتور است</summary>
public sealed record PriceChange(string ItemName, long Quoted, long Now);

/// <summary>
/// Requires invoices.read rather than items.read because the lookup is keyed by an invoice id. Each
/// PriceChange compares the price quoted on that invoice with the current price.
/// </summary>
[Permission("invoices.read")]
public sealed record GetPriceChanges(Guid InvoiceId) : IQuery<IReadOnlyList<PriceChange>>;
