using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>
/// Product labels. This handler materialises the label query, joining
/// what no single entity carries: the resolved unit and the label's custom-field set
/// (names + values).
/// </summary>
public sealed class LabelHandlers(AppDbContext db) : IHandler<ListLabelItems, IReadOnlyList<LabelItem>>
{
    public async Task<IReadOnlyList<LabelItem>> Handle(
        ListLabelItems r, CancellationToken ct)
    {
        var q = db.Items.AsNoTracking().Where(i => i.IsActive && i.Kind == ItemKind.Goods);
        if (r.Ids is { Count: > 0 }) q = q.Where(i => r.Ids.Contains(i.Id));
        if (r.CategoryId is { } cat) q = q.Where(i => i.CategoryId == cat);
        if (r.PriceChangedSince is { } since)
            q = q.Where(i => i.PriceChangedAt != null && i.PriceChangedAt >= since);
        // With no id, category or price-change filter the query would list every active good, so
        // an empty request returns nothing rather than up to 500 items.
        if (r.Ids is null or { Count: 0 } && r.CategoryId is null && r.PriceChangedSince is null)
            return [];
        // Ordering by name before Take(500) makes the cap keep a stable A–Z slice instead of an
        // arbitrary one.
        var items = await q.OrderBy(i => i.Name).Take(500).ToListAsync(ct);
        // An item whose unit id has no row here gets an empty unit name.
        var units = await db.Units.AsNoTracking().ToDictionaryAsync(u => u.Id, u => u.Name, ct);
        var defs = await db.CustomFieldDefs.AsNoTracking()
            .Where(d => d.EntityKey == CustomFieldKeys.Items && d.ShowInList)
            .OrderBy(d => d.SortOrder).ToListAsync(ct);
        var list = items.Select(i => new LabelItem(
            i.Id, i.Name,
            Fields(i, defs),
            i.Barcode.Length > 0 ? i.Barcode : i.Code,
            i.SalePrice,
            i.UnitId is { } u ? units.GetValueOrDefault(u, "") : "",
            i.ScaleCode.Length > 0))
            .ToList();
        // When the caller pinned an id set, echo it in the caller's own order.
        // A filter shot (category only) keeps the A–Z order it asked for.
        return r.Ids is { Count: > 0 }
            ? [.. list.OrderBy(l => r.Ids.ToList().IndexOf(l.Id))]
            : list;
    }

    /// <summary>
    /// The label's spec lines — one <c>"name: value"</c> entry each, in the admin's
    /// field order (<c>ShowInList</c> defs), joined into one string. When none yields a
    /// value, falls back to the brand/model pair.
    /// </summary>
    private static string Fields(Item item, IReadOnlyList<CustomFieldDef> defs)
    {
        var lines = new List<string>();
        // A length of two or less covers an empty string and an empty JSON object like "{}", so
        // parsing is skipped when no values can exist.
        if (defs.Count > 0 && item.CustomFields.Length > 2)
            try
            {
                var values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(item.CustomFields)
                             ?? [];
                foreach (var d in defs)
                    if (values.TryGetValue(d.Key, out var v)
                        && v.ValueKind is JsonValueKind.String or JsonValueKind.Number
                        && v.ToString().Trim() is { Length: > 0 } text)
                        lines.Add(d.Label + ": " + text);
            }
            catch (JsonException) { /* a malformed envelope just labels the fixed fields */ }
        // Brand and model appear only when no custom field produced a line, and empty ones are
        // dropped, so the result may be an empty string.
        if (lines.Count == 0) lines.AddRange(new[] { item.Brand, item.Model }.Where(s => s.Length > 0));
        return string.Join(" · ", lines);
    }
}
