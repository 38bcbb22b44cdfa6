using System.Windows.Threading;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

/// <summary>
/// The periodic work of a local company while its shell is open: the notification scan, the
/// cloud sync at the interval in CloudSettings, the daily automatic backup per BackupSettings
/// (kept to KeepCount, uploaded when asked) and the error reports. Runs on the UI thread's
/// dispatcher, one pass at a time; a job that fails is tried again on its next turn and never
/// interrupts the user.
/// </summary>
public sealed class BackgroundJobs : IDisposable
{
    private static readonly TimeSpan ScanEvery = TimeSpan.FromMinutes(30);
    private static readonly TimeSpan ReportEvery = TimeSpan.FromHours(6);

    private readonly DispatcherTimer timer = new() { Interval = TimeSpan.FromMinutes(1) };
    private DateTime nextScan, nextSync, nextReport;
    private DateOnly? backedUp;
    private bool running;

    /// <summary>A sync run ended, well or not.</summary>
    public event Action? SyncFinished;

    /// <summary>The scan added notifications.</summary>
    public event Action? NoticesRaised;

    public BackgroundJobs() => timer.Tick += async (_, _) => await Pass();

    /// <summary>Runs a first pass now, then one a minute; each job keeps its own interval.</summary>
    public void Start()
    {
        timer.Start();
        _ = Pass();
    }

    public void Dispose() => timer.Stop();

    private async Task Pass()
    {
        if (running) return;
        running = true;
        try
        {
            var now = DateTime.UtcNow;
            if (now >= nextScan) { nextScan = now + ScanEvery; await Job(Scan); }
            if (now >= nextSync) { nextSync = now + TimeSpan.FromMinutes(15); await Job(Sync); }
            if (backedUp != S.Today) await Job(Backup);
            if (now >= nextReport) { nextReport = now + ReportEvery; await Job(Report); }
        }
        finally
        {
            running = false;
        }
    }

    /// <summary>A background job never shows an error: it is tried again on its next turn.</summary>
    private static async Task Job(Func<Task> job)
    {
        try { await job(); }
        catch (Exception e) when (e is not OutOfMemoryException) { }
    }

    private async Task Scan()
    {
        if (await S.Send(new ScanNotifications()) > 0)
            NoticesRaised?.Invoke();
    }

    private async Task Sync()
    {
        nextSync = DateTime.UtcNow + await SyncInterval();
        if (!S.Has(Modules.Sync) || await Host.LocalValue(LocalSettingsStore.SyncPhase) != LocalSettingsStore.SyncEnabled)
            return;
        try
        {
            await S.Send(new RunSync());
        }
        finally
        {
            SyncFinished?.Invoke();
        }
    }

    /// <summary>One automatic backup a day; the oldest automatic ones beyond KeepCount are deleted.</summary>
    private async Task Backup()
    {
        var settings = await Settings<BackupSettings>();
        backedUp = S.Today;
        if (!settings.AutoBackupEnabled) return;

        // Folder and password are left out, so the handler takes them from BackupSettings.
        var auto = (await S.Send(new ListBackups())).Where(b => b.Label == Inv.BackupAutoLabel)
            .OrderByDescending(b => b.CreatedAtUtc).ToList();
        if (auto.Any(b => DateOnly.FromDateTime(b.CreatedAtUtc.ToLocalTime()) == S.Today)) return;

        var file = await S.Send(new CreateBackup(null, null, Inv.BackupAutoLabel));
        foreach (var old in auto.Skip(Math.Max(0, settings.KeepCount - 1)))
            await S.Send(new DeleteBackup(old.Path));
        // As on the backup screen, only encrypted backups leave this computer.
        if (settings.UploadToCloud && S.Has(Modules.CloudBackup) && file.IsEncrypted)
            await S.Send(new UploadCloudBackup(file.Path, Inv.BackupAutoLabel));
    }

    private static async Task Report()
    {
        if ((await Settings<CloudSettings>()).SendErrorReports)
            await ErrorReports.Send();
    }

    private static async Task<TimeSpan> SyncInterval() =>
        TimeSpan.FromMinutes(Math.Max(1, (await Settings<CloudSettings>()).SyncIntervalMinutes));

    /// <summary>A settings section of the open company, read in a throwaway scope like Host.LocalValue.</summary>
    private static async Task<T> Settings<T>() where T : class, new()
    {
        await using var scope = Host.Services.CreateAsyncScope();
        return await scope.ServiceProvider.GetRequiredService<SettingsStore>().Get<T>();
    }
}
