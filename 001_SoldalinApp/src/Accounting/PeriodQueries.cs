/*
 * Declares fiscal-year requests: listing years, then setting a lock, closing and reopening a year,
 * which all require one shared permission and carry audit labels.
 */
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Accounting;

[Permission("vouchers.read")]
public sealed record ListFiscalYears : IQuery<IReadOnlyList<FiscalYearRow>>;

/// <summary>
/// LockedThrough is nullable, so the command can carry no lock date.
/// </summary>
[Permission("fiscal.manage")]
[Audited("قفل دوره مالی")]
public sealed record SetFiscalLock(Guid YearId, DateOnly? LockedThrough) : ICommand<Done>;

[Permission("fiscal.manage")]
[Audited("بستن سال مالی")]
public sealed record CloseFiscalYear(Guid YearId) : ICommand<Guid>;

[Permission("fiscal.manage")]
[Audited("بازگشایی سال مالی")]
public sealed record ReopenFiscalYear(Guid YearId) : ICommand<Done>;
