namespace Soldalin.App.Verticals;

/// <summary>گزارشِ اجرای یادآوری: ارسال‌شده، ناموفق و خارج از سهمیه.</summary>
public sealed record ReminderRun(int Sent, int Failed, int OverQuota = 0);

/// <summary>
/// ارسالِ پیامکِ یادآوریِ اقساطِ سررسیدشده.
/// </summary>
[Permission("installments.write")]
[Module("sms")]
public sealed record SendDueReminders : IQuery<ReminderRun>;

/// <summary>
/// Reminders for one plan are returned as the same sent, failed and over-quota report as the due
/// run.
/// </summary>
[Permission("installments.write")]
[Module("sms")]
[Audited("پیامک یادآوری قسط")]
public sealed record SendPlanReminder(Guid PlanId) : ICommand<ReminderRun>;
