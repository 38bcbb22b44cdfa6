namespace Soldalin.Domain.Contracts;

/// <summary>One change off the POS, as the deployment reads it.</summary>
public sealed record SyncChange(
    Guid ChangeId,
    string EntityType,
    Guid EntityId,
    bool Deleted,
    string Json,
    DateTime ClientTimeUtc);
