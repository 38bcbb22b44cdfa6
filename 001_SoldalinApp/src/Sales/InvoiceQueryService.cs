/*
 * Declares an immutable invoice summary row and a filter record for querying invoice lists.
 */
using Soldalin.Domain;

namespace Soldalin.App.Sales;

public sealed record InvoiceRow(
    Guid Id, InvoiceKind Kind, InvoiceStatus Status, string Number, DateOnly Date,
    string PartyName, long Total, long Settled, PaymentTerm Term, TaxDocStatus TaxStatus);

/// <summary>
/// Every criterion defaults to unset, and paging defaults to page 1 with 100 rows.
/// </summary>
public sealed record InvoiceFilter(InvoiceKind? Kind = null, InvoiceStatus? Status = null,
    Guid? PartyId = null, DateOnly? From = null, DateOnly? To = null, string? Search = null,
    int Page = 1, int PageSize = 100, bool OnlyUnsettled = false);
