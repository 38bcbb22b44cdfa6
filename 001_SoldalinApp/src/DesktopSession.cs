namespace Soldalin.App;

/// <summary>
/// The one account the desktop stock operates under — a single person for
/// its lifetime, so every operation records who did it exactly as the
/// network host does for the channel it authenticated.
/// 
/// null when no account exists yet, which only happens before the first
/// page of the first start. There is no sign-in on the desktop: the host 
/// is the same process, so authenticating it again would prove nothing.
/// </summary>
public sealed class DesktopSession
{
    /// <summary>
    /// Passed as-is into every LocalDispatcher call; while null, only requests marked Anonymous get
    /// past RequestMeta.Guard.
    /// </summary>
    public SessionInfo? Current { get; set; }
}
