/*
 * Serves installment-plan requests by reading plans, installments, payments and parties through
 * the EF Core context with no-tracking queries, and by handing every write to the planner. The
 * planner's Position merges one plan's installments with its payments into per-installment state,
 * paid and remaining amounts, and both the plan view and the plan list build on it. The dashboard
 * and the two calendar handlers start from the planner's due rows, then add payment and schedule
 * totals queried directly. Settings supply the rounding unit and penalty rate, and the clock
 * supplies today.
 */
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Soldalin.App.Data;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Sales;

// ═══ The installment-plan handlers ════════════════════════════════════════════

/// <summary>
/// The installment-plan handlers: schedule preview, plan reads and writes,
/// payments, the collections dashboard and the due calendar.
/// </summary>
public sealed class InstallmentHandlers(AppDbContext db, InstallmentPlanner planner, RiskService risk, SettingsStore settings, IClock clock)
    : IHandler<PreviewSchedule, InstallmentSchedule>,
      IHandler<GetPlan, PlanView>,
      IHandler<ListPlans, PagedResult<PlanRow>>,
      IHandler<CreatePlan, Guid>,
      IHandler<RecordInstallmentPayment, Guid>,
      IHandler<ReverseInstallmentPayment, Done>,
      IHandler<CancelPlan, Done>,
      IHandler<GetCollections, CollectionsDashboard>,
      IHandler<GetInstallmentCalendar, IReadOnlyList<CalendarDay>>,
      IHandler<GetCalendarDay, CalendarDayView>
{
    /// <summary>
    /// Builds the schedule in memory from the request's terms plus the configured rounding unit,
    /// held in issue; nothing is stored.
    /// </summary>
    public async Task<InstallmentSchedule> Handle(PreviewSchedule r, CancellationToken ct)
    {
        // The rounding unit is read from the settings, never typed.
        var issue = (await settings.Get<InstallmentSettings>(ct)).RoundingUnit;
        return InstallmentCalculator.Build(new InstallmentTerms(
            r.InvoiceTotal, r.DownPayment, r.MarkupMode, r.MarkupRate, r.Count, r.FirstDueDate, r.IntervalMonths, issue));
    }

    public async Task<PlanView> Handle(GetPlan r, CancellationToken ct)
    {
        // A missing plan raises NotFoundException, while the party lookup below uses FirstAsync
        // and so fails outright if the plan's party row is absent.
        var plan = await db.InstallmentPlans.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
                   ?? throw new NotFoundException(nameof(InstallmentPlan));
        var party = await db.Parties.AsNoTracking().FirstAsync(p => p.Id == plan.PartyId, ct);
        // The invoice number may come back null; the view receives an empty string in its place.
        var number = await db.Invoices.AsNoTracking().Where(i => i.Id == plan.InvoiceId).Select(i => i.Number).FirstOrDefaultAsync(ct);
        var items = await db.Installments.AsNoTracking().Where(i => i.PlanId == r.Id).ToListAsync(ct);
        var payments = await db.InstallmentPayments.AsNoTracking().Where(p => p.PlanId == r.Id).ToListAsync(ct);

        // The position is built from every payment row of the plan, reversed ones included, and
        // the same list is mapped into the view with its IsReversed flag.
        var position = planner.Position(items, payments);

        // The penalty, computed over what stands overdue.
        var penaltyRate = (await settings.Get<InstallmentSettings>(ct)).PenaltyRate;
        // Only overdue installments carry a penalty, computed from their remaining amount, days
        // late and the configured rate; every other state gets 0.
        var rows = position.Items.Select(p => new InstallmentView(
                p.Id, p.Sequence, p.DueDate, p.Amount, p.Paid, p.Remaining, p.State,
                p.SettledOn, p.DaysLate,
                p.State == InstallmentState.Overdue
                    ? InstallmentLedger.Penalty(p.Remaining, p.DaysLate, penaltyRate) : 0))
            .ToList();

        // The collateral held against what is still owed.
        var collaterals = await risk.Collaterals(r.Id, ct);

        var penalties = rows.Sum(x => x.Penalty);
        // The party's credit standing as the risk check scores it.
        var standing = await risk.Assess(plan.PartyId, ct);
        return new PlanView(
            plan.Id, plan.Number, plan.InvoiceId, number ?? "", plan.PartyId, party.Name, party.Mobile,
            plan.Status, plan.InvoiceTotal, plan.DownPayment, plan.MarkupMode, plan.MarkupRate, plan.MarkupAmount,
            plan.PayableTotal, plan.Count, plan.FirstDueDate, plan.IntervalMonths, plan.Notes,
            position.TotalPaid, position.Remaining, position.Overpaid, standing.CreditScore, standing.CreditBand,
            rows, payments.Select(p => new PaymentView(
                p.Id, p.Date, p.Amount, p.Penalty, p.Method, p.ExternalReference, p.IsOnline, p.IsReversed)).ToList(),
            collaterals);
    }

    /// <summary>
    /// The inner join drops any plan whose party row does not match, so such plans are neither
    /// counted nor listed.
    /// </summary>
    public async Task<PagedResult<PlanRow>> Handle(ListPlans r, CancellationToken ct)
    {
        var query = db.InstallmentPlans.AsNoTracking()
            .Join(db.Parties.AsNoTracking(), p => p.PartyId, party => party.Id,
                (p, party) => new { p, party.Name, party.Mobile });

        if (r.Status is { } status) query = query.Where(x => x.p.Status == status);
        if (r.PartyId is { } partyId) query = query.Where(x => x.p.PartyId == partyId);
        if (!string.IsNullOrWhiteSpace(r.Search))
        {
            // The search text is normalized and its digits turned into Latin digits before it is
            // matched against the party name, mobile and plan number.
            var s = PersianText.LatinDigits(PersianText.Normalize(r.Search));
            query = query.Where(x => x.Name.Contains(s) || x.Mobile.Contains(s) || x.p.Number.Contains(s));
        }

        // Counted after the filters and before paging, so the total covers every matching plan,
        // not just this page.
        var total = await query.CountAsync(ct);
        // Pages are 1-based and newest first: page 3 with a page size of 20 skips 40 plans and
        // takes the next 20.
        var plans = await query
            .OrderByDescending(x => x.p.CreatedAt)
            .Skip((r.Page - 1) * r.PageSize).Take(r.PageSize)
            .ToListAsync(ct);

        // Progress per plan, in two set-based reads rather than one query per
        // row - the page is bounded, but its progress bar need not cost
        // another round trip each.
        var ids = plans.Select(x => x.p.Id).ToList();
        // ids.Contains becomes an IN filter, so installments and payments for the whole page
        // arrive in one query each.
        var items = await db.Installments.AsNoTracking()
            .Where(i => ids.Contains(i.PlanId)).ToListAsync(ct);
        var payments = await db.InstallmentPayments.AsNoTracking()
            .Where(p => ids.Contains(p.PlanId)).ToListAsync(ct);

        return new PagedResult<PlanRow>(plans.Select(x =>
        {
            // Each plan's rows are picked out of the page-wide lists in memory and passed to the
            // same Position call the plan view uses.
            var pos = planner.Position(
                items.Where(i => i.PlanId == x.p.Id).ToList(),
                payments.Where(p => p.PlanId == x.p.Id).ToList());
            // The paid count, the overdue count and the next due date come from the position; the
            // next due date is that of the first item, in the position's order, that still has
            // something remaining, or null when nothing does.
            return new PlanRow(
                x.p.Id, x.p.Number, x.Name, x.Mobile, x.p.Status, x.p.PayableTotal,
                pos.TotalPaid, pos.Remaining, x.p.Count, pos.Items.Count(p => p.State == InstallmentState.Paid),
                pos.OverdueCount, pos.Items.FirstOrDefault(p => p.Remaining > 0)?.DueDate);
        }).ToList(), total);
    }

    public async Task<Guid> Handle(CreatePlan r, CancellationToken ct)
    {
        // Unlike the reads, the invoice is loaded with change tracking before it is passed to the
        // planner.
        var invoice = await db.Invoices.FirstOrDefaultAsync(i => i.Id == r.InvoiceId, ct)
                      ?? throw new NotFoundException(nameof(Invoice));
        return await planner.Create(invoice, r.Plan, ct);
    }

    public Task<Guid> Handle(RecordInstallmentPayment r, CancellationToken ct) => planner.RecordPayment(r, ct);

    public async Task<Done> Handle(ReverseInstallmentPayment r, CancellationToken ct)
    {
        await planner.Reverse(r.PaymentId, ct);
        // Done carries no data, so its default value only signals completion.
        return default;
    }

    public async Task<Done> Handle(CancelPlan r, CancellationToken ct)
    {
        await planner.Cancel(r.PlanId, ct);
        return default;
    }

    /// <summary>
    /// The collections dashboard: what falls due today, this week and within
    /// thirty days, the overdue balance, this month's receipts, and the
    /// collection rates over the last ninety days and the current month.
    /// Read from <see cref="InstallmentPlanner.AllDueRows"/>.
    /// </summary>
    public async Task<CollectionsDashboard> Handle(GetCollections r, CancellationToken ct)
    {
        var today = clock.Today;
        var rows = await planner.AllDueRows(ct);

        var in7 = today.AddDays(7);
        var in30 = today.AddDays(30);
        // The current Jalali month runs from its first day to its last; receipts, monthly dues and
        // the monthly rate all use these bounds.
        var (year, month, _) = Jalali.Parts(today);
        var from = Jalali.FirstDayOfMonth(year, month);

        // This month's receipts.
        var paid = await db.InstallmentPayments.AsNoTracking()
            .Where(p => !p.IsReversed && p.Date >= from).Select(p => p.Amount).ToListAsync(ct);
        // Counts every unreversed payment dated from the month's first day on, with no upper
        // bound.
        var paidTotal = paid.Sum();

        // Overdue rows are sorted oldest first, and the dashboard lists only the first 200 of
        // them, while the count and sum cover all.
        var overdue = rows.Where(x => x.State == InstallmentState.Overdue).OrderBy(x => x.DueDate).ToList();
        var to = Jalali.LastDayOfMonth(year, month);

        // The scheduled amounts of every plan that is not cancelled.
        var scheduled = db.Installments.AsNoTracking()
            .Join(db.InstallmentPlans.AsNoTracking(), i => i.PlanId, p => p.Id, (i, p) => new { i, p })
            .Where(x => x.p.Status != PlanStatus.Cancelled)
            .Select(x => new { x.i.DueDate, x.i.Amount });

        // The month's scheduled total from plans that are not cancelled, whether paid or not.
        var monthDue = (await scheduled
            .Where(x => x.DueDate >= from && x.DueDate <= to)
            .Select(x => x.Amount).ToListAsync(ct)).Sum();

        // The collection rate over the last ninety days, and over this month.
        var pastStart = today.AddDays(-90);
        var pastDue = (await scheduled
            .Where(x => x.DueDate >= pastStart && x.DueDate < today)
            .Select(x => x.Amount).ToListAsync(ct)).Sum();
        var pastOpen = rows.Where(x => x.DueDate >= pastStart && x.DueDate < today).Sum(x => x.Remaining);
        // The rate is the share of scheduled money no longer open: 1,000,000 due and 250,000 open
        // gives 75. With nothing due in the window it reads 100.
        var pastRate = pastDue == 0 ? 100m : Math.Round((decimal)(pastDue - pastOpen) * 100 / pastDue);
        var monthOpen = rows.Where(x => x.DueDate >= from && x.DueDate <= to).Sum(x => x.Remaining);
        // Unlike the ninety-day rate, a month with nothing scheduled reads 0 rather than 100.
        var monthRate = monthDue == 0 ? 0m : Math.Round((decimal)(monthDue - monthOpen) * 100 / monthDue);

        // Both forward windows include today and their last day, so the week spans eight dates;
        // the upcoming list is capped at 200 rows, earliest first.
        return new CollectionsDashboard(
            rows.Where(x => x.DueDate == today).Sum(x => x.Remaining),
            rows.Where(x => x.DueDate >= today && x.DueDate <= in7).Sum(x => x.Remaining),
            overdue.Sum(x => x.Remaining), overdue.Count,
            paidTotal,
            rows.Where(x => x.DueDate >= today && x.DueDate <= in30).Sum(x => x.Remaining),
            overdue.Take(200).ToList(),
            rows.Where(x => x.DueDate >= today).OrderBy(x => x.DueDate).Take(200).ToList(),
            paid.Count, monthDue, pastRate, monthRate);
    }

    /// <summary>
    /// One calendar day: the rows that fall due on it and what was collected.
    /// </summary>
    public async Task<CalendarDayView> Handle(GetCalendarDay r, CancellationToken ct)
    {
        // Every due row is loaded and then filtered to the requested date in memory.
        var rows = (await planner.AllDueRows(ct)).Where(x => x.DueDate == r.Date).ToList();
        var collected = await planner.Collected(r.Date, ct);
        return new CalendarDayView(r.Date, rows, collected);
    }

    /// <summary>
    /// Per-day sums for a whole Jalali month: what remains due, what was
    /// received, and what the plans that are not cancelled schedule.
    /// </summary>
    public async Task<IReadOnlyList<CalendarDay>> Handle(GetInstallmentCalendar r, CancellationToken ct)
    {
        var from = Jalali.FirstDayOfMonth(r.JalaliYear, r.JalaliMonth);
        var to = Jalali.LastDayOfMonth(r.JalaliYear, r.JalaliMonth);

        var rows = (await planner.AllDueRows(ct)).Where(x => x.DueDate >= from && x.DueDate <= to).ToList();
        var payments = await db.InstallmentPayments.AsNoTracking()
            .Where(p => !p.IsReversed && p.Date >= from && p.Date <= to).ToListAsync(ct);
        // Unreversed receipts within the month, summed per payment date.
        var received = payments.GroupBy(p => p.Date).ToDictionary(g => g.Key, g => g.Sum(p => p.Amount));

        var offered = await db.Installments.AsNoTracking()
            .Join(db.InstallmentPlans.AsNoTracking(), i => i.PlanId, p => p.Id, (i, p) => new { i, p })
            .Where(x => x.p.Status != PlanStatus.Cancelled && x.i.DueDate >= from && x.i.DueDate <= to)
            .Select(x => new { x.i.DueDate, x.i.Amount })
            .ToListAsync(ct);
        // Scheduled amounts of plans that are not cancelled, summed per due date.
        var charged = offered.GroupBy(i => i.DueDate).ToDictionary(g => g.Key, g => g.Sum(i => i.Amount));

        var days = new List<CalendarDay>();
        // Walks each date of the month inclusive, so days without rows still appear, with zero
        // sums, since GetValueOrDefault yields 0 for absent dates.
        for (var day = from; day <= to; day = day.AddDays(1))
        {
            var hits = rows.Where(x => x.DueDate == day).ToList();
            days.Add(new CalendarDay(
                day,
                hits.Sum(x => x.Remaining),
                received.GetValueOrDefault(day),
                hits.Count,
                charged.GetValueOrDefault(day)));
        }
        return days;
    }
}
