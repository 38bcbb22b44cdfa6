using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>شمارندهٔ سفارش‌های فروشگاه به تفکیک وضعیت.</summary>
public sealed record StoreOrderCounts(int All, int Waiting, int Booked, int Refused, int Cancelled);

/// <summary>جمع‌نمایِ پیوندِ فروشگاهِ برخط: پروانه، فعال‌بودن، کلید، نشانیِ خودِ فروشگاه و افزونه،
/// تنظیمات همگام‌سازی و شمارندهٔ سفارش‌ها.</summary>
public sealed record OnlineStoreView(
    bool Licensed,
    bool Enabled,
    string KeyHint,
    DateTime? KeyCreatedAt,
    string ServerUrl,
    string PluginUrl,
    string SkuField,
    string WarehouseName,
    string PriceListName,
    string CashAccountName,
    int Listed,
    DateTime? LastSync,
    StoreOrderCounts Counts);

/// <summary>یک ردیف سفارش فروشگاه برای فهرست سفارش‌ها.</summary>
public sealed record StoreOrderRow(Guid Id, string Number, DateOnly Date, string Customer, string Mobile, long Total, bool Paid, StoreOrderStatus Status, string? InvoiceNumber, Guid? InvoiceId, string? Error);
