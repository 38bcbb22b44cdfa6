/*
 * Declares a query for billable rows up to a date and an audited command that issues bills for
 * given keys.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

[Permission("invoices.read")]
public sealed record ListBillables(DateOnly Until) : IQuery<IReadOnlyList<BillRow>>;

/// <summary>
/// Issuing needs its own permission, separate from reading invoices.
/// </summary>
[Permission("invoices.post")]
[Audited("صورتحساب دوره‌ای")]
public sealed record IssueBills(DateOnly Until, IReadOnlyList<string> Keys) : ICommand<IReadOnlyList<Guid>>;
