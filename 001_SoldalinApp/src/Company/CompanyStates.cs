namespace Soldalin.App.Company;

/// <summary>Where a company file stands with the cloud.</summary>
public enum SyncState
{
    Unregistered,
    LocalOnly,
    Synced,
}

/// <summary>What LicenseManager.Reload decided; only Trial and Active may write.</summary>
public enum LicenseStatus
{
    Missing,
    Trial,
    TrialOffline,
    TrialEnded,
    Active,
    RefreshOverdue,
    Expired,
    Invalid,
    ClockTampered,
}
