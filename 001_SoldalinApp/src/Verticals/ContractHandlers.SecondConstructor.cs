/*
 * Manages service contracts, their ordered milestones, monthly per-worker timesheets and the
 * invoicing of billable work. A new or Temporary contract is rewritten in full, milestones
 * included; any other contract only takes renewal fields. At most one milestone is moved to
 * InProgress at a time, always the pending one with the lowest Ord. Time entries move from Draft
 * to Submitted to Approved, and each change first checks that the fiscal period is open. Issuing
 * bills reuses the billables listing, creates and posts a sale invoice through the dispatcher for
 * each selected row, and then records that invoice id against the billed item.
 */
using ac = Soldalin.App.Accounting;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class ContractHandlers(SoldalinDbContext Db, IDispatcherInner Dispatcher, IWhoAmI whoAmI, IClockPort Clock) :
    IHandler<ListContracts, IReadOnlyList<ContractRow>>, IHandler<GetContract, ContractView>,
    IHandler<SaveContract, Guid>, IHandler<SetMilestoneState, Done>,
    IHandler<GetTimesheet, TimesheetView>, IHandler<SaveTimesheet, Done>,
    IHandler<SubmitTimesheet, Done>, IHandler<ApproveTimesheet, Done>,
    IHandler<ListBillables, IReadOnlyList<BillRow>>, IHandler<IssueBills, IReadOnlyList<Guid>>
{
    public async Task<IReadOnlyList<ContractRow>> Handle(ListContracts req, CancellationToken ct)
    {
        // All contracts, party names and milestones are loaded up front, and the rows are then
        // assembled in memory. This avoids one query per contract.
        var cs = await Db.ServiceContracts.AsNoTracking().OrderByDescending(c => c.StartDate).ToListAsync(ct);
        var names = await Db.Parties.AsNoTracking().ToDictionaryAsync(p => p.Id, p => p.DisplayName, ct);
        var ms = await Db.ContractMilestones.ToListAsync(ct);
        return [.. cs.Select(c =>
        {
            var mine = ms.Where(m => m.ContractId == c.Id).ToList();
            // An unknown party gives an empty name. The current milestone is the first InProgress
            // one, or null if there is none.
            return new ContractRow(c.Id, c.Number, names.GetValueOrDefault(c.PartyId, ""), c.Title, c.StartDate,
                c.EndDate, c.State, c.RenewalState, mine.FirstOrDefault(m => m.State == MilestoneState.InProgress)?.Title,
                mine.Count(m => m.State == MilestoneState.Done), mine.Count);
        })];
    }
    public async Task<ContractView> Handle(GetContract req, CancellationToken ct)
    {
        // FirstAsync throws if the contract id or its party is missing, so a bad id fails here
        // rather than returning null.
        var c = await Db.ServiceContracts.AsNoTracking().FirstAsync(x => x.Id == req.Id, ct);
        var party = await Db.Parties.AsNoTracking().Where(p => p.Id == c.PartyId).Select(p => p.DisplayName).FirstAsync(ct);
        var ms = await Db.ContractMilestones.Where(m => m.ContractId == c.Id).OrderBy(m => m.Ord).Select(m => new MilestoneRow(m.Id, m.Ord, m.Title, m.ExpectedValue, m.ClosedAt, m.State, m.InvoiceId, m.It)).ToListAsync(ct);
        return new ContractView(c.Id, c.Number, party, c.Title, c.Scope, c.StartDate, c.EndDate, c.State, c.RenewalState, c.RenewalReference, c.AlertDays, [.. ms]);
    }
    public async Task<Guid> Handle(SaveContract r, CancellationToken ct)
    {
        ServiceContract c;
        // An existing contract is loaded together with its milestones, so the loop that removes
        // milestones below can see them.
        if (r.Id is { } id) { c = await Db.ServiceContracts.Include(x => x.Milestones).FirstAsync(x => x.Id == id, ct); }
        else
        {
            if ((await Db.Parties.FirstOrDefaultAsync(p => p.Id == r.PartyId, ct)) is not { IsCustomer: true })
                throw new DomainException("مشتری انتخاب کنید.", "CONTRACT_PARTY");
            if (r.EndDate <= r.StartDate) throw new DomainException("پایان باید پس از شروع باشد.", "CONTRACT_DATES");
            // The number is the current contract count plus one, padded to four digits. With 41
            // existing contracts this gives QA-0042.
            c = new() { Number = "QA-" + (await Db.ServiceContracts.CountAsync(ct) + 1).ToString("D4") }; Db.ServiceContracts.Add(c);
        }
        // Full edits are allowed only on new contracts or contracts still in the Temporary state.
        // Every other contract falls through to the renewal-only branch.
        if (c.State == ContractState.Temporary || r.Id is null)
        {
            c.PartyId = r.PartyId; c.Title = r.Title.Trim(); c.Scope = r.Scope; c.StartDate = r.StartDate; c.EndDate = r.EndDate; c.AlertDays = r.AlertDays;
            // Old milestones are deleted and the list is rebuilt, so each save renumbers Ord from
            // 0. Rows with a blank title are dropped.
            foreach (var old in c.Milestones) Db.ContractMilestones.Remove(old);
            var ord = 0;
            foreach (var m in r.Milestones.Where(m => !string.IsNullOrWhiteSpace(m.Title)))
                Db.ContractMilestones.Add(new ContractMilestone { ContractId = c.Id, Ord = ord++, Title = m.Title.Trim(), ExpectedValue = m.ExpectedValue, It = m.It });
            // Local reads the tracked, unsaved milestones just added. The lowest-Ord pending one
            // becomes InProgress before the first save.
            var firstPending = Db.ContractMilestones.Local.Where(m => m.ContractId == c.Id && m.State == MilestoneState.Pending).OrderBy(m => m.Ord).FirstOrDefault();
            if (firstPending is not null) firstPending.State = MilestoneState.InProgress;
        }
        else
        {
            c.RenewalState = r.RenewalState; c.RenewalReference = r.RenewalReference;
            // The new EndDate depends on the renewal choice: Renewed takes the request's end date,
            // NotRenewed takes the day before the request's start date, and any other choice keeps
            // the current end date.
            c.EndDate = r.RenewalState == RenewalState.Renewed ? r.EndDate
                : r.RenewalState == RenewalState.NotRenewed ? r.StartDate.AddDays(-1) : c.EndDate;
            // Any renewal choice other than NotRenewed makes the contract Active again.
            c.State = r.RenewalState == RenewalState.NotRenewed ? ContractState.Completed : ContractState.Active;
        }
        await Db.SaveChangesAsync(ct); return c.Id;
    }
    public async Task<Done> Handle(SetMilestoneState r, CancellationToken ct)
    {
        var m = await Db.ContractMilestones.FirstAsync(x => x.Id == r.MilestoneId, ct);
        var c = await Db.ServiceContracts.Include(x => x.Milestones).FirstAsync(x => x.Id == m.ContractId, ct);
        if (r.State == MilestoneState.Done)
        {
            // A milestone cannot be marked Done without an invoice id.
            if (r.InvoiceId is null) throw new DomainException("شماره فاکتور تعهد را وارد کنید.", "MS_INVOICE");
            m.State = MilestoneState.Done; m.InvoiceId = r.InvoiceId;
            // The milestone's own state is already Done here, so the next pending milestone in Ord
            // order is the one advanced. Other target states change only this milestone.
            var next = c.Milestones.Where(x => x.State == MilestoneState.Pending).OrderBy(x => x.Ord).FirstOrDefault();
            if (next is not null) next.State = MilestoneState.InProgress;
        }
        else m.State = r.State;
        await Db.SaveChangesAsync(ct); return Done.UI;
    }

    public async Task<TimesheetView> Handle(GetTimesheet r, CancellationToken ct)
    {
        // The view's state comes from the worker's first entry for the month, or Draft if there
        // are none.
        var d = new DateOnly(r.Year, r.Month, 1);
        var cs = await Db.ServiceContracts.AsNoTracking().Where(c => c.State == ContractState.Active).OrderBy(c => c.Number).ToListAsync(ct);
        var entries = await Db.TimeEntries.Where(e => e.Worker == r.Worker && e.Date.Year == r.Year && e.Date.Month == r.Month).ToListAsync(ct);
        return new(r.Worker, d, (int)(entries.FirstOrDefault()?.State ?? TimeSheetState.Draft),
            [.. cs.Select(c => new CellRow(c.Id, $"{c.Number} - {c.Title}", [.. Enumerable.Range(1, d.AddMonths(1).AddDays(-1).Day)
                .Select(day => entries.FirstOrDefault(e => e.ContractId == c.Id && e.Date == new DateOnly(r.Year, r.Month, day))?.Hours ?? 0m)]))]);
    }
    public async Task<Done> Handle(SaveTimesheet r, CancellationToken ct)
    {
        async Task Apply(Guid worker, Guid contractId, int year, int month, decimal[] vals)
        {
            // The 24-hour limit is checked on the whole array before anything changes. No entries
            // are touched if any value exceeds it.
            if (vals.Any(v => v > 24m)) throw new DomainException("در یک روز حداکثر ۲۴ ساعت.", "TS_HOURS");
            var d = new DateOnly(year, month, 1);
            LedgerHandlers.EnsurePeriodOpen(d, await Db.FiscalYears.ToListAsync(ct));
            // n is the month's length. vals is read at index day-1, so it needs at least n values.
            var n = d.AddMonths(1).AddDays(-1).Day;
            var existing = await Db.TimeEntries.Where(e => e.ContractId == contractId && e.Worker == worker && e.Date.Year == year && e.Date.Month == month).ToListAsync(ct);
            for (int day = 1; day <= n; day++)
            {
                var dd = new DateOnly(year, month, day); var h = vals[day - 1];
                var e = existing.FirstOrDefault(x => x.Date == dd);
                // A zero value deletes the day's entry, unless the entry is already past Draft, in
                // which case the whole save is refused.
                if (h == 0) { if (e is not null) { if (e.State > TimeSheetState.Draft) throw new DomainException("زمان‌بندی ماه قفل شده.", "TS_LOCK"); Db.TimeEntries.Remove(e); } continue; }
                if (e is null) Db.TimeEntries.Add(e = new() { ContractId = contractId, Worker = worker, Date = dd });
                // This lock check also covers entries that already existed, so Submitted or
                // Approved days cannot be overwritten.
                if (e.State > TimeSheetState.Draft) throw new DomainException("زمان‌بندی ماه قفل شده.", "TS_LOCK");
                e.Hours = h;
            }
            await Db.SaveChangesAsync(ct);
        }
        await Apply(r.Worker, r.ContractId, r.Year, r.Month, r.Days);
        return Done.UI;
    }
    public async Task<Done> Handle(SubmitTimesheet r, CancellationToken ct)
    {
        // Submission is all-or-nothing for the worker's Draft entries in that month. Entries that
        // are already submitted are skipped by the filter.
        LedgerHandlers.EnsurePeriodOpen(new(r.Year, r.Month, 1), await Db.FiscalYears.ToListAsync(ct));
        var entries = await Db.TimeEntries.Where(e => e.Worker == r.Worker && e.Date.Year == r.Year && e.Date.Month == r.Month && e.State == TimeSheetState.Draft).ToListAsync(ct);
        // If nothing is in Draft, an error is thrown instead of returning quietly.
        if (entries.Count == 0) throw new DomainException("پیش‌نویسی ارسال نشده است.", "TS_EMPTY");
        foreach (var e in entries) e.State = TimeSheetState.Submitted;
        await Db.SaveChangesAsync(ct); return Done.UI;
    }
    public async Task<Done> Handle(ApproveTimesheet r, CancellationToken ct)
    {
        LedgerHandlers.EnsurePeriodOpen(new(r.Year, r.Month, 1), await Db.FiscalYears.ToListAsync(ct));
        // Only Submitted entries are approved. Each one is stamped with the clock time and the
        // current user id.
        var entries = await Db.TimeEntries.Where(e => e.Worker == r.Worker && e.Date.Year == r.Year && e.Date.Month == r.Month && e.State == TimeSheetState.Submitted).ToListAsync(ct);
        if (entries.Count == 0) throw new DomainException("زمان‌بندی ارسالی نیست.", "TS_EMPTY");
        foreach (var e in entries) { e.State = TimeSheetState.Approved; e.ApprovedAt = Clock.Now; e.ApprovedBy = whoAmI.UserId; }
        await Db.SaveChangesAsync(ct); return Done.UI;
    }

    public async Task<IReadOnlyList<BillRow>> Handle(ListBillables r, CancellationToken ct) => await BillableLister.List(Db, r.Until, ct);
    public async Task<IReadOnlyList<Guid>> Handle(IssueBills Request, CancellationToken ct)
    {
        // The billables list is rebuilt up to the request's Until date and then filtered to the
        // selected keys. Keys that are no longer billable are silently ignored.
        var billRows = (await Handle(new ListBillables(Request.Until), ct)).Where(x => Request.Keys.Contains(x.Key)).ToList();
        if (billRows.Count == 0) throw new DomainException("موردی برای صدور انتخاب نشده.", "BILL_EMPTY");
        var billedContractIds = new List<Guid>();
        foreach (var currentBill in billRows)
        {
            // The first part of the key is the kind. With M, Keys[1] is a milestone id and its
            // contract is looked up. Otherwise Keys[1] is the contract id itself.
            var Keys = currentBill.Key.Split(':');
            var ContractId = Keys[0] == "M" ? await Db.ContractMilestones.Where(m => m.Id == Guid.Parse(Keys[1])).Select(m => m.ContractId).FirstAsync(ct) : Guid.Parse(Keys[1]);
            var c = await Db.ServiceContracts.AsNoTracking().FirstAsync(x => x.Id == ContractId, ct);
            // Each row becomes a one-line sale invoice for the row's amount and VAT, on Net10
            // terms, due in seven days.
            var invoiceId = await Dispatcher.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, Clock.Today, c.PartyId, null, [new InvoiceLineDto(ContractId, 1, currentBill.Amount, 0, currentBill.VatPercent, 0, $"{currentBill.Contract} / {currentBill.Basis}", "", "", null)], PaymentTerm.Net10, Clock.Today.AddDays(7), null, 0, 0, null, 0, 0, null, $"بستانکار صورتحساب قرارداد {currentBill.Contract}", null)), ct);
            // The invoice is posted right after it is saved, before any billing record is written.
            await Dispatcher.Run(new PostInvoice(invoiceId, null, null), ct);
            // For B keys, Keys[2] packs year and month. For example, 202403 gives Year 2024 and
            // Month 3.
            if (Keys[0] == "B") Db.ContractBillings.Add(new() { ContractId = ContractId, Year = int.Parse(Keys[2], System.Globalization.CultureInfo.InvariantCulture) / 100, Month = int.Parse(Keys[2], System.Globalization.CultureInfo.InvariantCulture) % 100, InvoiceId = invoiceId });
            else if (Keys[0] == "M") (await Db.ContractMilestones.FirstAsync(m => m.Id == Guid.Parse(Keys[1]), ct)).InvoiceId = invoiceId;
            else foreach (var e in await Db.TimeEntries.Where(x => x.ContractId == ContractId && x.State == TimeSheetState.Approved && x.InvoiceId == null && x.Date <= Request.Until).ToListAsync(ct)) e.InvoiceId = invoiceId;
            // Each row is saved on its own, so a failure partway through leaves the earlier
            // invoices recorded. The list holds invoice ids, not contract ids.
            await Db.SaveChangesAsync(ct); billedContractIds.Add(invoiceId);
        }
        return billedContractIds;
    }
}
