/*
 * Immutable records carry installment-sale data: a plan's parameters, with optional down-payment
 * lines and collaterals, go in, while per-installment and per-payment views come out.
 */
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

/// <summary>A contract-level collateral the buyer registered on the contract itself,
/// optionally backed by a cheque or a guarantor.</summary>
public sealed record CollateralDto(
    CollateralKind Kind,
    long Amount,
    string Description = "",
    ChequeDto? Cheque = null,
    Guid? GuarantorPartyId = null);

/// <summary>Plan parameters.</summary>
public sealed record InstallmentPlanDto(
    long DownPayment, MarkupMode MarkupMode, decimal MarkupRate, int Count,
    DateOnly FirstDueDate, int IntervalMonths = 1, string Notes = "",
    IReadOnlyList<PaymentLineDto>? DownPaymentLines = null,
    IReadOnlyList<CollateralDto>? Collaterals = null);

/// <summary>
/// Describes one scheduled installment, with its paid and remaining amounts, state, settlement
/// date, lateness in days and penalty held side by side.
/// </summary>
public sealed record InstallmentView(
    Guid Id, int Sequence, DateOnly DueDate, long Amount, long Paid, long Remaining,
    InstallmentState State, DateOnly? SettledOn, int DaysLate, long Penalty);

/// <summary>
/// Describes one recorded payment, with its penalty kept apart from the amount and flags marking
/// online and reversed payments.
/// </summary>
public sealed record PaymentView(
    Guid Id, DateOnly Date, long Amount, long Penalty, PaymentMethod Method,
    string Reference, bool IsOnline, bool IsReversed);
