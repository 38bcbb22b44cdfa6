using System.Collections.Concurrent;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>Guards against password guessing: after a few wrong attempts the account is locked
/// to further attempts for a while, then it opens again on its own.</summary>
/// <remarks>
/// State lives in process memory on purpose. Soldalin is a single-desktop application; there is
/// nothing to coordinate across, and a lock that silently survives a crash would be a worse
/// outcome than the one it prevents.
/// </remarks>
public sealed class LoginThrottle
{
    /// <summary>How many consecutive wrong passwords are tolerated.</summary>
    public const int Attempts = 5;

    /// <summary>How long continued guessing is paused for — not a permanent lockout to clear.</summary>
    public static readonly TimeSpan Pause = TimeSpan.FromMinutes(5);

    private readonly ConcurrentDictionary<string, (int Failures, DateTime? LockedUntilUtc)> state = new();
    private readonly IClock clock;

    public LoginThrottle(IClock clock) => this.clock = clock;

    /// <summary>Throws while the account is in its waiting period.</summary>
    public void EnsureOpen(string username)
    {
        // Unknown names and counters below the limit pass; only a set lock time can block.
        if (!state.TryGetValue(username, out (int Failures, DateTime? LockedUntilUtc) entry)) return;
        if (entry.LockedUntilUtc is not { } until) return;
        if (until <= clock.UtcNow)
        {
            // Open again — clear it rather than counting the first failure as a sixth.
            state.TryRemove(username, out _);
            return;
        }

        TimeSpan remaining = until - clock.UtcNow;
        // Rounded up so a partial minute still shows as one, e.g. 90 seconds left reads as 2
        // minutes.
        int minutes = (int)Math.Ceiling(remaining.TotalMinutes);
        throw new DomainException(
            $"این نام کاربری پس از {PersianText.Number(Attempts)} بار تلاش ناموفق موقتاً بسته شده است. حدود {PersianText.Number(minutes)} دقیقهٔ دیگر دوباره امتحان کنید.",
            "access.login.locked");
    }

    /// <returns>The message to show: how many attempts remain, or the waiting period just
    /// started.</returns>
    public string Failed(string username)
    {
        (int Failures, DateTime? LockedUntilUtc) next = state.AddOrUpdate(
            username,
            static _ => (1, null),
            static (_, old) => (old.Failures + 1, null));

        // With Attempts at 5, the first four failures report 4, 3, 2, 1 tries left.
        if (next.Failures < Attempts)
            return $"رمز عبور درست نیست. {PersianText.Number(Attempts - next.Failures)} تلاش دیگر مانده است.";

        // The fifth failure sets the lock; the count is kept so an expired lock can be recognised
        // and cleared in EnsureOpen.
        state[username] = (next.Failures, clock.UtcNow + Pause);
        return $"تلاش‌های ناموفق زیاد بود؛ این نام کاربری برای {PersianText.Number((int)Pause.TotalMinutes)} دقیقه بسته شد.";
    }

    /// <summary>A correct password clears the slate — an honest user who eventually gets it
    /// right should not still be blocked by yesterday's mistakes.</summary>
    public void Succeeded(string username) => state.TryRemove(username, out _);
}
