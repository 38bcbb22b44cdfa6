/*
 * Cloud backup queries that resolve ICloudBackupStore from the service provider and delegate to
 * it: upload sends a local file with a label, which defaults to a fixed text, and list returns the
 * stored backups. All three records require the backup.manage permission and the cloud_backup
 * module.
 */
using Microsoft.Extensions.DependencyInjection;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>Upload a local backup file to cloud storage.</summary>
[Permission("backup.manage"), Module("cloud_backup"), AllowWhenReadOnly, ThisComputerOnly]
public sealed record UploadCloudBackup(string Path, string Label = "دستی") : IQuery<Done>
{
    public async ValueTask<Done> Handle(IServiceProvider s, CancellationToken ct)
    {
        await s.GetRequiredService<ICloudBackupStore>().UploadAsync(Path, Label, ct);
        // Returns the Done marker only after the upload task completes; failures from the store
        // propagate to the caller.
        return default(Done);
    }
}

/// <summary>List the cloud backups.</summary>
[Permission("backup.manage"), Module("cloud_backup"), AllowWhenReadOnly, ThisComputerOnly]
public sealed record ListCloudBackups() : IQuery<IReadOnlyList<CloudBackupInfo>>
{
    /// <summary>
    /// Awaits the store's listing and passes it through unchanged.
    /// </summary>
    public async ValueTask<IReadOnlyList<CloudBackupInfo>> Handle(IServiceProvider s, CancellationToken ct)
        => await s.GetRequiredService<ICloudBackupStore>().ListAsync(ct);
}

/// <summary>Download a cloud backup into <paramref name="TargetFolder"/>.</summary>
[Permission("backup.manage"), Module("cloud_backup"), AllowWhenReadOnly, ThisComputerOnly]
public sealed record DownloadCloudBackup(Guid Id, string TargetFolder) : IQuery<string>;
