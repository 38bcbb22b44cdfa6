using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>یک خط سفارش سایت به‌همراه نام کالای همسانش.</summary>
public sealed record StoreOrderLineView(
    string Sku,
    string Name,
    decimal Quantity,
    long UnitPrice,
    long Discount,
    long Tax,
    string ItemName);

/// <summary>سفارش سایت به‌همراهِ خطوطش و فاکتورِ برگشتِ آن (اگر ساخته شده باشد).</summary>
public sealed record StoreOrderView(
    StoreOrderRow Row,
    string Email,
    string Address,
    string PostalCode,
    string PaymentMethod,
    string Reference,
    string Note,
    long Shipping,
    IReadOnlyList<StoreOrderLineView> Lines,
    string? ReturnNumber,
    Guid? ReturnInvoiceId,
    IReadOnlyList<string> Problems);

/// <summary>تنظیمات فروشگاه اینترنتی (فقط برای دیدن).</summary>
    [Permission("invoices.read"), Module("online_store")]
public sealed record GetOnlineStore : IQuery<OnlineStoreView>;

/// <summary>سفارش‌های سایت — طبق وضعیت.</summary>
    [Permission("invoices.read"), Module("online_store")]
public sealed record ListStoreOrders(
    StoreOrderStatus? Status = null,
    int Page = 1,
    int PageSize = 100) : IQuery<PagedResult<StoreOrderRow>>;

/// <summary>یک سفارش سایت به‌همراه خطوطش.</summary>
    [Permission("invoices.read"), Module("online_store")]
public sealed record GetStoreOrder(Guid Id) : IQuery<StoreOrderView>;

/// <summary>ساختن کلید اتصال فروشگاه اینترنتی.</summary>
    [Permission("settings.manage"), Module("online_store"), Audited("ساختن کلید اتصال فروشگاه اینترنتی")]
public sealed record NewStoreKey : ICommand<string>;

/// <summary>ثبت دوبارهٔ سفارش سایت.</summary>
    [Permission("invoices.write"), Module("online_store"), Audited("ثبت دوباره سفارش سایت")]
public sealed record RetryStoreOrder(Guid Id) : ICommand<Done>;

/// <summary>کنار گذاشتن یک سفارش سایت.</summary>
    [Permission("invoices.write"), Module("online_store"), Audited("کنار گذاشتن سفارش سایت")]
public sealed record DismissStoreOrder(Guid Id) : ICommand<Done>;
