using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// Where a tenant's signed licence is kept, as the record-level Handle of
/// <see cref="ApplyLicenseFile"/> reaches it. The kernel serves that request through
/// <see cref="SyncHandlers"/>, so no implementation is registered.
/// </summary>
public interface ILicenseStore
{
    /// <summary>True when the text is a signed licence for this install and has been kept.</summary>
    Task<bool> TryApplySignedLicenseAsync(Guid tenantId, string signedLicense, CancellationToken ct);

    Task<LicenseStatusView> GetStatusAsync(Guid tenantId, CancellationToken ct);
}

/// <summary>
/// The cloud backup storage as the record-level Handle of <see cref="UploadCloudBackup"/> and
/// <see cref="ListCloudBackups"/> reaches it. The kernel serves those requests through
/// <see cref="SyncHandlers"/>, so no implementation is registered.
/// </summary>
public interface ICloudBackupStore
{
    Task UploadAsync(string path, string label, CancellationToken ct);

    Task<IReadOnlyList<CloudBackupInfo>> ListAsync(CancellationToken ct);
}
