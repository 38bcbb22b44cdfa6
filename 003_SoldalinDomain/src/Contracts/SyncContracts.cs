/*
 * Immutable records for exchanging sync data: a push sends local changes and gets counts back, and
 * a pull returns entity changes, each tagged with a sequence number.
 */
using System.Text.Json;

namespace Soldalin.Domain.Contracts;

public sealed record SyncPushRequest(IReadOnlyList<SyncChange> Changes);

public sealed record SyncPushResponse(int Accepted, int Duplicates, DateTime ServerTimeUtc);

public sealed record PulledChange(
    long Seq,
    Guid? OriginDeviceId,
    string EntityType,
    Guid EntityId,
    bool Deleted,
    string Json);

/// <summary>
/// A pull batch carries a sequence position and a continuation flag alongside the changes.
/// </summary>
public sealed record SyncPullResponse(
    IReadOnlyList<PulledChange> Changes,
    long LastSeq,
    bool HasMore,
    DateTime ServerTimeUtc);
