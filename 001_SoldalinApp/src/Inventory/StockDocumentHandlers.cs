/*
 * Records and queries warehouse stock documents: transfers between warehouses, opening stock,
 * physical counts and the application of a count, plus a count sheet listing and a full balance
 * rebuild. Each document handler loads its items through LoadItems, extracts serials per line with
 * Tagged and rejects any serial repeated across lines, then posts quantity movements through
 * StockService and serial movements through SerialLedger. Each ends with one SaveChangesAsync.
 * Counting takes two calls: SaveStockCount stores counted quantities, and ApplyStockCount later
 * posts the differences as adjustments. Opening stock and applied counts also write balanced
 * vouchers through VoucherWriter.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Inventory;

public sealed class StockDocumentHandlers
    (AppDbContext db, StockService stock, SerialLedger serials, Numbering numbering,
     FiscalGuard fiscal, VoucherWriter vouchers)
    : IHandler<SaveTransfer, Guid>, IHandler<SaveOpeningStock, int>, IHandler<SaveStockCount, Guid>,
      IHandler<ApplyStockCount, Done>,
      IHandler<GetStockForCount, IReadOnlyList<StockItemRow>>, IHandler<RebuildStockBalances, Done>
{
    /// <summary>
    /// Ids are deduplicated before comparing counts, so lines A, A, B ask for two items and expect
    /// two back; any unknown id raises DomainException. The items are loaded untracked, so callers
    /// only read them.
    /// </summary>
    private async Task<Dictionary<Guid, Item>> LoadItems(IEnumerable<Guid> ids, CancellationToken ct)
    {
        List<Guid> asked = ids.Distinct().ToList();
        Dictionary<Guid, Item> items = await db.Items.AsNoTracking().Where(x => asked.Contains(x.Id)).ToDictionaryAsync(x => x.Id, ct);
        if (items.Count != asked.Count)
            throw new DomainException("برخی کالاهای سند یافت نشدند.");
        return items;
    }

    /// <summary>
    /// Serials are kept only for serial-tracked goods; for any other item the serial text is
    /// ignored and the empty list makes the later per-serial loops do nothing.
    /// </summary>
    static List<string> Tagged(Item? item, string serials, decimal quantity) =>
        item is { TrackSerial: true, Kind: ItemKind.Goods }
            ? SerialLedger.ForLine(item.Name, serials, quantity)
            : [];

    public async Task<Guid> Handle(SaveTransfer r, CancellationToken ct)
    {
        if (r.FromWarehouseId == r.ToWarehouseId) throw new DomainException("انبار مبدا و مقصد یکسان است.");
        // A transfer needs at least one line, and every quantity must be strictly positive.
        if (r.Lines.Count == 0 || r.Lines.Any(l => l.Quantity <= 0)) throw new DomainException("رده‌ها نامعتبرند.");
        await fiscal.EnsureOpen(r.Date, ct);

        Dictionary<Guid, Item> items = await LoadItems(r.Lines.Select(l => l.ItemId), ct);

        // The scanned list stays index-aligned with r.Lines, so scanned[i] belongs to line i in
        // the loop below; NoRepeats checks all lines together.
        List<List<string>> scanned = r.Lines.Select(l => Tagged(items[l.ItemId], l.Serials, l.Quantity)).ToList();
        SerialLedger.NoRepeats(scanned.SelectMany(s => s));

        var t = new StockTransfer { Number = await numbering.Next(Schema.StringTable.StockTransferSeries(), null, ct), Date = r.Date,
            FromWarehouseId = r.FromWarehouseId, ToWarehouseId = r.ToWarehouseId, Description = PersianText.Normalize(r.Description) };
        db.StockTransfers.Add(t);

        for (int i = 0; i < r.Lines.Count; ++i)
        {
            TransferLineDto l = r.Lines[i];
            Item item = items[l.ItemId];
            // The transfer and line ids are read before SaveChangesAsync, so movements reference
            // the ids already held by the new objects.
            var line = new StockTransferLine { TransferId = t.Id, ItemId = l.ItemId, Quantity = l.Quantity,
                Serials = SerialLedger.Join(scanned[i]) };
            db.StockTransferLines.Add(line);
            // Issue runs first because the cost it returns is the value Receive books at the
            // destination, so the transfer moves value unchanged between warehouses.
            long cost = await stock.Issue(l.ItemId, r.FromWarehouseId, l.Quantity, r.Date, StockMovementKind.TransferOut, t.Id, line.Id,
                "ترانسفر " + t.Number, ct: ct);
            await stock.Receive(l.ItemId, r.ToWarehouseId, l.Quantity, cost, r.Date, StockMovementKind.TransferIn, t.Id, line.Id,
                "ترانسفر " + t.Number, ct: ct);
            // Each serial moves individually from the source warehouse to the destination
            // warehouse.
            foreach (string s in scanned[i])
                await serials.Move(item.Id, item.Name, s, r.FromWarehouseId, r.ToWarehouseId, r.Date, t.Id, line.Id, ct);
        }

        await db.SaveChangesAsync(ct);
        return t.Id;
    }

    public async Task<int> Handle(SaveOpeningStock r, CancellationToken ct)
    {
        await fiscal.EnsureOpen(r.Date, ct);

        // The key comes from fixed text plus the date, so every opening-stock call for the same
        // date uses the same document id for its movements and its voucher.
        Guid key = StableId.For("موجودی اول دوره", r.Date.ToString("yyyy-MM-dd"));
        // Lines with zero or negative quantity are dropped before items are loaded.
        var lines = r.Lines.Where(l => l.Quantity > 0).ToList();

        Dictionary<Guid, Item> items = await LoadItems(lines.Select(l => l.ItemId), ct);
        List<List<string>> scanned = lines.Select(l => Tagged(items[l.ItemId], l.Serials, l.Quantity)).ToList();
        SerialLedger.NoRepeats(scanned.SelectMany(s => s));

        long value = 0;
        for (int i = 0; i < lines.Count; ++i)
        {
            OpeningStockLine l = lines[i];
            // Line value is quantity times unit cost, rounded half away from zero: 3 × 1250.5 =
            // 3751.5 becomes 3752.
            long cost = (long)Math.Round(l.Quantity * l.UnitCost, MidpointRounding.AwayFromZero);
            value += cost;
            await stock.Receive(l.ItemId, l.WarehouseId, l.Quantity, cost, r.Date, StockMovementKind.Opening, key, null, "موجودی اول دوره", ct: ct);
            foreach (string s in scanned[i])
                await serials.In(l.ItemId, s, l.WarehouseId, r.Date, StockMovementKind.Opening, key, null, ct);
        }

        // Debits inventory and credits the opening-balance account with the same summed value, so
        // the voucher balances.
        Guid inventory = await vouchers.Account(SystemAccounts.Inventory, ct);
        var offset = await vouchers.Account(SystemAccounts.OpeningBalance, ct);
        await vouchers.Write(r.Date, VoucherSource.Opening, key, "موجودی اول دوره",
        [
            new VoucherLineInput(inventory, value, 0, null, null, null, "موجودی اول دوره"),
            new VoucherLineInput(offset, 0, value, null, null, null, "موجودی اول دوره"),
        ], ct);

        await db.SaveChangesAsync(ct);
        // The returned count is that of the submitted lines, including any dropped by the quantity
        // filter.
        return r.Lines.Count;
    }

    public async Task<Guid> Handle(SaveStockCount r, CancellationToken ct)
    {
        // Unlike the other document handlers, saving a count does not check the fiscal period;
        // ApplyStockCount does.
        if (r.Lines.Count == 0) throw new DomainException("شمارش بدون رده نمی‌شود.");

        Dictionary<Guid, Item> items = await LoadItems(r.Lines.Select(l => l.ItemId), ct);
        List<List<string>> scanned = r.Lines.Select(l => Tagged(items[l.ItemId], l.Serials, l.CountedQuantity)).ToList();
        SerialLedger.NoRepeats(scanned.SelectMany(s => s));

        var count = new StockCount { Number = await numbering.Next(Schema.StringTable.StockCountSeries(), null, ct), Date = r.Date,
            WarehouseId = r.WarehouseId, Description = PersianText.Normalize(r.Description) };
        db.StockCounts.Add(count);

        for (int i = 0; i < r.Lines.Count; ++i)
        {
            StockCountLineDto l = r.Lines[i];
            // SystemQuantity is a snapshot of on-hand stock at save time.
            db.StockCountLines.Add(new StockCountLine { CountId = count.Id, ItemId = l.ItemId,
                CountedQuantity = l.CountedQuantity, Serials = SerialLedger.Join(scanned[i]),
                SystemQuantity = await stock.OnHand(l.ItemId, r.WarehouseId, ct) });
        }

        await db.SaveChangesAsync(ct);
        return count.Id;
    }

    public async Task<Done> Handle(ApplyStockCount r, CancellationToken ct)
    {
        StockCount count = await db.StockCounts.FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("شمارش یافت نشد.");
        // The IsApplied flag stops a count from being posted twice.
        if (count.IsApplied) throw new DomainException("این شمارش قبلاً اعمال شده.");
        await fiscal.EnsureOpen(count.Date, ct);

        List<StockCountLine> lines = await db.StockCountLines.Where(l => l.CountId == count.Id).ToListAsync(ct);
        Dictionary<Guid, Item> items = await LoadItems(lines.Select(l => l.ItemId), ct);

        long gain = 0, loss = 0;
        foreach (StockCountLine l in lines)
        {
            // Serials are synced before the quantity adjustment for the same line.
            await SyncSerials(count, l, items[l.ItemId], ct);
            // The difference uses on-hand stock at apply time, not the saved SystemQuantity:
            // counted 10 against 7 on hand gives 3 to receive.
            decimal difference = l.CountedQuantity - await stock.OnHand(l.ItemId, count.WarehouseId, ct);
            if (difference > 0)
            {
                StockBalance? balance = await db.StockBalances.AsNoTracking()
                    .FirstOrDefaultAsync(x => x.ItemId == l.ItemId && x.WarehouseId == count.WarehouseId, ct);
                long lastPurchase = await db.Items.AsNoTracking().Where(x => x.Id == l.ItemId).Select(x => x.LastPurchasePrice).FirstAsync(ct);

                // A surplus is valued at the balance's last unit cost when it is positive,
                // otherwise at the item's last purchase price; 2.5 units at 400 costs 1000.
                long unit = balance?.LastUnitCost > 0
                    ? balance.LastUnitCost
                    : lastPurchase;
                long cost = (long)Math.Round(difference * unit, MidpointRounding.AwayFromZero);
                gain += cost;
                await stock.Receive(l.ItemId, count.WarehouseId, difference, cost, count.Date, StockMovementKind.Adjustment,
                    count.Id, l.Id, "شمارش " + count.Number, ct: ct);
            }
            else if (difference < 0)
            {
                // A shortage is issued for the positive amount, and the cost Issue returns adds to
                // the loss.
                long cost = await stock.Issue(l.ItemId, count.WarehouseId, -difference, count.Date, StockMovementKind.Adjustment,
                    count.Id, l.Id, "شمارش " + count.Number, ct: ct);
                loss += cost;
            }
        }

        // A voucher is written only when gains and losses differ; equal totals still post
        // movements but no voucher.
        if (gain != loss)
        {
            Guid inventory = await vouchers.Account(SystemAccounts.Inventory, ct);
            Guid shrink = await vouchers.Account(SystemAccounts.InventoryAdjustment, ct);
            // With gain 1000 and loss 300, net is 700: inventory is debited 700 and the adjustment
            // account credited 700; a negative net swaps the sides.
            long net = gain - loss;
            var v = await vouchers.Write(count.Date, VoucherSource.Stock, count.Id, "شمارش " + count.Number,
            [
                new VoucherLineInput(inventory, net > 0 ? net : 0, net < 0 ? -net : 0, null, null, null, "شمارش " + count.Number),
                new VoucherLineInput(shrink, net < 0 ? -net : 0, net > 0 ? net : 0, null, null, null, "شمارش " + count.Number),
            ], ct);
            // Links the voucher to the count record.
            count.VoucherId = v.Id;
        }

        // The count was loaded with tracking, so this flag and VoucherId are saved together with
        // the movements.
        count.IsApplied = true;
        await db.SaveChangesAsync(ct);
        return default;
    }

    // Brings the serial ledger in line with a count: serials on hand at the warehouse
    // but not counted go out, counted serials that are not on hand come in.
    private async Task SyncSerials(StockCount count, StockCountLine line, Item item, CancellationToken ct)
    {
        if (item is not { TrackSerial: true, Kind: ItemKind.Goods }) return;

        // Except works as a set difference, so duplicates in either list are handled once.
        List<string> tagged = SerialLedger.Parse(line.Serials);
        // InStock selects serials currently held; only those at this warehouse are compared with
        // the counted list.
        List<string> onHand = await db.SerialNumbers.AsNoTracking()
            .Where(x => x.ItemId == item.Id && x.Status == SerialStatus.InStock && x.WarehouseId == count.WarehouseId)
            .Select(x => x.Serial).ToListAsync(ct);

        // Serials on hand but not counted go out before counted serials that are missing come in.
        foreach (string s in onHand.Except(tagged))
            await serials.Out(item.Id, item.Name, s, count.WarehouseId, count.Date, StockMovementKind.Adjustment,
                count.Id, line.Id, ct);
        foreach (string s in tagged.Except(onHand))
            await serials.In(item.Id, s, count.WarehouseId, count.Date, StockMovementKind.Adjustment,
                count.Id, line.Id, ct);
    }

    public async Task<IReadOnlyList<StockItemRow>> Handle(GetStockForCount r, CancellationToken ct)
    {
        // An unknown warehouse gives an empty name rather than an error.
        string warehouse = await db.Warehouses.AsNoTracking().Where(x => x.Id == r.WarehouseId).Select(x => x.Name).FirstOrDefaultAsync(ct) ?? "";

        // Only active goods are listed, optionally narrowed to one category.
        IQueryable<Item> query = db.Items.AsNoTracking().Where(x => x.Kind == ItemKind.Goods && x.IsActive);
        if (r.CategoryId is { } c) query = query.Where(x => x.CategoryId == c);

        List<Item> items = await query.OrderBy(x => x.Name).ToListAsync(ct);
        Dictionary<Guid, StockBalance> balances = await db.StockBalances.AsNoTracking()
            .Where(x => x.WarehouseId == r.WarehouseId).ToDictionaryAsync(x => x.ItemId, ct);

        // Serials in stock at the warehouse are grouped per item and joined in sorted order.
        Dictionary<Guid, string> onHand = (await db.SerialNumbers.AsNoTracking()
            .Where(x => x.Status == SerialStatus.InStock && x.WarehouseId == r.WarehouseId)
            .Select(x => new { x.ItemId, x.Serial })
            .ToListAsync(ct))
            .GroupBy(x => x.ItemId)
            .ToDictionary(g => g.Key, g => SerialLedger.Join(g.Select(x => x.Serial).Order()));

        // Items with no balance row at this warehouse show zero quantity, zero value and an empty
        // serial list.
        return items.Select(x => new StockItemRow(x.Id, x.Code, x.Name, warehouse,
            balances.GetValueOrDefault(x.Id)?.Quantity ?? 0, balances.GetValueOrDefault(x.Id)?.Value ?? 0,
            x.TrackSerial, onHand.GetValueOrDefault(x.Id) ?? "")).ToList();
    }

    public async Task<Done> Handle(RebuildStockBalances r, CancellationToken ct)
    {
        // The whole rebuild is handed to StockService; nothing is saved here.
        await stock.RebuildAll(ct);
        return default;
    }
}
