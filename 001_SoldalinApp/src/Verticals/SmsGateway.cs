using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Mime = System.Net.Mime.MediaTypeNames.Application;
using Soldalin.App.Company;

namespace Soldalin.App.Verticals;

/// <summary>
/// درگاه پیامک: ارسال از راهِ <b>kavenegar</b> یا درگاهِ HTTP عمومی (آدرس و
/// بدنهٔ JSON با نشانگرهای پارامتری)؛ در غیر این صورت ارسالِ شبیه‌سازی‌شده
/// که در <see cref="Sent"/> نگه داشته و در لاگ نوشته می‌شود.
/// </summary>
public sealed class SmsGateway
{
    private readonly OutboundHttp http;
    private readonly ILogger<SmsGateway>? log;
    private readonly List<(string To, string Text)> sent;

    public SmsGateway(OutboundHttp http, ILogger<SmsGateway>? log = null)
    {
        this.http = http;
        this.log = log;
        sent = [];
    }

    public List<(string To, string Text)> Sent => sent;

    public async Task Send(SmsSettings options, string to, string text, CancellationToken ct)
    {
        // A known provider takes its key in the URL path and all parameters in the query string,
        // so each piece is URL-escaped separately; a non-success status throws to the caller.
        if (options.Provider == Sms.Kavenegar)
        {
            var url = $"https://api.kavenegar.com/v1/{Uri.EscapeDataString(options.ApiKey)}/sms/send.json"
                + $"?receptor={Uri.EscapeDataString(to)}&sender={Uri.EscapeDataString(options.Sender)}"
                + $"&message={Uri.EscapeDataString(text)}";
            using var resp = await http.Client.GetAsync(url, ct);
            resp.EnsureSuccessStatusCode();
        }
        else if (options.Provider == Sms.HttpGeneric)
        {
            // An empty or whitespace body template means a GET with only the templated address;
            // any other body switches to POST with JSON content.
            var method = string.IsNullOrWhiteSpace(options.HttpBody)
                ? HttpMethod.Get
                : HttpMethod.Post;
            using var request = new HttpRequestMessage(
                method, Map(options.HttpUrl, Uri.EscapeDataString));
            // The body uses the JSON escape from Map, so a value with quotes or newlines keeps the
            // template valid JSON.
            if (!string.IsNullOrWhiteSpace(options.HttpBody))
            {
                request.Content = new StringContent(
                    Map(options.HttpBody, JsonEscape), System.Text.Encoding.UTF8,
                    Mime.Json);
            }
            using var resp = await http.Client.SendAsync(request, ct);
            resp.EnsureSuccessStatusCode();
        }
        else
        {
            // With neither provider selected nothing leaves the process: the message is only kept
            // in Sent and logged, and it returns before any placeholder mapping.
            Sent.Add((to, text));
            log?.LogInformation("پیامک (شبیه‌سازی) → {To}: {Text}", to, text);
            return;
        }

        // جایگزینیِ نشانگرهای گیرنده/متن/کلید/فرستنده با مقدارِ escape‌شده:
        // برای آدرس escapeِ URL و برای بدنه escapeِ JSON.
        string Map(string template, Func<string, string> escape)
            => template.Replace(Sms.ToPlaceholder, escape(to))
                .Replace(Sms.TextPlaceholder, escape(text))
                .Replace(Sms.ApiKeyPlaceholder, escape(options.ApiKey))
                .Replace(Sms.SenderPlaceholder, escape(options.Sender));

        // escapeِ JSON برای مقدارهایی که درونِ بدنهٔ سفارشی قرار می‌گیرند.
        static string JsonEscape(string value)
            => System.Text.Json.JsonEncodedText.Encode(
                value, System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping)
                .ToString();
    }

    /// <summary>متن آماده: هر نشانگرِ {کلید} با مقدارش جایگزین می‌شود.</summary>
    public static string Render(string template, Dictionary<string, string> values)
        => values.Aggregate(template,
            (current, kv) => current.Replace("{" + kv.Key + "}", kv.Value));
}

/// <summary>
/// سهمیهٔ ماهانهٔ پیامک: هر ارسال در <c>SmsLog</c> ثبت می‌شود و مصرف = شمارشِ
/// لاگ‌های این ماهِ شمسی در برابرِ سقفِ <see cref="ILicenseGate.SmsPerMonth"/>.
/// </summary>
public sealed class SmsQuota
{
    private readonly Soldalin.App.Data.AppDbContext db;
    private readonly ILicenseGate license;
    private readonly IClock clock;

    public SmsQuota(Soldalin.App.Data.AppDbContext db, ILicenseGate license, IClock clock)
    {
        this.db = db;
        this.license = license;
        this.clock = clock;
    }

    /// <summary>
    /// باقیماندهٔ این ماه؛ بدونِ سقف ⇒ <c>null</c> (نامحدود).
    /// </summary>
    public async Task<int?> Remaining(CancellationToken ct)
    {
        var limit = license.SmsPerMonth;
        // No limit from the license means unlimited, so null is returned rather than a count.
        if (limit is not { } quota) return null;
        var (year, month, _) = Soldalin.Domain.Jalali.Parts(clock.Today);

        // Usage is counted from the first day of the current Jalali month, so the quota resets at
        // each Jalali month boundary, not a Gregorian one.
        var from = Soldalin.Domain.Jalali.ToDate(year, month, 1);
        var used = await db.SmsLogs
            .CountAsync(l => l.Date >= from, ct);
        // Sends beyond the limit never yield a negative value; for example, 105 used against 100
        // gives 0.
        return Math.Max(0, quota - used);
    }

    /// <summary>
    /// ثبتِ یک ارسال در لاگ.
    /// </summary>
    public void Record(string to, string kind)
        => db.SmsLogs.Add(new Soldalin.Domain.SmsLog
        {
            Date = clock.Today,
            To = to,
            Kind = kind,
        });

    /// <summary>
    /// هشدارِ پر شدنِ سهمیه: اعلانِ درون‌سامانه، یک‌بار در هر ماه.
    /// </summary>
    public async Task WarnFull(CancellationToken ct)
    {
        var (year, month, _) = Soldalin.Domain.Jalali.Parts(clock.Today);
        var since = Soldalin.Domain.Jalali.ToDate(year, month, 1)
            .ToDateTime(TimeOnly.MinValue, DateTimeKind.Utc);
        // A notification with this title created since the month start counts as the monthly
        // warning, so repeated calls add only one per month.
        var alreadyWarned = await db.Notifications.AnyAsync(
            n => n.Title == Texts.HW && n.CreatedAt >= since, ct);
        if (alreadyWarned) return;
        // The notification is only added to the context; nothing is saved here, so the caller must
        // save the changes.
        db.Notifications.Add(new Soldalin.Domain.Notification
        {
            Level = Soldalin.Domain.NotificationLevel.Warning,
            Title = Texts.HW,
            RefType = Sms.Vertical,
            Message = Texts.HWMessageA
                + Soldalin.Domain.PersianText.Number(license.SmsPerMonth ?? 0)
                + Texts.HWMessageB,
        });
    }
}
