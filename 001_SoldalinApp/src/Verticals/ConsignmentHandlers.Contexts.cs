using Microsoft.EntityFrameworkCore;
using Soldalin.App.Inventory;

namespace Soldalin.App.Verticals;

public sealed partial class ConsignmentHandlers
{
    /// <summary>
    /// Loads the requested consignment lines, tracked so that Invoiced and Returned can be raised,
    /// each with its document, its item and the serials not yet invoiced or returned. Unknown ids
    /// are left out; Validate then stops on them.
    /// </summary>
    async Task<List<ConsignmentLineContext>> LoadContexts(IEnumerable<Guid> lineIds, CancellationToken ct)
    {
        var ids = lineIds.Distinct().ToList();
        var lines = await db.ConsignmentLines.Where(l => ids.Contains(l.Id)).ToListAsync(ct);
        var docIds = lines.Select(l => l.ConsignmentId).Distinct().ToList();
        var docs = await db.Consignments.AsNoTracking().Where(c => docIds.Contains(c.Id)).ToDictionaryAsync(c => c.Id, ct);
        var itemIds = lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        // Serials already settled, per line; what is left is the line's serials without them.
        var settled = (await db.ConsignmentSettlements.AsNoTracking().Where(s => ids.Contains(s.LineId)).ToListAsync(ct))
            .GroupBy(s => s.LineId).ToDictionary(g => g.Key, g => g.SelectMany(s => SerialLedger.Parse(s.Serials)).ToHashSet());
        return lines.OrderBy(l => ids.IndexOf(l.Id))
            .Select(l => new ConsignmentLineContext(l, docs[l.ConsignmentId], items[l.ItemId],
                SerialLedger.Parse(l.Serials).Where(s => !settled.GetValueOrDefault(l.Id, []).Contains(s)).ToList()))
            .ToList();
    }
}
