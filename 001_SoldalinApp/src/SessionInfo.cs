namespace Soldalin.App;

/// <summary>
/// The signed-in account and what it may do. Resolved once when the user 
/// signs in or the app starts, and enforced on every operation — the
/// interface hiding a menu item is a convenience, not the control.
/// </summary>
public sealed record SessionInfo(
    Guid UserId,
    string Username,
    string DisplayName,
    bool IsAdministrator,
    IReadOnlyCollection<string> Permissions,
    Guid? DefaultCashAccountId,
    string Token = "",
    bool MustChangePassword = false)
{
    /// <summary>
    /// Administrators pass every check regardless of Permissions; otherwise the key must be present
    /// in the collection exactly as the collection compares it.
    /// </summary>
    public bool Can(string permission)
        => IsAdministrator || Permissions.Contains(permission);
}
