/*
 * Declares installment query records sharing one read permission and module: a paged plan list, a
 * single plan by id, and a schedule preview.
 */
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

/// <summary>
/// Omitted paging arguments default to page 1 with 100 rows.
/// </summary>
[Permission("installments.read")]
[Module("installments")]
public sealed record ListPlans(
    PlanStatus? Status = null,
    Guid? PartyId = null,
    string? Search = null,
    int Page = 1,
    int PageSize = 100)
    : IQuery<PagedResult<PlanRow>>;

[Permission("installments.read")]
[Module("installments")]
public sealed record GetPlan(Guid Id) : IQuery<PlanView>;

/// <summary>
/// IntervalMonths defaults to 1 when not given.
/// </summary>
[Permission("installments.read")]
[Module("installments")]
public sealed record PreviewSchedule(
    long         InvoiceTotal,
    long         DownPayment,
    MarkupMode   MarkupMode,
    decimal      MarkupRate,
    int          Count,
    DateOnly     FirstDueDate,
    int          IntervalMonths = 1)
    : IQuery<InstallmentSchedule>;
