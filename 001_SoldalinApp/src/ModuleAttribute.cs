namespace Soldalin.App;

/// <summary>
/// Declares the licence module an operation requires.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ModuleAttribute(string key) : Attribute
{
    /// <summary>
    /// Passed unchanged to ILicenseGate.HasModule during RequestMeta.Guard.
    /// </summary>
    public string Key { get; } = key;
}
