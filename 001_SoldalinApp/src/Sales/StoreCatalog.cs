using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>
/// Refreshes <see cref="StoreListing"/>, the published storefront catalogue,
/// from the ERP data that already exists: items, categories, the online sales
/// list's prices, warehouse stock and sale campaigns.
/// </summary>
public sealed class StoreCatalog(AppDbContext db, SettingsStore settings, IClock clock)
{
    /// <summary>
    /// Rebuilds the listing. A row is updated only when something in it actually
    /// differs. Returns the number of rows added or changed.
    /// </summary>
    public async Task<int> Refresh(CancellationToken ct)
    {
        // A disabled store leaves the listing untouched and reports no changes.
        var s = await settings.Get<OnlineStoreSettings>(ct);
        if (!s.Enabled) return 0;

        var today = clock.Today;
        // Stock is counted in one warehouse: the configured one, else the default.
        var warehouse = s.WarehouseId
                        ?? await SystemParties.DefaultWarehouse(db, ct);

        var items = await db.Items.AsNoTracking().ToListAsync(ct);
        var byId = items.ToDictionary(i => i.Id);

        var categoryNames = await db.ItemCategories.AsNoTracking()
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);
        // The latest price of each item on the configured list.
        Dictionary<Guid, long> prices = s.PriceListId is { } list
            ? (await db.ItemPrices.AsNoTracking().Where(p => p.PriceListId == list).ToListAsync(ct))
                .GroupBy(p => p.ItemId)
                .ToDictionary(g => g.Key, g => g.OrderByDescending(p => p.UpdatedAt).First().Price)
            : [];
        // Stock is summed across every balance row of the item in this warehouse; it is floored
        // and clamped at zero when published.
        var stock = (await db.StockBalances.AsNoTracking()
                .Where(b => b.WarehouseId == warehouse).ToListAsync(ct))
            .GroupBy(b => b.ItemId)
            .ToDictionary(g => g.Key, g => g.Sum(b => b.Quantity));

        // Only plain percentage campaigns that have not ended.
        var campaigns = await db.SaleCampaigns.AsNoTracking()
            .Where(c => c.IsActive && c.To >= today
                        && c.MinTotal == 0 && !c.SecondItem
                        && c.Percent > 0 && c.Percent < 100)
            .ToListAsync(ct);

        // These rows are tracked so edits below are saved. Duplicate rows for one item are
        // collapsed to the first, and only that one is ever updated.
        var existing = (await db.StoreListings.ToListAsync(ct))
            .GroupBy(x => x.ItemId)
            .ToDictionary(g => g.Key, g => g.First());

        int changed = 0;
        foreach (var item in items)
        {
            existing.TryGetValue(item.Id, out var row);
            var sku = Sku(item, s.SkuField);

            // Variant parents (no parent but with variant axes) and items whose canonical SKU is
            // empty are never listed, since the app has nothing to match them on.
            var eligible = item.IsActive && item.Kind == ItemKind.Goods
                             && !(item.ParentId is null && item.VariantAxes != "")
                             && sku != "";
            if (!eligible)
            {
                // Turning off must be a change too, so the app stops showing it.
                if (row is { Listed: true }) { row.Listed = false; changed++; }
                continue;
            }

            // Variants without their own category inherit the parent's, which also lets category
            // campaigns reach them.
            var category = item.CategoryId
                           ?? (item.ParentId is { } parent && byId.TryGetValue(parent, out var p) ? p.CategoryId : null);

            // A missing or non-positive list price falls back to the item's own sale price.
            long price = prices.TryGetValue(item.Id, out var p2) && p2 > 0 ? p2 : item.SalePrice;
            var campaign = Campaign(campaigns, item, category, today);

            // The sale price rounds the discount, with halves rounded away from zero, and
            // subtracts it from the price: 12,345 at 15% takes off 1,852, leaving 10,493. With no
            // campaign or a zero price, no sale is set.
            long effective = campaign is not null && price > 0
                ? price - (long)Math.Round(price * campaign.Percent / 100m, MidpointRounding.AwayFromZero)
                : 0;

            var desired = new StoreListing
            {
                Id = StableId.For(item.Id, "listing"),
                ItemId = item.Id,
                Code = item.Code,
                Barcode = item.Barcode,
                Name = item.Name,
                Category = category is { } cid && categoryNames.TryGetValue(cid, out var cn) ? cn : "",
                Price = price,
                SalePrice = effective > 0 ? effective : 0,
                SaleFrom = effective <= 0 ? null : campaign!.From,
                SaleTo = effective <= 0 ? null : campaign!.To,
                Stock = Math.Max(0, Math.Floor(stock.GetValueOrDefault(item.Id))),
                Listed = true,
            };

            // A new row gets a stable id derived from the item, so the same item always maps to
            // the same listing id.
            if (row is null)
            {
                db.StoreListings.Add(desired);
                changed++;
            }
            else if (!Same(row, desired))
            {
                (row.Code, row.Barcode, row.Name, row.Category,
                    row.Price, row.SalePrice, row.SaleFrom, row.SaleTo,
                    row.Stock, row.Listed)
                    = (desired.Code, desired.Barcode, desired.Name, desired.Category,
                       desired.Price, desired.SalePrice, desired.SaleFrom, desired.SaleTo,
                       desired.Stock, true);
                changed++;
            }
        }

        // Items removed from the ERP leave rows behind that must stop showing.
        foreach (var row in existing.Values.Where(x => x.Listed && !byId.ContainsKey(x.ItemId)))
        {
            row.Listed = false;
            changed++;
        }

        // Nothing is written unless at least one row was added or changed.
        if (changed > 0) await db.SaveChangesAsync(ct);
        return changed;
    }

    /// <summary>
    /// Whether every member the app serves is already right.
    /// </summary>
    private static bool Same(StoreListing a, StoreListing b) =>
        a.Code == b.Code && a.Barcode == b.Barcode && a.Name == b.Name
        && a.Category == b.Category && a.Price == b.Price && a.SalePrice == b.SalePrice
        && a.SaleFrom == b.SaleFrom && a.SaleTo == b.SaleTo && a.Stock == b.Stock
        && a.Listed == b.Listed;

    /// <summary>
    /// Barcode is used only when chosen in settings; any other value uses the item code.
    /// </summary>
    public static string Sku(Item item, string field) =>
        Canon(field == Schema.StringTable.GetString1208() ? item.Barcode : item.Code);

    /// <summary>
    /// The key the app matches on: Persian digits folded to Latin, trimmed and
    /// upper-cased.
    /// </summary>
    public static string Canon(string sku) =>
        PersianText.LatinDigits(sku).Trim().ToUpperInvariant();

    /// <summary>The campaign that applies to an item: the largest one already
    /// started, else the earliest to start.</summary>
    private static SaleCampaign? Campaign(IReadOnlyList<SaleCampaign> all, Item item,
                                          Guid? category, DateOnly today)
    {
        // Item-scoped campaigns list ids comma-separated; naming a variant's parent covers the
        // variant too.
        var eligible = all.Where(c => c.Scope switch
        {
            CampaignScope.All => true,
            CampaignScope.Category => c.CategoryId is not null
                                      && (c.CategoryId == item.CategoryId || c.CategoryId == category),
            _ => c.ItemIds.Split(',').Any(x => x == item.Id.ToString() || x == item.ParentId?.ToString()),
        }).ToList();

        // A campaign already running wins by largest percent. Failing that, the soonest upcoming
        // one is used, with ties broken by larger percent, so a future sale is published with its
        // own dates.
        return eligible.Where(c => c.From <= today).OrderByDescending(c => c.Percent).FirstOrDefault()
               ?? eligible.OrderBy(c => c.From).ThenByDescending(c => c.Percent).FirstOrDefault();
    }
}
