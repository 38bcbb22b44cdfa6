/*
 * Decides whether an active licence is near a deadline (the paid expiry or the required online
 * refresh) and builds the launcher's wording for it. For picks at most one reminder. The text
 * properties then join string-table fragments with the day count and the Jalali-formatted date.
 */
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
///     What the launcher should say about how much licence time is left.
/// </summary>
public sealed record LicenseReminder(bool Renewal, int DaysLeft, DateOnly Day) {
    public const int RenewalDays = 14;
    public const int OnlineDays = 7;

    /// <summary>The reminder for this licence today -- renewal takes precedence when both lapse together.</summary>
    public static LicenseReminder? For(LicenseStatusView license, DateOnly today) {
        // Only an active licence can get a reminder; every other status returns null.
        if (license.Status != LicenseStatus.Active) return null;

        LicenseReminder? renewal = null;
        if (license.ExpiresAtUtc is { } paid) {
            // Both sides are whole calendar days, so the time of day on the deadline does not
            // shift the count.
            int left = ToLocalDate(paid).DayNumber - today.DayNumber;
            // The window is inclusive: a count from 0 (today) up to 14 gives a reminder, while a
            // date already past gives none.
            if (left is >= 0 and <= RenewalDays)
                renewal = new LicenseReminder(true, left, ToLocalDate(paid));
        }

        LicenseReminder? online = null;
        if (license.RefreshByUtc is { } refresh) {
            int left = ToLocalDate(refresh).DayNumber - today.DayNumber;
            if (left is >= 0 and <= OnlineDays)
                online = new LicenseReminder(false, left, ToLocalDate(refresh));
        }

        // The nearer deadline wins, and a tie goes to renewal. Renewal in 5 days with refresh in 3
        // gives the online reminder; 3 and 3 gives renewal.
        return renewal is not null && (online is null || renewal.DaysLeft <= online.DaysLeft) ? renewal : online ?? renewal;
    }

    private string Left => DaysLeft == 0 ? Schema.StringTable.aexy() : PersianText.Number(DaysLeft) + Schema.StringTable.aexx();

    public string Chip => Renewal
        ? DaysLeft == 0
            ? Schema.StringTable.aeyd()
            : Schema.StringTable.aeyc() + PersianText.Number(DaysLeft) + Schema.StringTable.aeya()
        : DaysLeft == 0
            ? Schema.StringTable.aeyb()
            : Schema.StringTable.aexz() + PersianText.Number(DaysLeft) + Schema.StringTable.aeya();

    public string Headline => Renewal
        ? $"{Schema.StringTable.aeyh()}{Left}{Schema.StringTable.aeyf()}{PersianText.Digits(Jalali.Format(Day))}{Schema.StringTable.aeyi()}"
        : $"{Schema.StringTable.aeye()}{Left}{Schema.StringTable.aeyf()}{PersianText.Digits(Jalali.Format(Day))}{Schema.StringTable.aeyg()}";

    public string Advice => Renewal ? Schema.StringTable.aeyk() : Schema.StringTable.aeyj();

    /// <summary>
    /// Converts to local time before taking the date, so the counts match the user's calendar.
    /// </summary>
    internal static DateOnly ToLocalDate(DateTime utc) => DateOnly.FromDateTime(utc.ToLocalTime());
}
