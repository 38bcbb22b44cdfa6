/*
 * Defines immutable read-side records that carry an installment plan, together with its invoice,
 * party, amounts, credit figures and nested installment, payment and collateral lists.
 */
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>
/// Record equality compares the three list members by reference, so two views with equal contents
/// in separate lists are not equal.
/// </summary>
public sealed record PlanView(
    Guid Id, string Number, Guid InvoiceId, string InvoiceNumber,
    Guid PartyId, string PartyName, string PartyMobile,
    PlanStatus Status, long InvoiceTotal, long DownPayment,
    MarkupMode MarkupMode, decimal MarkupRate, long MarkupAmount, long PayableTotal,
    int Count, DateOnly FirstDueDate, int IntervalMonths, string? Notes,
    long TotalPaid, long Remaining, long Overpaid, int CreditScore, string CreditBand,
    IReadOnlyList<InstallmentView> Installments,
    IReadOnlyList<PaymentView> Payments,
    IReadOnlyList<CollateralView> Collaterals);

/// <summary>
/// Description, cheque number and guarantor name are nullable, so each may be absent for a given
/// collateral kind.
/// </summary>
public sealed record CollateralView(
    CollateralKind Kind, long Amount,
    string? Description, string? ChequeNumber, string? GuarantorName);
