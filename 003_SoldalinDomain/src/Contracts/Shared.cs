/*
 * Declares sealed positional records that only carry data; each gets compiler-generated value
 * equality, deconstruction and with-expression copies, and none validates its fields.
 */
namespace Soldalin.Domain.Contracts;

/// <summary>
/// DeviceToken is optional, so this can be built from two arguments and the token then stays null.
/// </summary>
public sealed record RefreshResponse(SignedLicense License, string Announcement, string? DeviceToken = null);
public sealed record TrialRequest(string DeviceFingerprint, string DeviceName, string AppVersion, DateTime StartedAtUtc);
public sealed record TrialResponse(SignedLicense Ticket);
public sealed record TrialTicket(string DeviceFingerprint, DateTime StartedAtUtc, DateTime IssuedAtUtc);
public sealed record ApiError(string Code, string Message);
public sealed record ReportedError(DateTime AtUtc, string Version, string Text);
public sealed record ErrorReportRequest(IReadOnlyList<ReportedError> Errors);
public sealed record ErrorReportResponse(int Stored);
public sealed record RenewalLinkResponse(string Url);
