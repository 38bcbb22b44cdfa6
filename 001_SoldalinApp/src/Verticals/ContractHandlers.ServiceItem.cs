/*
 * Finds or creates the service item with code Cafe.Code and returns its id with the settings'
 * default VAT percent, not the stored item's own rate.
 */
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
    private async Task<(Guid ItemId, decimal VatPercent)> EnsureServiceItem(CancellationToken ct)
    {
        var vat = (await Settings.Get<GeneralSettings>(ct)).DefaultVatPercent;
        // Projecting to Guid? makes a missing code come back as null, which the next line tests.
        var id = await Db.Items.AsNoTracking().Where(i => i.Code == Cafe.Code).Select(i => (Guid?)i.Id).FirstOrDefaultAsync(ct);
        if (id is { } found) return (found, vat);
        var item = new Item { Code = Cafe.Code, Name = L10n.ContractsMilestoneItemName(), Kind = ItemKind.Service, VatPercent = vat };
        Db.Items.Add(item);
        // Saved before returning so later lookups find this item instead of adding another.
        await Db.SaveChangesAsync(ct);
        return (item.Id, vat);
    }
}
