namespace Soldalin.Domain.Contracts;

/// <summary>
/// ماژول‌های تراز — <b>کدها پایدارند</b> و تغییر نمی‌کنند؛ فقط ماژول جدید اضافه
/// می‌شود. نام فارسی فقط برای نمایش است.
/// </summary>
public static class Modules
{
    /// <summary>
    /// These values are the stored module codes; renaming one orphans every record that holds the
    /// old string, so only new codes are added.
    /// </summary>
    public const string Inventory = "inventory";
    public const string MultiWarehouse = "multi_warehouse";
    public const string Pos = "pos";
    public const string Installments = "installments";
    public const string Cheques = "cheques";
    public const string OnlinePortal = "online_portal";
    public const string Sms = "sms";
    public const string Serials = "serials";
    public const string Batches = "batches";
    public const string AfterSales = "after_sales";
    /// <summary>
    /// Guild-owned module keys mirror guild names here, so FitsGuild compares the mapped value
    /// directly against the guild string.
    /// </summary>
    public const string TaxSystem = "tax_system";
    public const string Network = "network";
    public const string Sync = "sync";
    public const string CloudBackup = "cloud_backup";
    public const string Gold = "gold";
    public const string Restaurant = "restaurant";
    public const string Distribution = "distribution";
    public const string Payroll = "payroll";
    public const string FixedAssets = "fixed_assets";
    /// <summary>
    /// Every code above must also appear in Catalog below, or it cannot be listed for sale.
    /// </summary>
    public const string OnlineStore = "online_store";

    /// <summary>نسخه‌ی کاتالوگ.</summary>
    public const int CatalogVersion = 1;

    /// <summary>ماژول چک برای کاتالوگ‌های قدیمی‌تر از <see cref="CatalogVersion"/> ضمنی است.</summary>
    public static bool Implied(string key, int catalog) => key == Cheques && catalog < CatalogVersion;
    /// <summary>اگر ماژول وابسته به صنف باشد، فقط برای همان صنف مجاز است.</summary>
    public static bool FitsGuild(string module, string guild) => !GuildOwned.TryGetValue(module, out var g) || g == guild;
    /// <summary>
    /// Returns null when no module belongs to the guild; with several modules per guild, the first
    /// entry in the dictionary's enumeration wins.
    /// </summary>
    public static string OfGuild(string guild) => GuildOwned.FirstOrDefault(p => p.Value == guild).Key;

    /// <summary>ماژول‌های وابسته به صنف.</summary>
    public static readonly IReadOnlyDictionary<string, string> GuildOwned = new Dictionary<string, string>
    {
        [Gold] = "gold", [Restaurant] = "restaurant", [Distribution] = "distribution",
    };

    /// <summary>فهرست پرداختنی: کد پایدار + نام فارسی.</summary>
    public static readonly IReadOnlyList<(string Key, string Label)> Catalog =
    [
        (Inventory, "انبار و کالا"),
        (MultiWarehouse, "چند انبار"),
        (Pos, "صندوق فروش سریع"),
        (Installments, "فروش اقساطی"),
        (Cheques, "چک و سفته"),
        (OnlinePortal, "پنل مشتری و پرداخت آنلاین"),
        (Sms, "پیامک"),
        (Serials, "شماره سریال"),
        (Batches, "بچ و تاریخ انقضا"),
        (AfterSales, "خدمات پس از فروش و گارانتی"),
        (TaxSystem, "سامانه مودیان"),
        (Network, "کار شبکه‌ای"),
        (Sync, "همگام‌سازی با ابر"),
        (CloudBackup, "پشتیبان ابری"),
        (Gold, "طلا و جواهر"),
        (Restaurant, "رستوران و کافه"),
        (Distribution, "پخش و ویزیتور"),
        (Payroll, "حقوق و دستمزد"),
        (FixedAssets, "اموال و استهلاک"),
        (OnlineStore, "فروشگاه اینترنتی (ووکامرس)"),
    ];
}
