/*
 * Saves a service contract with its milestone plan, and changes one milestone's state. Saving
 * validates the input, loads the contract or creates a new one, copies normalized fields, then
 * matches milestones by Row before a single SaveChangesAsync. A new contract gets a number made
 * from the contract prefix and the next value for that prefix, and today's date as its start.
 * Changing state loads one milestone and, once it has an invoice, accepts only Paid.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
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
      IHandler<IssueBills, IReadOnlyList<Guid>> {
    public async Task<Guid> Handle(SaveContract m, CancellationToken ct) {
        ContractDto contract = m.Contract;

        // The title is checked after normalizing and trimming, so a title of only whitespace is
        // refused.
        if (PersianText.Normalize(contract.Title).Trim().Length == 0) {
            throw new DomainException("عنوان قرارداد الزامی است.", StringTable.GetString485());
        }
        if (!await Db.Parties.AnyAsync(p => p.Id == contract.PartyId, ct)) {
            throw new DomainException("شخص انتخاب‌شده در پایگاه وجود ندارد.", StringTable.GetString485());
        }
        // Each amount check applies only to its own kind, so a Retainer may carry a zero hourly
        // rate.
        if (contract.Kind == ContractKind.TimeAndMaterials && contract.HourlyRate <= 0) {
            throw new DomainException("نرخ ساعتی قرارداد باید مثبت باشد.", StringTable.GetString485());
        }
        if (contract.Kind == ContractKind.Retainer && contract.MonthlyFee <= 0) {
            throw new DomainException("مبلغ ماهانهٔ پوشش باید مثبت باشد.", StringTable.GetString485());
        }

        ServiceContract entity;
        // A null Id means a new contract; a given Id must already exist.
        if (contract.Id is Guid id) {
            entity = await Db.ServiceContracts.FirstOrDefaultAsync(c => c.Id == id, ct)
                ?? throw new NotFoundException("ServiceContract");
        } else {
            // Start is set only on creation, so editing a contract keeps its start date.
            entity = new ServiceContract {
                Number = Numbering.ContractPrefix + await NumberingService.Next(
                    Numbering.ContractPrefix, null, ct),
                Start = Clock.Today
            };
            Db.ServiceContracts.Add(entity);
        }

        entity.PartyId = contract.PartyId;
        entity.Title = PersianText.Normalize(contract.Title).Trim();
        entity.Kind = contract.Kind;
        entity.Terms = PersianText.Normalize(contract.Terms).Trim();
        entity.HourlyRate = contract.HourlyRate;
        entity.MonthlyFee = contract.MonthlyFee;
        // The billing day is kept within 1 to 29, so 31 becomes 29 and 0 becomes 1.
        entity.BillingDay = Math.Clamp(contract.BillingDay, 1, 29);

        // Reconcile the milestone plan by Row: update kept, add new, remove the
        // dropped — refused when invoiced or when time is already booked on it.
        var existing = await Db.ContractMilestones
            .Where(x => x.ContractId == entity.Id).OrderBy(x => x.Row).ToListAsync(ct);
        // Ids of milestones that already have time booked, so the removal step below can refuse to
        // delete them.
        var booked = await Db.TimeEntries
            .Where(t => t.ContractId == entity.Id && t.MilestoneId != null)
            .Select(t => t.MilestoneId!.Value).Distinct().ToListAsync(ct);
        var rows = 0;

        // Deleted rows are skipped, so their milestones stay in existing and are removed below.
        foreach (MilestoneDto dto in contract.Milestones.Where(x => !x.Deleted)) {
            ContractMilestone? milestone = existing.FirstOrDefault(x => x.Row == dto.Row);

            if (milestone is null) {
                milestone = new ContractMilestone { ContractId = entity.Id };
                Db.ContractMilestones.Add(milestone);
            } else {
                // Whatever is left in existing after this loop is treated as dropped.
                existing.Remove(milestone);
            }

            // Matching uses the old Row, then rows are numbered again from 1 in input order, so
            // kept rows 1, 3 and 4 become 1, 2 and 3.
            milestone.Row = ++rows;
            milestone.Title = PersianText.Normalize(dto.Title).Trim();
            milestone.DueDate = dto.DueDate;
            // Negative hours or amounts are stored as zero.
            milestone.EstimatedHours = Math.Max(0, dto.EstimatedHours);
            milestone.Amount = Math.Max(0, dto.Amount);
        }

        foreach (ContractMilestone dropped in existing) {
            // Throwing here happens before SaveChangesAsync, so this call persists none of its
            // changes.
            if (dropped.InvoiceId is not null || booked.Contains(dropped.Id)) {
                throw new DomainException($"نمی‌توان «{dropped.Title}» را حذف کرد زیرا فاکتور گرفته یا زمان ثبت شده است.", StringTable.GetString485());
            }

            Db.ContractMilestones.Remove(dropped);
        }

        // One save writes the contract and all milestone adds, updates and removals together.
        await Db.SaveChangesAsync(ct);
        return entity.Id;
    }

    public async Task<Done> Handle(SetMilestoneState m, CancellationToken ct) {
        ContractMilestone milestone = await Db.ContractMilestones
            .FirstOrDefaultAsync(x => x.Id == m.MilestoneId, ct)
            ?? throw new NotFoundException("ContractMilestone");

        // An invoiced milestone can only be set to Paid.
        if (milestone.InvoiceId is not null && m.State != MilestoneState.Paid) {
            throw new DomainException("فاکتور این مرحله صادر شده و وضعیت آن از پرداخت به بعد تغییر می‌کند نه از ایجاد فاکتور به قبل.", StringTable.GetString485());
        }

        milestone.State = m.State;
        await Db.SaveChangesAsync(ct);
        return Done.Value;
    }
}
