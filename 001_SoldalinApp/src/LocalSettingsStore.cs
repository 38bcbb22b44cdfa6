using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// Device-local key/value settings.
/// </summary>
public sealed class LocalSettingsStore
{
    static readonly DateTime SeedDate = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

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
    /// Returns null both when the key is missing and when it is stored with a null value.
    /// </summary>
    public async Task<string?> Get(string key, CancellationToken ct = default)
        => (await _db.LocalSettings.AsNoTracking().FirstOrDefaultAsync(s => s.Key == key, ct))?.Value;

    public async Task Set(string key, string? value, CancellationToken ct = default)
    {
        // FindAsync checks tracked entities first, so a row added earlier on this context is
        // updated, not duplicated.
        var row = await _db.LocalSettings.FindAsync(new object[] { key }, ct);
        if (row is null) _db.LocalSettings.Add(new LocalSetting { Key = key, Value = value });
        else row.Value = value;
        await _db.SaveChangesAsync(ct);
    }
}
