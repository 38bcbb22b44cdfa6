/*
 * Books waiting remote orders one at a time, oldest first: each order's packed lines become a sale
 * invoice through the dispatcher, a visit is recorded and moved to the order's date, and the order
 * is marked Booked with the invoice id. Carton discount tiers are read once from general settings
 * and reused for every order. A DomainException on one order discards its pending tracked changes,
 * marks it Refused with the message and raises a Danger notification, and then the loop moves on.
 */
using Microsoft.EntityFrameworkCore;

using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Books the pending remote orders (RemoteOrder rows) as one sale Invoice each
/// (Kind = RemoteOrder) when they carry packed item lines, plus a VisitRecord.
/// Per-order domain failures flag the order (Error) and continue.
/// </summary>
public sealed class RemoteOrderBooker
{
    private readonly AppDbContext _db;
    private readonly IDispatcherInner _inner;
    private readonly SettingsStore _settings;

    public RemoteOrderBooker(AppDbContext db, IDispatcherInner inner, SettingsStore settings)
    {
        _db = db;
        _inner = inner;
        _settings = settings;
    }

    public async Task<int> Book(CancellationToken ct)
    {
        // Only ids are loaded, untracked, so each order is re-read and tracked inside its own
        // iteration and a failed order's entities are not carried into later ones.
        List<Guid> ids = await _db.RemoteOrders.AsNoTracking()
            .Where(o => o.Status == RemoteOrderStatus.Waiting).OrderBy(o => o.CreatedAt).Select(o => o.Id).ToListAsync(ct);
        if (ids.Count == 0)
            return 0;
        GeneralSettings g = await _settings.Get<GeneralSettings>(ct);
        List<(decimal Spend, decimal Pct)>? tiers = CartonPricing.Tiers(g.CartonDiscountTiers);
        foreach (Guid id in ids)
        {
            RemoteOrder o = await _db.RemoteOrders.FirstAsync(x => x.Id == id, ct);
            try
            {
                // Packed note lines become item lines at the item's sale price, with the
                // carton-tier percent applied as the line discount.
                List<(Guid Item, decimal Qty)> packed = CartonPricing.Parse(o.Lines);
                Guid? invoiceId = null;
                if (packed.Count > 0)
                {
                    List<Guid> packedItems = packed.Select(l => l.Item).Distinct().ToList();
                    Dictionary<Guid, Item> items = await _db.Items.AsNoTracking()
                        .Where(i => packedItems.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
                    // A count below the distinct id count means at least one packed item is
                    // missing here; throwing routes the order to the refusal path before
                    // SaveInvoice is run.
                    if (items.Count != packedItems.Count)
                        throw new DomainException("RemoteOrderLineUnknownItem", "An accepted order line references an item that does not exist here; the order was not booked.");
                    invoiceId = await _inner.Run(new SaveInvoice(new InvoiceDto(
                        null, InvoiceKind.SaleOrder, o.Date, o.PartyId, null,
                        packed.Select(l =>
                        {
                            Item it = items[l.Item];
                            decimal q = CartonPricing.Quantity(l.Qty, it.SecondUnitFactor);
                            long disc = CartonPricing.Discount(q, it.SalePrice,
                                CartonPricing.Percent(l.Qty, tiers));
                            return new InvoiceLineDto(it.Id, q, it.SalePrice, disc);
                        }).ToList(),
                        PaymentTerm.Cash, null, null, 0, 0, null, 0, 0, null, "", null)), ct);
                }
                // This runs even when packed is empty, so an order with no packed lines still
                // books a visit, with a null invoice id.
                Guid vid = await _inner.Run(
                    new RecordVisit(o.VisitorId, o.PartyId, invoiceId, o.Reason), ct);
                // Move the visit row to the order's date.
                VisitRecord? vr = await _db.VisitRecords.FirstOrDefaultAsync(r => r.Id == vid, ct);
                if (vr != null)
                    vr.Date = o.Date;
                o.Status = RemoteOrderStatus.Booked;
                o.InvoiceId = invoiceId;
                await _db.SaveChangesAsync(ct);
            }
            catch (DomainException e)
            {
                // Clearing the tracker drops this order's unsaved edits, such as status and visit
                // date, so the save below writes only the refusal and the notification.
                _db.ChangeTracker.Clear();
                RemoteOrder fresh = await _db.RemoteOrders.FirstAsync(x => x.Id == id, ct);
                fresh.Status = RemoteOrderStatus.Refused;
                fresh.Error = e.Message;
                _db.Notifications.Add(new Notification
                {
                    Level = NotificationLevel.Danger,
                    Title = "Remote order failed",
                    Message = "The visitor's order could not be accepted server-side: " + e.Message,
                    RefType = "Party",
                    RefId = fresh.PartyId
                });
                await _db.SaveChangesAsync(ct);
            }
        }
        // Returns the count of waiting orders processed, which includes refused ones as well as
        // booked ones.
        return ids.Count;
    }
}
