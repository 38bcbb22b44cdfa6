namespace Soldalin.Domain.Contracts;

/// <summary>
/// Error codes the cloud server returns. The client branches on these instead
/// of parsing message text.
/// </summary>
public static class CloudErrors
{
    public const string LicenseRevoked = "license_revoked";
    public const string LicenseInvalid = "license_invalid";
    public const string DeviceLimit = "device_limit";
    public const string DeviceRevoked = "device_revoked";
    public const string DeviceCopied = "device_copied";
    public const string ModuleMissing = "module_missing";
    public const string QuotaExceeded = "quota_exceeded";
    public const string Validation = "validation";
    public const string RenewalUnavailable = "renewal_unavailable";
    public const string StoreKey = "store_key";
}
