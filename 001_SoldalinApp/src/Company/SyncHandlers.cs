using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// The cloud account, licensing, sync, and backup requests: activation,
/// renewal, trial, error reports, sync status and cloud backups. The
/// licence, the device token and the sync state live in the local
/// settings store; the licence manager verifies and reloads them.
/// </summary>
public sealed class SyncHandlers(
    AppDbContext db,
    LocalSettingsStore local,
    SettingsStore settings,
    LicenseManager license,
    IDeviceIdentity device,
    ICloudApi cloud,
    SyncEngine engine,
    CompanyContext company)
    : IHandler<GetLicenseStatus, LicenseStatusView>,
      IHandler<ReviewLicense, LicenseStatusView>,
      IHandler<SendErrorReports, int>,
      IHandler<ActivateLicense, LicenseStatusView>,
      IHandler<RefreshLicense, LicenseStatusView>,
      IHandler<ConfirmTrial, LicenseStatusView>,
      IHandler<ApplyLicenseFile, LicenseStatusView>,
      IHandler<GetRenewalLink, string>,
      IHandler<GetSyncStatus, SyncStatusView>,
      IHandler<EnableSync, SyncStatusView>,
      IHandler<RunSync, SyncRunResult>,
      IHandler<GetSyncActivity, SyncActivity>,
      IHandler<UploadCloudBackup, Done>,
      IHandler<ListCloudBackups, IReadOnlyList<CloudBackupInfo>>,
      IHandler<DownloadCloudBackup, string>
{
    /// <summary>
    /// ToString(3) yields major.minor.build, such as 1.4.2. "0.1" is sent only when the assembly
    /// carries no version.
    /// </summary>
    private static string Version =>
        typeof(SyncHandlers).Assembly.GetName().Version?.ToString(3) ?? "0.1";

    public Task<LicenseStatusView> Handle(GetLicenseStatus r, CancellationToken ct) =>
        Task.FromResult(license.View());

    /// <summary>
    /// Error reports go out regardless of whether the owner turned
    /// ordinary sync on, as long as the cloud settings allow them. The
    /// address and the device token come from the local settings.
    /// </summary>
    public async Task<int> Handle(SendErrorReports r, CancellationToken ct)
    {
        // An empty batch returns before reading settings or touching the network.
        if (r.Errors.Count == 0) return 0;
        var s = await settings.Get<CloudSettings>(ct);
        if (!s.SendErrorReports) return 0;
        var cloudUrl = await local.Get(LocalSettingsStore.CloudUrl, ct);
        var token = await local.Get(LocalSettingsStore.DeviceToken, ct);
        // The result is zero rather than an error, so reporting never blocks the caller on an
        // unactivated device.
        if (string.IsNullOrWhiteSpace(cloudUrl) || string.IsNullOrWhiteSpace(token))
            return 0;                            // never activated yet
        var response = await cloud.ReportErrors(
            cloudUrl, token, new ErrorReportRequest(r.Errors), ct);
        return response.Stored;
    }

    public async Task<LicenseStatusView> Handle(ReviewLicense r, CancellationToken ct)
    {
        await license.Reload(local, ct);
        return license.View();
    }

    public async Task<LicenseStatusView> Handle(ActivateLicense r, CancellationToken ct)
    {
        if (string.IsNullOrWhiteSpace(r.CloudUrl))
            throw new DomainException(T.cloud_needed, LawRef.AtwRefractoryOrg);
        var url = CloudAddress.Check(r.CloudUrl);
        // Normalising means a key typed with other digits, stray spaces or lower case is sent in
        // one canonical form. For example, " ab-12 " becomes "AB-12".
        var key = Soldalin.Domain.PersianText.LatinDigits(r.LicenseKey).Trim().ToUpperInvariant();
        var response = await cloud.Activate(url,
            new ActivateRequest(key, device.Fingerprint, device.Name, Version,
                device.PreviousFingerprint), ct);
        // The cloud address goes to the plain store (device-level); the
        // offline token only takes effect once saved and verified.
        await local.Set(LocalSettingsStore.CloudUrl, url, ct);
        await local.Set(LocalSettingsStore.License, LicenseCodec.Serialize(response.License), ct);
        await local.Set(LocalSettingsStore.DeviceToken, response.DeviceToken, ct);
        // The server time must be trusted before Reload so the reload judges the new licence's
        // validity against that clock. Swapping these two lines makes the reload check against the
        // old reference.
        await license.TrustServerTime(response.License, local, ct);
        await license.Reload(local, ct);
        // A replacement computer inherits the old identity: the prefix
        // its invoice numbers were issued under.
        company.DevicePrefix = license.IsPrimaryDevice ? "" : license.DevicePrefix;
        return license.View();
    }

    public async Task<LicenseStatusView> Handle(RefreshLicense r, CancellationToken ct)
    {
        // Session throws when this device was never activated, before any request is made.
        var (url, token) = await Session(ct);
        var response = await cloud.Refresh(url, token,
            new RefreshRequest(device.Fingerprint, Version, device.PreviousFingerprint), ct);
        await local.Set(LocalSettingsStore.License, LicenseCodec.Serialize(response.License), ct);
        await license.TrustServerTime(response.License, local, ct);
        await license.Reload(local, ct);
        return license.View();
    }

    private async Task<(string Url, string Token)> Session(CancellationToken ct)
    {
        var url = await local.Get(LocalSettingsStore.CloudUrl, ct);
        var token = await local.Get(LocalSettingsStore.DeviceToken, ct);
        if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(token))
            throw new DomainException(T.sync_device_missing, LawRef.AtwRefractoryOrg);
        return (url, token);
    }

    public async Task<LicenseStatusView> Handle(ConfirmTrial r, CancellationToken ct)
    {
        await license.Reload(local, ct);
        // A trial call happens only when the licence manager asks for one and a trial start is
        // known. Otherwise the current view is returned with no network call.
        if (license.NeedsTrialCheck && license.TrialStartUtc is { } firstRun)
        {
            var url = await local.Get(LocalSettingsStore.CloudUrl, ct);
            // Before any activation there is no stored address, so the trial check falls back to
            // the built-in default.
            var target = url is { Length: > 0 } ? url : TrialDefaults.CloudUrl;
            var response = await cloud.Trial(target,
                new TrialRequest(device.Fingerprint, device.Name, Version, firstRun), ct);
            var trialTicketJson = LicenseCodec.Serialize(response.Ticket);
            await local.Set(LocalSettingsStore.Trial, trialTicketJson, ct);
            await license.Reload(local, ct);
            // The first-run time and ticket are copied to the device only when the reload accepted
            // the new ticket. A rejected ticket leaves the device record untouched.
            if (!license.NeedsTrialCheck && license.TrialStartUtc is { } kept)
            {
                device.NoteFirstRun(kept);
                device.KeepTrialTicket(trialTicketJson);
            }
        }
        return license.View();
    }

    /// <summary>
    /// The owner sends a sealed licence file by any channel; it turns the
    /// licence on here. A file that cannot be read is refused before it
    /// is kept.
    /// </summary>
    public async Task<LicenseStatusView> Handle(ApplyLicenseFile r, CancellationToken ct)
    {
        // The file is parsed only to refuse unreadable text, so nothing invalid is ever stored.
        // The raw trimmed text is what gets saved.
        if (LicenseCodec.Deserialize(r.Text) is null)
            throw new DomainException(T.failure_license_file, LawRef.AtwRefractoryOrg);
        await local.Set(LocalSettingsStore.License, r.Text.Trim(), ct);
        await license.Reload(local, ct);
        return license.View();
    }

    public async Task<string> Handle(GetRenewalLink r, CancellationToken ct)
    {
        var (url, token) = await Session(ct);
        var response = await cloud.RenewalLink(url, token, ct);
        // A renewal link opens the system browser, so it must sit under
        // the cloud address this install activated against — a
        // compromised or misconfigured cloud must not point it anywhere
        // else.
        var link = response.Url;
        // The stored address goes through the same normalisation used at activation, so the prefix
        // comparison matches the form it was saved in.
        if (!link.StartsWith(CloudAddress.Check(url) + "/admin/subscriptions/renew/",
                StringComparison.OrdinalIgnoreCase)
            || !CloudAddress.IsSafe(link))
            throw new DomainException(T.failure_cloud_link, LawRef.AtwRefractoryOrg);
        return link;
    }

    public async Task<SyncStatusView> Handle(GetSyncStatus r, CancellationToken ct)
    {
        var lastEpoch = await local.Get(LocalSettingsStore.SyncAt, ct);
        var phase = await local.Get(LocalSettingsStore.SyncPhase, ct);
        var queued = await db.Outbox.CountAsync(ct);
        var flag = await local.Get(LocalSettingsStore.LastFlagged, ct);
        var blocked = await local.Get(LocalSettingsStore.LastBlocked, ct);
        // When the stored value is missing or not a number, the result code is 0.
        var resultCode = int.TryParse(blocked, out var parsed) ? parsed : 0;
        var lastUp = await local.Get(LocalSettingsStore.LastSyncUp, ct);
        // When the stored value is missing or not a number, this reads as 0.
        var lastDown = long.TryParse(lastUp, out var up) ? up : 0L;
        var cloudUrl = await local.Get(LocalSettingsStore.CloudUrl, ct);
        return new SyncStatusView(
            phase == LocalSettingsStore.SyncEnabled, license.HasModule(Modules.Sync),
            DateTime.TryParse(lastEpoch, null, System.Globalization.DateTimeStyles.RoundtripKind,
                out var utc) ? utc : null,
            queued, flag, resultCode, lastDown, cloudUrl ?? "");
    }

    /// <summary>
    /// Owner choice. Turning it on for the first time queues the current
    /// database for upload.
    /// </summary>
    public async Task<SyncStatusView> Handle(EnableSync r, CancellationToken ct)
    {
        await Session(ct);                      // fails fast when the device was never activated
        // This must be read before the Set below. Afterwards it would always equal the new value,
        // and the first-time seeding could never be detected.
        bool wasOn = await local.Get(LocalSettingsStore.SyncPhase, ct) == LocalSettingsStore.SyncEnabled;
        await local.Set(LocalSettingsStore.SyncPhase,
            r.Enabled ? LocalSettingsStore.SyncEnabled : LocalSettingsStore.SyncUnset, ct);
        // This is set alongside the stored phase so the running company starts or stops queueing
        // at once, without a restart.
        company.QueueOutbox = r.Enabled;        // one flag gates queueing
        // The outbox is seeded only on the off-to-on transition. Enabling again while already on
        // never queues the whole database a second time.
        if (r.Enabled && !wasOn)
        {
            await engine.SeedOutbox(ct);
        }
        // The status is re-read so the caller sees the stored phase and the queue count after
        // seeding.
        return await Handle(new GetSyncStatus(), ct);
    }

    public Task<SyncRunResult> Handle(RunSync r, CancellationToken ct) =>
        engine.Run(ct, r.Manual);

    public async Task<SyncActivity> Handle(GetSyncActivity r, CancellationToken ct)
    {
        // Queued changes per entity type, largest group first.
        var queued = await db.Outbox.AsNoTracking()
            .GroupBy(o => o.EntityType)
            .Select(g => new SyncQueueGroup(g.Key,
                g.Count(),
                g.Count(x => x.Deleted),
                g.Min(x => x.CreatedAt)))
            .ToListAsync(ct);
        // Ordering happens in memory after grouping, so the largest group comes first regardless
        // of how the provider orders grouped results.
        queued = [.. queued.OrderByDescending(g => g.Count)];
        var history = await engine.History(ct);
        return new SyncActivity(queued, history);
    }

    /// <summary>
    /// Uploads a backup file the owner picked. Only an encrypted backup is
    /// accepted, the one the owner restores with the passphrase.
    /// </summary>
    public async Task<Done> Handle(UploadCloudBackup r, CancellationToken ct)
    {
        var (url, token) = await Session(ct);
        var bytes = await File.ReadAllBytesAsync(r.Path, ct);
        // A plain backup is refused before any bytes leave the machine.
        if (!BackupService.IsEncrypted(bytes))
            throw new DomainException(T.failure_backup_file, LawRef.AtwRefractoryOrg);
        await cloud.UploadBackup(url, token, bytes, r.Label, device.Name, ct);
        return new Done();
    }

    public async Task<IReadOnlyList<CloudBackupInfo>> Handle(ListCloudBackups r, CancellationToken ct)
    {
        var (url, token) = await Session(ct);
        return await cloud.ListBackups(url, token, ct);
    }

    /// <summary>
    /// Downloads an encrypted cloud backup into the chosen folder so the
    /// ordinary file restore can open it. Returns the local path.
    /// </summary>
    public async Task<string> Handle(DownloadCloudBackup r, CancellationToken ct)
    {
        var (url, token) = await Session(ct);
        var bytes = await cloud.DownloadBackup(url, token, r.Id, ct);
        // CreateDirectory does nothing when the folder already exists.
        Directory.CreateDirectory(r.TargetFolder);
        // The N format writes the id as 32 hex digits without hyphens. Downloading the same backup
        // twice into one folder overwrites the earlier file.
        var path = Path.Combine(r.TargetFolder, $"soldalin-cloud-{r.Id:N}.openaccount");
        await File.WriteAllBytesAsync(path, bytes, ct);
        return path;
    }

    /// <summary>The refusals these requests raise.</summary>
    internal static class T
    {
        public const string cloud_needed = "[T.cloud_needed]";
        public const string sync_device_missing = "[T.sync_device_missing]";
        public const string failure_license_file = "[T.failure_license_file]";
        public const string failure_cloud_link = "[T.failure_cloud_link]";
        public const string failure_backup_file = "[T.failure_backup_file]";
    }

    /// <summary>The code these refusals carry: the cloud's own code for a request it cannot take.</summary>
    private static class LawRef
    {
        public const string AtwRefractoryOrg = "[LawRef.AtwRefractoryOrg]";
    }
}
