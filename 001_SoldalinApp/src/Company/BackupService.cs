using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// Backups of the open company's SQLite file. A backup is one <c>.tzb</c> file: a zip holding the
/// database snapshot and a <see cref="BackupManifest"/> that describes it. With a password the
/// whole zip is sealed with AES-GCM under a PBKDF2 key and the file starts with a five-byte mark,
/// so <see cref="IsEncrypted"/> can tell the two kinds apart from the first bytes alone; after the
/// mark one line of JSON gives the backup's label and time in clear, so it lists as a plain one does.
/// </summary>
public sealed class BackupService(CompanyContext company, IServiceScopeFactory scopes, IClock clock)
{
    public const string Extension = ".tzb";
    private const string Product = "Soldalin";
    private const string DatabaseEntry = "company.db";
    private const string ManifestEntry = "manifest.json";
    private const int SaltBytes = 16, NonceBytes = 12, TagBytes = 16, KeyBytes = 32, Iterations = 100_000;

    /// <summary>The first bytes of an encrypted backup; a plain one starts with the zip mark "PK".</summary>
    private static readonly byte[] EncryptedMark = "TZBE1"u8.ToArray();

    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// Beside the open company's file, in a folder of its own per company file, so one company's
    /// list never offers another company's backups.
    /// </summary>
    public string DefaultFolder => company.DatabasePath.Length == 0
        ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Product, "backups")
        : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(company.DatabasePath))!, "backups",
            Path.GetFileNameWithoutExtension(company.DatabasePath));

    /// <summary>
    /// Whether the bytes (the whole file or only its start) are an encrypted backup. Fewer bytes
    /// than the mark are never encrypted.
    /// </summary>
    public static bool IsEncrypted(byte[] bytes) =>
        bytes.Length >= EncryptedMark.Length && bytes.AsSpan(0, EncryptedMark.Length).SequenceEqual(EncryptedMark);

    /// <summary>
    /// Snapshots the open database through SQLite's online backup, so a consistent copy is taken
    /// even while other connections are open, and writes it to a new file in the folder (the
    /// default folder when blank). An empty password writes a plain backup.
    /// </summary>
    public async Task<BackupFileInfo> Create(string? folder, string? password, string label, CancellationToken ct = default)
    {
        if (company.ConnectionString.Length == 0)
            throw new DomainException("هیچ شرکتی باز نیست.", "invalid_backup");
        folder = string.IsNullOrWhiteSpace(folder) ? DefaultFolder : folder;
        Directory.CreateDirectory(folder);

        var database = await Snapshot(ct);
        var createdAt = clock.UtcNow;
        var manifest = new BackupManifest(Product,
            typeof(BackupService).Assembly.GetName().Version?.ToString(3) ?? "0.1",
            await LastMigration(ct), await CompanyName(ct), createdAt,
            Convert.ToHexString(SHA256.HashData(database)), label);

        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            await using (var entry = archive.CreateEntry(ManifestEntry).Open())
                await JsonSerializer.SerializeAsync(entry, manifest, Json, ct);
            await using (var entry = archive.CreateEntry(DatabaseEntry, CompressionLevel.Optimal).Open())
                await entry.WriteAsync(database, ct);
        }

        var encrypted = !string.IsNullOrEmpty(password);
        var bytes = encrypted ? Seal(zip.ToArray(), password!, manifest) : zip.ToArray();
        // The UTC stamp down to the millisecond names the file, so backups sort by name as by time.
        var fileName = "soldalin-" + createdAt.ToString("yyyyMMdd-HHmmssfff", System.Globalization.CultureInfo.InvariantCulture) + Extension;
        var path = Path.Combine(folder, fileName);
        await File.WriteAllBytesAsync(path, bytes, ct);
        return new BackupFileInfo(path, fileName, bytes.Length, createdAt, encrypted, label);
    }

    /// <summary>
    /// The backups in the folder (the default folder when blank), newest first. A plain backup is
    /// described by its manifest; an encrypted one, whose manifest is sealed, by its label and time
    /// in clear.
    /// </summary>
    public IReadOnlyList<BackupFileInfo> List(string? folder)
    {
        folder = string.IsNullOrWhiteSpace(folder) ? DefaultFolder : folder;
        if (!Directory.Exists(folder)) return [];
        var result = new List<BackupFileInfo>();
        foreach (var path in Directory.EnumerateFiles(folder, "*" + Extension))
        {
            var file = new FileInfo(path);
            var header = new byte[EncryptedMark.Length];
            using (var stream = file.OpenRead())
                stream.ReadAtLeast(header, header.Length, false);
            var encrypted = IsEncrypted(header);
            var manifest = encrypted ? ReadHead(path) : ReadManifest(path);
            result.Add(new BackupFileInfo(path, file.Name, file.Length,
                manifest?.CreatedAtUtc ?? file.LastWriteTimeUtc, encrypted, manifest?.Label ?? ""));
        }
        return [.. result.OrderByDescending(b => b.CreatedAtUtc)];
    }

    /// <summary>
    /// Replaces the open company's data with the backup's. The archive is opened and checked
    /// (password, manifest, checksum, schema version) before anything is written, so a bad file
    /// leaves the company as it was. The data is written through SQLite's online backup into the
    /// company's own file, so its WAL stays consistent.
    /// </summary>
    public async Task Restore(string path, string? password, CancellationToken ct = default)
    {
        if (company.ConnectionString.Length == 0)
            throw new DomainException("هیچ شرکتی باز نیست.", "invalid_backup");
        if (!File.Exists(path))
            throw new DomainException("فایل پشتیبان پیدا نشد.", "invalid_backup");
        var bytes = await File.ReadAllBytesAsync(path, ct);
        if (IsEncrypted(bytes))
        {
            if (string.IsNullOrEmpty(password))
                throw new DomainException("این پشتیبان رمزدار است؛ گذرواژه را وارد کنید.", "invalid_backup");
            bytes = Open(bytes, password);
        }

        BackupManifest? manifest;
        byte[] database;
        try
        {
            using var archive = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
            await using (var entry = (archive.GetEntry(ManifestEntry) ?? throw new InvalidDataException()).Open())
                manifest = await JsonSerializer.DeserializeAsync<BackupManifest>(entry, Json, ct);
            using var data = new MemoryStream();
            await using (var entry = (archive.GetEntry(DatabaseEntry) ?? throw new InvalidDataException()).Open())
                await entry.CopyToAsync(data, ct);
            database = data.ToArray();
        }
        catch (Exception ex) when (ex is InvalidDataException or JsonException)
        {
            throw new DomainException("فایل پشتیبان خوانا نیست.", "invalid_backup");
        }
        if (manifest is null || manifest.Product != Product
            || !string.Equals(manifest.Sha256, Convert.ToHexString(SHA256.HashData(database)), StringComparison.OrdinalIgnoreCase))
            throw new DomainException("فایل پشتیبان آسیب دیده است.", "invalid_backup");
        if (manifest.LastMigration.Length > 0 && !await KnowsMigration(manifest.LastMigration, ct))
            throw new DomainException("این پشتیبان با نسخهٔ تازه‌تری از برنامه گرفته شده است.", "invalid_backup");

        var temp = Path.Combine(Path.GetTempPath(), "soldalin-restore-" + Guid.NewGuid().ToString("N") + ".db");
        try
        {
            await File.WriteAllBytesAsync(temp, database, ct);
            // Pooled handles on the company file are released first, so none holds a stale page.
            SqliteConnection.ClearAllPools();
            await using (var source = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = temp, Pooling = false }.ToString()))
            await using (var target = new SqliteConnection(company.ConnectionString))
            {
                await source.OpenAsync(ct);
                await target.OpenAsync(ct);
                source.BackupDatabase(target);
            }
            SqliteConnection.ClearAllPools();
        }
        finally
        {
            File.Delete(temp);
        }
    }

    /// <summary>The open database's bytes, copied through SQLite's online backup API.</summary>
    private async Task<byte[]> Snapshot(CancellationToken ct)
    {
        var temp = Path.Combine(Path.GetTempPath(), "soldalin-backup-" + Guid.NewGuid().ToString("N") + ".db");
        try
        {
            await using (var source = new SqliteConnection(company.ConnectionString))
            await using (var target = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = temp, Pooling = false }.ToString()))
            {
                await source.OpenAsync(ct);
                await target.OpenAsync(ct);
                source.BackupDatabase(target);
            }
            return await File.ReadAllBytesAsync(temp, ct);
        }
        finally
        {
            File.Delete(temp);
        }
    }

    private async Task<string> LastMigration(CancellationToken ct)
    {
        await using var scope = scopes.CreateAsyncScope();
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        return (await db.Database.GetAppliedMigrationsAsync(ct)).LastOrDefault() ?? "";
    }

    private async Task<bool> KnowsMigration(string migration, CancellationToken ct)
    {
        await using var scope = scopes.CreateAsyncScope();
        return scope.ServiceProvider.GetRequiredService<AppDbContext>().Database.GetMigrations().Contains(migration);
    }

    private async Task<string> CompanyName(CancellationToken ct)
    {
        await using var scope = scopes.CreateAsyncScope();
        return (await scope.ServiceProvider.GetRequiredService<SettingsStore>().Get<CompanyProfile>(ct)).Name;
    }

    private static BackupManifest? ReadManifest(string path)
    {
        try
        {
            using var archive = ZipFile.OpenRead(path);
            using var entry = archive.GetEntry(ManifestEntry)?.Open();
            return entry is null ? null : JsonSerializer.Deserialize<BackupManifest>(entry, Json);
        }
        catch (Exception ex) when (ex is InvalidDataException or JsonException or IOException)
        {
            // A file that is not a readable archive is still listed, by its file time, so it can
            // be deleted.
            return null;
        }
    }

    /// <summary>The label and time an encrypted backup carries in clear, on the line after its mark.</summary>
    private static BackupManifest? ReadHead(string path)
    {
        try
        {
            using var reader = new StreamReader(path);
            return JsonSerializer.Deserialize<BackupManifest>(reader.ReadLine()![EncryptedMark.Length..], Json);
        }
        catch (Exception ex) when (ex is JsonException or IOException)
        {
            // As with a plain one, a file whose head is unreadable is still listed, by its file time.
            return null;
        }
    }

    /// <summary>mark | label and time as one line of JSON | salt | nonce | tag | AES-GCM(zip), the key
    /// drawn from the password by PBKDF2-SHA256.</summary>
    private static byte[] Seal(byte[] plain, string password, BackupManifest manifest)
    {
        var head = JsonSerializer.SerializeToUtf8Bytes(new { manifest.CreatedAtUtc, manifest.Label }, Json);
        var salt = RandomNumberGenerator.GetBytes(SaltBytes);
        var nonce = RandomNumberGenerator.GetBytes(NonceBytes);
        var tag = new byte[TagBytes];
        var cipher = new byte[plain.Length];
        using (var aes = new AesGcm(Key(password, salt), TagBytes))
            aes.Encrypt(nonce, plain, cipher, tag);
        return [.. EncryptedMark, .. head, (byte)'\n', .. salt, .. nonce, .. tag, .. cipher];
    }

    private static byte[] Open(byte[] sealedBytes, string password)
    {
        var offset = Array.IndexOf(sealedBytes, (byte)'\n') + 1;
        if (sealedBytes.Length < offset + SaltBytes + NonceBytes + TagBytes)
            throw new DomainException("فایل پشتیبان آسیب دیده است.", "invalid_backup");
        var salt = sealedBytes.AsSpan(offset, SaltBytes);
        var nonce = sealedBytes.AsSpan(offset + SaltBytes, NonceBytes);
        var tag = sealedBytes.AsSpan(offset + SaltBytes + NonceBytes, TagBytes);
        var cipher = sealedBytes.AsSpan(offset + SaltBytes + NonceBytes + TagBytes);
        var plain = new byte[cipher.Length];
        try
        {
            using var aes = new AesGcm(Key(password, salt.ToArray()), TagBytes);
            aes.Decrypt(nonce, cipher, tag, plain);
        }
        catch (AuthenticationTagMismatchException)
        {
            throw new DomainException("گذرواژهٔ پشتیبان نادرست است.", "invalid_backup");
        }
        return plain;
    }

    private static byte[] Key(string password, byte[] salt) =>
        Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, Iterations, HashAlgorithmName.SHA256, KeyBytes);
}
