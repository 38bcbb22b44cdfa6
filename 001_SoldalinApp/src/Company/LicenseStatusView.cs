/*
 * Carries the licence state the launcher displays, with its limits and deadlines.
 * LicenseReminder.For reads its Status, ExpiresAtUtc and RefreshByUtc.
 */
namespace Soldalin.App.Company;

/// <summary>
///     What the launcher shows for the licence.
/// </summary>
public sealed record LicenseStatusView(
    LicenseStatus Status,
    string StatusText,
    bool IsReadOnly,
    string? CustomerName,
    string? Edition,
    IReadOnlyList<string> Modules,
    int MaxUsers,
    DateTime? ExpiresAtUtc,
    DateTime? RefreshByUtc,
    int? TrialDaysLeft,
    string DevicePrefix,
    bool IsPrimaryDevice,
    int? MaxWarehouses = null,
    int? SmsPerMonth = null,
    DateTime? TrialConfirmBy = null) {
    /// <summary>
    /// Any of the three trial states counts as a trial.
    /// </summary>
    public bool IsTrial => Status is LicenseStatus.Trial or LicenseStatus.TrialEnded or LicenseStatus.TrialOffline;
}
