namespace Soldalin.App;

/// <summary>
/// Declares the permission an operation requires.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class PermissionAttribute(string key) : Attribute
{
    /// <summary>
    /// Compared as given by SessionInfo.Can; no normalisation is applied here.
    /// </summary>
    public string Key { get; } = key;
}
