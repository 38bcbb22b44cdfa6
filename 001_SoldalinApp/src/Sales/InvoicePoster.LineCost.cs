/*
 * Prices an invoice line by scaling the cost of the same item on the source invoice, or else by
 * the warehouse stock balance's average unit cost, falling back to its last unit cost or zero.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
    /// <summary>
    /// Returns a total cost for the whole line quantity. Example: source cost 900
    /// for 3 units, line quantity 2 gives 600.
    /// </summary>
    private async Task<long> LineCostAsync(InvoiceLine l, Guid warehouseId, Invoice invoice, CancellationToken ct)
    {
        if (invoice.SourceInvoiceId is Guid src)
        {
            // Takes the first line for the item on the source invoice, so a second line for the
            // same item is ignored.
            var sourceLine = await dbContext.InvoiceLines.AsNoTracking()
                .FirstOrDefaultAsync(x => x.InvoiceId == src && x.ItemId == l.ItemId, ct);
            // A zero-quantity source line would divide by zero, so it falls through to stock
            // pricing.
            if (sourceLine != null && sourceLine.Quantity > 0)
                return (long)Math.Round(sourceLine.Cost * l.Quantity / sourceLine.Quantity, MidpointRounding.AwayFromZero);
        }
        var bal = await dbContext.StockBalances.AsNoTracking()
            .FirstOrDefaultAsync(b => b.ItemId == l.ItemId && b.WarehouseId == warehouseId, ct);
        // With value 1000 over 4 units, the average is 250, so quantity 3 costs 750.
        return (long)Math.Round((bal != null && bal.Quantity > 0 ? (decimal)bal.Value / bal.Quantity : (decimal)(bal?.LastUnitCost ?? 0)) * l.Quantity, MidpointRounding.AwayFromZero);
    }
}
