/*
 * Lists active, non-service items with their current price and a computed cost, and applies a bulk
 * price change to a chosen set of them. The change handler reuses the listing handler to load its
 * rows, so it sees the same prices and costs the list shows. New prices come from
 * BulkPriceMath.Apply, rows whose price would not change are dropped, and new prices under a
 * positive cost need a manager approval. Changes are written to price-list lines or to items' sale
 * prices, and all are saved together.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>Bulk price change: setting any item's price below its cost
/// needs manager approval.</summary>
public sealed class BulkPriceHandlers(AppDbContext db, CurrentUser user)
    : IHandler<ListPriceRows, IReadOnlyList<BulkPriceRow>>,
        IHandler<ChangePrices, PriceChangeResult>
{
    /// <summary>An item's cost is its average across warehouses from the stock balances
    /// (total value over total quantity), or its last purchase price when it has no stock
    /// with a positive quantity and value.</summary>
    public async Task<IReadOnlyList<BulkPriceRow>> Handle(ListPriceRows r, CancellationToken ct)
    {
        var query = db.Items.AsNoTracking().Where(x => x.IsActive && x.Kind != ItemKind.Service);
        if (r.CategoryId is { } cat) query = query.Where(x => x.CategoryId == cat);
        // The search text is normalized and its digits converted to Latin before it is matched
        // against name, code or barcode; a blank search adds no filter.
        var search = PersianText.LatinDigits(PersianText.Normalize(r.Search ?? "")).Trim();
        if (search.Length > 0)
            query = query.Where(x => x.Name.Contains(search) || x.Code.Contains(search)
                || x.Barcode!.Contains(search));
        var items = await query.OrderBy(x => x.Name)
            .Select(x => new { x.Id, x.Code, x.Name, x.CategoryId, x.SalePrice, x.LastPurchasePrice, x.PriceCurrency })
            .ToListAsync(ct);
        var ids = items.Select(x => x.Id).ToList();
        var categories = await db.ItemCategories.AsNoTracking().ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        // With a price list, items that have no line in it fall back to their SalePrice; without a
        // price list this stays null.
        var price = r.PriceListId is { } plId
            ? await db.ItemPrices.AsNoTracking().Where(x => x.PriceListId == plId && ids.Contains(x.ItemId))
                .ToDictionaryAsync(x => x.ItemId, x => x.Price, ct)
            : null;
        // Balances are summed per item across warehouses. For example, 10 units worth 1,005 plus 5
        // units worth 500 give 15 and 1,505, so the cost is 100.33, rounded to 100.
        var stock = (await db.StockBalances.AsNoTracking().Where(x => ids.Contains(x.ItemId))
                .Select(x => new { x.ItemId, x.Quantity, x.Value })
                .ToListAsync(ct))
            .GroupBy(x => x.ItemId)
            .ToDictionary(g => g.Key, g => (Quantity: g.Sum(x => x.Quantity), Value: g.Sum(x => x.Value)));
        return items.Select(a =>
        {
            // An item with no balances gets (0, 0) and so takes its LastPurchasePrice as cost.
            var (qty, value) = stock.GetValueOrDefault(a.Id);
            var cost = qty > 0 && value > 0
                ? (long)Math.Round(value / qty, MidpointRounding.AwayFromZero)
                : a.LastPurchasePrice;
            // The currency is left empty when prices come from a price list.
            return new BulkPriceRow(a.Id, a.Code, a.Name,
                a.CategoryId is { } c ? categories.GetValueOrDefault(c, "") : "",
                price is not null && price.TryGetValue(a.Id, out var p) ? p : a.SalePrice,
                cost,
                price is null ? a.PriceCurrency : "");
        }).ToList();
    }

    public async Task<PriceChangeResult> Handle(ChangePrices r, CancellationToken ct)
    {
        if (r.ItemIds.Count == 0) throw new DomainException("هیچ کالایی انتخاب نشده است.");
        if (r.Amount == 0) throw new DomainException("مبلغ تغییر صفر است.");
        // A percentage of -100 or lower would make prices zero or negative, so it is rejected.
        if (r.Percent && r.Amount <= -100) throw new DomainException("کاهش درصدی نباید زیر ۱۰۰٪ باشد.");
        if (r.RoundTo < 0) throw new DomainException("گرد کردن نامعتبر است.");
        if (r.PriceListId is { } pl && !await db.PriceLists.AnyAsync(x => x.Id == pl, ct))
            throw new NotFoundException("تعرفه‌ی موردنظر");

        // Duplicates are removed so the row count can be compared with the number of unique ids.
        var itemIds = r.ItemIds.Distinct().ToList();
        var rows = (await Handle(new ListPriceRows(r.PriceListId), ct))
            .Where(a => itemIds.Contains(a.ItemId)).ToList();
        if (rows.Count != itemIds.Count) throw new DomainException("برخی کالاهای انتخاب‌شده یافت نشد یا فعال نیستند.");
        var updates = rows.Select(a => (Row: a, New: BulkPriceMath.Apply(a.Price, r.Percent, r.Amount, r.RoundTo)))
            .Where(x => x.New != x.Row.Price).ToList();
        // Items with a cost of zero never count as below cost.
        var belowCost = updates.Count(x => x.Row.Cost > 0 && x.New < x.Row.Cost);

        // Approval is asked for only when some item falls below cost; otherwise the approver is
        // empty.
        var approver = belowCost == 0 ? "" :
            await Approvals.Manager(db, user, Permissions.ChangePrice, r.ApproverUsername, r.ApproverPassword,
                $"{PersianText.Number(belowCost)} کالا با قیمت کمتر از آخرین خرید", ct);

        if (r.PriceListId is { } plId)
        {
            var ids = updates.Select(x => x.Row.ItemId).ToList();
            // Existing lines are loaded with tracking, so setting Price updates them, while items
            // without a line get a new ItemPrice.
            var existing = await db.ItemPrices.Where(x => x.PriceListId == plId && ids.Contains(x.ItemId))
                .ToDictionaryAsync(x => x.ItemId, ct);
            foreach (var (Row, New) in updates)
                if (existing.TryGetValue(Row.ItemId, out var line)) line.Price = New;
                else db.ItemPrices.Add(new ItemPrice { PriceListId = plId, ItemId = Row.ItemId, Price = New });
        }
        else
        {
            var ids = updates.Select(x => x.Row.ItemId).ToList();
            var items = await db.Items.Where(x => ids.Contains(x.Id)).ToDictionaryAsync(x => x.Id, ct);
            foreach (var (Row, New) in updates) items[Row.ItemId].SalePrice = New;   // the base sale price
        }
        // All updates and inserts go through this single save.
        await db.SaveChangesAsync(ct);
        return new PriceChangeResult(updates.Count, belowCost, approver);
    }
}
