using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Inventory;

/// <summary>خواندن و به‌روزرسانیِ نرخ‌های روزانهٔ ارز خارجی.</summary>
public sealed class CurrencyRateHandlers(AppDbContext db, IClock clock)
    : IHandler<GetCurrencyBoard, CurrencyBoard>,
      IHandler<ListCurrencyItems, IReadOnlyList<CurrencyItemRow>>,
      IHandler<ApplyCurrencyRate, int>,
      IHandler<GetPriceChanges, IReadOnlyList<PriceChange>>
{
    /// <summary>قیمت‌های<b>قدیمی</b> کالای رسمیِ بر پایهٔ ارز — برای هشدار پیش از صدور فاکتور.</summary>
    public async Task<IReadOnlyList<PriceChange>> Handle(GetPriceChanges r, CancellationToken ct)
    {
        // Only an official invoice that is not cancelled gets price warnings; a missing invoice
        // also yields an empty list.
        var ps = await db.Invoices.AsNoTracking().Where(i => i.Id == r.InvoiceId)
            .Select(i => new { i.Kind, i.Status, i.UpdatedAt }).FirstOrDefaultAsync(ct);
        if (ps is null || ps.Kind != InvoiceKind.Proforma || ps.Status == InvoiceStatus.Cancelled)
            return [];
        return await db.InvoiceLines.AsNoTracking()
            .Join(db.Items.AsNoTracking(), l => l.ItemId, i => i.Id, (l, i) => new { l, i })
            // کالای بر پایهٔ ارزی که قیمتش پس از این فاکتور اصلاح شده و با فاکتور هم‌خوان نیست
            .Where(x => x.l.InvoiceId == r.InvoiceId && x.i.Kind == ItemKind.Goods && x.i.PriceChangedAt > ps.UpdatedAt
                        && x.i.SalePrice != x.l.UnitPrice)
            .OrderBy(x => x.l.Row)
            .Select(x => new PriceChange(x.i.Name, x.l.UnitPrice, x.i.SalePrice)).ToListAsync(ct);
    }

    /// <summary>آخرین نرخ هر ارز + همهٔ ارزهای تعریف‌شده — محلِ مدیریت نرخ روز.</summary>
    public async Task<CurrencyBoard> Handle(GetCurrencyBoard r, CancellationToken ct)
    {
        // هر ارز یک ردیف — با آخرین نرخ (تاریخ دورهٔ نرخ برای تشخیص کهنگی، نه برای به‌روزرسانی).
        var latest = (await db.DailyRates.AsNoTracking().OrderBy(d => d.Date).ThenBy(d => d.CreatedAt).ToListAsync(ct))
            .GroupBy(d => d.RateKey).ToDictionary(g => g.Key, g => g.Last());
        // Counts include only foreign-kind items whose currency already has a rate, so a currency
        // without any rate shows zero items.
        var counts = (await db.Items.AsNoTracking().Where(i => i.Kind == ItemKind.Goods).ToListAsync(ct))
            .Where(i => latest.ContainsKey(i.PriceCurrency))
            .GroupBy(i => i.PriceCurrency).ToDictionary(g => g.Key, g => g.Count());
        // A currency is listed only if it has items or a rate; with no rate, the price is 0 and
        // the date is null.
        var rows = Currencies.All.Where(a => counts.ContainsKey(a.Code) || latest.ContainsKey(a.Code))
            .Select(a => new CurrencyRateRow(a.Code, a.Name,
                latest.GetValueOrDefault(a.Code)?.PricePerUnit ?? 0,
                latest.GetValueOrDefault(a.Code)?.Date,
                counts.GetValueOrDefault(a.Code), a.Step)).ToList();
        // The last change is the latest audited apply of a rate; with none, both stay empty.
        var last = await db.AuditEntries.AsNoTracking().Where(a => a.Action == ApplyCurrencyRate.Action)
            .OrderByDescending(a => a.CreatedAt).Select(a => new { a.CreatedAt, a.Username }).FirstOrDefaultAsync(ct);
        return new CurrencyBoard(rows, last?.CreatedAt, last?.Username ?? "");
    }

    public async Task<IReadOnlyList<CurrencyItemRow>> Handle(ListCurrencyItems r, CancellationToken ct)
    {
        // Inactive items are excluded, and rows are sorted by name.
        var rows = await db.Items.AsNoTracking().Where(i => i.IsActive && i.PriceCurrency == r.Code)
            .OrderBy(i => i.Name)
            .Select(i => new CurrencyItemRow(i.Id, i.Code, i.Name, i.ForeignPrice, i.CurrencyMarkup, i.SalePrice))
            .ToListAsync(ct);
        return rows;
    }

    /// <summary>نرخ ارز را ثبت می‌کند و قیمت همهٔ کالاهای دارای آن ارز را بازمحاسبه می‌کند.</summary>
    public async Task<int> Handle(ApplyCurrencyRate r, CancellationToken ct)
    {
        // Both checks run before anything is read or written, so invalid input changes nothing.
        if (!Currencies.IsCode(r.Code)) throw new DomainException("ارز نامعتبر.", Schema.StringTable.GetString485());
        if (r.Rate <= 0) throw new DomainException("نرخ باید بیشتر از صفر باشد.", Schema.StringTable.GetString485());

        // دورهٔ نرخ = کارِ<b>جاری</b> (از ساعت کاری که ساعت سیستم را عقب می‌کشد)، نه تاریخ ساعت سیستم — وگرنه
        // نرخ ثبت‌شده و تصاعدِ تازه، بی‌درنگ خودشان «کهنه/نامعتبر» به نظر می‌آیند.
        var date = clock.Today;
        // «نرخ را اصلاح می‌کنم» در<b>همان صفحهٔ نرخ</b>: نرخِ امروزِ همین ارز بازنویسی می‌شود، نه ردیف تازه.
        // (ردیف تازه ماهیت سندِ نقدسنجی — یک هر ارز که با همان پیشوند کلید می‌گیرد — را به‌هم می‌زند و به تاریخچه می‌چسبد.)
        var rate = await db.DailyRates.FirstOrDefaultAsync(d => d.RateKey == r.Code && d.Date == date, ct);
        // At most one rate row per currency per day: a second apply on the same day overwrites
        // PricePerUnit instead of adding a row.
        if (rate is null)
            db.DailyRates.Add(new DailyRate { RateKey = r.Code, Date = date, PricePerUnit = r.Rate });
        else
            rate.PricePerUnit = r.Rate;

        // Only requested ids that are priced in this currency and have a positive foreign price
        // are repriced; other ids are silently skipped. The rate is still saved when no item
        // matches, and the returned count is then zero.
        var items = await db.Items.Where(i => r.ItemIds.Contains(i.Id) && i.PriceCurrency == r.Code && i.ForeignPrice > 0).ToListAsync(ct);
        foreach (var i in items) i.SalePrice = Currencies.Price(i.ForeignPrice, r.Rate, i.CurrencyMarkup, r.RoundTo);
        // One SaveChangesAsync stores the rate row and every repriced item together, so the day's
        // rate is never saved without the prices computed from it.
        await db.SaveChangesAsync(ct);
        return items.Count;
    }
}
