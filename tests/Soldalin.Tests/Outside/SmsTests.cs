/*
 * Points the SMS settings' HttpUrl at a loopback SMS server. It seeds a party with a mobile
 * number, a posted installment sale of 3,000,000 and a three-installment plan whose first payment
 * is due in three days. A direct plan reminder sends one message. The first due-reminder batch
 * sends one more, and a second batch sends none, so a stage already reminded is not repeated. The
 * test then checks the gateway's Sent list, today's SmsLogs rows and the remaining monthly quota.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 18: installment reminders by SMS (ReminderHandlers, SmsGateway, SmsQuota).</summary>
public class SmsTests
{
    [Fact]
    public async Task Installment_reminders_are_sent_once_per_stage_and_counted()
    {
        await using var sms = await Loopback.Start<SmsStub>();
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var d = host.Dispatcher;
        var clock = host.Services.GetRequiredService<IClock>();
        // HttpUrl points at the stand-in; the key that selects the generic HTTP provider, and the
        // placeholders of its templates, are hidden strings (notes/limits.md), so the gateway keeps
        // its messages itself.
        await host.Save(new SmsSettings { HttpUrl = sms.Url + "/send", TemplateReminder = "{نام}: {مبلغ} due {تاریخ}" });
        var planId = await host.Db(async db =>
        {
            var party = new Party { Code = "C1", Name = "Sara", Mobile = "09121234567" };
            // The invoice and plan link to the party only through PartyId and InvoiceId, set from
            // the new objects before the single save.
            var invoice = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Date = clock.Today, Number = "S-1", PartyId = party.Id, Term = PaymentTerm.Installment, Total = 3_000_000 };
            var plan = new InstallmentPlan { Number = "P-1", InvoiceId = invoice.Id, PartyId = party.Id, Status = PlanStatus.Active,
                InvoiceTotal = 3_000_000, PayableTotal = 3_000_000, Count = 3, FirstDueDate = clock.Today.AddDays(3) };
            db.AddRange(party, invoice, plan);
            for (var i = 0; i < 3; i++)
                db.Add(new Installment { PlanId = plan.Id, Sequence = i + 1, DueDate = plan.FirstDueDate.AddMonths(i), Amount = 1_000_000 });
            await db.SaveChangesAsync();
            return plan.Id;
        });

        // The first field of ReminderRun matches the messages sent: one here, one from the first
        // batch, two in all.
        Assert.Equal(new ReminderRun(1, 0, 0), await d.Execute(new SendPlanReminder(planId), admin));
        // The batch sends the first installment's reminder stage (due in ReminderDaysBefore days) once.
        Assert.Equal(new ReminderRun(1, 0, 0), await d.Execute(new SendDueReminders(), admin));
        // The repeat batch on the same day finds the stage already reminded and sends nothing.
        Assert.Equal(new ReminderRun(0, 0, 0), await d.Execute(new SendDueReminders(), admin));

        var sent = host.Services.GetRequiredService<SmsGateway>().Sent;
        // Each message is asserted to begin with "Sara: ", the party's name.
        Assert.Equal(2, sent.Count(m => m.To == "09121234567" && m.Text.StartsWith("Sara: ")));
        Assert.Equal(2, await host.Db(db => db.SmsLogs.CountAsync(l => l.To == "09121234567" && l.Date == clock.Today)));
        // The quota is five a month from FiveAMonth. The two messages sent today leave 5 − 2 = 3.
        Assert.Equal(3, await host.Db(db => new SmsQuota(db, new FiveAMonth(), clock).Remaining(default)));
    }

    /// <summary>
    /// A gate that grants every module, 10 users, no warehouse cap and five SMS a month. It is used
    /// only to build the SmsQuota checked above, apart from the host's own gate.
    /// </summary>
    private sealed class FiveAMonth : ILicenseGate
    {
        public bool IsReadOnly => false;
        public string? ReadOnlyReason => null;
        public bool HasModule(string key) => true;
        public int MaxUsers => 10;
        public int? MaxWarehouses => null;
        public int? SmsPerMonth => 5;
    }
}
