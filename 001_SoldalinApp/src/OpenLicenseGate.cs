using Soldalin.App.Data;

namespace Soldalin.App;

/// <summary>
/// Licensing is not built in this build — everything is open. The host 
/// can plug in a gate that reads the installed licence instead.
/// </summary>
public sealed class OpenLicenseGate : ILicenseGate
{
    /// <summary>
    /// Never read-only and every module present, so RequestMeta.Guard's licence checks always pass
    /// with this gate.
    /// </summary>
    public bool IsReadOnly => false;
    public string? ReadOnlyReason => null;
    public bool HasModule(string key) => true;
    public int MaxUsers => int.MaxValue;
    public int? MaxWarehouses => null;
    public int? SmsPerMonth => null;
}
