using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

/// <summary>A plan header + its installment progress.</summary>
public sealed record PlanRow(
    Guid Id, string Number, string PartyName, string PartyMobile,
    PlanStatus Status, long PayableTotal, long Paid, long Remaining,
    int Count, int PaidCount, int OverdueCount, DateOnly? NextDue);

/// <summary>A single installment needing attention + the plan it belongs to.</summary>
public sealed record DueRow(
    Guid PlanId, string PlanNumber, Guid PartyId, string PartyName, string PartyMobile,
    int Sequence, DateOnly DueDate, long Remaining, InstallmentState State, int DaysLate,
    int PlanCount = 0);

/// <summary>
/// The collections command center: who to focus on today. Totals due, overdue and
/// collected, plus the overdue and upcoming installments.
/// </summary>
public sealed record CollectionsDashboard(
    long DueToday, long DueThisWeek, long OverdueTotal, int OverdueCount,
    long CollectedThisMonth, long ExpectedNext30Days,
    IReadOnlyList<DueRow> Overdue, IReadOnlyList<DueRow> Upcoming,
    int CollectedCount = 0, long DueThisMonth = 0,
    decimal CollectionRate = 0m, decimal MonthRate = 0m);
