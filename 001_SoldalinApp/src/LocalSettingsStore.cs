using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// Device-local key/value settings.
/// </summary>
public sealed class LocalSettingsStore
{
    static readonly DateTime SeedDate = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // ---- the keys the licence and sync requests keep here ----

    /// <summary>The signed licence as LicenseCodec text: the key LicenseManager reads.</summary>
    public static readonly string License = StringTable.GetString4746();
    /// <summary>The trial ticket as LicenseCodec text: the key LicenseManager falls back on.</summary>
    public static readonly string Trial = StringTable.GetString4751();
    /// <summary>The cloud address this device activated against.</summary>
    public const string CloudUrl = "[LocalSettingsStore.CloudUrl]";
    /// <summary>The token the cloud issued to this device at activation.</summary>
    public const string DeviceToken = "[LocalSettingsStore.DeviceToken]";
    /// <summary>When the last sync run finished, as round-trip UTC text.</summary>
    public const string SyncAt = "[LocalSettingsStore.SyncAt]";
    /// <summary>The error of the last sync run; empty after a run that succeeded.</summary>
    public const string LastFlagged = "[LocalSettingsStore.LastFlagged]";
    /// <summary>The clock skew in seconds the last push measured: the key SyncEngine writes.</summary>
    public static readonly string LastBlocked = StringTable.GetString4754();
    /// <summary>The pull cursor, the last cloud sequence applied: the key SyncEngine writes.</summary>
    public static readonly string LastSyncUp = StringTable.GetString4240();
    /// <summary>The sync phase: the mode key SyncEngine reads to decide on a bootstrap pull.</summary>
    public static readonly string SyncPhase = StringTable.GetString4241();
    /// <summary>The phase of a device that syncs: the value SyncEngine leaves after seeding or a bootstrap.</summary>
    public static readonly string SyncEnabled = StringTable.GetString246();
    /// <summary>The phase of a device that does not sync: no value at all.</summary>
    public const string? SyncUnset = null;

    AppDbContext _db;

    public LocalSettingsStore(AppDbContext db) => _db = db;

    /// <summary>
    /// The earliest setting created after the seed date, ignoring query filters.
    /// </summary>
    public Task<DateTime?> CompanyStartedUtc(CancellationToken ct = default)
    {
        // Reads Settings, not LocalSettings, and bypasses query filters so filtered rows still
        // count. Rows created at exactly the seed date are excluded; the nullable cast makes an
        // empty result return null instead of throwing.
        return _db.Settings.IgnoreQueryFilters().AsNoTracking()
            .Where(s => s.CreatedAt > SeedDate)
            .MinAsync(s => (DateTime?)s.CreatedAt, ct);
    }

    /// <summary>
    /// Returns null when the key is missing; setting a value to null removes its key.
    /// </summary>
    public async Task<string?> Get(string key, CancellationToken ct = default)
        => (await _db.LocalSettings.AsNoTracking().FirstOrDefaultAsync(s => s.Key == key, ct))?.Value;

    public async Task Set(string key, string? value, CancellationToken ct = default)
    {
        // FindAsync checks tracked entities first, so a row added earlier on this context is
        // updated, not duplicated. A null value removes the row.
        var row = await _db.LocalSettings.FindAsync(new object[] { key }, ct);
        if (value is null) { if (row is not null) _db.LocalSettings.Remove(row); }
        else if (row is null) _db.LocalSettings.Add(new LocalSetting { Key = key, Value = value });
        else row.Value = value;
        await _db.SaveChangesAsync(ct);
    }
}
