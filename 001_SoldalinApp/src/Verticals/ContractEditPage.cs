/*
 * Request and view records for a single contract. GetContract yields a ContractView with its
 * milestones, SaveContract carries the editable fields with an optional Id, and SetMilestoneState
 * targets one milestone within a contract.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed record GetContract(Guid Id);
/// <summary>
/// LoggedHours is not stored on the milestone; the GetContract handler sums it from time entries.
/// </summary>
public sealed record MilestoneView(Guid Id, string Name, string? Unit, decimal? PlannedHours, decimal Value2, MilestoneState State, decimal LoggedHours);
public sealed record ContractView(Guid Id, string Number, string Title, Guid CustomerId, string CustomerName, ContractKind Kind, string? Terms,
    decimal? HourlyRate, decimal? MonthlyFee, int? BillingDay, IReadOnlyList<MilestoneView> Milestones);

public sealed record SaveContract(Guid? Id, Guid CustomerId, string Title, ContractKind Kind, string? Terms, decimal? HourlyRate, decimal? MonthlyFee, int? BillingDay);
public sealed record SetMilestoneState(Guid ContractId, Guid MilestoneId, MilestoneState State);
