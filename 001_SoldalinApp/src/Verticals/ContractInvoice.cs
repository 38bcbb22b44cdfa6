using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Issues the sales invoice of one contract bill: a single line of the contract service item,
/// saved and posted on credit. Sent by IssueBills for each bill it issues; the result is the
/// invoice's id.
/// </summary>
/// <remarks>Hours are the billed hours of a timesheet bill and 0 for a milestone or a monthly
/// fee; the line then carries the hours as its quantity, otherwise one unit at the amount.</remarks>
[Permission("invoices.post")]
[Audited("فاکتور قرارداد")]
public sealed record IssueContractInvoice(Guid PartyId, Guid ItemId, string Title, decimal Hours, long Amount, decimal VatPercent)
    : ICommand<Guid>;

public sealed class ContractInvoiceHandlers(IDispatcherInner inner, IClock clock) : IHandler<IssueContractInvoice, Guid>
{
    public async Task<Guid> Handle(IssueContractInvoice r, CancellationToken ct)
    {
        // The unit price is the amount spread over the hours, so quantity times price gives back
        // the bill's amount; e.g. 7.5 hours for 3,000,000 price each hour at 400,000.
        var quantity = r.Hours > 0 ? r.Hours : 1m;
        var unitPrice = (long)Math.Round(r.Amount / quantity, MidpointRounding.AwayFromZero);
        var invoiceId = await inner.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, clock.Today, r.PartyId, null,
            [new InvoiceLineDto(r.ItemId, quantity, unitPrice, 0, r.VatPercent, null, r.Title)], PaymentTerm.Credit,
            Notes: r.Title)), ct);
        await inner.Run(new PostInvoice(invoiceId), ct);
        return invoiceId;
    }
}
