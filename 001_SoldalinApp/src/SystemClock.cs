using Soldalin.App.Data;

namespace Soldalin.App;

/// <summary>
/// Real time — the one place that reads it, so the date of every record is 
/// taken from here and can be turned into a fake in a test.
/// </summary>
public sealed class SystemClock : IClock
{
    /// <summary>
    /// One fixed time zone rather than each machine's own, so two people
    /// at the same till cannot end up in different days.
    /// </summary>
    private static readonly TimeZoneInfo Tehran = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tehran");

    /// <summary>
    /// Stays in UTC; only Today is shifted into Tehran time.
    /// </summary>
    public DateTime UtcNow => DateTime.UtcNow;
    /// <summary>
    /// Example: 21:00 UTC is 00:30 the next day in Tehran at +03:30, so Today is already the
    /// following date.
    /// </summary>
    public DateOnly Today => DateOnly.FromDateTime(
        TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, Tehran));
}
