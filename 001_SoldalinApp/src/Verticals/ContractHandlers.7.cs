using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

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
    /// <summary>
    /// Moves only entries still in currentState; throws when none match, so nothing changes and
    /// nothing is saved.
    /// </summary>
    private async Task SetTimesheetStateAsync(Guid contractId, DateOnly date, TimeEntryState currentState, string reason, TimeEntryState targetState, CancellationToken token)
    {
        // Inclusive six-day window: a Monday date covers Monday through Saturday.
        var to = date.AddDays(5);
        // The employee filter is matched against the id passed in as contractId.
        var range = await Db.TimeEntries.Where(e => e.EmployeeId == contractId && e.Date >= date && e.Date <= to && e.State == currentState).ToListAsync(token);
        if (range.Count == 0) throw new DomainException(reason, L10n.CommonNotFound());
        foreach (var e in range) e.State = targetState;
        await Db.SaveChangesAsync(token);
    }

    /// <summary>
    /// Returns the current default VAT, even when an existing item carries its own rate.
    /// </summary>
    private async Task<(Guid ItemId, decimal VatPercent)> EnsureCafe(CancellationToken ct)
    {
        var vat = (await Settings.Get<GeneralSettings>(ct)).DefaultVatPercent;
        var id = await Db.Items.AsNoTracking().Where(i => i.Code == Cafe.Code).Select(i => (Guid?)i.Id).FirstOrDefaultAsync(ct);
        // An existing item is reused, so repeated calls never add a duplicate code.
        if (id is { } found) return (found, vat);
        var item = new Item { Code = Cafe.Code, Name = L10n.ContractsMilestoneItemName(), Kind = ItemKind.Service, VatPercent = vat };
        Db.Items.Add(item);
        // Saving here gives the new item its Id before returning.
        await Db.SaveChangesAsync(ct);
        return (item.Id, vat);
    }
}
