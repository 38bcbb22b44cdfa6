/*
 * Manages service contracts, their milestones, weekly timesheets and invoicing through the
 * database context, with each handler loading what it needs, checking its rules and saving once at
 * the end. A contract and its milestones are saved together, and milestones are matched to stored
 * ones by normalized title. Time entries are kept per employee and per day over a six-day week,
 * and move from draft to submitted to approved through one shared helper. Issuing bills re-runs
 * the billables listing and keeps only the ready rows that were asked for. Each of those rows gets
 * an invoice through the dispatcher, then the milestone, retainer month or time entries are linked
 * to that invoice.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>Contracts, milestones, weekly timesheets and billing. A service contract is either priced per milestone
/// or billed by the hour; worked time is booked per day against a milestone, moves draft → submitted → approved, and
/// issuing the billables invoices finished milestones and approved, not yet billed hours.</summary>
public sealed partial class ContractHandlers(AppDbContext db, Numbering numbering, IDispatcherInner inner, SettingsStore settings, IClock clock)
    : IHandler<ListContracts, IReadOnlyList<ContractRow>>, IHandler<GetContract, ContractView>, IHandler<SaveContract, Guid>,
      IHandler<SetMilestoneState, Done>, IHandler<GetTimesheet, TimesheetView>, IHandler<SaveTimesheet, Done>,
      IHandler<SubmitTimesheet, Done>, IHandler<ApproveTimesheet, Done>, IHandler<ListBillables, IReadOnlyList<BillRow>>,
      IHandler<IssueBills, IReadOnlyList<Guid>>
{
    /// <summary>The catalog item that bills a contract's time.</summary>
    public const string ServiceItemCode = "SV-CONTRACT";
    private readonly AppDbContext Db = db;
    private readonly Numbering NumberingService = numbering;
    private readonly IDispatcherInner Dispatcher = inner;
    private readonly SettingsStore Settings = settings;
    private readonly IClock Clock = clock;
    /// <summary>
    /// Picks a display label from the string table; any kind other than Monthly or Hourly gets the
    /// third label.
    /// </summary>
    public static string KindName(ContractKind k) => k switch
    {
        ContractKind.Monthly => Schema.StringTable.GetString552(),
        ContractKind.Hourly => Schema.StringTable.GetString553(),
        _ => Schema.StringTable.GetString554(),
    };

    public async Task<IReadOnlyList<ContractRow>> Handle(ListContracts r, CancellationToken ct)
    {
        var contracts = await this.Db.ServiceContracts.OrderBy(c => c.Number).ToListAsync(ct);
        var contractIds = contracts.Select(c => c.Id).ToList();
        // All party names are loaded into a lookup, and a contract whose party is missing shows
        // the default string instead.
        var names = await this.Db.Parties.ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        // Milestones for every listed contract come from one query and are split per contract in
        // memory below, rather than one query per contract.
        var milestones = await this.Db.ContractMilestones.Where(m => contractIds.Contains(m.ContractId)).ToListAsync(ct);
        return contracts.Select(c =>
        {
            var ms = milestones.Where(m => m.ContractId == c.Id).ToList();
            long totalFee = ms.Sum(m => m.Amount);
            // Progress is the invoiced share of milestone amounts as a whole percent: amounts 300
            // and 700 with the 300 invoiced give 300 * 100 / 1000 = 30. A zero total gives 0
            // rather than dividing by zero, and Math.Round's default to-even rounding turns 12.5
            // into 12.
            return new ContractRow(c.Id, c.Number, c.Title, names.GetValueOrDefault(c.PartyId, Schema.StringTable.GetString361()), c.Kind, c.Terms,
                Progress: totalFee == 0 ? 0m : Math.Round(ms.Where(m => m.State == MilestoneState.Invoiced).Sum(m => m.Amount) * 100m / totalFee, 0));
        }).ToList();
    }

    public async Task<ContractView> Handle(GetContract r, CancellationToken ct)
    {
        var contract = await this.Db.ServiceContracts.FirstOrDefaultAsync(c => c.Id == r.Id, ct) ?? throw new NotFoundException("Contract not found: " + r.Id);
        var ms = await this.Db.ContractMilestones.Where(m => m.ContractId == contract.Id).ToListAsync(ct);
        var msIds = ms.Select(m => m.Id).ToList();
        // Sums booked hours per milestone in memory, counting entries in every state; a milestone
        // with no entries reads as 0 through GetValueOrDefault.
        var totals = (await this.Db.TimeEntries
                .Where(t => t.MilestoneId != null && msIds.Contains(t.MilestoneId.Value))
                .Select(t => new { t.MilestoneId, t.Hours })
                .ToListAsync(ct))
            .GroupBy(t => t.MilestoneId!.Value)
            .ToDictionary(gr => gr.Key, gr => gr.Sum(t => t.Hours));
        var client = await this.Db.Parties.Where(p => p.Id == contract.PartyId).Select(p => p.Name).FirstOrDefaultAsync(ct) ?? Schema.StringTable.GetString361();
        return new ContractView(contract.Id, contract.Number, contract.Title, contract.PartyId, client, contract.Kind, contract.Terms,
            contract.HourlyRate, contract.MonthlyFee, contract.BillingDay, ms.Select(m => new MilestoneView(
            m.Id, m.Title, m.DueDate, m.EstimatedHours, totals.GetValueOrDefault(m.Id), m.Amount, m.State, m.InvoiceId != null)).ToList());
    }

    public async Task<Guid> Handle(SaveContract r, CancellationToken ct)
    {
        var dto = r.Contract;
        // Rows with blank titles are dropped before validation and matching. Stored milestones
        // missing from the request are never removed here, only added or updated.
        var miles = dto.Milestones.Where(m => m.Title.Trim().Length > 0).ToList();
        for (int i = 0; i < miles.Count; i++)
        {
            // The number in the message counts only non-blank rows, so it can differ from the
            // row's position on the form.
            if (miles[i].Amount < 0) throw new DomainException($"Milestone {i + 1}: the amount cannot be negative.");
        }
        if (!await this.Db.Parties.AnyAsync(p => p.Id == dto.PartyId, ct)) throw new DomainException("Select the contract's party.");
        // With no Id a new contract is created, taking its kind from the request, the next
        // "CONTRACT" number and today as start. Because of that, the kind check below can only
        // fail for an existing contract.
        var contract = dto.Id is { } id
            ? await this.Db.ServiceContracts.FirstOrDefaultAsync(c => c.Id == id, ct) ?? throw new NotFoundException("Contract not found: " + id)
            : this.Db.ServiceContracts.Add(new ServiceContract { Kind = dto.Kind, Number = await this.NumberingService.Next("CONTRACT", null, ct), Start = this.Clock.Today }).Entity;
        if (contract.Kind != dto.Kind)
            throw new DomainException("A contract's kind cannot be changed once tracked.");
        contract.Title = PersianText.Normalize(dto.Title);
        contract.PartyId = dto.PartyId;
        contract.Terms = PersianText.Normalize(dto.Terms);
        contract.HourlyRate = dto.HourlyRate; contract.MonthlyFee = dto.MonthlyFee; contract.BillingDay = dto.BillingDay;
        var existing = await this.Db.ContractMilestones.Where(m => m.ContractId == contract.Id).ToListAsync(ct);
        foreach (var md in miles)
        {
            // Milestones are matched to the stored ones by their normalized title.
            var m = existing.FirstOrDefault(x => x.Title == PersianText.Normalize(md.Title).Trim());
            if (m is null)
            {
                m = new ContractMilestone { ContractId = contract.Id };
                this.Db.ContractMilestones.Add(m);
            }
            else if (m.State == MilestoneState.Invoiced && (m.DueDate != md.DueDate || m.Amount != md.Amount))
                throw new DomainException("A milestone that has been billed can no longer be edited — its invoice already booked its figures.");
            m.Title = PersianText.Normalize(md.Title).Trim();
            m.DueDate = md.DueDate;
            m.EstimatedHours = md.EstimatedHours;
            m.Amount = md.Amount;
        }
        await this.Db.SaveChangesAsync(ct);
        return contract.Id;
    }

    public async Task<Done> Handle(SetMilestoneState r, CancellationToken ct)
    {
        var m = await this.Db.ContractMilestones.FirstOrDefaultAsync(x => x.Id == r.MilestoneId, ct) ?? throw new NotFoundException("Milestone not found: " + r.MilestoneId);
        // Neither direction into or out of Invoiced is allowed here; only IssueBills sets that
        // state. Any other transition is accepted.
        if (m.State == MilestoneState.Invoiced || r.State == MilestoneState.Invoiced) throw new DomainException("A billed milestone's state can no longer be changed.");
        m.State = r.State;
        await this.Db.SaveChangesAsync(ct);
        return new Done();
    }

    // The six working days of the week that starts at the given date.
    private static IReadOnlyList<DateOnly> WeekDays(DateOnly start) =>
        Enumerable.Range(0, 6).Select(start.AddDays).ToList();

    public async Task<Done> Handle(SaveTimesheet r, CancellationToken ct)
    {
        var day = r.WeekStart;
        var days = WeekDays(day);
        // Each row must carry exactly six values, one per day, each between 0 and 24.
        if (r.Rows.Any(row => row.Hours.Count != days.Count || row.Hours.Any(h => h < decimal.Zero || h > 24m)))
            throw new DomainException("A timesheet day is outside 0 through 24.");
        // Loads the employee's entries for the week across all contracts, since a save replaces
        // the whole week.
        var existing = await this.Db.TimeEntries
            .Where(t => t.EmployeeId == r.EmployeeId && t.Date >= day && t.Date <= day.AddDays(days.Count - 1))
            .ToListAsync(ct);
        // a submitted or approved week is locked
        if (existing.Any(t => t.State != TimeEntryState.Draft)) throw new DomainException("This week has been submitted; it can no longer be edited.");
        // The week is rewritten from scratch: drafts are removed and non-zero hours added again. A
        // later throw happens before SaveChangesAsync, so the removal is not persisted.
        this.Db.TimeEntries.RemoveRange(existing);
        for (int i = 0; i < days.Count; i++)
        {
            // The limit also applies per day across all rows: 10 and 15 hours on the same day
            // total 25 and are rejected.
            if (r.Rows.Sum(row => row.Hours[i]) > 24m) throw new DomainException("A timesheet day is outside 0 through 24.");
            foreach (var row in r.Rows)
            {
                if (row.Hours[i] == 0) continue;
                this.Db.TimeEntries.Add(new TimeEntry { EmployeeId = r.EmployeeId, ContractId = row.ContractId, MilestoneId = row.MilestoneId, Date = days[i], Hours = row.Hours[i], State = TimeEntryState.Draft });
            }
        }
        await this.Db.SaveChangesAsync(ct);
        return new Done();
    }

    /// <summary>Moves a contract's entries of the week that starts at <paramref name="date"/> from one state to the next.</summary>
    private async Task ApplyTimeEntryState(Guid employeeId, DateOnly date, TimeEntryState currentState, TimeEntryState targetState, string reason, CancellationToken ct)
    {
        var days = WeekDays(date);
        var from = days[0];
        var to = days[^1];
        // Entries already in the target state are skipped. If none remain the call fails, which
        // covers both an empty week and one that is fully moved.
        var entries = await this.Db.TimeEntries
            .Where(t => t.EmployeeId == employeeId && t.Date >= from && t.Date <= to && t.State != targetState)
            .ToListAsync(ct);
        if (entries.Count == 0) throw new DomainException(reason);
        foreach (var entry in entries)
        {
            // A single entry in any other state fails the whole week before anything is saved. For
            // example, approving a week that still has one draft entry changes nothing.
            if (entry.State != currentState) throw new DomainException(reason);
            entry.State = targetState;
        }
        await this.Db.SaveChangesAsync(ct);
    }

    public async Task<Done> Handle(SubmitTimesheet r, CancellationToken ct)
    {
        await this.ApplyTimeEntryState(r.EmployeeId, r.WeekStart, TimeEntryState.Draft, TimeEntryState.Submitted, "Only a draft week can be submitted.", ct);
        return new Done();
    }

    public async Task<Done> Handle(ApproveTimesheet r, CancellationToken ct)
    {
        await this.ApplyTimeEntryState(r.EmployeeId, r.WeekStart, TimeEntryState.Submitted, TimeEntryState.Approved, "Only a submitted week can be approved.", ct);
        return new Done();
    }

    public async Task<IReadOnlyList<Guid>> Handle(IssueBills r, CancellationToken ct)
    {
        var (serviceItemId, _) = await this.EnsureServiceItem(ct);
        // The listing is rebuilt up to r.Until, and only rows that are Ready and whose key was
        // requested are kept; requested keys that are missing from the listing are ignored.
        var open = (await this.Handle(new ListBillables(r.Until), ct)).Where(b => b.State == BillState.Ready && r.Keys.Contains(b.Key)).ToList();
        var ids = new List<Guid>();
        foreach (var bill in open)
        {
            // Keys come from ListBillables: "milestone:{milestone}", "retainer:{contract}:{yyyymm}" or "ts:{contract}".
            var keys = bill.Key.Split(':');
            // The second key part is a milestone id for milestone rows and a contract id for
            // retainer and timesheet rows.
            var refId = Guid.Parse(keys[1]);
            // FirstAsync throws if the milestone or contract no longer exists.
            var milestone = keys[0] == "milestone" ? await this.Db.ContractMilestones.FirstAsync(m => m.Id == refId, ct) : null;
            var contractId = milestone?.ContractId ?? refId;
            var contract = await this.Db.ServiceContracts.FirstAsync(c => c.Id == contractId, ct);
            // The entries are marked by querying again rather than reusing the listed rows.
            // They are selected with the same filter: approved, not yet billed for this
            // contract, and dated up to the listing's day.
            var entries = keys[0] == "ts"
                ? await this.Db.TimeEntries
                    .Where(t => t.ContractId == contractId && t.State == TimeEntryState.Approved && t.InvoiceId == null && t.Date <= r.Until)
                    .ToListAsync(ct)
                : new List<TimeEntry>();
            // The invoice line's hours are the summed entry hours, which is 0 for milestone and
            // retainer rows. Its description joins the contract and basis text.
            var invoiceId = await this.Dispatcher.Run(new IssueContractInvoice(contract.PartyId, serviceItemId, bill.Contract + " — " + bill.Basis, entries.Sum(t => t.Hours), bill.Amount, bill.VatPercent), ct);
            if (milestone is not null)
            {
                milestone.InvoiceId = invoiceId;
                milestone.State = MilestoneState.Invoiced;
            }
            else if (keys[0] == "retainer")
            {
                // The retainer's month is recorded so the listing shows it as billed.
                var period = int.Parse(keys[2], System.Globalization.CultureInfo.InvariantCulture);
                this.Db.ContractBillings.Add(new ContractBilling { ContractId = contractId, Year = period / 100, Month = period % 100, InvoiceId = invoiceId });
            }
            foreach (var entry in entries) entry.InvoiceId = invoiceId;
            ids.Add(invoiceId);
        }
        // The milestone states, retainer records and entry links from every bill are saved
        // together in this one call.
        await this.Db.SaveChangesAsync(ct);
        return ids;
    }
}
