/*
 * Declares the command that saves an opening voucher for a given date.
 */
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Accounting;

/// <summary>
/// Debit and Credit are separate long fields; the record itself does not enforce that only one is
/// non-zero.
/// </summary>
public sealed record OpeningLine(
    Guid AccountId, long Debit, long Credit, Guid? PartyId = null, Guid? CashAccountId = null);

[Permission("vouchers.write")]
[Audited("ثبت سند افتتاحیه")]
public sealed record SaveOpeningVoucher(DateOnly Date, IReadOnlyList<OpeningLine> Lines) : ICommand<Guid>;
