/*
 * Declares request records for reading the chart of accounts, viewing a cash account's
 * reconciliation and marking lines reconciled.
 */
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Accounting;

[Permission("vouchers.read")]
public sealed record GetChart : IQuery<IReadOnlyList<ChartNode>>;

/// <summary>
/// From and To are nullable, so either date bound may be omitted.
/// </summary>
[Permission("treasury.read")]
public sealed record GetReconciliation(Guid CashAccountId, DateOnly? From, DateOnly? To)
    : IQuery<ReconciliationView>;

[Permission("treasury.write")]
[Audited("مغایرت‌گیری بانکی")]
public sealed record SetReconciled(IReadOnlyList<Guid> LineIds, bool Reconciled, DateOnly On) : ICommand<int>;
