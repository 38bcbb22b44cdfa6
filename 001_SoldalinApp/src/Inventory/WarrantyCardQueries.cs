/*
 * Answers a permission-gated query for an invoice's warranty cards. The handler loads the
 * invoice's line ids in row order, fetches warranties on those lines joined to the owning party's
 * name and mobile, then looks up twin serials. It returns cards sorted by line position, then
 * serial.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
namespace Soldalin.App.Inventory;
[Permission("invoices.read")]
public sealed record ListInvoiceWarranties(Guid InvoiceId) : IQuery<IReadOnlyList<WarrantyCard>>;
public sealed class WarrantyCardHandlers(AppDbContext db)
    : IHandler<ListInvoiceWarranties, IReadOnlyList<WarrantyCard>>
{
    public async Task<IReadOnlyList<WarrantyCard>> Handle(ListInvoiceWarranties r, CancellationToken ct)
    {
        // The list keeps Row order, which later decides card order.
        var lineIds = await db.InvoiceLines.AsNoTracking()
            .Where(l => l.InvoiceId == r.InvoiceId)
            .OrderBy(l => l.Row)
            .Select(l => (Guid?)l.Id).ToListAsync(ct);
        var rows = await (from w in db.Warranties.AsNoTracking()
                          where lineIds.Contains(w.InvoiceLineId)
                          join p in db.Parties.AsNoTracking() on w.PartyId equals p.Id
                          select new { w, p.Name, p.Mobile })
            .ToListAsync(ct);
        // Empty serials are skipped, so those cards get an empty twin.
        var serials = rows.Select(x => x.w.Serial).Where(s => s.Length > 0).ToList();
        // Only serials with a non-empty twin are kept.
        var twins = await db.SerialNumbers.AsNoTracking()
            .Where(s => serials.Contains(s.Serial) && s.Twin != "")
            .ToDictionaryAsync(s => s.Serial, s => s.Twin, ct);
        // IndexOf gives a warranty on the second line position 1, placing it before later lines;
        // ties sort by serial.
        return rows.OrderBy(x => lineIds.IndexOf(x.w.InvoiceLineId)).ThenBy(x => x.w.Serial)
                   .Select(x => new WarrantyCard(x.w.Number, x.w.DeviceName, x.w.Serial,
                       twins.GetValueOrDefault(x.w.Serial, ""), x.w.StartDate, x.w.EndDate,
                       x.w.Provider, x.w.Terms, x.Name, x.Mobile))
                   .ToList();
    }
}
