namespace Soldalin.App.Accounting;

using Soldalin.Domain;

/// <summary>One line of a draft voucher as the user fills it in. It mirrors <c>VoucherLineView</c>
/// but has no <c>Id</c>/<c>Row</c> and carries only the ids of the picked entities, not their labels.</summary>
public sealed record VoucherLineDto(
    Guid AccountId,
    long Debit,
    long Credit,
    Guid? PartyId = null,
    Guid? CashAccountId = null,
    Guid? CostCenterId = null,
    string Description = "");

/// <summary>A draft voucher's header and lines as handed to the repository. The voucher
/// number isn't part of it.</summary>
public sealed record VoucherDto(Guid? Id, DateOnly Date, string Description, IReadOnlyList<VoucherLineDto> Lines);
