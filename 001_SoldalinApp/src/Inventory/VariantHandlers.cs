/*
 * Serves three requests about variant models: listing models with member counts and stock,
 * building a matrix view of one model's active members, and generating members for combinations of
 * axis values. A model is an item with non-empty VariantAxes, and its members point back through
 * ParentId and hold their values in Variant1 and Variant2. Creation saves each member through the
 * inner dispatcher, then sets its parent and variant fields directly on the tracked row, and
 * finally rewrites the model's axis list.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

// Variant models: products whose items differ along 1–2 axes (size, colour, technology…).
public sealed class VariantHandlers(AppDbContext db, IDispatcherInner inner) :
    IHandler<ListModels, IReadOnlyList<ModelRow>>,
    IHandler<GetVariantMatrix, VariantMatrix>,
    IHandler<CreateVariants, int>
{
    /// <summary>
    /// Generated barcodes are this prefix, a 10-digit serial and a check digit, 13 characters in
    /// all; the serial scan in CreateVariants depends on exactly that shape.
    /// </summary>
    public const string BarcodePrefix = "21";

    public async Task<IReadOnlyList<ModelRow>> Handle(ListModels r, CancellationToken ct)
    {
        // Models are recognised only by a non-empty VariantAxes value, not by having members.
        var models = await db.Items.AsNoTracking().Where(a => a.VariantAxes != "")
            .OrderBy(a => a.Name).ToListAsync(ct);

        var ids = models.Select(a => a.Id).ToList();
        // Members of all listed models are fetched in one query and matched to their models in
        // memory below.
        var children = await db.Items.AsNoTracking().Where(a => a.ParentId != null && ids.Contains(a.ParentId!.Value))
            .Select(a => new { a.Id, a.ParentId }).ToListAsync(ct);

        var childIds = children.Select(a => a.Id).ToList();
        var stock = await db.StockBalances.AsNoTracking().Where(a => childIds.Contains(a.ItemId))
            .Select(a => new { a.ItemId, a.Quantity }).ToListAsync(ct);
        // Quantities are summed across all warehouses; items without balance rows are absent here,
        // so GetValueOrDefault gives them 0.
        var stockByItem = stock.GroupBy(a => a.ItemId).ToDictionary(a => a.Key, a => a.Sum(b => b.Quantity));

        return models.Select(a =>
        {
            var others = children.Where(b => b.ParentId == a.Id).ToList();
            return new ModelRow(a.Id, a.Name, VariantAxes.Names(a.VariantAxes), others.Count,
                others.Sum(b => stockByItem.GetValueOrDefault(b.Id)), a.SalePrice);
        }).ToList();
    }

    public async Task<VariantMatrix> Handle(GetVariantMatrix r, CancellationToken ct)
    {
        // Any item id is accepted; an item without axes yields empty axis names and value lists.
        var model = await db.Items.AsNoTracking().FirstOrDefaultAsync(a => a.Id == r.ModelId, ct)
            ?? throw new NotFoundException("Model not found");

        var rows = await db.Items.AsNoTracking().Where(a => a.ParentId == model.Id && a.IsActive)
            .ToListAsync(ct);
        // Ordering by code length before the ordinal code makes "A2" come before "A10"; these keys
        // only break ties on CreatedAt.
        rows = rows.OrderBy(a => a.CreatedAt).ThenBy(a => a.Code.Length).ThenBy(a => a.Code, StringComparer.Ordinal)
            .ToList();

        var childIds = rows.Select(a => a.Id).ToList();
        // A null WarehouseId sums stock over every warehouse; otherwise only that warehouse
        // counts.
        var stock = await db.StockBalances.AsNoTracking()
            .Where(a => childIds.Contains(a.ItemId) &&
                        (r.WarehouseId == null || a.WarehouseId == r.WarehouseId))
            .Select(a => new { a.ItemId, a.Quantity }).ToListAsync(ct);
        var stockByItem = stock.GroupBy(a => a.ItemId).ToDictionary(a => a.Key, a => a.Sum(b => b.Quantity));

        var axes = VariantAxes.Read(model.VariantAxes);

        // Values follow the canonical order; values only the members use come after.
        List<string> BuildAxisValues(int axis, IEnumerable<string> used)
        {
            // A missing axis gives a default entry whose Values is null, treated as an empty list.
            var canonical = axes.ElementAtOrDefault(axis).Values ?? [];
            var distinctUsed = used.Distinct().ToList();
            // For example, canonical [S, M, L] with used values [L, XL, S, L] gives [S, L, XL]: M
            // is dropped because no member uses it.
            return [.. canonical.Where(distinctUsed.Contains), .. distinctUsed.Where(a => !canonical.Contains(a))];
        }

        return new VariantMatrix(model.Id, model.Name, model.SalePrice,
            axes.ElementAtOrDefault(0).Axis ?? "", axes.ElementAtOrDefault(1).Axis ?? "",
            BuildAxisValues(0, rows.Select(a => a.Variant1!)), BuildAxisValues(1, rows.Select(a => a.Variant2!)),
            rows.Select(a => new VariantCell(a.Id, a.Variant1, a.Variant2, a.Name, a.Barcode, a.SalePrice,
                stockByItem.GetValueOrDefault(a.Id))).ToList());
    }

    public async Task<int> Handle(CreateVariants r, CancellationToken ct)
    {
        var model = await db.Items.FirstOrDefaultAsync(a => a.Id == r.ModelId, ct)
            ?? throw new NotFoundException("Model not found");

        // Members cannot themselves become models.
        if (model.ParentId != null)
            throw new DomainException("A variant member cannot be used as a model", "ModelNeedsVariants");

        // Names are normalised and trimmed, blanks dropped, and for duplicate names only the first
        // entry, with its Adjust, is kept.
        static List<VariantValue> NormalizeDistinctValues(IReadOnlyList<VariantValue> a) =>
            [.. a.Select(b => b with { Name = PersianText.Normalize(b.Name).Trim() })
                  .Where(b => b.Name.Length > 0).DistinctBy(b => b.Name)];
        var values1 = NormalizeDistinctValues(r.Values1);
        var values2 = NormalizeDistinctValues(r.Values2);
        var axis1 = PersianText.Normalize(r.Axis1).Trim();
        var axis2 = PersianText.Normalize(r.Axis2).Trim();

        if (values1.Count == 0 || axis1.Length == 0)
            throw new DomainException("Variant model needs at least one axis value", "ModelNeedsVariants");

        if (values2.Count > 0 && axis2.Length == 0)
            throw new DomainException("Secondary axis name is required", "ModelNeedsVariants");

        // With no second axis a single empty value is used, so the loop makes one member per
        // first-axis value and stores Variant2 as "".
        if (values2.Count == 0) values2 = [new VariantValue("", 0)];

        var axes = VariantAxes.Read(model.VariantAxes);
        var wanted = values2[0].Name.Length == 0 ? (string[])[axis1] : ([axis1, axis2]);

        // First time, the model records the axis names; on a re-run, the names must agree.
        if (axes.Count > 0 && !axes.Select(a => a.Axis).SequenceEqual(wanted))
            throw new DomainException(
                $"Model already has variant axes {string.Join(" / ", axes.Select(a => a.Axis))}" +
                "; existing members would no longer match their names", "ModelNeedsVariants");

        // Skip entries are "a,b" index pairs into the normalised, de-duplicated lists, not into
        // the request's raw lists.
        var skip = (r.Skip ?? []).ToHashSet();

        // Combinations that already exist are skipped below, so a re-run only adds the missing
        // ones.
        var taken = await db.Items.AsNoTracking().Where(a => a.ParentId == model.Id)
            .Select(a => new { a.Variant1, a.Variant2 }).ToListAsync(ct);

        var serials = await db.Items.AsNoTracking()
            .Where(a => a.Barcode != null && a.Barcode.StartsWith(BarcodePrefix) && a.Barcode.Length == 13)
            .Select(a => a.Barcode!).ToListAsync(ct);
        // Starts from the highest serial already used by a prefixed 13-character barcode; digits
        // that fail to parse count as 0.
        var serial = serials.Select(a => long.TryParse(a.AsSpan(2, 10), out var n) ? n : 0).DefaultIfEmpty(0).Max();
        int made = 0;
        for (var a = 0; a < values1.Count; a++)
            for (var b = 0; b < values2.Count; b++)
            {
                if (skip.Contains($"{a},{b}") || taken.Any(c => c.Variant1 == values1[a].Name && c.Variant2 == values2[b].Name))
                    continue;

                // The serial is increased before use, so after a highest serial of 42 the next
                // barcode body is "210000000043".
                var barcode = $"{BarcodePrefix}{++serial:0000000000}";
                var barcodeSum = 0;
                // EAN-13 check digit: the first 12 digits are weighted 1 and 3 alternately, and
                // the check is (10 - sum % 10) % 10, so a sum of 57 gives 3.
                for (int i = 0; i < 12; i++)
                    barcodeSum += (barcode[i] - '0') * (i % 2 == 0 ? 1 : 3);

                // The member inherits the model's fields, and its price is the model price plus
                // both values' Adjust amounts.
                var member = await inner.Run(new SaveEntity(nameof(Item), null, new()
                {
                    ["name"] = $"{model.Name}-{values1[a].Name}-{values2[b].Name}".Trim(),
                    ["kind"] = ((int)model.Kind).ToString(),
                    ["category"] = model.CategoryId?.ToString(), ["unit"] = model.UnitId?.ToString(),
                    ["barcode"] = barcode + ((10 - barcodeSum % 10) % 10),
                    ["brand"] = model.Brand, ["model"] = model.Model,
                    ["sale_price"] = (model.SalePrice + values1[a].Adjust + values2[b].Adjust).ToString(),
                    ["vat_percent"] = model.VatPercent.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    ["toll_percent"] = model.TollPercent.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    ["track_serial"] = model.TrackSerial ? "1" : "0", ["warranty_months"] = model.WarrantyMonths.ToString(),
                    ["is_active"] = "1",
                }), ct);

                // ParentId, variant values, TrackBatch and Handover are not in the save payload,
                // so they are set on the reloaded tracked row.
                var row = await db.Items.FirstAsync(m => m.Id == member, ct);
                (row.ParentId, row.Variant1, row.Variant2, row.TrackBatch, row.Handover) =
                    (model.Id, values1[a].Name, values2[b].Name, model.TrackBatch, model.Handover);

                // Saving per member keeps each member's parent link written before the next one is
                // created.
                await db.SaveChangesAsync(ct);
                made++;
            }

        // Existing axis values are kept; new, non-empty values are appended.
        List<string> BuildAxisOptions(int axis, IEnumerable<VariantValue> values)
        {
            // For example, existing [S, M] with new values [M, L] becomes [S, M, L].
            var existing = axes.ElementAtOrDefault(axis).Values ?? [];
            return [.. existing, .. values.Select(v => v.Name).Where(n => n.Length > 0 && !existing.Contains(n))];
        }

        // Axis names come from wanted, so an axis is only added on the first run, when the model
        // has none.
        model.VariantAxes = VariantAxes.Write(wanted.Select((name, to) =>
            (name, BuildAxisOptions(to, to == 0 ? values1 : values2))));
        await db.SaveChangesAsync(ct);

        // Counts only members created here; skipped and existing combinations are excluded.
        return made;
    }
}
