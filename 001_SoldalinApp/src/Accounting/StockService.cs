using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Accounting;

/// <summary>
/// The single doorway into stock. Every change of stock is one movement
/// in <see cref="StockMovement"/>; this service both *files* movements
/// (<see cref="Receive"/> and <see cref="Issue"/>) and *keeps the books
/// of stock* — the <see cref="StockBalance"/> of each item at each
/// warehouse.
///
/// <para>The balance is a pure fold of the filed movements;
/// <see cref="Rebuild"/> rewrites the fold from them, so the balance
/// can be brought back in line with the movements at any time.</para>
/// </summary>
public sealed class StockService
{
    private readonly AppDbContext _db;
    private readonly SettingsStore _settings;

    public StockService(AppDbContext db, SettingsStore settings)
    {
        _db = db;
        _settings = settings;
    }

    /// <summary>
    /// The balance row of an item at a warehouse — in the context if
    /// it is already there, in the database if not, and *created* if
    /// it is nowhere: a warehouse that has never held the item simply
    /// has no row, and none is owed until it is first touched. The
    /// added row is left to the caller's <c>SaveChanges</c>, like any
    /// row this service touches, so that the balance and the movement
    /// that explains it commit together.
    /// </summary>
    private async Task<StockBalance> BalanceOf(Guid itemId, Guid warehouseId, CancellationToken ct)
    {
        // Looks in the context's local rows first, so a balance added earlier in this unit of work
        // and not yet saved is reused rather than added a second time under the same key.
        var balance = _db.StockBalances.Local
                          .FirstOrDefault(b => b.ItemId == itemId && b.WarehouseId == warehouseId)
                   ?? await _db.StockBalances.FindAsync([itemId, warehouseId], ct);
        if (balance is not null)
            return balance;
        balance = new StockBalance { ItemId = itemId, WarehouseId = warehouseId };
        _db.StockBalances.Add(balance);
        return balance;
    }

    /// <summary>
    /// Adds stock, for a positive <paramref name="quantity"/> at a
    /// total <paramref name="value"/>; the moving average takes the
    /// total, not a unit price.
    /// <para>
    /// The change is filed for the caller's <c>SaveChanges</c> and no
    /// more. The document that triggers it must save its own change
    /// and this movement *together*, or a crash between the two leaves
    /// a balance the movements never made.
    /// </para>
    /// </summary>
    public async Task Receive(
        Guid itemId, Guid warehouseId, decimal quantity, long value, DateOnly date,
        StockMovementKind kind, Guid? documentId,
        Guid? lineId = null, string description = "", string batch = "",
        DateOnly? expiry = null, CancellationToken ct = default)
    {
        var balance = await BalanceOf(itemId, warehouseId, ct);
        var cost = StockMath.Receive(new StockPosition(balance.Quantity, balance.Value, balance.LastUnitCost),
                                     quantity, value);
        balance.Quantity = cost.Quantity;
        balance.Value = cost.Value;
        balance.LastUnitCost = cost.LastUnitCost;

        _db.StockMovements.Add(new StockMovement
        {
            ItemId = itemId,
            WarehouseId = warehouseId,
            Date = date,
            Kind = kind,
            Quantity = quantity,
            Value = value,
            DocumentId = documentId,
            DocumentLineId = lineId,
            Description = description,
            BatchNumber = batch,
            ExpiryDate = expiry
        });
    }

    /// <summary>
    /// Removes stock and returns its cost. The policy that forbids
    /// going below zero is read here, at the gate, not by the caller,
    /// so that this is the one and only place the check lives.
    /// </summary>
    public async Task<long> Issue(
        Guid itemId, Guid warehouseId, decimal quantity, DateOnly date,
        StockMovementKind kind, Guid? documentId,
        Guid? lineId = null, string description = "", string batch = "",
        CancellationToken ct = default)
    {
        var balance = await BalanceOf(itemId, warehouseId, ct);
        // Settings are read only when the issue would go below the on-hand quantity. Under any
        // policy other than Block, the issue goes through and the balance may turn negative.
        if (balance.Quantity < quantity &&
            (await _settings.Get<GeneralSettings>(ct)).NegativeStock == NegativeStockPolicy.Block)
        {
            // The name is fetched only to build the message. FirstAsync throws if the item does
            // not exist.
            var name = await _db.Items.Where(i => i.Id == itemId).Select(i => i.Name).FirstAsync(ct);
            throw new DomainException(
                $"«{name}» در این انبار {PersianText.Number(balance.Quantity, 3)} عدد موجودی دارد و خروج مجاز نیست",
                "Privarel.errors.negative_stock");
        }

        var (after, cost) = StockMath.Issue(
            new StockPosition(balance.Quantity, balance.Value, balance.LastUnitCost), quantity);
        // LastUnitCost is left as it is, so it keeps the cost of the last receipt across issues.
        balance.Quantity = after.Quantity;
        balance.Value = after.Value;

        _db.StockMovements.Add(new StockMovement
        {
            ItemId = itemId,
            WarehouseId = warehouseId,
            Date = date,
            Kind = kind,
            Quantity = -quantity,
            Value = -cost,
            DocumentId = documentId,
            DocumentLineId = lineId,
            Description = description,
            BatchNumber = batch
        });
        // The returned cost is the same amount filed negated as the movement's Value, so Rebuild
        // later subtracts exactly this figure.
        return cost;
    }

    /// <summary>
    /// Takes away every movement a document asked for — for the
    /// document save that *replaces* its movements. Pending changes
    /// are saved first, then the movements are deleted and
    /// <see cref="Rebuild"/> runs for every item and warehouse they
    /// touched — the balance *is* the fold of what is left — so this
    /// is exact whatever else has since moved the same items.
    /// </summary>
    public async Task RemoveMovements(Guid documentId, CancellationToken ct = default)
    {
        // Saves first so that movements this document added in the current unit of work are in the
        // database and are picked up by the query below.
        await _db.SaveChangesAsync(ct);
        var movements = await _db.StockMovements.Where(m => m.DocumentId == documentId).ToListAsync(ct);

        // Each item and warehouse pair is rebuilt once, however many of the document's lines
        // touched it. If the document has no movements, nothing is rebuilt.
        var touched = movements.Select(m => (m.ItemId, m.WarehouseId)).Distinct().ToList();
        _db.StockMovements.RemoveRange(movements);
        // The delete must be committed before rebuilding, because Rebuild reads movements with
        // AsNoTracking from the database, not from the context.
        await _db.SaveChangesAsync(ct);
        foreach (var (item, warehouse) in touched)
            await Rebuild(item, warehouse, ct);
    }

    /// <summary>
    /// Re-derives an item's balance at a warehouse from its movements.
    /// A receipt folds through the moving average; an issue takes away
    /// exactly the quantity and value it was filed with.
    /// </summary>
    public async Task Rebuild(Guid itemId, Guid warehouseId, CancellationToken ct = default)
    {
        // Replay order decides the moving average, so it must be fixed: date first, then creation
        // time, then Id as a last tie-break, so two rebuilds over the same movements always give
        // the same balance.
        var movements = await _db.StockMovements.AsNoTracking()
            .Where(m => m.ItemId == itemId && m.WarehouseId == warehouseId)
            .OrderBy(m => m.Date).ThenBy(m => m.CreatedAt).ThenBy(m => m.Id)
            .Select(m => new { m.Quantity, m.Value })
            .ToListAsync(ct);

        var position = new StockPosition(0, 0, 0);
        foreach (var movement in movements)
        {
            // Issues were filed with negative quantity and value, so adding them subtracts exactly
            // what was taken out. A zero-quantity movement is not below zero and goes through the
            // receipt fold.
            position = movement.Quantity < 0
                ? position with { Quantity = position.Quantity + movement.Quantity, Value = position.Value + movement.Value }
                : StockMath.Receive(position, movement.Quantity, movement.Value);
        }

        var balance = await BalanceOf(itemId, warehouseId, ct);
        balance.Quantity = position.Quantity;
        balance.Value = position.Value;
        balance.LastUnitCost = position.LastUnitCost;
        // Unlike Receive and Issue, Rebuild commits its own change.
        await _db.SaveChangesAsync(ct);
    }

    /// <summary>
    /// Rebuilds every balance that has a movement. (No balance row
    /// survives here when the movements it once answered for are gone,
    /// so none is written from nothing.)
    /// </summary>
    public async Task RebuildAll(CancellationToken ct = default)
    {
        // The pairs are read before the balances are deleted, so the list of what to rebuild comes
        // only from movements.
        var touched = await _db.StockMovements.AsNoTracking()
            .Select(m => new { m.ItemId, m.WarehouseId }).Distinct().ToListAsync(ct);
        // Every balance row is dropped. A pair with no movements left therefore ends with no row
        // at all, not a zero row.
        _db.StockBalances.RemoveRange(await _db.StockBalances.ToListAsync(ct));
        await _db.SaveChangesAsync(ct);
        foreach (var pair in touched)
            await Rebuild(pair.ItemId, pair.WarehouseId, ct);
    }

    /// <summary>The on-hand of an item, in one warehouse or — without
    /// <paramref name="warehouseId"/> — all of them added together.</summary>
    public async Task<decimal> OnHand(Guid itemId, Guid? warehouseId, CancellationToken ct = default)
    {
        var qty = _db.StockBalances.AsNoTracking().Where(b => b.ItemId == itemId);
        if (warehouseId is { } wh) qty = qty.Where(b => b.WarehouseId == wh);
        // The sum is taken in memory. An item with no balance rows reports zero.
        return (await qty.Select(b => b.Quantity).ToListAsync(ct)).Sum();
    }
}
