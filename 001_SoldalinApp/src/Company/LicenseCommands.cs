
/*
 * Declares the license, trial and error-report requests as queries; all return a license status
 * view except SendErrorReports, which returns an int. Most carry the Anonymous, AllowWhenReadOnly
 * and ThisComputerOnly attributes; RefreshLicense lacks Anonymous.
 */
namespace Soldalin.App.Company;

/// <summary>
/// The only request here with no attributes at all.
/// </summary>
public sealed record GetLicenseStatus : IQuery<LicenseStatusView>;

[Anonymous]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record ActivateLicense(string LicenseKey, string CloudUrl) : IQuery<LicenseStatusView>;

[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record RefreshLicense : IQuery<LicenseStatusView>;

[Anonymous]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record ConfirmTrial : IQuery<LicenseStatusView>;

// Anonymous on purpose, so it can still be sent without a signed-in user.
[Anonymous]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record SendErrorReports(IReadOnlyList<Soldalin.Domain.Contracts.ReportedError> Errors) : IQuery<int>;

[Anonymous]
[AllowWhenReadOnly]
[ThisComputerOnly]
public sealed record ReviewLicense : IQuery<LicenseStatusView>;
