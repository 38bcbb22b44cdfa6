/*
 * Answers three point-of-sale queries from the database: the quick-sale button setup, item search,
 * and the day's sales total. Setup puts items flagged as POS buttons first, then fills with the
 * items that appear on the most posted-sale lines in the last 30 days. Search ranks exact code or
 * barcode hits first and attaches each item's summed stock. The day total counts today's posted
 * sales, optionally for one register, with the injected clock supplying today.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>
/// فروشگاه: جست‌وجوی کالا + دکمه‌های سریع فروش + جمع فروش روز.
/// </summary>
public sealed class PosHandlers
    : IHandler<SearchPosItems, IReadOnlyList<PosItemMatch>>,
      IHandler<GetPosDay, PosDay>,
      IHandler<GetPosSetup, PosSetup>
{
    private readonly AppDbContext _db;
    private readonly IClock _clock;

    public PosHandlers(AppDbContext db, IClock clock)
    {
        _db = db;
        _clock = clock;
    }

    public async Task<PosSetup> Handle(GetPosSetup request, CancellationToken ct)
    {
        // The requested count is clamped to 1..12, so 0 becomes 1 and 50 becomes 12.
        var take = Math.Clamp(request.Take, 1, 12);
        var buttonIds = await _db.Items.AsNoTracking()
            .Where(i => i.IsActive && i.PosButton)
            .OrderBy(i => i.Name)
            .Select(i => i.Id)
            .Take(take)
            .ToListAsync(ct);

        var since = _clock.Today.AddDays(-30);
        // Returns one item id per sale line, so an item sold on many lines appears many times;
        // counting happens in memory below.
        var topIds = await _db.InvoiceLines.AsNoTracking()
            .Join(_db.Invoices.AsNoTracking(),
                l => l.InvoiceId, i => i.Id, (l, i) => new { l, i })
            .Where(x => x.i.Kind == InvoiceKind.Sale && x.i.Status == InvoiceStatus.Posted
                && x.i.Date >= since)
            .Select(x => x.l.ItemId)
            .ToListAsync(ct);

        // Orders items by line count, drops ones already chosen as buttons, and keeps three times
        // take as spares because the pool query can still exclude some.
        var ranked = topIds
            .GroupBy(id => id)
            .OrderByDescending(g => g.Count())
            .Select(g => g.Key)
            .Where(id => !buttonIds.Contains(id))
            .Take(take * 3)
            .ToList();

        // Inactive items, non-goods items and serial-tracked items are dropped here, including
        // flagged buttons.
        var pool = await _db.Items.AsNoTracking()
            .Where(i => i.IsActive && i.Kind == ItemKind.Goods && i.TrackSerial == false
                && (buttonIds.Contains(i.Id) || ranked.Contains(i.Id)))
            .Select(i => new { i.Id, i.Name, i.SalePrice, UnitId = i.UnitId, i.ScaleCode, i.PosButton })
            .ToListAsync(ct);

        var candidateIds = buttonIds.Concat(ranked).ToList();

        // Restores buttons-then-best-sellers order; with take 4, buttons [A,B] and ranked [C,D,E]
        // where C is excluded, the result is A,B,D,E.
        var candidates = pool
            .OrderBy(i => candidateIds.IndexOf(i.Id))
            .Take(take)
            .ToList();

        var unitNames = await _db.Units.AsNoTracking()
            .ToDictionaryAsync(u => u.Id, u => u.Name, ct);

        var items = candidates.Select(i => new PosQuickItem(
            i.Id,
            i.Name,
            i.SalePrice,
            i.UnitId is null ? string.Empty : unitNames.GetValueOrDefault(i.UnitId.Value, string.Empty),
            i.ScaleCode.Length > 0,
            i.PosButton)).ToList();

        // Checks every active item, not just the chosen candidates.
        var scaleConfigured = await _db.Items.AsNoTracking()
            .AnyAsync(i => i.IsActive && i.ScaleCode != string.Empty, ct);

        return new PosSetup(items, scaleConfigured);
    }

    public async Task<IReadOnlyList<PosItemMatch>> Handle(SearchPosItems request, CancellationToken ct)
    {
        var normalized = PersianText.Normalize(request.Text).Trim();
        // Code and barcode are compared with the Latin-digit form, while names are compared with
        // the normalized text.
        var latinQuery = PersianText.LatinDigits(normalized);
        if (normalized.Length == 0)
            return Array.Empty<PosItemMatch>();

        // At most 40 rows are fetched before ranking, so ranking only orders within those 40.
        var matches = await _db.Items.AsNoTracking()
            .Where(i => i.IsActive
                && (i.Name.Contains(normalized) || i.Code == latinQuery || i.Barcode == latinQuery))
            .Select(i => new { i.Id, i.Name, i.Code, i.Barcode, i.SalePrice })
            .Take(40)
            .ToListAsync(ct);

        // دقیق‌تر اول: همان کالایی که یک‌بار دقیق خوانده شده بالا می‌آید.
        var ranked = matches
            .OrderBy(i
                => i.Code == latinQuery || i.Barcode == latinQuery ? 0
                : i.Name.StartsWith(normalized, StringComparison.Ordinal) ? 1
                : 2)
            .ThenBy(i => i.Name.Length)
            .Take(Math.Clamp(request.Take, 1, 20))
            .ToList();

        var ids = ranked.Select(i => i.Id).ToList();
        var stockByItem = await _db.StockBalances.AsNoTracking()
            .Where(b => ids.Contains(b.ItemId))
            .Select(b => new { b.ItemId, b.Quantity })
            .ToListAsync(ct);
        // Balance rows are summed per item, so rows of 5 and -2 give 3; an item with no rows gets
        // 0 below.
        var stock = stockByItem
            .GroupBy(b => b.ItemId)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));

        return ranked.Select(i => new PosItemMatch(
            i.Id, i.Name, i.Code, i.SalePrice, stock.GetValueOrDefault(i.Id))).ToList();
    }

    public async Task<PosDay> Handle(GetPosDay request, CancellationToken ct)
    {
        var today = _clock.Today;
        var q = _db.Invoices.AsNoTracking()
            .Where(i => i.Kind == InvoiceKind.Sale && i.Status == InvoiceStatus.Posted
                && i.Date == today);
        // With no register id, sales from all registers are counted.
        if (request.RegisterId is { } reg)
            q = q.Where(i => i.RegisterId == reg);

        var totals = await q.Select(i => i.Total).ToListAsync(ct);
        // With no sales today, both the sum and the count are 0.
        return new PosDay(totals.Sum(), totals.Count);
    }
}
