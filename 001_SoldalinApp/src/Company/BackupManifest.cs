using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// What is inside an archive, without having to open database or application files.
/// </summary>
public sealed record BackupManifest(
    string Product,
    string AppVersion,
    string LastMigration,
    string CompanyName,
    DateTime CreatedAtUtc,
    string Sha256,
    string? Label);
