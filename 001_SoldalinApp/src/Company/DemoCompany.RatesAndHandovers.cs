/*
 * Seeds demo pricing and handover data. SeedCurrencyRatesAsync updates ten catalog products with a
 * price group, price and rate, writes twelve monthly readings per group, posts one credit sale,
 * then applies new rates to the items of two groups. SeedHandoversAsync loads handover jobs joined
 * to their invoices, marks overdue ones done with rotating teams, schedules up to three recent
 * ones around periodEnd, and saves everything in one call. Both methods read instance fields such
 * as products, periodEnd and the party ids.
 */
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using App.Records2;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.Domain;
namespace Soldalin.App.Company;
public sealed partial class DemoCompany {
    private async Task SeedCurrencyRatesAsync() {
        (string Name, string Group, decimal Price, decimal Rate)[] catalog = [
            (StringTable.SampleItem1(), StringTable.PriceGroup1(), 295m, 12m), (StringTable.SampleItem2(), StringTable.PriceGroup1(), 213m, 12m), (StringTable.SampleItem3(), StringTable.PriceGroup1(), 253m, 12m),
            (StringTable.SampleItem4(), StringTable.PriceGroup2(), 4515m, 15m), (StringTable.SampleItem5(), StringTable.PriceGroup2(), 3278m, 15m), (StringTable.SampleItem6(), StringTable.PriceGroup2(), 3946m, 15m),
            (StringTable.SampleItem7(), StringTable.PriceGroup3(), 143m, 18m), (StringTable.SampleItem8(), StringTable.PriceGroup3(), 216m, 18m),
            (StringTable.SampleItem9(), StringTable.PriceGroup4(), 1371m, 20m), (StringTable.SampleItem10(), StringTable.PriceGroup4(), 406m, 20m)];
        // Each catalog name must match an existing product, since First throws when nothing
        // matches. Numbers are written with the invariant culture so decimals always use a dot.
        foreach (var (name, group, price, rate) in catalog)
            await ExecuteRequest<Guid>(new SaveEntity(StringTable.ItemEntityName(), products.First(new NameMatcher { Name = name }.TestName).Id, new Dictionary<string, string> { [StringTable.NameField()] = name, [StringTable.GroupField()] = group, [StringTable.PriceField()] = price.ToString(CultureInfo.InvariantCulture), [StringTable.RateField()] = rate.ToString(CultureInfo.InvariantCulture) }));
        (string Group, long Base, long Step)[] readings = [(StringTable.PriceGroup1(), 95400L, 250L), (StringTable.PriceGroup2(), 26000L, 70L), (StringTable.PriceGroup3(), 104000L, 300L), (StringTable.PriceGroup4(), 13250L, 30L)];
        // Month 0 falls twelve months before periodEnd. The value is base minus (11 - month)
        // steps, plus half a step when month % 3 == 1, and is then scaled. For the first group,
        // month 0 gives 95400 - 2750 = 92650, month 1 gives 92900 + 125 = 93025, and month 11
        // reaches the base 95400.
        for (int month = 0; month < 12; month++)
            foreach (var (group, baseValue, step) in readings)
                await SaveEntity(StringTable.ReadingEntityName(), new Dictionary<string, string> { [StringTable.ReadingGroupField()] = group, [StringTable.ReadingDateField()] = FormatDate(periodEnd.AddMonths(-12 + month)), [StringTable.ReadingValueField()] = ToInvariantText(ScaleByTen(baseValue - (11 - month) * step + (month % 3 == 1 ? step / 2L : 0L))) });
        var item = products.First(DelegateCache.Instance.TestNameC);
        // Two units at the product's own price, on credit, dated three days before periodEnd.
        await ExecuteRequest<Guid>(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, periodEnd.AddDays(-3), secondaryPartyId, storeId, [new InvoiceLineDto(item.Id, 2m, item.Price, 0L, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], PaymentTerm.Credit, null, null, 0L, 0L, null, 0m, 0L, null, StringTable.SampleInvoiceNote(), null)));
        (string Group, long Rate)[] rates = [(StringTable.PriceGroup1(), 96800L), (StringTable.PriceGroup2(), 26400L)];
        foreach (var (group, rate) in rates) {
            // Only the first two price groups get a new rate, applied to the ids of that group's
            // catalog items.
            var itemIds = catalog.Where(new GroupMatcher { Group = group }.TestGroup).Select(FindItemId).ToList();
            await ExecuteRequest<int>(new ApplyCurrencyRate(group, ScaleByTen(rate), ScaleByTen(100000L), itemIds));
        }
    }
    private async Task SeedHandoversAsync() {
        await using var context = await databaseFactory.CreateDbContextAsync(cancellation);
        // The inner join drops jobs that have no matching invoice. Ordering by invoice date, then
        // number, keeps the done-counter rotation below repeatable.
        var handovers = await context.HandoverJobs.Join(context.Invoices, x => x.InvoiceId, x => x.Id, (x, i) => new { Job = x, Invoice = i })
            .OrderBy(x => x.Invoice.Date).ThenBy(x => x.Invoice.Number).Select(x => new JobDatePair<HandoverJob, DateOnly>(x.Job, x.Invoice.Date)).ToListAsync(cancellation);
        var teams = new[] { courierPartyId, secondCourierPartyId };
        int done = 0;
        foreach (var handover in handovers.Where(IsOverdueHandover)) {
            var visitDate = handover.Date;
            // Completion is one day after the visit when done is even and two days after when it
            // is odd.
            var doneDate = visitDate.AddDays(1 + done % 2);
            // Install jobs go to the broker on every third completed job. All other jobs
            // alternate between the two teams.
            var team = handover.Job.Kind == HandoverKind.Install && done % 3 == 0 ? brokerPartyId : teams[done % 2];
            // Slot cycles through 0 to 3. NotifiedAt is 18:00 UTC on the day before completion.
            handover.Job.Status = HandoverStatus.Done; handover.Job.TeamId = team; handover.Job.Date = doneDate; handover.Job.Slot = done % 4; handover.Job.DoneOn = doneDate; handover.Job.NotifiedAt = doneDate.AddDays(-1).ToDateTime(new TimeOnly(18, 0), DateTimeKind.Utc);
            done++;
        }
        var upcoming = handovers.Where(IsRecentHandover).Select(x => x.Job).ToList();
        var plan = new (Guid Team, int Offset, int Slot)[] { (courierPartyId, 0, 1), (secondCourierPartyId, 0, 2), (courierPartyId, 1, 0) };
        // Only the first min(3, count) recent jobs are scheduled, and later ones are left
        // unchanged.
        for (int index = 0; index < Math.Min(plan.Length, upcoming.Count); index++) {
            var (team, offset, slot) = plan[index];
            var job = upcoming[index];
            job.Status = HandoverStatus.Scheduled; job.TeamId = team; job.Date = periodEnd.AddDays(offset); job.Slot = slot;
            // The job with offset 1 keeps its existing NotifiedAt.
            if (offset == 0) job.NotifiedAt = periodEnd.AddDays(-1).ToDateTime(new TimeOnly(18, 0), DateTimeKind.Utc);
        }
        // The jobs were tracked by this context and edited in place, so this single save persists
        // every change.
        await context.SaveChangesAsync(cancellation);
    }
}
