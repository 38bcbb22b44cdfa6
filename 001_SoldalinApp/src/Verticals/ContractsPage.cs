/*
 * ContractHandlers answers contract queries: it lists active contracts as rows and builds one
 * contract's view with its milestones and logged hours. Each read uses AsNoTracking on Db and
 * loads related data in separate queries, then joins the results in memory by id. A missing
 * customer name shows as a dash. Its interface list also covers save, milestone-state, timesheet
 * and billing requests.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

// ---- Presentation model ----
public sealed record ContractRow(Guid Id, string Number, string Title, string CustomerName, ContractKind Kind, decimal? HourlyRate, decimal? MonthlyFee, int? BillingDay, bool IsActive);

// ---- Queries ----
public sealed record ListContracts;

public sealed partial class ContractHandlers
    : IHandler<ListContracts, IReadOnlyList<ContractRow>>,
      IHandler<GetContract, ContractView>,
      IHandler<SaveContract, Guid>,
      IHandler<SetMilestoneState, Done>,
      IHandler<GetTimesheet, TimesheetView>,
      IHandler<SaveTimesheet, Done>,
      IHandler<SubmitTimesheet, Done>,
      IHandler<ApproveTimesheet, Done>,
      IHandler<ListBillables, IReadOnlyList<BillRow>>,
      IHandler<IssueBills, IReadOnlyList<Guid>>
{
    public async Task<IReadOnlyList<ContractRow>> Handle(ListContracts request, CancellationToken cancellationToken)
    {
        // Only active contracts are listed, sorted by title.
        var contracts = await Db.ServiceContracts.AsNoTracking()
            .Where(x => x.IsActive).OrderBy(x => x.Title).ToListAsync(cancellationToken);
        var contractIds = contracts.Select(c => c.Id).ToList();
        var milestones = await Db.ContractMilestones.AsNoTracking()
            .Where(m => contractIds.Contains(m.ContractId)).ToListAsync(cancellationToken);
        // All parties are loaded into an id-to-name map, so each row's lookup happens in memory.
        var parties = await Db.Parties.AsNoTracking()
            .ToDictionaryAsync(p => p.Id, p => p.Name, cancellationToken);
        // GetValueOrDefault returns null for an unknown PartyId, so that row shows "—".
        return contracts.Select(c => new ContractRow(c.Id, c.Number, c.Title, parties.GetValueOrDefault(c.PartyId) ?? "—", c.Kind, c.HourlyRate, c.MonthlyFee, c.BillingDay, c.IsActive)).ToList();
    }

    public async Task<ContractView> Handle(GetContract request, CancellationToken cancellationToken)
    {
        // Throws NotFoundException when no contract has the requested id.
        var c = await Db.ServiceContracts.AsNoTracking().FirstOrDefaultAsync(x => x.Id == request.Id, cancellationToken)
            ?? throw new NotFoundException("قرارداد یافت نشد.");
        // Milestones are returned in Row order.
        var milestones = await Db.ContractMilestones.AsNoTracking().Where(m => m.ContractId == c.Id).OrderBy(m => m.Row).ToListAsync(cancellationToken);

        // Logged hours per milestone — derived from time entries.
        var milestoneIds = milestones.Select(m => m.Id).ToList();
        // Time entries with a null MilestoneId are excluded before the Contains check, and only
        // MilestoneId and Hours are fetched.
        var hours = await Db.TimeEntries.AsNoTracking().Where(t => t.MilestoneId != null && milestoneIds.Contains(t.MilestoneId!.Value))
            .Select(t => new { t.MilestoneId, t.Hours }).ToListAsync(cancellationToken);
        // Entries of 2.5 and 3 hours on one milestone sum to 5.5 for that milestone.
        var hoursByMilestone = hours.GroupBy(h => h.MilestoneId!.Value).ToDictionary(g => g.Key, g => g.Sum(x => x.Hours));

        var customer = await Db.Parties.AsNoTracking().Where(x => x.Id == c.PartyId).Select(x => x.Name).FirstOrDefaultAsync(cancellationToken) ?? "—";
        // A milestone with no time entries gets 0 logged hours from GetValueOrDefault.
        return new ContractView(c.Id, c.Number, c.Title, c.PartyId, customer, c.Kind, c.Terms, c.HourlyRate, c.MonthlyFee, c.BillingDay,
            milestones.Select(m => new MilestoneView(m.Id, m.Name, m.Unit, m.PlannedHours, m.Value2, m.State, hoursByMilestone.GetValueOrDefault(m.Id))).ToList());
    }
}
