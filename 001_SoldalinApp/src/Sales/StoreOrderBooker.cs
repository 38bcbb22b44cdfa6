using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Sales;

// Drains the storefront's queue into the books. Each pending order becomes a posted sale invoice for the
// customer with its mobile (or the shared guest customer); the shipping fee is the invoice's own charge,
// and a prepaid order is posted with its payment. Lines with no positive quantity are dropped, and a line
// naming a good this site does not have rejects the order. One order is one transaction; a rejected order
// keeps the reason for the owner to read.

public sealed class StoreOrderBooker(AppDbContext db, IDispatcherInner inner,
                                     SettingsStore settings, IClock clock)
{
    public const string GuestCode = "WEB-GUEST";
    public const string GuestName = "مشتری فروشگاه اینترنتی";

    // Order lines are stored with the web JSON conventions.
    public static readonly JsonSerializerOptions LineJson = new(JsonSerializerDefaults.Web);

    public static List<StoreOrderLineInput> Lines(StoreOrder order)
    {
        try
        {
            // Malformed or null JSON yields no lines, and the order is then rejected as having no
            // goods.
            return JsonSerializer.Deserialize<List<StoreOrderLineInput>>(order.Lines, LineJson) ?? [];
        }
        catch (JsonException)
        {
            return [];
        }
    }

    // Settles the queued events first, then books the pending orders oldest first, and reports how many
    // events and orders it handled.
    public async Task<int> Book(CancellationToken ct)
    {
        var booked = 0;
        // An event with a stored error is never picked up again here; it waits for the owner.
        var events = await db.StoreOrderEvents.AsNoTracking()
            .Where(e => !e.Handled && e.Error == "").OrderBy(e => e.CreatedAt)
            .Select(e => e.Id).ToListAsync(ct);
        // Events run before orders so that a payment for a still-pending order sets its paid flag
        // first, and that order is then booked as a cash sale in this same run.
        foreach (var id in events) { await HandleEvent(id, ct); booked++; }

        // SiteOrderId breaks ties between orders with the same date, so the booking order is
        // stable.
        var pending = await db.StoreOrders.AsNoTracking().Where(s => s.Status == StoreOrderStatus.Waiting)
            .OrderBy(s => s.Date).ThenBy(s => s.SiteOrderId).Select(s => s.Id).ToListAsync(ct);
        foreach (var id in pending) { await HandleOrder(id, ct); booked++; }
        // The count includes events that were left queued because their order had not arrived.
        return booked;
    }

    // The account every storefront order belongs to: the active customer with the order's mobile, created
    // on the first order, else one shared guest customer for orders without a valid mobile.
    private async Task<Guid> AccountFor(StoreOrder order, CancellationToken ct)
    {
        var mobile = IranValidators.NormalizeMobile(order.Mobile);
        // Only an 11-character mobile starting with "09" gets its own customer. Anything else
        // falls to the guest.
        if (mobile != null && mobile.Length == 11 && mobile.StartsWith("09", StringComparison.Ordinal))
        {
            var found = await db.Parties.AsNoTracking().Where(p => p.Mobile == mobile && p.IsActive)
                .Select(p => (Guid?)p.Id).FirstOrDefaultAsync(ct);
            if (found is { } existing) return existing;
            // The postal code's digits are taken after converting to Latin digits. Exactly 10
            // digits are stored as the postal code; any other nonblank text is kept inside the
            // address instead.
            var name = new string(PersianText.LatinDigits(order.PostalCode).Where(char.IsAsciiDigit).ToArray());
            var address = name.Length == 10 || order.PostalCode.Trim() == "" ? order.Address :
                $"{order.Address}، کد پستی {order.PostalCode.Trim()}";
            return await inner.Run<Guid>(new SaveEntity("parties", null, new()
            {
                ["name"] = string.IsNullOrWhiteSpace(order.CustomerName) ? mobile : order.CustomerName.Trim(),
                ["mobile"] = mobile,
                ["address"] = address,
                ["postalCode"] = name.Length == 10 ? name : "",
                ["isCustomer"] = "1",
                ["isSupplier"] = "0",
                ["isEmployee"] = "0"
            }), ct);
        }
        // The guest is found by its code and created on first need. It is not required to be
        // active.
        var guest = await db.Parties.AsNoTracking().Where(p => p.Code == GuestCode).Select(p => (Guid?)p.Id)
            .FirstOrDefaultAsync(ct);
        return guest ?? await inner.Run<Guid>(new SaveEntity("parties", null, new()
        {
            ["code"] = GuestCode, ["name"] = GuestName, ["isCustomer"] = "1", ["isSupplier"] = "0"
        }), ct);
    }

    // The cash account storefront payments land in; paying without one set up is the owner's to fix.
    private static Guid CashAccount(OnlineStoreSettings ws)
    {
        var account = ws.CashAccountId;
        if (account is null)
            throw new DomainException("حساب صندوق فروشگاه اینترنتی در تنظیمات تعیین نشده است.", "store");
        return account.Value;
    }

    // Resolves every line's good on this site in one round-trip; a row naming none of the given values is
    // simply absent from the answer.
    private async Task<Dictionary<string, Guid>> Items(IEnumerable<string> values, string field, CancellationToken ct)
    {
        // Both sides are reduced by Canon before comparing. Values that become empty never match.
        var wanted = values.Select(StoreCatalog.Canon).Where(v => v != "").ToHashSet();
        // All active goods are read and filtered in memory, because matching goes through Canon
        // rather than a column value.
        var rows = await db.Items.AsNoTracking().Where(i => i.IsActive && i.Kind == ItemKind.Goods)
            .Select(i => new { i.Id, i.Code, i.Barcode }).ToListAsync(ct);
        var map = new Dictionary<string, Guid>();
        foreach (var i in rows)
        {
            var value = StoreCatalog.Canon(field == "barcode" ? i.Barcode : i.Code);
            // When several goods share one value, the first row read wins.
            if (wanted.Contains(value)) map.TryAdd(value, i.Id);
        }
        return map;
    }

    // Books one sale; only a DomainException rejects the order, anything else propagates and leaves the
    // order pending for the next run.
    private async Task HandleOrder(Guid id, CancellationToken ct)
    {
        try
        {
            await using var tx = await db.Database.BeginTransactionAsync(ct);
            var row = await db.StoreOrders.FirstAsync(s => s.Id == id, ct);
            var ws = await settings.Get<OnlineStoreSettings>(ct);
            var lineOrder = Lines(row);
            var usable = lineOrder.Where(l => l.Quantity > 0).ToList();
            if (usable.Count == 0)
                throw new DomainException("این سفارش کالایی ندارد.", "store");
            var matched = await Items(usable.Select(l => l.Sku), ws.SkuField, ct);
            var label = ws.SkuField == "barcode" ? "بارکد" : "کد کالا";
            var lines = usable.Select(l =>
            {
                if (!matched.TryGetValue(StoreCatalog.Canon(l.Sku), out var itemId))
                    throw new DomainException($"کالای سفارش با {label} «{l.Sku.Trim()}» در فاکتور ثبت نشده و برگشت خورد: {l.Name}", "store");
                // The line amount is rounded to whole units, with halves rounded up. For example,
                // 1.5 × 33,333 = 49,999.5, which becomes 50,000.
                var amount = (long)Math.Round(l.Quantity * (decimal)l.UnitPrice, MidpointRounding.AwayFromZero);
                // The discount is kept between 0 and the line amount, so net is never negative.
                var discount = Math.Clamp(l.Discount, 0, amount);
                var net = amount - discount;
                // The tax amount becomes a percentage of net. For example, a tax of 9,000 on a net
                // of 100,000 gives a rate of 9.00. With no tax or a zero net, the rate is 0.
                var rate = l.Tax > 0 && net > 0 ? Math.Round(l.Tax * 100m / net, 2) : 0m;
                return new InvoiceLineDto(itemId, l.Quantity, l.UnitPrice, discount, rate, 0m, "", "", "");
            }).ToList();
            row.PartyId = await AccountFor(row, ct);
            // An unpaid online order is a credit sale to the customer; a paid one is a cash sale posted
            // together with its payment.
            var note = $"سفارش {row.Number}" + (row.Note == "" ? "" :
                $" -- {row.Note}");
            var invoiceId = await inner.Run<Guid>(new SaveInvoice(new(
                null, InvoiceKind.Sale, row.Date, row.PartyId, ws.WarehouseId, lines,
                Term: row.Paid ? PaymentTerm.Cash : PaymentTerm.Credit,
                Shipping: Math.Max(0, row.Shipping), HeaderDiscount: Math.Max(0, -row.Shipping), Notes: note)), ct);
            // The total is read back after saving so the payment matches the invoice, including
            // shipping.
            var total = await db.Invoices.Where(i => i.Id == invoiceId).Select(i => i.Total).FirstAsync(ct);
            await inner.Run<Done>(new PostInvoice(invoiceId, row.Paid ? new[] { new PaymentLineDto(
                        PaymentMethod.Cash, total, CashAccount(ws), row.Reference) } : null), ct);
            row.Status = StoreOrderStatus.Booked;
            row.InvoiceId = invoiceId;
            row.Error = "";
            await db.SaveChangesAsync(ct);
            await tx.CommitAsync(ct);
        }
        catch (DomainException ex)
        {
            // Nothing partial may remain; the order becomes the owner's to read.
            db.ChangeTracker.Clear();
            // The order is re-read fresh so that only the rejection is saved, outside the
            // rolled-back transaction.
            var row = await db.StoreOrders.FirstAsync(s => s.Id == id, ct);
            row.Status = StoreOrderStatus.Refused;
            row.Error = ex.Message;
            db.Notifications.Add(new()
            {
                Level = NotificationLevel.Warning, Title = "فروشگاه اینترنتی",
                Message = $"سفارش {row.Number} ثبت نشد. {ex.Message}",
                RefType = "StoreOrder", RefId = ((Entity)row).Id
            });
            await db.SaveChangesAsync(ct);
        }
        finally { db.ChangeTracker.Clear(); }
    }

    // Settles a customer's payment or return for a storefront order. An event whose order has not arrived
    // yet stays queued. The event row is loaded inside the transaction, so its handled flag commits with
    // the rest.
    private async Task HandleEvent(Guid id, CancellationToken ct)
    {
        try
        {
            await using var tx = await db.Database.BeginTransactionAsync(ct);
            var sync = await db.StoreOrderEvents.FirstAsync(e => e.Id == id, ct);
            var row = await db.StoreOrders.FirstOrDefaultAsync(s => s.Id == sync.OrderId, ct);
            // Returning here disposes the transaction without committing and leaves the handled
            // flag unset, so the event is picked up again on a later run, once its order has
            // arrived.
            if (row == null) return;
            var ws = await settings.Get<OnlineStoreSettings>(ct);
            switch (sync.Kind)
            {
                case StoreEventKind.Paid:
                    // A pending or rejected order has no invoice yet, so the flag alone is enough.
                    // The invoice is later posted as a cash sale.
                    if (row.Status is StoreOrderStatus.Waiting or StoreOrderStatus.Refused) row.Paid = true;
                    else if (row != null && row.Status == StoreOrderStatus.Booked && !row.Paid &&
                        row.InvoiceId is { } due)
                    {
                        var invoice = await db.Invoices.AsNoTracking().FirstAsync(i => i.Id == due, ct);
                        var settled = await db.InvoiceSettlements.Where(x => x.InvoiceId == due)
                            .SumAsync(x => (long?)x.Amount, ct) ?? 0;
                        // Only what is still owed is received. For example, a total of 1,200,000
                        // with 200,000 already settled gives a receipt of 1,000,000. If nothing is
                        // owed, only the flag is set.
                        var paid = invoice.Total - settled;
                        if (paid > 0)
                            await inner.Run<Guid>(new SaveTreasuryDoc(new(
                                TreasuryKind.Receipt, clock.Today, invoice.PartyId, null, null,
                                $"فروشگاه اینترنتی {row.Number}",
                                new[] { new PaymentLineDto(PaymentMethod.Cash, paid, CashAccount(ws), sync.Reference) },
                                new[] { new SettlementDto(due, paid) })), ct);
                        row.Paid = true;
                    }
                    break;
                case StoreEventKind.Cancelled:
                    if (row.Status is StoreOrderStatus.Waiting or StoreOrderStatus.Refused)
                    {
                        row.Status = StoreOrderStatus.Cancelled;
                        row.Error = "";
                    }
                    else if (row != null && row.Status == StoreOrderStatus.Booked && row.InvoiceId is { } origin &&
                        row.ReturnInvoiceId is null)
                    {
                        var invoiceId = await inner.Run<Guid>(new ConvertInvoice(origin, InvoiceKind.SaleReturn), ct);
                        var total = await db.Invoices.Where(i => i.Id == invoiceId).Select(i => i.Total).FirstAsync(ct);
                        // The refund is paid out only when the sale was paid. Otherwise the return
                        // reduces what the customer owes.
                        IReadOnlyList<PaymentLineDto>? money = row.Paid ?
                            new[] { new PaymentLineDto(PaymentMethod.Cash, total, CashAccount(ws), sync.Reference) } :
                            null;
                        await inner.Run<Done>(new PostInvoice(invoiceId, money), ct);
                        row!.ReturnInvoiceId = invoiceId;
                        row.Status = StoreOrderStatus.Cancelled;
                    }
                    break;
            }
            // The handled flag is set only after the matching branch succeeded, and it commits in
            // the same transaction.
            sync.Handled = true;
            await db.SaveChangesAsync(ct);
            await tx.CommitAsync(ct);
        }
        catch (DomainException ex)
        {
            // No partial lands, but the event becomes the owner's to read.
            db.ChangeTracker.Clear();
            var failed = await db.StoreOrderEvents.FirstAsync(e => e.Id == id, ct);
            failed.Error = ex.Message;
            db.Notifications.Add(new()
            {
                Level = NotificationLevel.Warning, Title = failed.Kind == StoreEventKind.Cancelled ?
                    "فروشگاه اینترنتی (برگشت)" : "فروشگاه اینترنتی (پرداخت)",
                Message = $"برای سفارش {await db.StoreOrders.Where(s => s.Id == failed.OrderId).Select(s => s.Number).FirstOrDefaultAsync(ct)}: {ex.Message}",
                RefType = "StoreOrder", RefId = failed.OrderId
            });
            await db.SaveChangesAsync(ct);
        }
        finally { db.ChangeTracker.Clear(); }
    }
}
