using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// تنظیمات درون‌بانکی. هر بخش به‌صورت یک شیء مجزا، در یک ردیف جدول
/// Settings ذخیره می‌شود — تا ایجاد بخش تازه نیازمند مهاجرت نباشد.
/// مسیرها، کلیدها و گذرواژه‌های تنظیمات در هر بخش به این شیوه خوانده می‌شوند.
///
/// مقدارهای دستگاهی (DeviceSecret)
/// ---------------------------------
/// برخی تنظیمات (کلید خصوصی مؤدیان، گذرواژه‌ی فشرده‌سازی پشتیبان) نباید
/// به سرور همگام‌سازی برسند. پرچم
/// [DeviceSecret] روی ویژگی آن‌ها می‌نشیند: این مقدارها در جدول
/// LocalSettings
/// نگه‌داری می‌شوند و در ردیف همگام‌شونده‌ی Settings نمی‌آیند.
/// در شیء تنظیمات (و رابط کاربری) همچنان همان ویژگی‌عادی دیده می‌شوند
/// تا همه‌ی مصرف‌کننده‌های فعلی بدون تغییر باقی بمانند.
/// </summary>
public sealed class BackupSettings
{
    public bool AutoBackupEnabled { get; set; } = true;

    public string Folder { get; set; } = "";
    public int KeepCount { get; set; } = 14;
    public bool UploadToCloud { get; set; }

    /// <summary>گذرواژه‌ی فشرده‌سازی بایگانی پشتیبان — فقط روی همین دستگاه.</summary>
    [DeviceSecret]
    public string Password { get; set; } = "";
}

public sealed class TaxSystemSettings
{
    public bool Enabled { get; set; }
    public string MemoryId { get; set; } = "";
    public string SellerEconomicCode { get; set; } = "";

    /// <summary>کلید خصوصی ثبت‌شده در سامانه‌ی مؤدیان — فقط روی همین دستگاه.</summary>
    [DeviceSecret]
    public string PrivateKeyPem { get; set; } = "";

    public string CertificatePem { get; set; } = "";
    public string BaseUrl { get; set; } =
        "https://tp.tax.gov.ir/requestsmanager";
}

public sealed class OnlinePaymentSettings
{
    public bool Enabled { get; set; }
    public string Provider { get; set; } = "zarinpal";
    public string MerchantId { get; set; } = "";
}

public sealed class OnlineStoreSettings
{
    public bool Enabled { get; set; }
    public string SkuField { get; set; } = "Code";
    public Guid? PriceListId { get; set; }
    public Guid? WarehouseId { get; set; }
    public Guid? CashAccountId { get; set; }
    /// <summary>کلید فروشگاه فقط هش آن در پایگاه‌داده می‌ماند.</summary>
    public string KeyHash { get; set; } = "";
    public string KeyHint { get; set; } = "";
    public DateTime? KeyCreatedAt { get; set; }
}

public sealed class CloudSettings
{
    public string BaseUrl { get; set; } = "";
    public int SyncIntervalMinutes { get; set; } = 15;
    public bool SendErrorReports { get; set; } = true;
}

/// <summary>دسترسی به تنظیمات. هر شیء با نام نوع خود ذخیره می‌شود.</summary>
public sealed class SettingsStore(AppDbContext db)
{
    // حالت Web: نام خصوصیت‌ها به‌صورت camelCase.
    private static readonly JsonSerializerOptions s_json = new(JsonSerializerDefaults.Web);

    /// <summary>خصوصیت‌های همراه پرچم [DeviceSecret] — همچنان عادی، فقط پایداری محلی.</summary>
    private static IEnumerable<PropertyInfo> DeviceSecretProps(Type type) =>
        type.GetProperties().Where(p => p.IsDefined(typeof(DeviceSecretAttribute), false));

    /// <summary>کلید خصوصیت در جدول LocalSettings.</summary>
    private static string DeviceKeyFor(string typeName, string propertyName) => "device:" + typeName + ":" + propertyName;

    /// <summary>
    /// بخش را از ردیف Settings می‌خواند و خصوصیت‌های [DeviceSecret] را از
    /// LocalSettings پر می‌کند؛ اگر ردیفی نباشد مقدارهای پیش‌فرض برمی‌گردند.
    /// </summary>
    public async Task<T> Get<T>(CancellationToken ct = default) where T : class, new()
    {
        // The type name is the row key, so renaming a section class orphans its stored row and its
        // device secrets.
        var name = typeof(T).Name;
        var row = await db.Settings.AsNoTracking().FirstOrDefaultAsync(s => s.Key == name, ct);
        // A JSON literal null deserialises to null, which falls back to a fresh default object.
        var result = row is not null
            ? JsonSerializer.Deserialize<T>(row.Value, s_json) ?? new T()
            : new T();

        // خصوصیت‌های دستگاهی از جدول پایداری محلی بازنشانده می‌شوند.
        foreach (var prop in DeviceSecretProps(typeof(T)))
        {
            // Keys take the form "device:" + type name + ":" + property name, for example
            // "device:BackupSettings:Password".
            var key = DeviceKeyFor(name, prop.Name);
            // Checking the change tracker first returns a secret added or edited by SaveAsync but
            // not yet saved, which a database query would miss.
            var local = db.LocalSettings.Local.FirstOrDefault(s => s.Key == key)?.Value
                ?? await db.LocalSettings.AsNoTracking()
                    .Where(s => s.Key == key).Select(s => s.Value)
                    .FirstOrDefaultAsync(ct);
            // A missing local row keeps whatever the JSON or the defaults gave; an empty stored
            // value still overwrites it.
            if (local is not null)
                prop.SetValue(result, local);
        }
        return result;
    }

    /// <summary>
    /// خصوصیت‌های [DeviceSecret] به‌جای ردیف Settings در جدول
    /// LocalSettings ذخیره می‌شوند و ردیف Settings از آن‌ها پاک‌سازی می‌شود.
    /// </summary>
    public async Task Save<T>(T value, CancellationToken ct = default) where T : class
    {
        var name = typeof(T).Name;

        // بخش دستگاهی — به سرور نمی‌رسد.
        var node = JsonSerializer.SerializeToNode(value, s_json)!.AsObject();
        foreach (var prop in DeviceSecretProps(typeof(T)))
        {
            // The naming policy is set by the Web defaults, so the removed key matches the
            // camelCase name the serializer wrote; a mismatch would leave the secret in the
            // synchronised row.
            node.Remove(s_json.PropertyNamingPolicy!.ConvertName(prop.Name));

            var key = DeviceKeyFor(name, prop.Name);
            // A null or non-string value is stored as an empty string, so the local row always
            // exists after a save.
            var text = prop.GetValue(value) as string ?? "";
            var existing = db.LocalSettings.Local.FirstOrDefault(s => s.Key == key)
                ?? await db.LocalSettings.FindAsync([key], ct);
            if (existing is null)
                db.LocalSettings.Add(new LocalSetting { Key = key, Value = text });
            else
                existing.Value = text;
        }

        // بخش همگام — مثل همیشه یک ردیف Settings (کلید = نام نوع؛ تغییر امن نیست).
        var json = node.ToJsonString(s_json);
        // Query filters are ignored so a soft-deleted row is found and revived instead of adding a
        // second row with the same key and the same stable Id.
        var row = await db.Settings.IgnoreQueryFilters()
            .FirstOrDefaultAsync(s => s.Key == name, ct);
        if (row is null)
            db.Settings.Add(new Setting { Id = StableId.For(Guid.Empty.ToString(), name), Key = name, Value = json });
        else
        {
            row.Value = json;
            row.IsDeleted = false; // ذخیرهٔ دوباره یک تنظیم حذف‌شده را زنده می‌کند
        }
    }
}
