/*
 * Defines the backup requests and one handler class for all of them. Create and list fill a
 * missing folder or password from the stored backup settings, then hand the work to BackupService.
 * Restore first disposes the shared database context. Delete removes the file directly after
 * checking its extension.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using Microsoft.Data.Sqlite;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed record BackupFileInfo(string Path, string FileName, long SizeBytes,
    DateTime CreatedAtUtc, bool IsEncrypted, string Label);

[Permission("backup.manage")]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record CreateBackup(string? Folder = null, string? Password = null, string Label = "دستی") : IQuery<BackupFileInfo>;

[Permission("backup.manage")]
[ThisComputerOnly]
public sealed record ListBackups(string? Folder = null) : IQuery<IReadOnlyList<BackupFileInfo>>;

[Permission("backup.manage")]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record RestoreBackup(string Path, string? Password = null) : IQuery<Done>;

[Permission("backup.manage")]
[ThisComputerOnly]
public sealed record DeleteBackup(string Path) : IQuery<Done>;

public sealed class BackupHandlers(BackupService backups, AppDbContext db, SettingsStore settings)
    : IHandler<CreateBackup, BackupFileInfo>, IHandler<ListBackups, IReadOnlyList<BackupFileInfo>>,
      IHandler<RestoreBackup, Done>, IHandler<DeleteBackup, Done>
{
    public async Task<BackupFileInfo> Handle(CreateBackup r, CancellationToken ct)
    {
        var s = await settings.Get<BackupSettings>(ct);
        // Folder falls back when null, empty or whitespace, but Password only when null or empty,
        // so a whitespace password is passed through as given.
        return await backups.Create(string.IsNullOrWhiteSpace(r.Folder) ? s.Folder : r.Folder,
            string.IsNullOrEmpty(r.Password) ? s.Password : r.Password, r.Label, ct);
    }

    public async Task<IReadOnlyList<BackupFileInfo>> Handle(ListBackups r, CancellationToken ct)
    {
        var s = await settings.Get<BackupSettings>(ct);
        // Only the settings read is awaited; listing itself runs synchronously.
        return backups.List(string.IsNullOrWhiteSpace(r.Folder) ? s.Folder : r.Folder);
    }

    public async Task<Done> Handle(RestoreBackup r, CancellationToken ct)
    {
        // Dispose the context first so no open handle fights the file swap.
        await db.DisposeAsync();
        // The injected context stays disposed afterwards, so this handler instance cannot use db
        // again.
        await backups.Restore(r.Path, r.Password, ct);
        return default(Done);
    }

    public Task<Done> Handle(DeleteBackup r, CancellationToken ct)
    {
        // Only delete files with the backup extension, not arbitrary paths.
        if (!r.Path.EndsWith(".tzb", StringComparison.OrdinalIgnoreCase))
            throw new DomainException("فقط فایل‌های پشتیبان با پسوند .tzb حذف می‌شوند.", code: "invalid_backup");

        // The check ignores case, so a name like DATA.TZB passes; File.Delete raises no error when
        // the file is already gone.
        File.Delete(r.Path);
        return Task.FromResult(default(Done));
    }
}
