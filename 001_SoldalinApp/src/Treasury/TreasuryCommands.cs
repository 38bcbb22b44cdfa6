using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>Save a receipt or payment. Audited.</summary>
[Permission("treasury.write"), Audited("ثبت سند خزانه")]
public sealed record SaveTreasuryDoc(TreasuryDocDto Doc) : ICommand<Guid>;

/// <summary>Delete a receipt or payment. Audited.</summary>
[Permission("treasury.write"), Audited("حذف سند خزانه")]
public sealed record DeleteTreasuryDoc(Guid Id) : ICommand<Done>;

/// <summary>List receipts and payments, optionally filtered and searched.</summary>
[Permission("treasury.read")]
public sealed record ListTreasuryDocs(TreasuryKind? Kind, DateOnly? From, DateOnly? To, string? Search, int Page = 1, int PageSize = 100) : IQuery<Soldalin.App.Sales.PagedResult<TreasuryRow>>;

/// <summary>One receipt or payment.</summary>
[Permission("treasury.read")]
public sealed record GetTreasuryDoc(Guid Id) : IQuery<TreasuryDocView>;
