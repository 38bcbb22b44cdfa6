using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Accounting;

/// <summary>
/// The only sanctioned way to persist a voucher: validate the lines, reject a
/// closed period, number the voucher, derive the printed total, assemble the
/// parent plus ordered lines. Deliberately NOT <see cref="DbContext.SaveChangesAsync()"/>: a
/// module (sales, purchases, treasury, reclassification, year-end close) must be
/// able to keep building an in-memory unit for its preview and only persist
/// together with its own header once the operator confirms. Nothing here saves.
/// </summary>
public sealed class VoucherWriter(AppDbContext db, FiscalGuard fiscal, Numbering numbering, AccountResolver accounts)
{
    /// <summary>
    /// <paramref name="sourceId"/> identifies which document in a settlement
    /// <paramref name="source"/> spans (settlement id, sales invoice id, roll
    /// code...); <c>null</c> stays the correct marker only for a document that is
    /// itself the whole unit.
    /// </summary>
    public async Task<Voucher> Write(
        DateOnly date,
        VoucherSource source,
        Guid? sourceId,
        string description,
        IEnumerable<VoucherLineInput> lines,
        CancellationToken ct = default)
    {
        // Lines with both sides zero are dropped before validation and numbering, so they never
        // take a row number or affect the total.
        var inputs = lines
            .Where(l => l.Debit != 0 || l.Credit != 0)
            .Select(Normalise)
            .ToList();
        VoucherRules.Validate(inputs);

        var year = await fiscal.EnsureOpen(date, ct); // rejects a closed period by itself
        // The voucher is only tracked, not saved; the number is drawn per fiscal year before the
        // caller decides whether to persist.
        var voucher = new Voucher
        {
            FiscalYearId = year.Id,
            Number = await numbering.Next("VOUCHER", year.Id, ct),
            Date = date,
            Source = source,
            SourceId = sourceId,
            Status = VoucherStatus.Temporary,
            Description = description,
            TotalDebit = inputs.Sum(l => l.Debit),
        };
        db.Vouchers.Add(voucher);

        // Rows are numbered from 1 in input order after filtering, so row numbers have no gaps
        // even when zero lines were skipped.
        var row = 1;
        foreach (var input in inputs)
            db.VoucherLines.Add(ToEntity(voucher.Id, row++, input));

        return voucher;
    }

    /// <summary>
    /// A line with one negative side is folded onto the other side as a single non-negative amount.
    /// Example: Debit 100, Credit -30 becomes Debit 130, Credit 0; Debit -50, Credit 0 becomes
    /// Debit 0, Credit 50.
    /// </summary>
    private static VoucherLineInput Normalise(VoucherLineInput l) =>
        l.Debit >= 0 && l.Credit >= 0
            ? l
            : l.Debit >= 0
                ? l with { Credit = 0, Debit = l.Debit - l.Credit }
                : l with { Debit = 0, Credit = l.Credit - l.Debit };

    public static VoucherLine ToEntity(Guid voucherId, int row, VoucherLineInput l) =>
        new()
        {
            VoucherId = voucherId, Row = row, AccountId = l.AccountId,
            PartyId = l.PartyId, CashAccountId = l.CashAccountId, CostCenterId = l.CostCenterId,
            Debit = l.Debit, Credit = l.Credit, Description = l.Description,
        };

    /// <summary>
    /// Removes a voucher and its lines. A settlement's header (sales invoice,
    /// payment/receipt roll, purchase) does not point at its voucher, only the
    /// reverse (<see cref="Voucher.SourceId"/>), so a caller deleting a whole
    /// settlement (invoice edit/void, void payment/receipt, delete purchase)
    /// removes each voucher through this rather than calling
    /// <see cref="AppDbContext.SaveChangesAsync()"/> between removals. A closed
    /// voucher or a closed period rejects the delete, mirroring
    /// <see cref="FiscalGuard"/>'s rule for writes.
    /// No-op when <paramref name="voucherId"/> is <c>null</c> or no such voucher exists.
    /// </summary>
    public async Task Remove(Guid? voucherId, CancellationToken ct = default)
    {
        if (voucherId is not Guid id) return;
        var voucher = await db.Vouchers.FirstOrDefaultAsync(v => v.Id == id, ct);
        if (voucher is null) return;
        // A closed voucher is rejected before the period check, so it fails even when its date
        // falls in an open period.
        if (voucher.Status == VoucherStatus.Permanent)
            throw new DomainException("در سال مالی بسته ثبت‌ی حذف نمی‌شود", "Closed.Period");
        await fiscal.EnsureOpen(voucher.Date, ct);

        // Lines are loaded and removed explicitly alongside the parent, so the delete does not
        // rely on a cascade rule.
        var existing = await db.VoucherLines.Where(l => l.VoucherId == id).ToListAsync(ct);
        db.VoucherLines.RemoveRange(existing);
        db.Vouchers.Remove(voucher);
    }

    // ── Well-known control accounts ─────────────────────────
    //
    // Resolves by the well-known key, never a load-order ordinal, so a
    // module need not interrogate an account's movement direction just
    // to pick P/R.

    /// <summary>The account id for a well-known control key (<see cref="SystemAccounts"/>).</summary>
    public Task<Guid> Account(string key, CancellationToken ct = default) =>
        accounts.Id(key, ct);

    /// <summary>
    /// The control account a due line settles against, by lookup on the
    /// PARTY rather than on which way money flows. A party that is only a
    /// customer settles against the receivable account, one that is only a
    /// supplier against the payable account; <paramref name="isDebitSide"/>
    /// is only a tiebreak when the party carries both roles or neither.
    /// </summary>
    public async Task<Guid> PartyControl(Guid partyId, bool isDebitSide, CancellationToken ct = default)
    {
        // FirstAsync throws when the party does not exist, so an unknown party id fails here
        // rather than falling through to a default account.
        var roles = await db.Parties.Where(p => p.Id == partyId).Select(p => p.Roles).FirstAsync(ct);
        var isCustomer = roles.HasFlag(PartyRole.Customer);
        var isSupplier = roles.HasFlag(PartyRole.Supplier);
        // Example: a party that is both customer and supplier, on the debit side, settles against
        // the receivable account.
        var wellKnown =
            isCustomer && !isSupplier ? SystemAccounts.Receivables
            : isSupplier && !isCustomer ? SystemAccounts.Payables
            : isDebitSide ? SystemAccounts.Receivables
            : SystemAccounts.Payables;
        return await accounts.Id(wellKnown, ct);
    }
}
