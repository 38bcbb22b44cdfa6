namespace Soldalin.App.Accounting;

using Soldalin.Domain;

/// <summary>A voucher as the UI reads it back: header fields plus flattened, label-resolved
/// lines, so a grid can show each account's code and name and the picked party's name.</summary>
public sealed record VoucherView(
    Guid Id,
    string Number,
    DateOnly Date,
    VoucherStatus Status,
    VoucherSource Source,
    string Description,
    long TotalDebit,
    IReadOnlyList<VoucherLineView> Lines);

/// <summary>One line as a <see cref="VoucherView"/> carries it: the line's own fields, each
/// picked entity given by its Id and a display label (the account by its code and name).</summary>
public sealed record VoucherLineView(
    Guid Id,
    int Row,
    Guid AccountId, string AccountCode, string AccountName,
    Guid? PartyId, string? PartyName,
    Guid? CashAccountId, string? CashAccountName,
    Guid? CostCenterId, string? CostCenterName,
    long Debit, long Credit,
    string Description);
