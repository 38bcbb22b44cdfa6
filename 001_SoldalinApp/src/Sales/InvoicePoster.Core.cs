using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
    /// <summary>
    /// Batches to consume for one line, with the qty of each. A line that names its
    /// batch, or an item that tracks no batch (or tracks serials), stays one entry.
    /// Otherwise every batch holding stock is drawn down, non-expired before expired
    /// and oldest expiry first; whatever stock does not cover stays on the blank batch.
    /// </summary>
    private async Task<List<(string Batch, decimal Qty)>> SplitBatchesAsync(Item item, InvoiceLine l,
        Guid wId, Invoice doc, CancellationToken ct)
    {
        var blockExpired = doc.Kind == InvoiceKind.Sale && item.TrackBatch
            && (await settingsStore.Get<GeneralSettings>(ct)).BlockExpiredBatches;
        if (blockExpired && l.BatchNumber.Length > 0)
        {
            // The line's own expiry decides first. Stored movements are consulted only when it is
            // absent or not yet past.
            var expired = l.ExpiryDate is { } lineExpiry && lineExpiry < doc.Date;
            if (!expired)
            {
                // With no earlier movement carrying an expiry for this batch, the max is null and
                // the batch counts as not expired. This lookup spans all warehouses.
                var storedExpiry = await dbContext.StockMovements.AsNoTracking()
                    .Where(x => x.ItemId == item.Id && x.BatchNumber == l.BatchNumber
                              && x.ExpiryDate != null)
                    .MaxAsync(x => x.ExpiryDate, ct);
                expired = storedExpiry is { } stored && stored < doc.Date;
            }
            if (expired)
                throw new DomainException(
                    $"بچ «{l.BatchNumber}» منقضی شده و برای «{item.Name}» فروش مجاز نیست. تاریخ‌های فعال در تنظیمات ← عمومی.",
                    StringTable.GetString485());
        }

        // Lines with a named batch were already checked for expiry above, so they return unsplit
        // here.
        if (!item.TrackBatch || item.TrackSerial || l.BatchNumber.Length > 0)
            return [(l.BatchNumber, l.Quantity)];

        var expenseBatch = StringTable.GetString361();
        var rows = await dbContext.StockMovements.AsNoTracking()
            .Where(x => x.ItemId == item.Id && x.WarehouseId == wId && x.BatchNumber != expenseBatch)
            .Select(x => new { x.BatchNumber, x.ExpiryDate, x.Quantity }).ToListAsync(ct);

        // Movements staged in this unit of work count as well.
        var staged = dbContext.ChangeTracker.Entries<StockMovement>()
            .Where(e => e.Entity.ItemId == item.Id && e.Entity.WarehouseId == wId && e.Entity.BatchNumber != expenseBatch)
            .Select(e => new { e.Entity.BatchNumber, e.Entity.ExpiryDate, e.Entity.Quantity });

        // A batch's expiry is taken from its first movement only. Batches whose net quantity is
        // zero or negative are dropped.
        var allBatches = rows.Concat(staged).GroupBy(x => x.BatchNumber)
            .Select(g => (Batch: g.Key, Expiry: g.First().ExpiryDate, Qty: g.Sum(x => x.Quantity)))
            .Where(b => b.Qty > 0)
            .OrderBy(b => b.Expiry is { } exp && exp < doc.Date ? 1 : 0)   // non-expired before expired
            .ThenBy(b => b.Expiry ?? DateOnly.MaxValue).ThenBy(b => b.Batch).ToList();

        // Expired batches stay out of the draw-down, and the item's remaining
        // balance without them must still cover the line.
        if (blockExpired)
        {
            var expiredQty = allBatches.Where(b => b.Expiry is { } exp && exp < doc.Date).Sum(b => b.Qty);
            allBatches = allBatches.Where(b => b.Expiry is null || b.Expiry >= doc.Date).ToList();
            // The balance includes staged movements, so earlier lines of this document reduce what
            // later lines can use.
            var balance = await dbContext.StockBalances.AsNoTracking()
                    .Where(x => x.ItemId == item.Id && x.WarehouseId == wId)
                    .SumAsync(x => x.Quantity, ct)
                + dbContext.ChangeTracker.Entries<StockMovement>()
                    .Where(e => e.Entity.ItemId == item.Id && e.Entity.WarehouseId == wId)
                    .Sum(e => e.Entity.Quantity);
            // Example: balance 10 with 4 expired leaves 6 usable, so a line of 7 is refused. When
            // nothing is expired the check is skipped.
            if (expiredQty > 0 && l.Quantity > balance - expiredQty)
                throw new DomainException($"موجودی {item.Name} در انبار برای جمع بچ‌ها کافی نیست.", StringTable.GetString485());
        }

        // Draw down oldest-expiry first
        var remaining = l.Quantity;
        var result = new List<(string Batch, decimal Qty)>();
        foreach (var b in allBatches)
        {
            // A zero or negative line quantity yields an empty list.
            if (remaining <= 0) break;
            var q = Math.Min(remaining, b.Qty);
            result.Add((b.Batch, q));
            remaining -= q;
        }
        // Whatever the batches cannot cover goes onto expenseBatch as a single entry.
        if (remaining > 0) result.Add((expenseBatch, remaining));

        // A one-batch split takes that batch and its expiry onto the line.
        if (result is [var solo] && solo.Batch.Length > 0)
        {
            l.BatchNumber = solo.Batch;
            l.ExpiryDate = allBatches.First(t => t.Batch == solo.Batch).Expiry;
        }

        return result;
    }
}
