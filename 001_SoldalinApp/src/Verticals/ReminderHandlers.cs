/*
 * Sends installment reminder text messages, either as a batch over every due installment row or
 * for the earliest due row of one plan. The batch handler picks a stage for each row, skips
 * installments that already reached that stage, and counts rows as blocked once the quota runs
 * out. It saves the raised stages in one call at the end. Both handlers fill the same template
 * placeholders and record each successful send against the quota.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Y = Soldalin.App.Resources.Strings;

namespace Soldalin.App.Verticals;

public sealed class ReminderHandlers(AppDbContext db, SettingsStore settings, SmsGateway sms, SmsQuota quota,
    InstallmentPlanner planner, IClock clock, LocalSettingsStore local, ILicenseGate license)
    : IHandler<SendDueReminders, ReminderRun>, IHandler<SendPlanReminder, ReminderRun>
{
    public async Task<ReminderRun> Handle(SendDueReminders r, CancellationToken ct)
    {
        // When this module is licensed and the local opt-in setting is on, the batch sends nothing
        // and reports all-zero counts.
        if (license.HasModule(Y.ModSoldalin) && await local.Get(Y.MobileOptInKey, ct) == Y.On)
            return new ReminderRun(0, 0, 0);

        var smsSettings = await settings.Get<SmsSettings>(ct);
        var inst = await settings.Get<InstallmentSettings>(ct);
        var profile = await settings.Get<CompanyProfile>(ct);
        var general = await settings.Get<GeneralSettings>(ct);
        var today = clock.Today;
        int sent = 0, failed = 0, blocked = 0;
        // Only a numeric zero blocks sending later on, because the `is 0` pattern never matches
        // null.
        var remaining = await quota.Remaining(ct); // null = سقف ندارد

        foreach (var row in await planner.AllDueRows(ct))
        {
            if (row.PartyMobile.Length == 0) continue;

            // مرحله‌ی معوقه بیش از سقف روزهای معوقه یادآوری نمی‌شود
            var (stage, template) = row.DueDate == today.AddDays(inst.ReminderDaysBefore)
                ? (1, smsSettings.TemplateReminder)
                : row.DueDate == today ? (2, smsSettings.TemplateDue)
                : row.State == InstallmentState.Overdue && row.DaysLate <= inst.OverdueReminderDays
                    ? (3, smsSettings.TemplateOverdue)
                : (0, null);
            // Example: with ReminderDaysBefore 3 and today the 10th, a row due the 13th gets stage
            // 1 and a row due the 10th gets stage 2. An overdue row 5 days late with
            // OverdueReminderDays 7 gets stage 3, and any other row is skipped.
            if (stage == 0) continue;

            var installment = await db.Installments.FirstAsync(i => i.PlanId == row.PlanId && i.Sequence == row.Sequence, ct);
            // Stages only rise, so each stage is sent at most once per installment, and a failed
            // send leaves the stage unchanged for the next run.
            if (installment.ReminderStage >= stage) continue;
            if (remaining is 0) { blocked++; continue; }

            var text = SmsGateway.Render(template!, new()
            {
                ["نام"] = row.PartyName,
                ["مبلغ"] = Money.Format(row.Remaining, general.DisplayUnit) + " " + Money.UnitName(general.DisplayUnit),
                ["تاریخ"] = PersianText.Digits(Jalali.Format(row.DueDate)),
                ["شرکت"] = profile.Name,
                ["لغو۱۶۴"] = Y.SmsOptOutTag,
            });
            // Only HttpRequestException is counted as a failure; any other exception escapes
            // before SaveChangesAsync.
            try
            {
                await sms.Send(smsSettings, row.PartyMobile, text, ct);
                installment.ReminderStage = stage;
                quota.Record(row.PartyMobile,
                    stage == 1 ? Y.SmsReasonReminder : stage == 2 ? Y.SmsReasonDue : Y.SmsReasonOverdue);
                // Tracks the quota locally during the loop. For example, 2 becomes 1 and then 0,
                // after which the remaining rows count as blocked; null stays null.
                remaining = remaining is { } n ? n - 1 : null;
                sent++;
            }
            catch (HttpRequestException) { failed++; }
        }
        if (blocked > 0) await quota.WarnFull(ct);
        // Persists every ReminderStage raised in the loop.
        await db.SaveChangesAsync(ct);
        return new ReminderRun(sent, failed, blocked);
    }

    /// <summary>یادآوری زودترین قسط یک طرح.</summary>
    public async Task<ReminderRun> Handle(SendPlanReminder r, CancellationToken ct)
    {
        // Takes the plan's earliest due row and throws when the plan has none.
        var row = (await planner.AllDueRows(ct)).Where(x => x.PlanId == r.PlanId).OrderBy(x => x.DueDate).FirstOrDefault()
            ?? throw new DomainException(Y.ReminderSentNone, Y.RuleCap);
        if (row.PartyMobile.Length == 0) throw new DomainException(Y.ReminderNeedMobile, Y.RuleCap);
        // The quota warning is saved before the exception is thrown.
        if (await quota.Remaining(ct) is 0) { await quota.WarnFull(ct); await db.SaveChangesAsync(ct); throw new DomainException(Y.SmsQuotaReached, Y.RuleCap); }

        var smsSettings = await settings.Get<SmsSettings>(ct);
        var profile = await settings.Get<CompanyProfile>(ct);
        var general = await settings.Get<GeneralSettings>(ct);
        // Overdue takes precedence over due-today, and everything else uses the reminder template.
        // ReminderStage is neither checked nor updated here.
        var text = SmsGateway.Render(row.State == InstallmentState.Overdue ? smsSettings.TemplateOverdue
            : row.DueDate == clock.Today ? smsSettings.TemplateDue : smsSettings.TemplateReminder, new()
            {
                ["نام"] = row.PartyName,
                ["مبلغ"] = Money.Format(row.Remaining, general.DisplayUnit) + " " + Money.UnitName(general.DisplayUnit),
                ["تاریخ"] = PersianText.Digits(Jalali.Format(row.DueDate)),
                ["شرکت"] = profile.Name,
                ["لغو۱۶۴"] = Y.SmsOptOutTag,
            });
        // A transport failure becomes a DomainException, so the quota is not recorded.
        try { await sms.Send(smsSettings, row.PartyMobile, text, ct); }
        catch (HttpRequestException) { throw new DomainException(Y.ReminderFailed, Y.RuleCap); }

        quota.Record(row.PartyMobile, row.State == InstallmentState.Overdue ? Y.SmsReasonOverdue : Y.SmsReasonReminder);
        await db.SaveChangesAsync(ct);
        return new ReminderRun(1, 0, 0);
    }
}
