using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// The cloud account this install talks to: activation, trial, licence refresh, error reports,
/// renewal, sync push/pull and cloud backups. <see cref="HttpCloudApi"/> is the one implementation.
/// </summary>
public interface ICloudApi
{
    Task<ActivateResponse> Activate(string baseUrl, ActivateRequest r, CancellationToken ct);
    Task<TrialResponse> Trial(string baseUrl, TrialRequest r, CancellationToken ct);
    Task<RefreshResponse> Refresh(string baseUrl, string token, RefreshRequest r, CancellationToken ct);
    Task<ErrorReportResponse> ReportErrors(string baseUrl, string token, ErrorReportRequest r, CancellationToken ct);
    Task<RenewalLinkResponse> RenewalLink(string baseUrl, string token, CancellationToken ct);
    Task<SyncPushResponse> Push(string baseUrl, string token, SyncPushRequest r, CancellationToken ct);
    Task<SyncPullResponse> Pull(string baseUrl, string token, long after, int take, bool includeOwn, CancellationToken ct);
    Task<IReadOnlyList<CloudBackupInfo>> ListBackups(string baseUrl, string token, CancellationToken ct);
    Task UploadBackup(string baseUrl, string token, byte[] file, string label, string deviceName, CancellationToken ct);
    Task<byte[]> DownloadBackup(string baseUrl, string token, Guid id, CancellationToken ct);
}
