using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// ضوابط طلا: مثقال ۱۸ عیار (۱۸ = عیار استاندارد نمایش).
/// ارزش تعویض = مثقال × عیار ÷ ۱۸.
/// </summary>
public static class GoldMath
{
    /// <summary>
    /// Only 18 and 21 have a melt cut in settings, so Cut returns 0 for 24.
    /// </summary>
    public static readonly int[] Karats = [18, 21, 24];

    /// <summary>نرخِ هر مثقال در هر عیار — با دقتِ ریال گرد می‌شود.</summary>
    public static long Rate(long rate18, int karat) =>
        (long)Math.Round(rate18 * karat / 18m, MidpointRounding.AwayFromZero);

    /// <summary>درصدِ کسرِ آبِ شکست از تنظیمات متناظرِ عیار.</summary>
    public static decimal Cut(int karat, GeneralSettings g) => karat switch
    {
        18 => g.GoldMeltCut18,
        21 => g.GoldMeltCut21,
        _ => 0m,
    };

    /// <summary>
    /// ارزشِ یک قطعه طلای شکستنی — وزنِ خالص به نسبتِ مثقال ۱۸ با سه رقم اعشار؛
    /// مبلغ به ریال گرد می‌شود.
    /// </summary>
    public static UsedGoldValue Used(int karat, decimal grams, decimal cutPercent, long rate18)
    {
        // Net weight is rounded to three decimals before pricing, so the amount is computed from
        // the rounded weight. Example: 10 g of 21-karat gold with a 5% cut gives 10 × 0.95 × 21 ÷
        // 18 = 11.083.
        var pure = Math.Round(
            grams * (1 - cutPercent / 100m) * karat / 18m, 3, MidpointRounding.AwayFromZero);
        // The amount comes from the rounded pure weight at the 18-karat rate. At rate18 =
        // 1,000,000, 11.083 gives 11,083,000.
        var amount = (long)Math.Round(pure * rate18, MidpointRounding.AwayFromZero);
        return new UsedGoldValue(pure, amount, cutPercent);
    }

    /// <summary>یافتن/ساختِ «قطعه شکستنی» — آیتمِ سیستمیِ ثابتِ طلا.</summary>
    public static async Task<Guid> ScrapItem(AppDbContext db, CancellationToken ct)
    {
        var id = await db.Items.AsNoTracking().Where(i => i.Code == GoldSeed.ScrapItemCode)
            .Select(i => (Guid?)i.Id).FirstOrDefaultAsync(ct);
        if (id is not null) return id.Value;

        // When the gram unit is missing, it is only added to the context here. It is saved by the
        // same SaveChangesAsync as the item, so both are written together.
        var unitId = await db.Units.Where(u => u.Name == "گرم").Select(u => (Guid?)u.Id).FirstOrDefaultAsync(ct);
        if (unitId is null)
        {
            var unit = new Unit { Name = "گرم", AllowsFraction = true };
            db.Units.Add(unit);
            unitId = unit.Id;
        }
        var item = new Item { Code = GoldSeed.ScrapItemCode, Name = GoldSeed.ScrapItemName, Kind = ItemKind.Goods, UnitId = unitId };
        db.Items.Add(item);
        await db.SaveChangesAsync(ct);
        return item.Id;
    }

    /// <summary>آخرین نرخِ ثبت‌شدهٔ طلا تا تاریخِ داده‌شده.</summary>
    public static async Task<(long Price, DateOnly Date, string Key)?> LatestRate18(
        AppDbContext db, DateOnly today, CancellationToken ct)
    {
        var r = await db.DailyRates.AsNoTracking()
            .Where(d => d.Date <= today && d.RateKey.Contains(GoldSeed.RateKeyMarker))
            .OrderByDescending(d => d.Date).ThenByDescending(d => d.CreatedAt)
            .Select(d => new { d.PricePerUnit, d.Date, d.RateKey })
            .FirstOrDefaultAsync(ct);
        // Returns null when no gold rate exists on or before today.
        return r is null ? null : (r.PricePerUnit, r.Date, r.RateKey);
    }
}
