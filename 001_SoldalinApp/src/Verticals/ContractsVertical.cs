/*
 * Immutable records that carry contract data: a full contract with its nested milestones, a list
 * row with the client name and progress, and a milestone view that adds actual hours, state and a
 * billed flag.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Amount is a whole-number long, while estimated hours are a decimal and can be fractional.
/// </summary>
public sealed record MilestoneDto(string Title, DateOnly DueDate, decimal EstimatedHours, long Amount);

/// <summary>
/// A contract with its party, kind, terms, rates, billing day and milestones.
/// </summary>
public sealed record ContractDto(
    Guid? Id, Guid PartyId,
    string Title, ContractKind Kind, string Terms,
    long HourlyRate, long MonthlyFee, int BillingDay,
    IReadOnlyList<MilestoneDto> Milestones);

public sealed record ContractRow(
    Guid Id, string Number, string Title, string Client,
    ContractKind Kind, string Terms, decimal Progress);

public sealed record MilestoneView(
    Guid Id, string Title, DateOnly DueDate,
    decimal EstimatedHours, decimal ActualHours,
    long Amount, MilestoneState State, bool Billed);
