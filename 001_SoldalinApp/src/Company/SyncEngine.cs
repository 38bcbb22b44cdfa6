using System.Reflection;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>Cloud sync for the LAN copy: the local outbox goes up, the cloud's changes come down.</summary>
/// <remarks>
/// Push: local changes wait in an outbox and are sent to the cloud in order, a batch at a time,
/// deleting a batch only after the cloud acks it, so an offline HQ just queues and catches up on reconnect.
///
/// Pull: the cloud replays its changes since a cursored sequence. <see cref="Apply"/> merges those
/// snapshots into the LAN copy.
///
/// <see cref="SeedOutbox"/> re-journals every current row, which is what a brand-new LAN / a takeover
/// needs to get its data up to the cloud.</remarks>
public sealed class SyncEngine
{
    private readonly AppDbContext db;
    private readonly LocalSettingsStore local;
    private readonly ICloudApi cloud;
    private readonly StockService stock;
    private readonly InstallmentPlanner planner;
    private readonly LicenseManager license;
    private readonly IClock clock;
    private readonly Numbering numbering;
    private readonly RemoteOrderBooker visitors;
    private readonly StoreOrderBooker store;
    private readonly StoreCatalog catalog;

    public SyncEngine(AppDbContext db, LocalSettingsStore local, ICloudApi cloud, StockService stock,
                      InstallmentPlanner planner, LicenseManager license, IClock clock, Numbering numbering,
                      RemoteOrderBooker visitors, StoreOrderBooker store, StoreCatalog catalog)
    {
        this.db = db;
        this.local = local;
        this.cloud = cloud;
        this.stock = stock;
        this.planner = planner;
        this.license = license;
        this.clock = clock;
        this.numbering = numbering;
        this.visitors = visitors;
        this.store = store;
        this.catalog = catalog;
    }

    private const int BatchSize = 200;

    /// <summary>Journals every synced row, deleted ones included, into the outbox for the next push.</summary>
    public async Task SeedOutbox(CancellationToken ct)
    {
        // All seeded items share one timestamp.
        var createdAt = clock.UtcNow;
        await local.Set(StringTable.GetString4241(), StringTable.GetString246(), ct);
        // The entity type is only known at runtime, so the generic seeder is bound by reflection.
        foreach (var (entityType, type) in db.SyncedTypes())
            await (Task)typeof(SyncEngine)
                .GetMethod(nameof(SeedEntity), BindingFlags.Instance | BindingFlags.NonPublic)!
                .MakeGenericMethod(type)
                .Invoke(this, [entityType, createdAt, ct])!;
        // One save writes the whole seed, so an error leaves the outbox unchanged.
        await db.SaveChangesAsync(ct);
        db.ChangeTracker.Clear();
    }

    private async Task SeedEntity<T>(string entityType, DateTime createdAt, CancellationToken ct) where T : Entity
    {
        // Query filters are ignored so soft-deleted rows are journalled too, with Deleted set.
        // Rows are read untracked because only their snapshot is needed.
        var rows = await db.Set<T>().IgnoreQueryFilters().AsNoTracking().ToListAsync(ct);
        foreach (var row in rows)
        {
            db.Outbox.Add(new OutboxItem
            {
                ChangeId = Guid.CreateVersion7(),
                EntityType = entityType,
                EntityId = row.Id,
                Deleted = row.IsDeleted,
                Json = JsonSerializer.Serialize(row, typeof(T), AppDbContext.SyncJson),
                CreatedAt = createdAt,
            });
        }
    }

    /// <summary>The last few runs (status text + counts), newest first.</summary>
    public async Task<IReadOnlyList<SyncRunRow>> History(CancellationToken ct)
    {
        var raw = await local.Get(Keys.SyncHistory, ct);
        try
        {
            return string.IsNullOrEmpty(raw)
                ? []
                : JsonSerializer.Deserialize<List<SyncRunRow>>(raw) ?? [];
        }
        catch (JsonException)
        {
            // Unreadable history is treated as empty, and the next Record overwrites it.
            return [];
        }
    }

    private async Task Record(SyncRunRow row)
    {
        // Only the 30 newest runs are kept.
        var rows = (await History(CancellationToken.None)).Prepend(row).Take(30).ToList();
        await local.Set(Keys.SyncHistory, JsonSerializer.Serialize(rows), CancellationToken.None);
    }

    /// <summary>
    /// One sync run against the cloud this device activated with: the outbox goes up, the cloud's
    /// changes come down, then the orders that came with them are booked (visitor orders, and
    /// online-store orders with their payments) and the store catalogue is refreshed. Every run is
    /// recorded in the history; a failed one keeps its message as the last error and rethrows.
    /// </summary>
    public async Task<SyncRunResult> Run(CancellationToken ct, bool manual)
    {
        var url = await local.Get(LocalSettingsStore.CloudUrl, ct);
        var token = await local.Get(LocalSettingsStore.DeviceToken, ct);
        if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(token))
            throw new DomainException(SyncHandlers.T.sync_device_missing, CloudErrors.Validation);
        int pushed = 0, pulled = 0;
        try
        {
            pushed = await Push(url, token, ct);
            pulled = await Pull(url, token, ct);
            await visitors.Book(ct);
            var booked = await store.Book(ct);
            await catalog.Refresh(ct);
            await local.Set(LocalSettingsStore.SyncAt, clock.UtcNow.ToString("O"), ct);
            await local.Set(LocalSettingsStore.LastFlagged, "", ct);
            await Record(new SyncRunRow(clock.UtcNow, manual, true, pushed, pulled, null));
            return new SyncRunResult(pushed, pulled, booked);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            await local.Set(LocalSettingsStore.LastFlagged, ex.Message, CancellationToken.None);
            await Record(new SyncRunRow(clock.UtcNow, manual, false, pushed, pulled, ex.Message));
            throw;
        }
    }

    /// <summary>Pushes every journalled change in order; stops at the first failure so ordering holds.</summary>
    private async Task<int> Push(string tenant, string deviceId, CancellationToken ct)
    {
        var sent = 0;
        while (true)
        {
            // Ordering by the outbox Id keeps changes in the order they were journalled.
            var batch = await db.Outbox.OrderBy(o => o.Id).Take(BatchSize).ToListAsync(ct);
            if (batch.Count == 0) return sent;

            var request = new SyncPushRequest(batch
                .Select(o => new SyncChange(o.ChangeId, o.EntityType, o.EntityId, o.Deleted, o.Json, o.CreatedAt))
                .ToList());
            var response = await cloud.Push(tenant, deviceId, request, ct);
            // Positive means the local clock is ahead. For example, local 12:00:05 against server
            // 12:00:00 gives 5. The cast truncates toward zero.
            var skewSeconds = (int)(clock.UtcNow - response.ServerTimeUtc).TotalSeconds;
            await local.Set(StringTable.GetString4754(), skewSeconds.ToString(), ct);

            // The batch is removed only after the cloud call returns. If it throws, the rows stay
            // and the same ChangeIds are sent again on the next run.
            db.Outbox.RemoveRange(batch);
            await db.SaveChangesAsync(ct);
            sent += batch.Count;
        }
    }

    /// <summary>Pulls the cloud's changes page by page into the LAN, moving the stored cursor along.</summary>
    private async Task<int> Pull(string tenant, string deviceId, CancellationToken ct)
    {
        var cursor = long.TryParse(await local.Get(StringTable.GetString4240(), ct), out var seq) ? seq : 0L;
        var mode = await local.Get(StringTable.GetString4241(), ct);
        // A pull bootstraps when the mode says so, or when no mode has been stored and no cursor
        // has advanced yet.
        var bootstrap = mode == StringTable.GetString1341() || (mode == null && cursor == 0L);
        var applied = 0;

        while (true)
        {
            var page = await cloud.Pull(tenant, deviceId, cursor, BatchSize, bootstrap, ct);
            if (page.Changes.Count > 0)
            {
                await Apply(page.Changes, ct);
                applied += page.Changes.Count;
            }
            // The cursor is stored after every page, so an interrupted pull resumes at the last
            // page. Apply commits before this write, so a crash in between makes that page be
            // pulled and applied again.
            cursor = page.LastSeq;
            await local.Set(StringTable.GetString4240(), cursor.ToString(), ct);
            if (!page.HasMore) break;
        }

        if (bootstrap)
        {
            // Numbering is reseeded only when the bootstrap brought rows in.
            if (applied > 0) await numbering.Reseed(ct);
            await local.Set(StringTable.GetString4241(), StringTable.GetString246(), ct);
        }
        return applied;
    }

    /// <summary>
    /// Replays a batch of HQ snapshots into the LAN database and repairs the cached stock figure
    /// for every (item, warehouse) the batch touched. The whole batch commits atomically.
    /// </summary>
    public async Task Apply(IReadOnlyList<PulledChange> changes, CancellationToken ct)
    {
        var types = db.SyncedTypes();
        var touched = new HashSet<(Guid ItemId, Guid WarehouseId)>();
        // This flag stays set for the whole apply and is always reset in finally, even when the
        // transaction fails.
        db.ApplyingSync = true;
        try
        {
            await using var tx = await db.Database.BeginTransactionAsync(ct);
            await db.Database.ExecuteSqlRawAsync(StringTable.GetString4757(), ct);

            foreach (var change in changes)
            {
                // Unknown entity types and payloads that don't deserialize to an Entity are
                // skipped. They still count toward the pulled total.
                if (!types.TryGetValue(change.EntityType, out var type)) continue;
                if (JsonSerializer.Deserialize(change.Json, type, AppDbContext.SyncJson) is not Entity incoming) continue;

                // The cloud's sequence is stamped on the row, so it also overwrites any existing
                // value through SetValues.
                incoming.SyncSeq = change.Seq;
                var existing = await ResolveEntity(type, change.EntityId, ct);
                if (existing == null)
                    db.Add(incoming);
                else
                    db.Entry(existing).CurrentValues.SetValues(incoming);

                if (incoming is StockMovement movement)
                    touched.Add((movement.ItemId, movement.WarehouseId));
            }

            await db.SaveChangesAsync(ct);
            // The tracker is cleared so the rebuild reads the rows just saved instead of stale
            // tracked copies.
            db.ChangeTracker.Clear();

            // The rebuild runs inside the same transaction, so stock totals and movements commit
            // or roll back together.
            foreach (var (itemId, warehouseId) in touched)
                await stock.Rebuild(itemId, warehouseId, ct);

            await tx.CommitAsync(ct);
        }
        finally
        {
            db.ApplyingSync = false;
            db.ChangeTracker.Clear();
        }
    }

    private async Task<Entity?> ResolveEntity(Type type, Guid entityId, CancellationToken ct)
    {
        var task = (Task)typeof(SyncEngine)
            .GetMethod(nameof(FindEntity), BindingFlags.Instance | BindingFlags.NonPublic)!
            .MakeGenericMethod(type)
            .Invoke(this, [entityId, ct])!;
        await task;
        // The awaited task's Result is read by reflection because its generic type is only known
        // at runtime.
        return (Entity?)task.GetType().GetProperty(nameof(Task<Entity>.Result))!.GetValue(task);
    }

    private async Task<Entity?> FindEntity<T>(Guid entityId, CancellationToken ct) where T : Entity
    {
        // A change can appear twice in one batch before anything is saved. Checking the tracked
        // set first makes the second copy update the pending entity instead of adding a second
        // instance with the same key.
        var tracked = db.Set<T>().Local.FirstOrDefault(e => e.Id == entityId);
        if (tracked != null) return tracked;
        // Query filters are ignored so a soft-deleted row is found and updated rather than
        // inserted again under an existing Id.
        return await db.Set<T>().IgnoreQueryFilters().FirstOrDefaultAsync(e => e.Id == entityId, ct);
    }

    /// <summary>The device-local keys only the engine keeps.</summary>
    private static class Keys
    {
        /// <summary>The recent runs, as JSON, newest first.</summary>
        public const string SyncHistory = "[Keys.SyncHistory]";
    }
}
