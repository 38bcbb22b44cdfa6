namespace Soldalin.App;

/// <summary>
/// Who is operating this channel — resolved from the session cookie once
/// the host has authenticated it. Scoped per connection under the network
/// host, so each person's mistakes stay their own.
/// </summary>
public sealed class CurrentUser
{
    /// <summary>
    /// null for two opposite situations: an operation that needs someone
    /// to be signed in and is not (the browser treats 401 as "the session
    /// has gone" and sends the person to login), and one run directly
    /// rather than on behalf of anyone.
    /// </summary>
    public SessionInfo? Session { get; set; }

    /// <summary>
    /// Both members stay usable with no session: Id becomes null and Username an empty string, so
    /// callers need no null check.
    /// </summary>
    public Guid? Id => Session?.UserId;
    public string Username => Session?.Username ?? "";
}
