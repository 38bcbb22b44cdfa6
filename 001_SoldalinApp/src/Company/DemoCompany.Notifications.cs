/*
 * Seeds demo notifications. Four fixed ones are added and saved, then every stored notification is
 * snapshotted in creation order, a ScanNotifications request runs, and whatever it adds is found
 * by excluding the snapshot's Ids. Both sets then get rewritten timestamps and read flags around
 * periodEnd. The first save must precede the snapshot, or the fixed rows would be treated as
 * scanned ones.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    private async Task SeedNotificationsAsync()
    {
        await using AppDbContext db = await databaseFactory.CreateDbContextAsync(cancellation);

        // Falls back to a StringTable text when the regular customer has no bounced cheque.
        string chequeNumber = await db.Cheques.AsNoTracking()
            .Where(cheque => cheque.PartyId == regularCustomerId && cheque.Status == ChequeStatus.Bounced)
            .Select(cheque => cheque.Number)
            .FirstOrDefaultAsync(cancellation)
            ?? StringTable.GetString361();

        db.Notifications.AddRange(new[]
        {
            new Notification
            {
                Level = NotificationLevel.Danger,
                Title = StringTable.ChequeAlertTitle(),
                Message = string.Concat(StringTable.ChequeAlertMessagePrefix(), chequeNumber, StringTable.ChequeAlertMessageSuffix()),
                RefType = StringTable.ChequeRefType(),
                RefId = regularCustomerId,
                IsRead = true,
            },
            new Notification
            {
                Level = NotificationLevel.Info,
                Title = StringTable.SecondNoticeTitle(),
                Message = StringTable.SecondNoticeMessage(),
                RefType = StringTable.SecondNoticeRefType(),
                IsRead = true,
            },
            new Notification
            {
                Level = NotificationLevel.Info,
                Title = StringTable.ThirdNoticeTitle(),
                Message = StringTable.ThirdNoticeMessage(),
                RefType = StringTable.ChequeRefType(),
                IsRead = true,
            },
            new Notification
            {
                Level = NotificationLevel.Warning,
                Title = StringTable.FourthNoticeTitle(),
                Message = StringTable.FourthNoticeMessage(),
            },
        });
        await db.SaveChangesAsync(cancellation);

        // These entities stay tracked, so the timestamp edits below are persisted by the final
        // save.
        List<Notification> seeded = await db.Notifications
            .OrderBy(notification => notification.CreatedAt)
            .ToListAsync(cancellation);

        await ExecuteRequest(new ScanNotifications());

        List<Notification> scanned = await db.Notifications
            .Where(notification => !seeded.Select(existing => existing.Id).Contains(notification.Id))
            .OrderBy(notification => notification.Title)
            .ToListAsync(cancellation);

        for (int n = 0; n < scanned.Count; n++)
        {
            // Even indices land on periodEnd, odd ones on the day before, and the hour rises every
            // four items; for example, n = 5 gives the day before at 11:05.
            scanned[n].CreatedAt = n % 2 == 0
                ? ToUtcDateTime(periodEnd, 8 + n / 4, n * 17 % 60)
                : ToUtcDateTime(periodEnd.AddDays(-1), 10 + n / 4, n * 13 % 60);
            // Only odd multiples of three (3, 9, 15…) stay read.
            scanned[n].IsRead = n % 2 == 1 && n % 3 == 0;
        }

        int[] daysBack = { 3, 5, 9, 18 };
        for (int o = 0; o < seeded.Count; o++)
        {
            // Offsets cycle through daysBack; for example, o = 2 gives nine days back at 11:30.
            seeded[o].CreatedAt = ToUtcDateTime(periodEnd.AddDays(-daysBack[o % daysBack.Length]), 9 + o, 30);
        }

        // Overrides the newest snapshot entry so it sits at 18:12 the day before periodEnd.
        seeded[seeded.Count - 1].CreatedAt = ToUtcDateTime(periodEnd.AddDays(-1), 18, 12);

        await db.SaveChangesAsync(cancellation);
    }
}
