/*
 * Builds one employee's weekly timesheet. It loads their time entries for the week and turns them
 * into rows, one per milestone of an active contract, each with an hour total for every day. A
 * final row collects entries that have no milestone. It then reports the week's state and the
 * configured daily hours cap.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;
using ClosedXML.Excel;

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
    public async Task<TimesheetView> Handle(GetTimesheet q, CancellationToken ct)
    {
        // An unknown employee id throws NotFoundException before any other query runs.
        var me = await Db.Employees.AsNoTracking().FirstOrDefaultAsync(e => e.Id == q.EmployeeId, ct)
                 ?? throw new NotFoundException("کارمند یافت نشد");
        var dates = WeekDays(q.WeekStart);
        // Entries are filtered from WeekStart through the last returned day, both ends inclusive.
        var last = dates[^1];
        var entries = await Db.TimeEntries.AsNoTracking()
            .Where(e => e.EmployeeId == q.EmployeeId && e.Date >= q.WeekStart && e.Date <= last)
            .ToListAsync(ct);

        // A row = one milestone project for the week. Projects with no hours this week still
        // appear so the employee can enter the week's hours and send it for approval.
        var ids = entries.Where(e => e.MilestoneId != null)
            .Select(e => e.MilestoneId!.Value).Distinct().ToList();
        // Inactive contracts are excluded even when they have hours this week. A NotStarted
        // milestone appears only if it has entries this week. The query is materialised first, so
        // each day cell is summed in memory. For example, entries of 3 and 2.5 hours on one day
        // give 5.5.
        var rows = (await (Db.ContractMilestones.AsNoTracking()
                .Join(Db.ServiceContracts.AsNoTracking(),
                    m => m.ContractId, c => c.Id, (m, c) => new { m, c })
                .Where(x => x.c.IsActive && (x.m.State != MilestoneState.NotStarted || ids.Contains(x.m.Id)))
                .OrderBy(x => x.c.Title).ThenBy(x => x.m.Row)
                .Select(x => new
                {
                    x.c.Id,
                    x.c.Title,
                    x.c.Kind,
                    x.c.HourlyRate,
                    Stage = x.m.Id,
                    StageTitle = x.m.Title
                })
                .ToListAsync(ct)))
            .Select(x => new TimeRow(x.Id, x.Stage, x.Title, x.StageTitle + Schema.StringTable.GetString1897() + (x.Kind == ContractKind.Hourly ? "ساعتی" : "مدیریت"),
                x.Kind == ContractKind.Hourly, dates.Select(d => entries.Where(e => e.MilestoneId == x.Stage && e.Date == d)
                    .Sum(e => e.Hours)).ToList()))
            .ToList();
        // Rows only cover entries with a milestone, so the rest are totalled here.
        rows.Add(new TimeRow(null, null, Loc.Other, "مدیریت", false,
            dates.Select(d => entries.Where(e => e.MilestoneId == null && e.Date == d)
                .Sum(e => e.Hours)).ToList()));

        // Takes the smallest State value among the entries, so a single lower-state entry sets the
        // week's state. With no entries it defaults to Draft.
        var state = entries.Count == 0 ? TimeEntryState.Draft : entries.Min(e => e.State);
        var settings = await Settings.Get<GeneralSettings>(ct);
        return new TimesheetView(me.Id, me.Name, q.WeekStart, dates, rows, state,
            settings.DailyHoursCap);
    }
}
