namespace Soldalin.Domain.Rules;

/// <summary>ارز: واحد پولی با گام گرد کردن خودش.</summary>
public sealed record Currency(string Code, string Name, long Step);

/// <summary>ارزهای رایج پایهٔ تجارت خارجی؛ گام: کمترین واحد قابل پرداخت در بازار ایران.</summary>
public static class Currencies
{
    /// <summary>جدول ارزها؛ گام‌ها نمونه‌اند.</summary>
    public static readonly IReadOnlyList<Currency> All =
    [
        new("USD", "دلار آمریکا", 5_000),
        new("EUR", "یورو", 5_000),
        new("AED", "درهم امارات", 1_000),
        new("CNY", "یوان چین", 500),
        new("TRY", "لیر ترکیه", 500),
        new("GBP", "پوند انگلیس", 5_000)
    ];

    public static Currency? Find(string code) => All.FirstOrDefault(c => c.Code == code);

    /// <summary>آیا کلید با یک کدِ شناختهٔ ارز یکی است؟</summary>
    public static bool IsCode(string key) => Find(key) is not null;

    /// <summary>قیمت پیشنهادی: بهای خرید × نرخ × (۱ + سود٪).</summary>
    public static long Price(decimal foreignPrice, long rate, decimal markupPercent, long roundTo)
    {
        // Example: 10 × 500,000 × (1 + 20/100) = 6,000,000 before rounding to the step.
        var raw = foreignPrice * rate * (1 + markupPercent / 100m);
        // A step of zero or less is treated as 1, so the division never runs with a zero divisor.
        var unit = Math.Max(1, roundTo);
        // Rounds to the nearest multiple of the step, with halves going away from zero; e.g.
        // 12,345 with step 1,000 gives 12,000.
        return (long)Math.Round(raw / unit, MidpointRounding.AwayFromZero) * unit;
    }
}
