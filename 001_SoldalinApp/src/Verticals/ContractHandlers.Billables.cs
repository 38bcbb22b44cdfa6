/*
 * Builds the billable list up to a date from three sources: monthly retainers, delivered project
 * milestones and uninvoiced hourly time entries on active contracts. Each item becomes a BillRow
 * with a string key, party name, label, due date, amount and state. A missing party name is shown
 * as a dash. Every row then gets the default VAT percent from general settings, and the list is
 * sorted.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class ContractHandlers
    : IHandler<ListContracts, IReadOnlyList<ContractRow>>,
      IHandler<GetContract, ContractView>, IHandler<SaveContract, Guid>,
      IHandler<SetMilestoneState, Done>, IHandler<GetTimesheet, TimesheetView>,
      IHandler<SaveTimesheet, Done>, IHandler<SubmitTimesheet, Done>,
      IHandler<ApproveTimesheet, Done>,
      IHandler<ListBillables, IReadOnlyList<BillRow>>,
      IHandler<IssueBills, IReadOnlyList<Guid>>
{
    public async Task<IReadOnlyList<BillRow>> Handle(ListBillables query, CancellationToken ct)
    {
        List<ServiceContract> contracts = await Db.ServiceContracts.AsNoTracking()
            .Where(c => c.IsActive).ToListAsync(ct);
        Dictionary<Guid, string> parties = await Db.Parties.AsNoTracking()
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        var rows = new List<BillRow>();
        (int year, int month, _) = Jalali.Parts(query.Until);

        // These are the contracts already billed for that month, so their retainer rows are marked
        // Done.
        List<Guid> billed = await Db.ContractBillings.AsNoTracking()
            .Where(b => b.Year == year && b.Month == month)
            .Select(b => b.ContractId).ToListAsync(ct);
        foreach (ServiceContract c in contracts.Where(c => c.Kind == ContractKind.Monthly))
        {
            // The billing day is capped at 29, so a billing day of 31 gives a due date on the 29th
            // of the month.
            DateOnly dueAt = Jalali.ToDate(year, month, Math.Min(c.BillingDay, 29));
            // A retainer that is not yet due is skipped unless it was already billed, so billed
            // retainers still appear.
            if (dueAt > query.Until && !billed.Contains(c.Id)) continue;
            // The key carries year*100+month, so year 1403 and month 7 give 140307.
            rows.Add(new BillRow($"retainer:{c.Id}:{year * 100 + month}", parties.GetValueOrDefault(c.PartyId, "—"),
                $"{c.Title} — {c.Number}", "حق‌الزحمه ماهانه", dueAt, c.MonthlyFee,
                billed.Contains(c.Id) ? BillState.Done : BillState.Ready, 0));
        }

        List<Guid> contractIds = contracts.Select(c => c.Id).ToList();
        List<ContractMilestone> due = await Db.ContractMilestones.AsNoTracking()
            .Where(m => contractIds.Contains(m.ContractId) && m.State == MilestoneState.Delivered
                        && m.DueDate <= query.Until).ToListAsync(ct);
        foreach (ContractMilestone m in due)
        {
            // First always finds a match because the query limited milestones to the ids of the
            // loaded contracts.
            ServiceContract c = contracts.First(c => c.Id == m.ContractId);
            // Milestones on contracts that are not project contracts produce no row.
            if (c.Kind != ContractKind.Project) continue;
            rows.Add(new BillRow($"milestone:{m.Id}", parties.GetValueOrDefault(c.PartyId, "—"),
                $"{c.Title} — {m.Title} — {c.Number}", "مرحلهٔ پروژه", m.DueDate, m.Amount,
                m.InvoiceId is null ? BillState.Ready : BillState.Done, 0));
        }

        List<Guid> hourlyIds = contracts.Where(c => c.Kind == ContractKind.Hourly)
            .Select(c => c.Id).ToList();
        List<TimeEntry> entries = await Db.TimeEntries.AsNoTracking()
            .Where(t => t.ContractId != null && hourlyIds.Contains(t.ContractId.Value)
                        && t.InvoiceId == null && t.Date <= query.Until).ToListAsync(ct);
        foreach (IGrouping<Guid, TimeEntry> group in entries.GroupBy(t => t.ContractId!.Value))
        {
            ServiceContract c = contracts.First(c => c.Id == group.Key);
            // Approved hours become a Ready row and all other hours a Blocked row, so one contract
            // can yield both.
            decimal billable = group.Where(t => t.State == TimeEntryState.Approved).Sum(t => t.Hours);
            decimal pending = group.Where(t => t.State != TimeEntryState.Approved).Sum(t => t.Hours);
            // The amount is hours times rate rounded to a whole value, with midpoints rounded away
            // from zero; 1.5 h at 1001 is 1501.5, giving 1502.
            if (billable > 0) rows.Add(new BillRow($"ts:{c.Id}", parties.GetValueOrDefault(c.PartyId, "—"),
                $"{c.Title} — {c.Number}", $"{PersianText.Number(billable, 3)} ساعت", query.Until,
                (long)Math.Round(billable * c.HourlyRate, MidpointRounding.AwayFromZero), BillState.Ready, 0));
            if (pending > 0) rows.Add(new BillRow($"ts-pending:{c.Id}", parties.GetValueOrDefault(c.PartyId, "—"),
                $"{c.Title} — {c.Number}", $"{PersianText.Number(pending, 3)} ساعت منتظر تأیید", query.Until,
                (long)Math.Round(pending * c.HourlyRate, MidpointRounding.AwayFromZero), BillState.Blocked, 0));
        }

        decimal vat = (await Settings.Get<GeneralSettings>(ct)).DefaultVatPercent;
        // VatPercent is replaced on every row, and sorting by State follows the enum's numeric
        // order.
        return rows.Select(row => row with { VatPercent = vat })
            .OrderBy(r => r.State).ThenBy(r => r.Due).ThenBy(r => r.Contract).ToList();
    }
}
