namespace Soldalin.App.Verticals;

using Soldalin.Domain;

/// <summary>Project-rendering views each product needs but owns nothing shared about.</summary>
public sealed record ContractView(
    Guid Id, string Number, string Title, Guid PartyId,
    string Client, ContractKind Kind, string Terms,
    long HourlyRate, long MonthlyFee, int BillingDay,
    IReadOnlyList<MilestoneView> Milestones)
{
    /// <summary>
    /// Sum of every milestone's amount, whatever its state; an empty milestone list gives zero.
    /// Example: milestones of 300 and 200 give 500.
    /// </summary>
    public long Value => Milestones.Sum(a => a.Amount);

    /// <summary>
    /// Only Accepted milestones count. With 300 accepted and 200 not, this is 300 while Value is
    /// 500, so it never exceeds Value unless some amounts are negative.
    /// </summary>
    public long Delivered => Milestones.Where(a => a.State == MilestoneState.Delivered).Sum(a => a.Amount);
}

/// <summary>One row of the timesheet grid — a project code and the hours logged against it, one cell per day.</summary>
/// <remarks>The code is either a milestone of an engagement, or a bare title for standing work.</remarks>
public sealed record TimeRow(
    Guid? ContractId, Guid? MilestoneId, string Title, string Detail,
    bool Billable, IReadOnlyList<decimal> Hours);

/// <summary>A week of one person's time, <see cref="Days"/> being the dates starting at
/// <see cref="WeekStart"/> for column headers.</summary>
public sealed record TimesheetView(
    Guid EmployeeId, string Employee, DateOnly WeekStart, IReadOnlyList<DateOnly> Days,
    IReadOnlyList<TimeRow> Rows, TimeEntryState State, decimal DailyCap);
