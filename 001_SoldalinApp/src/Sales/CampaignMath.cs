using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Sales;

/// <summary>محاسبهٔ حراج.
/// بادوم حراج ۱۰٪: <c>12,000,000 × 10٪ = 1,200,000</c>؛ یک گروه «یکی بیشتر مجانی»
/// با سه بادوم → پول یک بادوم. خرید <c>୳18,000,000</c> با شرط ۲۰ میلیون: «۱۰٪ هدیه بالای ۲۰ میلیون» کنس می‌شود.</summary>
public static class CampaignMath
{
    /// <summary>مبلغ تخفیف یک ردیف به <c>long</c> تومان (گرد کردن دور از صفر) و بهترین حراجِ به‌حقِ ردیف.</summary>
    public static (long Amount, CampaignOffer? Best) Line(IReadOnlyList<CampaignOffer> offers, decimal quantity, long unitPrice, long invoiceGross)
    {
        var best = 0L;
        CampaignOffer? bestOffer = null;
        foreach (var o in offers ?? [])
        {
            // An offer whose minimum total is above the whole invoice gross is skipped; a MinTotal
            // of zero or less means no minimum applies.
            if (o.MinTotal > 0 && invoiceGross < o.MinTotal) continue;   // حدّ جمعی پُر نشده
            // With SecondItem, only every second unit is discounted, so 3 units give floor(3/2) =
            // 1 discounted unit.
            var qty = o.SecondItem ? Math.Floor(quantity / 2m) : quantity;
            var amount = (long)Math.Round(qty * unitPrice * o.Percent / 100m, MidpointRounding.AwayFromZero);
            // Only a strictly larger amount replaces the best, so on a tie the earlier offer wins
            // and a zero amount leaves no offer.
            if (amount > best) { best = amount; bestOffer = o; }
        }
        return (best, bestOffer);
    }

    /// <summary>وضعیت نمایشی — روشنی/خاموشی دستی + بازهٔ تاریخ.</summary>
    public static CampaignState State(Soldalin.Domain.SaleCampaign c, DateOnly today)
        => today > c.To ? CampaignState.Ended
         : c.IsActive ? (today < c.From ? CampaignState.Scheduled : CampaignState.Active)
         : CampaignState.Off;

    /// <summary>شرطِ نمایشی: «حد جمعی ۲۰٬۰۰۰٬۰۰۰ تومان» / «یکی بیشتر مجانی» / «همین کالا».</summary>
    public static string Condition(long minTotal, bool secondItem, Func<long, string> money)
        => secondItem ? "یکی بیشتر مجانی"
         : minTotal <= 0 ? "همین کالا"
         : $"حد جمعی {money(minTotal)}";

    /// <summary>قابل‌اعمال روی یک کالا در یک تاریخ — حوزهٔ کالا/گروه + بازهٔ فعال + تاریخ.</summary>
    public static async Task<IReadOnlyList<CampaignOffer>> Offers(Data.AppDbContext db, Soldalin.Domain.Item item, DateOnly date, CancellationToken ct)
    {
        // Only switched-on campaigns whose date range includes the given date are loaded; scope is
        // filtered afterwards in memory.
        var list = await db.SaleCampaigns.AsNoTracking()
            .Where(c => c.IsActive && c.From <= date && c.To >= date).ToListAsync(ct);
        if (list.Count == 0) return [];
        Guid? categoryId = item.CategoryId;
        // An item with no category of its own takes its parent's category.
        if (categoryId == null && item.ParentId != null)
            categoryId = await db.Items.AsNoTracking().Where(i => i.Id == item.ParentId).Select(i => i.CategoryId).FirstOrDefaultAsync(ct);
        var iid = item.Id.ToString();
        var pid = item.ParentId?.ToString();
        // Item-scoped campaigns match either the item's own id or its parent's id in the
        // comma-separated list.
        return list.Where(c => c.Scope switch
            {
                Soldalin.Domain.CampaignScope.All => true,
                Soldalin.Domain.CampaignScope.Category => c.CategoryId != null && c.CategoryId == categoryId,
                _ => c.ItemIds.Split(',').Any(x => x == iid || x == pid)
            })
            .Select(c => new CampaignOffer(c.Id, c.Name, c.Percent, c.MinTotal, c.SecondItem)).ToList();
    }
}
