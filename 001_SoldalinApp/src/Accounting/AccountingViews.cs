/*
 * Immutable records carry accounting data for display: voucher rows, chart-of-accounts nodes
 * linked through ParentId, and reconciliation lines grouped in a view alongside book and
 * reconciled balances.
 */
using Soldalin.Domain;

namespace Soldalin.App.Accounting;

public sealed record VoucherRow(Guid Id, string Number, DateOnly Date, VoucherStatus Status, VoucherSource Source, string Description, long TotalDebit, bool Reversed = false);

/// <summary>
/// A null ParentId marks a node with no parent; Debit and Credit default to zero when only Balance
/// is given.
/// </summary>
public sealed record ChartNode(Guid Id, Guid? ParentId, string Code, string Name, AccountLevel Level, AccountNature Nature, AccountType Type, bool IsSystem, bool IsActive, long Balance, long Debit = 0, long Credit = 0);

public sealed record ReconciliationLine(Guid Id, DateOnly Date, string VoucherNumber, string Description, long Debit, long Credit, bool IsReconciled, DateOnly? ReconciledOn);

public sealed record ReconciliationView(long BookBalance, long ReconciledBalance, IReadOnlyList<ReconciliationLine> Lines);
