/*
 * Invoice read queries under invoices.read: one view by Id, or a filtered page of rows.
 */
namespace Soldalin.App.Sales;

[Permission("invoices.read")]
public sealed record GetInvoice(Guid Id) : IQuery<InvoiceView>;

[Permission("invoices.read")]
public sealed record ListInvoices(InvoiceFilter Filter)
    : IQuery<PagedResult<InvoiceRow>>;
