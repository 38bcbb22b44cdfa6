namespace Soldalin.Domain.Contracts;

/// <summary>
/// One backup recorded on the cloud account: where it is, how big it is, and
/// which installation produced it — what the restore screen puts in front of
/// the office.
/// </summary>
public sealed record CloudBackupInfo(
    Guid Id,
    DateTime CreatedAtUtc,
    long SizeBytes,
    string Label,
    string DeviceName);
