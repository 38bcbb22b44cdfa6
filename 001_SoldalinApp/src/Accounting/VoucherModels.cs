using Soldalin.Domain;

namespace Soldalin.App.Accounting;

/// <summary>One voucher line.</summary>
public sealed record VoucherLineDto(
    Guid? Id, Guid? AccountingDetailId, Guid? CurrencyId, Guid? SubsidiaryLedgerId,
    decimal? ForeignDebit, decimal? ForeignCredit, decimal? Debit, decimal? Credit, string? Description);

/// <summary>Voucher header with its lines.</summary>
public sealed record VoucherDto(
    Guid? Id, DateOnly Date, string Description, Guid? AccountingDetailId, Guid? FiscalYearId,
    string? Reference1, string? Reference2, bool IsEditable, bool IsPermanent, VoucherSource Source,
    IReadOnlyList<VoucherLineDto> Items, DateTime? ModifiedAt);

/// <summary>Lean voucher view for the voucher list (header + header-entity names only).</summary>
public sealed record VoucherRow(
    Guid Id, DateOnly Date, string Description, VoucherSource Source, bool IsEditable, bool IsPermanent, VoucherStatus Status,
    decimal TotalDebit, decimal TotalCredit, decimal ForeignDebit, decimal ForeignCredit,
    Guid? AccountingDetailId, string? EntityCode, string? EntityTitle,
    Guid? ContactInfoId, string? ContactCode, string? ContactTitle,
    Guid? BranchDetailId, string? BranchCode, string? BranchTitle);

/// <summary>A voucher with every title resolved, for viewing.</summary>
public sealed record VoucherView(
    Guid Id,
    DateOnly Date,
    string Description,
    Guid? AccountingDetailId,
    string? EntityCode,
    string? EntityTitle,
    Guid? FiscalYearId,
    string? FiscalYearTitle,
    string? Reference1,
    string? Reference2,
    bool IsEditable,
    bool IsPermanent,
    VoucherSource Source,
    IReadOnlyList<VoucherLineView> Items,
    decimal TotalDebit,
    decimal TotalCredit)
{
    /// <summary>Total foreign-currency debit summed across lines.</summary>
    public decimal ForeignDebit => Items.Sum(l => l.ForeignDebit ?? 0m);
    /// <summary>Total foreign-currency credit summed across lines.</summary>
    public decimal ForeignCredit => Items.Sum(l => l.ForeignCredit ?? 0m);
}

/// <summary>One voucher line with resolved account, currency and subsidiary-ledger titles.</summary>
public sealed record VoucherLineView(
    Guid? Id,
    Guid? AccountingDetailId,
    string? EntityCode,
    string? EntityTitle,
    Guid? CurrencyId,
    string? CurrencyTitle,
    Guid? SubsidiaryLedgerId,
    string? SubsidiaryLedgerTitle,
    decimal? ForeignDebit,
    decimal? ForeignCredit,
    decimal? Debit,
    decimal? Credit,
    string? Description);
