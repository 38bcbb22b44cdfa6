/*
 * Declares the record shapes for tax document work: one row per document, tallies by status, and
 * the outcome of a send run. Each query record names its result type through IQuery<T>. All four
 * queries carry the same module and permission attributes, and the two that send or inquire are
 * also marked ThisComputerOnly.
 */
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// Reference is the only optional field, so a row can be built without it.
/// </summary>
public sealed record TaxDocRow(
    Guid Id, Guid InvoiceId, string InvoiceNumber, DateOnly Date,
    string PartyName, long Total, string TaxId,
    TaxDocStatus Status, int Subject, int Attempts, string Message, string Reference = "");

public sealed record TaxQueueCounts(int All, int Queued, int Sent, int Accepted, int Failed, int Rejected, int Cancelled);

public sealed record TaxRunResult(int Sent, int Failed, IReadOnlyList<string> Errors);

[Module("tax_system"), Permission("tax.manage")]
public sealed record ListTaxDocuments(TaxDocStatus? Status = null, int Page = 1, int PageSize = 100)
    : IQuery<PagedResult<TaxDocRow>>;

[Module("tax_system"), Permission("tax.manage")]
public sealed record GetTaxQueueCounts : IQuery<TaxQueueCounts>;

[Module("tax_system"), Permission("tax.manage"), ThisComputerOnly]
public sealed record SendTaxDocuments(Guid? Only = null) : IQuery<TaxRunResult>;

[Module("tax_system"), Permission("tax.manage"), ThisComputerOnly]
public sealed record InquireTaxDocuments : IQuery<int>;
