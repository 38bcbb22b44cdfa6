namespace Soldalin.Domain.Contracts;

/// <summary>
/// Signed licence details for one device; MaxWarehouses and SmsPerMonth use null for no limit, so a
/// check must treat null as unlimited rather than zero.
/// </summary>
public sealed record LicensePayload(
    Guid LicenseId,
    Guid TenantId,
    string CustomerName,
    string Edition,
    IReadOnlyList<string> Modules,
    int MaxUsers,
    int MaxDevices,
    DateTime? ExpiresAtUtc,
    DateTime IssuedAtUtc,
    DateTime RefreshByUtc,
    string DeviceFingerprint,
    // Per-device license identity (between-device sync): each activation
    // mints a unique DeviceId and registers it under the tenant's license.
    Guid DeviceId,
    string DevicePrefix,
    bool IsPrimaryDevice,
    int? MaxWarehouses = null,  // null = unlimited; taken from the tariff
    int? SmsPerMonth = null,    // null = unlimited; taken from the tenant
    int Catalog = 0);

/// <summary>
/// Payload and Signature travel together; the payload must be checked against its signature before
/// any field is trusted.
/// </summary>
public sealed record SignedLicense(string Payload, string Signature);

public sealed record ActivateRequest(
    string LicenseKey,
    string DeviceFingerprint,
    string DeviceName,
    string AppVersion,
    // The device's previous fingerprint when this is a self-healing
    // re-activation after a hardware change (migration window). Absent for
    // ordinary first activations.
    string? PreviousFingerprint = null);

public sealed record ActivateResponse(SignedLicense License, string DeviceToken);

/// <summary>
/// PreviousFingerprint stays null unless the device's fingerprint changed since activation.
/// </summary>
public sealed record RefreshRequest(
    string DeviceFingerprint,
    string AppVersion,
    string? PreviousFingerprint = null);
