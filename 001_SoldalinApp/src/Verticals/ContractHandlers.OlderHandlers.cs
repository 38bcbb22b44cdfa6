/*
 * Handles contract, timesheet and billing requests against the Db context, with one Handle
 * overload per request type. Contracts are saved with their milestone list replaced wholesale.
 * Weekly timesheets are read, rewritten and moved from Draft to Submitted to Approved, always over
 * the Saturday-to-Friday week that WeekDays computes. ListBillables turns certified milestones and
 * approved, unbilled hours into bill rows. IssueBills creates numbered Bill and Invoice records
 * for the requested bill ids inside one database transaction. WeekDays, ApplyTimeEntryState and
 * NextNumber are the shared helpers the handlers call.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed partial class ContractHandlers :
    IHandler<ListContracts, IReadOnlyList<ContractRow>>,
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
    /// Returns every contract, newest start date first, with its client name resolved in memory
    /// from a second query.
    /// </summary>
    public async Task<IReadOnlyList<ContractRow>> Handle(ListContracts q, CancellationToken ct)
    {
        var contracts = await Db.Contracts.AsNoTracking().OrderByDescending(c => c.StartDate).ToListAsync(ct);
        // Only counterparties of kind Client are loaded, so a contract whose counterparty is
        // missing or of another kind shows "?" as its name.
        var counterpartyNames = await Db.Counterparties.AsNoTracking()
            .Where(c => c.Kind == CounterpartyKind.Client)
            .Select(c => new { c.Id, c.Name })
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);

        return contracts.Select(c => new ContractRow(
            c.Id, c.Number, counterpartyNames.GetValueOrDefault(c.CounterpartyId, "?"),
            Enum.GetName(c.Type)!, c.Status.ToString(), c.StartDate, c.Value
        )).ToList();
    }

    public async Task<ContractView> Handle(GetContract q, CancellationToken ct)
    {
        // SingleAsync throws when no contract has the id, so an unknown id surfaces as an
        // exception rather than a null view.
        var c = await Db.Contracts.AsNoTracking().SingleAsync(x => x.Id == q.Id, ct);
        // Milestones are returned ordered by Seq, whatever order they were stored in.
        var ms = await Db.ContractMilestones.AsNoTracking()
            .Where(m => m.ContractId == c.Id).OrderBy(m => m.Seq).ToListAsync(ct);
        return new ContractView(c.Id, c.Number, c.CounterpartyId, c.Type, c.Status, c.StartDate, c.EndDate, c.Value, ms);
    }

    /// <summary>
    /// Creates a contract when cmd.Id is null and otherwise updates the one with that id. Either
    /// way, the command's milestone list becomes the contract's complete milestone set, and the
    /// contract's id is returned.
    /// </summary>
    public async Task<Guid> Handle(SaveContract cmd, CancellationToken ct)
    {
        ServiceContract entity;
        if (cmd.Id is { } id)
        {
            // Milestones are included so that the RemoveRange below can delete every existing one
            // before the command's milestones are added again.
            entity = await Db.Contracts.Include(c => c.Milestones).SingleAsync(c => c.Id == id, ct);
            entity.Number = Normalize.Str(cmd.Number, "شماره قرارداد");
            entity.CounterpartyId = cmd.CounterpartyId;
            entity.Type = cmd.Type;
            entity.Status = cmd.Status;
            entity.StartDate = cmd.StartDate;
            entity.EndDate = cmd.EndDate;
            entity.Value = Normalize.Positive(cmd.Value, "مبلغ");
            // Removal and the re-adds are only tracked here; SaveChangesAsync applies them
            // together, so a failure before that point leaves the stored milestones untouched.
            Db.ContractMilestones.RemoveRange(entity.Milestones);
        }
        else
        {
            entity = new ServiceContract
            {
                Number = Normalize.Str(cmd.Number, "شماره قرارداد"),
                CounterpartyId = cmd.CounterpartyId,
                Type = cmd.Type,
                Status = cmd.Status,
                StartDate = cmd.StartDate,
                EndDate = cmd.EndDate,
                Value = Normalize.Positive(cmd.Value, "مبلغ")
            };
            Db.Contracts.Add(entity);
        }

        // Each milestone is added as a new row using the Seq the caller supplied. An empty list
        // therefore leaves the contract with no milestones.
        foreach (var m in cmd.Milestones)
        {
            Db.ContractMilestones.Add(new ContractMilestone
            {
                ContractId = entity.Id,
                Seq = m.Seq,
                Title = Normalize.Str(m.Title, "عنوان نقطه عطف"),
                PaymentAmount = m.PaymentAmount,
                DueDate = m.DueDate
            });
        }
        await Db.SaveChangesAsync(ct);
        return entity.Id;
    }

    public async Task<Done> Handle(SetMilestoneState cmd, CancellationToken ct)
    {
        // Any target state is written as given; unlike timesheets, no from-state is checked here.
        var m = await Db.ContractMilestones.SingleAsync(x => x.Id == cmd.Id, ct);
        m.State = cmd.State;
        await Db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<TimesheetView> Handle(GetTimesheet q, CancellationToken ct)
    {
        // The requested date may fall on any weekday; WeekDays snaps it back to the Saturday that
        // starts its week.
        var weekDates = WeekDays(q.WeekStart);
        var weekEnd = weekDates[^1];

        var entries = await Db.TimeEntries.AsNoTracking()
            .Where(t => t.EmployeeId == q.EmployeeId && t.Date >= weekDates[0] && t.Date <= weekEnd)
            .ToListAsync(ct);

        // Only contracts that actually have entries this week are looked up, and each entry's
        // contract is then matched with Single, which expects exactly one match.
        var entryContractIds = entries.Select(e => e.ContractId).Distinct().ToList();
        var contracts = await Db.Contracts.AsNoTracking()
            .Where(c => entryContractIds.Contains(c.Id))
            .Select(c => new { c.Id, c.Number, c.CounterpartyId })
            .ToListAsync(ct);
        var counterpartyNames = await Db.Counterparties.AsNoTracking()
            .Where(c => c.Kind == CounterpartyKind.Client)
            .Select(c => new { c.Id, c.Name })
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);

        var rows = new List<TimeRow>();
        foreach (var entry in entries)
        {
            var contract = contracts.Single(c => c.Id == entry.ContractId);
            var milestone = await Db.ContractMilestones.AsNoTracking()
                .SingleOrDefaultAsync(m => m.Id == entry.MilestoneId, ct);

            // Entries are folded into one row per (contract, milestone) pair, and each row carries
            // a seven-slot hours array indexed from Saturday.
            var existing = rows.FirstOrDefault(r => r.ContractId == entry.ContractId && r.MilestoneId == entry.MilestoneId);
            if (existing is null)
            {
                existing = new TimeRow(
                    contract.Id, contract.Number,
                    counterpartyNames.GetValueOrDefault(contract.CounterpartyId, "?"),
                    entry.MilestoneId, milestone?.Title,
                    new decimal[7]
                );
                rows.Add(existing);
            }
            // Maps the date to a Saturday-based index with the same arithmetic as WeekDays. For
            // example, Sunday gives (0 - 6 + 7) % 7 = 1 and Friday gives (5 - 6 + 7) % 7 = 6. The
            // value is assigned rather than added, so a second entry for the same row and day
            // replaces the first.
            var dayIdx = (entry.Date.ToDateTime(TimeOnly.MinValue).DayOfWeek - DayOfWeek.Saturday + 7) % 7;
            existing.Hours[dayIdx] = entry.Hours;
        }

        // The week's state is read from its first entry. ApplyTimeEntryState moves all of a week's
        // entries together, and an empty week counts as Draft.
        var state = entries.Count == 0 ? TimeEntryState.Draft : entries[0].State;

        // Labels pair each date with the name at the same index in WeekDayNames, since both
        // sequences start on Saturday.
        var weekDayNames = weekDates
            .Select((d, i) => new WeekDay(d, WeekDayNames[i].Name, $"{WeekDayNames[i].Name} {d:MM/dd}"))
            .ToList();

        return new TimesheetView(q.EmployeeId, q.WeekStart, weekDayNames, rows, state);
    }

    /// <summary>
    /// Replaces the employee's whole week with the submitted rows. It does so only while every
    /// stored entry for that week is still Draft.
    /// </summary>
    public async Task<Done> Handle(SaveTimesheet cmd, CancellationToken ct)
    {
        var weekDates = WeekDays(cmd.WeekStart);
        var weekEnd = weekDates[^1];

        var existing = await Db.TimeEntries
            .Where(t => t.EmployeeId == cmd.EmployeeId && t.Date >= weekDates[0] && t.Date <= weekEnd)
            .ToListAsync(ct);
        if (existing.Any(t => t.State != TimeEntryState.Draft))
            throw new DomainException("ثبت ساعت غیرقابل ویرایش: هفته قبلاً ارسال شده است.", "Locked");

        // A row may carry no owner. If it names one, that owner must be the employee whose week is
        // being saved.
        if (cmd.Rows.Any(r => r.OwnerId.HasValue && r.OwnerId.Value != cmd.EmployeeId))
            throw new DomainException("نمی‌توان برای یک کارمند دیگر ساعت ثبت کرد.", "Locked");

        var settings = await Settings.Get<GeneralSettings>(ct);
        var dailyCap = settings.DailyHoursCap;

        // Each row's Hours must have at least seven slots, because it is indexed by day. A day
        // total of exactly 24 passes, and 24.5 is rejected.
        for (int i = 0; i < weekDates.Count; i++)
        {
            var dayTotal = cmd.Rows.Sum(r => r.Hours[i]);
            if (dayTotal > 24)
                throw new DomainException("جمع ساعت روزانه بیش از ۲۴ است.", "Locked");
        }

        // All existing entries for the week are removed before the new ones are added. Rows and
        // days that are now missing disappear once the save runs.
        Db.TimeEntries.RemoveRange(existing);

        foreach (var row in cmd.Rows)
        {
            for (int i = 0; i < weekDates.Count; i++)
            {
                // Only positive hours become entries, so a day left at zero produces no row.
                if (row.Hours[i] > 0)
                {
                    Db.TimeEntries.Add(new TimeEntry
                    {
                        EmployeeId = cmd.EmployeeId,
                        ContractId = row.ContractId,
                        MilestoneId = row.MilestoneId,
                        Date = weekDates[i],
                        Hours = row.Hours[i]
                    });
                }
            }
        }
        await Db.SaveChangesAsync(ct);
        return default;
    }
    public async Task<Done> Handle(SubmitTimesheet cmd, CancellationToken ct)
    {
        // Moves the whole week from Draft to Submitted, or throws if the week is empty or any
        // entry is in another state.
        await ApplyTimeEntryState(cmd.EmployeeId, cmd.WeekStart, TimeEntryState.Draft, TimeEntryState.Submitted,
            "ثبت‌های غیرپیش‌نویس یافت نشد یا قبلاً ارسال شده است.", ct);
        return default;
    }

    public async Task<Done> Handle(ApproveTimesheet cmd, CancellationToken ct)
    {
        // Moves the whole week from Submitted to Approved under the same all-or-nothing rule.
        await ApplyTimeEntryState(cmd.EmployeeId, cmd.WeekStart, TimeEntryState.Submitted, TimeEntryState.Approved,
            "ثبت ارسال‌شده‌ای به تأیید یافت نشد.", ct);
        return default;
    }

    /// <summary>
    /// Builds the list of things that can be billed: one row per certified milestone, and one row
    /// per (contract, milestone) group of approved time entries not yet linked to a bill.
    /// </summary>
    public async Task<IReadOnlyList<BillRow>> Handle(ListBillables q, CancellationToken ct)
    {
        var contractIds = await Db.Contracts.AsNoTracking()
            .Where(c => c.Status == ContractStatus.Active)
            .Select(c => c.Id).ToListAsync(ct);

        var counterpartyNames = await Db.Counterparties.AsNoTracking()
            .Where(c => c.Kind == CounterpartyKind.Client)
            .Select(c => new { c.Id, c.Name })
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);

        var counterpartyPayerCodes = await Db.Counterparties.AsNoTracking()
            .Where(c => c.Kind == CounterpartyKind.Client)
            .Select(c => new { c.Id, c.PayerCode })
            .ToDictionaryAsync(c => c.Id, c => c.PayerCode, ct);

        // Only active contracts are in this map. A certified milestone on a contract that is not
        // active gets Guid.Empty here, and so shows "?" as its client.
        var contractCounterparties = await Db.Contracts.AsNoTracking()
            .Where(c => c.Status == ContractStatus.Active)
            .Select(c => new { c.Id, c.CounterpartyId })
            .ToDictionaryAsync(c => c.Id, c => c.CounterpartyId, ct);

        var milestones = await Db.ContractMilestones.AsNoTracking()
            .Where(m => m.State == MilestoneState.Certified)
            .ToListAsync(ct);

        var timeEntries = await Db.TimeEntries.AsNoTracking()
            .Where(t => t.BillId == null && t.State == TimeEntryState.Approved)
            .ToListAsync(ct);

        var rows = new List<BillRow>();

        // Milestone rows bill a quantity of 1 at the milestone's payment amount, so the unit and
        // total amounts are equal.
        foreach (var ms in milestones)
        {
            var cpId = contractCounterparties.GetValueOrDefault(ms.ContractId, Guid.Empty);
            var cpName = counterpartyNames.GetValueOrDefault(cpId, "?");
            rows.Add(new BillRow(
                BillKind.Milestone, ms.ContractId, ms.Id,
                cpName, counterpartyPayerCodes.GetValueOrDefault(cpId),
                $"نقطه عطف #{ms.Seq} - {ms.Title}",
                1, ms.PaymentAmount, ms.PaymentAmount, ms.DueDate
            ));
        }

        var settings = await Settings.Get<GeneralSettings>(ct);
        var rate = settings.HourlyRate;

        // Time is billed only on active contracts. Entries are grouped by contract and milestone,
        // and an entry with no milestone falls into that contract's null-milestone group.
        var timeGroups = timeEntries
            .Where(t => contractIds.Contains(t.ContractId))
            .GroupBy(t => new { t.ContractId, t.MilestoneId });

        foreach (var g in timeGroups)
        {
            var cpId = contractCounterparties.GetValueOrDefault(g.Key.ContractId, Guid.Empty);
            // The amount is the summed hours times the single HourlyRate from settings. For
            // example, entries of 2, 4 and 1.5 hours at a rate of 100 give 7.5 hours and 750.
            var hours = g.Sum(t => t.Hours);
            var amount = hours * rate;

            string workMonth;
            // With a milestone, the month label comes from that milestone's due date. It is "-"
            // when the milestone is not certified or has no due date. Without a milestone, the
            // label uses the date of the group's first entry.
            if (g.Key.MilestoneId.HasValue)
            {
                var ms = milestones.FirstOrDefault(m => m.Id == g.Key.MilestoneId.Value);
                workMonth = ms?.DueDate is { } d ? $"{d.Year:D4}-{d.Month:D2}" : "-";
            }
            else
            {
                var sample = g.First().Date;
                workMonth = $"{sample.Year:D4}-{sample.Month:D2}";
            }

            var gId = g.Key;

            rows.Add(new BillRow(
                BillKind.Time, gId.ContractId, null,
                counterpartyNames.GetValueOrDefault(cpId, "?"), counterpartyPayerCodes.GetValueOrDefault(cpId),
                g.Key.MilestoneId.HasValue ? $"پروژه {workMonth}" : $"{workMonth}",
                hours, rate, amount, null
            ));
        }

        return rows;
    }

    /// <summary>
    /// Every requested id must exist in Bills, or a NotFound error is thrown before anything is
    /// written. For each requested bill, a new numbered Bill and Invoice are then created, and the
    /// ids are returned as they were passed in.
    /// </summary>
    public async Task<IReadOnlyList<Guid>> Handle(IssueBills cmd, CancellationToken ct)
    {
        var availableIds = await Db.Bills.AsNoTracking().ToListAsync(ct);
        foreach (var id in cmd.Ids)
        {
            if (!availableIds.Any(b => b.Id == id))
                throw new DomainException($"صورتحساب یافت نشد: {id}", "NotFound");
        }

        // Maps each contract id to its contract Type, which is stored as the new bill's
        // CategoryId.
        var contracts = await Db.Contracts.AsNoTracking()
            .Where(c => availableIds.Select(b => b.ContractId).Contains(c.Id))
            .Select(c => new { c.Id, c.CounterpartyId, CategoryId = c.Type })
            .ToDictionaryAsync(c => c.Id, c => c.CategoryId, ct);

        // Only time entries already linked to one of the requested bill ids are loaded; these are
        // the entries that the marking step below relinks.
        var entries = await Db.TimeEntries
            .Where(t => cmd.Ids.Contains(t.BillId!.Value)).ToListAsync(ct);

        var milestones = await Db.ContractMilestones
            .Where(m => availableIds.Select(b => b.MilestoneId).Contains(m.Id)).ToListAsync(ct);

        // Each bill is saved on its own, but all the saves share this transaction. If anything
        // throws before CommitAsync, disposing the uncommitted transaction rolls them all back.
        using var tx = await Db.Database.BeginTransactionAsync(ct);

        foreach (var b in availableIds)
        {
            if (!cmd.Ids.Contains(b.Id)) continue;

            var batchNumber = await NextNumber<Bill>("BILL", "B", b => b.Number, ct);

            var quantity = entries.Where(t => t.ContractId == b.ContractId
                && (b.MilestoneId == null || t.MilestoneId == b.MilestoneId))
                .Sum(t => t.Hours);

            var bill = new Bill
            {
                Number = batchNumber,
                ContractId = b.ContractId,
                MilestoneId = b.MilestoneId,
                Type = BillKind.Milestone,
                Status = Status.Issued,
                IssueDate = cmd.IssueDate ?? DateOnly.FromDateTime(DateTime.Now),
                CounterpartyId = b.CounterpartyId,
                CategoryId = contracts.GetValueOrDefault(b.ContractId, default),
                Description = $"تولید {b.Type} - {b.ItemDescription}",
                Quantity = b.Qty,
                UnitPrice = b.UnitAmount,
                Amount = b.TotalAmount
            };

            // Tax is the amount times VatPercent over 100. For example, an amount of 1,000,000 at
            // 10 percent gives 100,000 tax and a 1,100,000 total.
            bill.TaxAmount = bill.Amount * (await Settings.Get<GeneralSettings>(ct)).VatPercent / 100m;
            bill.TotalAmount = bill.Amount + bill.TaxAmount;

            // The invoice gets its own number from the same counter, so each bill and its invoice
            // take consecutive counter values.
            var invNumber = await NextNumber<Invoice>("INV", "I", i => i.Number, ct);

            var invoice = new Invoice
            {
                Number = invNumber,
                BillId = bill.Id,
                CounterpartyId = b.CounterpartyId,
                IssueDate = cmd.IssueDate ?? DateOnly.FromDateTime(DateTime.Now),
                Amount = bill.Amount,
                TaxAmount = bill.TaxAmount,
                TotalAmount = bill.Amount + bill.TaxAmount,
                DueDate = cmd.DueDate.HasValue ? cmd.DueDate.Value : DateOnly.FromDateTime(DateTime.Now.AddDays(15)),
                State = BillingState.Draft
            };

            invoice.IssueMoadian(cmd.DecimalTax);

            // The bill's entries and milestone are marked, so ListBillables no longer offers them.
            foreach (var t in entries.Where(e => e.ContractId == b.ContractId && (b.MilestoneId == null || e.MilestoneId == b.MilestoneId))) t.BillId = bill.Id;
            foreach (var m in milestones.Where(x => x.Id == b.MilestoneId)) m.State = MilestoneState.Invoiced;

            Db.Bills.Add(bill);
            Db.Invoices.Add(invoice);
            await Db.SaveChangesAsync(ct);
        }

        await tx.CommitAsync(ct);
        return cmd.Ids;
    }

    /// <summary>
    /// Shared by submit and approve: either every entry in the week moves from one state to the
    /// other, or none does. An empty week also raises StateConflict.
    /// </summary>
    async Task ApplyTimeEntryState(Guid employeeId, DateOnly weekStart, TimeEntryState from, TimeEntryState to,
        string stateError, CancellationToken ct)
    {
        var weekDates = WeekDays(weekStart);
        var weekEnd = weekDates[^1];
        var entries = await Db.TimeEntries
            .Where(t => t.EmployeeId == employeeId && t.Date >= weekDates[0] && t.Date <= weekEnd)
            .ToListAsync(ct);
        if (entries.Count == 0 || entries.Any(e => e.State != from))
            throw new DomainException(stateError, "StateConflict");

        foreach (var entry in entries)
            entry.State = to;
        await Db.SaveChangesAsync(ct);
    }

    /// <summary>
    /// Returns the seven dates from the Saturday on or before the given date. For example, a
    /// Wednesday (3) gives an offset of (3 - 6 + 7) % 7 = 4, and a Saturday gives 0.
    /// </summary>
    static IReadOnlyList<DateOnly> WeekDays(DateOnly date)
    {
        var offset = ((int)date.DayOfWeek - (int)DayOfWeek.Saturday + 7) % 7;
        var sat = date.AddDays(-offset);
        var result = new DateOnly[7];
        for (int i = 0; i < 7; i++)
            result[i] = sat.AddDays(i);
        return result;
    }

    async Task<string> NextNumber<T>(string settingPrefix, string category,
        Func<T, string> numberSelector, CancellationToken ct) where T : Document
    {
        var settings = await Settings.Get<GeneralSettings>(ct);
        // The number is built as prefix-category-year-counter, with the current Persian calendar
        // year, and the counter is incremented on the settings object returned by Settings.Get.
        var year = new System.Globalization.PersianCalendar().GetYear(DateTime.Now);
        // If NextDocNumber is 41, for instance, the result ends in "-42" and 42 is left on the
        // settings object.
        var number = $"{settings.DocNumberPrefix}-{category}-{year}-{++settings.NextDocNumber}";
        return number;
    }

    /// <summary>
    /// The order matches WeekDays and the Saturday-based hours index, so index 0 is Saturday; only
    /// Name is read.
    /// </summary>
    static readonly (string Name, decimal ignore)[] WeekDayNames =
    [
        ("شنبه", 0), ("یکشنبه", 1), ("دوشنبه", 2), ("سه‌شنبه", 3), ("چهارشنبه", 4), ("پنجشنبه", 5), ("جمعه", 6)
    ];
}
