using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;

namespace Soldalin.App.Company;

/// <summary>
/// Brings an open company database up to the current schema, the
/// startup step both a fresh launch and a change of company run.
///
/// It leans on EF Core's own machinery: <c>MigrateAsync</c> creates
/// a new database outright and applies the pending upgrades to an
/// old one.
/// </summary>
public static class DatabaseBootstrap {
    /// <param name="backupBeforeUpgrade">
    /// The snapshot hook: when an existing database is about to
    /// change version (a pending migration run), the callback takes
    /// the safety copy FIRST, before the first write of the upgrade.
    /// A database with no applied migrations yet gets no copy.
    /// </param>
    public static async Task Migrate(AppDbContext db, CompanyContext company,
                                     Func<Task>? backupBeforeUpgrade = null,
                                     CancellationToken ct = default) {
        var pending = (await db.Database.GetPendingMigrationsAsync(ct)).ToList();
        bool viewed = (await db.Database.GetAppliedMigrationsAsync(ct)).Any();
        // Only an existing database (one with applied migrations) that has upgrades pending gets a
        // copy; a brand-new file or an up-to-date one skips the callback.
        if (pending.Count > 0 && viewed && backupBeforeUpgrade != null) {
            await backupBeforeUpgrade();
        }
        // The callback is awaited before this call, so the copy always precedes the first write of
        // the upgrade; a callback that throws stops the migration.
        await db.Database.MigrateAsync(ct);
    }
}
