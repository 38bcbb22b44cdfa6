using System.IO;
using System.Net.Sockets;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

/// <summary>
/// The composition root of the desktop client. Builds the DI container — domain services and EF Core
/// from the App layer (ServiceRegistration), the desktop adapters (Windows device identity, printing),
/// the one LocalDispatcher, and the embedded HTTP host — and keeps the local catalog: one SQLite file
/// per company, listed on this device.
/// </summary>
public static class Host
{
    /// <summary>User-chosen app-data folder; when set it deliberately overrides the test folder.</summary>
    public static string DataFolder { get; set; } = TestFolder ?? Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Soldalin");

    /// <summary>
    /// No test folder is configured in this build; the data folder falls back to the per-user default.
    /// </summary>
    public static string? TestFolder => null;

    public static string CompaniesFolder => Path.Combine(DataFolder, "companies");
    private static string ListFile => Path.Combine(DataFolder, "companies.json");

    public static ServiceProvider Services { get; private set; } = null!;

    public static void Init(Action<IServiceCollection>? configure = null)
    {
        // Must run before any service is built, so every later date parse and format uses the same
        // culture.
        AppCulture.Pin();                       // one culture process-wide, before the first date is read or written
        Directory.CreateDirectory(CompaniesFolder);
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSoldalinCore();                // domain services + LocalDispatcher + CompanyContext; each opens its DB lazily
        services.AddSingleton(new LicenseOptions { PublicKeyPem = ProductKey.Pem(), RequireShippedKey = true });
        services.AddSingleton<IDeviceIdentity, WindowsDevice>();
        services.AddSingleton<LicenseManager>();
        services.AddSingleton<ILicenseGate>(s => s.GetRequiredService<LicenseManager>()); // same instance — one cache, one grant
        services.AddSingleton<RpcHost>();       // the LAN JSON endpoint
        // Runs after the defaults, so a later registration for the same service wins when it is
        // resolved.
        configure?.Invoke(services);            // host customisations, e.g. WPF printing adapters
        Services = services.BuildServiceProvider();
    }

    /// <summary>The companies this device has opened before, most recent first — missing files dropped.</summary>
    public static List<CompanyEntry> Companies() =>
        File.Exists(ListFile)
            ? (JsonSerializer.Deserialize<List<CompanyEntry>>(File.ReadAllText(ListFile)) ?? [])
                .Where(e => File.Exists(e.Path)).ToList()
            : [];

    public static void Remember(CompanyEntry entry)
    {
        // Paths are compared without case, so one file saved under two spellings of its path keeps
        // a single entry, moved to the front.
        var all = Companies().Where(e => !string.Equals(e.Path, entry.Path, StringComparison.OrdinalIgnoreCase));
        var list = all.Prepend(entry).ToList();
        File.WriteAllText(ListFile, JsonSerializer.Serialize(list));
    }

    /// <summary>
    /// A random GUID in N format, 32 hex digits, names each new company file, so new files never
    /// clash with existing ones.
    /// </summary>
    public static string NewCompanyPath() => Path.Combine(CompaniesFolder, $"{Guid.NewGuid():N}.db");

    /// <summary>
    /// Open (create + migrate) a company file as the current database.
    /// </summary>
    public static async Task OpenCompany(string path)
    {
        var ctx = Services.GetRequiredService<CompanyContext>();
        ServiceRegistration.Open(ctx, path);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();      // release any pooled handle on this path…
        await using var scope = Services.CreateAsyncScope();         // …before the throwaway scope opens it
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        var backup = Services.GetRequiredService<BackupService>();
        // The startup snapshot is handed over as a callback, so Migrate decides whether it is
        // taken and when.
        await DatabaseBootstrap.Migrate(db, ctx,
            () => backup.Create(Path.Combine(backup.DefaultFolder, "startup-snapshots"), null, "startup"));
        // Runs on every open, after migration, so each session starts with these two tables empty.
        await db.Database.ExecuteSqlRawAsync(@"DELETE FROM dt_key_fk_connections; DELETE FROM dt_mapping_keys;");
        var local = scope.ServiceProvider.GetRequiredService<LocalSettingsStore>();
        var license = Services.GetRequiredService<LicenseManager>();
        // Reloaded after migration, because the license state is read through this file's local
        // settings.
        await license.Reload(local);
        // The primary device uses the root prefix (BearerAuth.DeviceRoot); every other device takes the prefix its
        // license grants.
        ctx.DevicePrefix = license.IsPrimaryDevice ? BearerAuth.DeviceRoot : license.DevicePrefix;
        // Record the mode this session opens in.
        ctx.QueueOutbox = await local.Get(LocalSettings.CompanyMode) == CompanyMode.Client;
    }

    /// <summary>
    /// Client half of joining: creates a fresh company file, activates the license against the cloud,
    /// switches the file to Client mode, reopens it and runs a first sync. On a failure the half-built
    /// file and any leftover WAL sidecars are removed. Returns the path of the new company file.
    /// </summary>
    public static async Task<string> JoinFromCloud(string licenseKey, string cloudUrl)
    {
        var newPath = NewCompanyPath();
        try
        {
            // First open creates and migrates the empty file, so the license and settings stores
            // below have tables to write to.
            await OpenCompany(newPath);
            await Services.GetRequiredService<LocalDispatcher>().Execute(new ActivateLicense(licenseKey, cloudUrl));
            await using var scope = Services.CreateAsyncScope();
            await scope.ServiceProvider.GetRequiredService<LocalSettingsStore>()
                .Set(LocalSettings.CompanyMode, CompanyMode.Client);
            // Reopened so the session starts in Client mode: OpenCompany sets QueueOutbox from the
            // mode it reads at open time.
            await OpenCompany(newPath);
            await using var syncScope = Services.CreateAsyncScope();
            await syncScope.ServiceProvider.GetRequiredService<SyncEngine>().Run(default, false);
            return newPath;
        }
        catch
        {
            // Pooled connections can keep the file open, and then the deletes below would fail;
            // the pools are cleared first.
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            // The -wal and -shm sidecars go with the database, so a later file at this path never
            // picks up stale log pages.
            foreach (var f in new[] { newPath, newPath + "-wal", newPath + "-shm" })
                if (File.Exists(f)) File.Delete(f);
            throw;
        }
    }

    // --- one-line accessors over the App layer's local settings, so the desktop layer keeps no
    //     local-settings store of its own ------------------------------------------------------------

    /// <summary>
    /// Opens a throwaway scope per call.
    /// </summary>
    public static async Task<string?> LocalValue(string key, string fallback = "")
    {
        await using var scope = Services.CreateAsyncScope();
        // A null result gives the fallback, which is an empty string when none is passed.
        return await scope.ServiceProvider.GetRequiredService<LocalSettingsStore>().Get(key) ?? fallback;
    }

    public static async Task SetLocalValue(string key, string value)
    {
        await using var scope = Services.CreateAsyncScope();
        await scope.ServiceProvider.GetRequiredService<LocalSettingsStore>().Set(key, value);
    }
}
