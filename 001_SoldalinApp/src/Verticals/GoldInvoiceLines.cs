using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// The invoice lines a gold sale writes for an item.
/// </summary>
[Permission("invoices.write")]
[Module("gold")]
public sealed record GoldInvoiceLines(Guid ItemId, QuoteGold Quote)
    : ICommand<IReadOnlyList<InvoiceLineDto>>;
