namespace Soldalin.App.Company;

/// <summary>
/// What the cloud sync is doing right now for the show-sync screen: what is
/// queued for the cloud, and how the last runs went.
/// </summary>
public sealed record SyncActivity(
    IReadOnlyList<SyncQueueGroup> Queue,
    IReadOnlyList<SyncRunRow> Runs);

/// <summary>One group of the still-queued outbox rows.</summary>
public sealed record SyncQueueGroup(string EntityType, int Count, int Deleted, DateTime Since);

/// <summary>One recorded sync run, for the show-sync history.</summary>
public sealed record SyncRunRow(
    DateTime AtUtc,
    bool Manual,
    bool Ok,
    int Pushed,
    int Pulled,
    string? Error);

/// <summary>One completed cloud sync.</summary>
public sealed record SyncRunResult(int Pushed, int Pulled, int BookedOnlinePayments);
