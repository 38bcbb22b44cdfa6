using System.Collections.Concurrent;

namespace Soldalin.App.Company;

/// <summary>حسابیر ورود — توکن به کاربر، نقش و دسترسی‌های گسترده‌شده نگاشت می‌شود.</summary>
public sealed class SessionRegistry
{
    private readonly ConcurrentDictionary<string, Soldalin.App.SessionInfo> sessions = new();

    /// <summary>درج نبشت.</summary>
    /// <param name="session">رکورد وارد شده در این سطح عمل را نگه می‌دارد.</param>
    public void Add(Soldalin.App.SessionInfo session) => sessions[session.Token] = session;

    /// <summary>
    /// A null token, like an unknown one, yields null instead of throwing.
    /// </summary>
    public Soldalin.App.SessionInfo? Find(string? token) =>
        token is not null && sessions.TryGetValue(token, out Soldalin.App.SessionInfo? session) ? session : null;

    /// <summary>پایان دادن به نشست‌های این کاربر.</summary>
    public void EndFor(Guid userId, string? keep = null)
    {
        // Removing while enumerating a ConcurrentDictionary does not throw; keep lets the current
        // session survive.
        foreach ((string token, Soldalin.App.SessionInfo value) in sessions)
            if (value.UserId == userId && token != keep) sessions.TryRemove(token, out _);
    }
}
