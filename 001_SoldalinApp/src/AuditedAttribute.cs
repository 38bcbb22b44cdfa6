namespace Soldalin.App;

/// <summary>
/// Records that an operation was performed.
/// 
/// Applied to the few that matter — one permission grants many things, so 
/// the grant alone does not say what was done. Signing in is here: without 
/// it the record shows only that somebody holding the administrator
/// permission looked around.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class AuditedAttribute(string action) : Attribute
{
    /// <summary>
    /// Read once per request type into RequestMeta.AuditAction; null there when the attribute is
    /// absent.
    /// </summary>
    public string Action { get; } = action;
}
