/*
 * Builds the batch choice for one item in one warehouse. It fetches the item's batches through the
 * inner dispatcher, then adds the BlockExpiredBatches flag from the general settings and the
 * KeyHsCode value read from the item's custom-field JSON.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>ردیابی دارو — انتخاب لات.</summary>
public sealed partial class PharmacyHandlers
{
    // ── لات و FEFO ──
    public async Task<BatchChoice> Handle(GetBatchChoice r, CancellationToken ct)
    {
        var batches = await _inner.Run(new GetItemBatches(r.ItemId, r.WarehouseId), ct);
        var custom = await _db.Items.AsNoTracking().Where(i => i.Id == r.ItemId)
            .Select(i => i.CustomFields).FirstOrDefaultAsync(ct) ?? StringTable.GetString361();
        var settings = await _settings.Get<GeneralSettings>(ct);
        return new BatchChoice(batches, settings.BlockExpiredBatches, Ref(custom, KeyHsCode));
    }
}
