using Microsoft.EntityFrameworkCore;
using Soldalin.App.Inventory;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
    /// <summary>
    /// Posts a draft invoice: each goods line moves its stock (batches and serials included) and
    /// keeps its cost, the voucher is written, and a sale gets its warranties, handover jobs and,
    /// when the tax system is on, its tax document. Payments taken now become one receipt (or
    /// payment) settling this invoice; a plan turns the sale into installments; a due date makes it
    /// a credit sale due that day. Nothing is saved before the whole posting is in place.
    /// </summary>
    public async Task Post(Guid id, IReadOnlyList<PaymentLineDto>? payments, InstallmentPlanDto? plan,
        CancellationToken ct, DateOnly? dueDate = null)
    {
        var invoice = await dbContext.Invoices.FirstOrDefaultAsync(x => x.Id == id, ct)
                      ?? throw new NotFoundException("فاکتور یافت نشد.");
        if (invoice.Status != InvoiceStatus.Draft)
            throw new DomainException("فقط فاکتور پیش‌نویس قابل ثبت است.", RuleDescriptions.Vouchers);
        // Proformas and orders carry no accounting and move no stock; they are converted instead.
        if (!InvoiceKinds.IsFinancial(invoice.Kind))
            throw new DomainException($"{InvoiceKinds.Title(invoice.Kind)} ثبت حسابداری ندارد.", RuleDescriptions.Vouchers);

        var lines = await dbContext.InvoiceLines.Where(x => x.InvoiceId == id).OrderBy(x => x.Row).ToListAsync(ct);
        var itemIds = lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await dbContext.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        var warehouseId = invoice.WarehouseId ?? await SystemParties.DefaultWarehouse(dbContext, ct);
        var movement = MovementKind(invoice.Kind);
        var memo = InvoiceKinds.Title(invoice.Kind) + " " + invoice.Number;

        // Gross is quantity times price, as the calculator sums it into the subtotal; net is what
        // is left of the line after both discounts, before VAT and toll.
        long goodsGross = 0, serviceGross = 0, goodsCost = 0, serviceNet = 0;
        foreach (var l in lines)
        {
            var item = items[l.ItemId];
            var gross = (long)Math.Round(l.Quantity * l.UnitPrice, MidpointRounding.AwayFromZero);
            if (item.Kind == ItemKind.Service)
            {
                serviceGross += gross;
                serviceNet += NetLineAmount(l);
                continue;
            }
            goodsGross += gross;
            if (item.TrackSerial) SerialLedger.ForLine(item.Name, l.Serials, l.Quantity);

            if (InvoiceKinds.StockSign(invoice.Kind) > 0)
            {
                // A purchase comes in at its net price; a return comes back at the cost it left at.
                l.Cost = invoice.Kind == InvoiceKind.Purchase
                    ? NetLineAmount(l)
                    : await LineCostAsync(l, warehouseId, invoice, ct);
                await stockService.Receive(item.Id, warehouseId, l.Quantity, l.Cost, invoice.Date, movement,
                    invoice.Id, l.Id, memo, l.BatchNumber, l.ExpiryDate, ct);
            }
            else
            {
                long cost = 0;
                foreach (var (batch, qty) in await SplitBatchesAsync(item, l, warehouseId, invoice, ct))
                    cost += await stockService.Issue(item.Id, warehouseId, qty, invoice.Date, movement,
                        invoice.Id, l.Id, memo, batch, ct);
                l.Cost = cost;
            }
            goodsCost += l.Cost;
            await MoveSerialStockAsync(invoice, l, item, warehouseId, movement, ct);
        }

        // Freight on a purchase is booked with the services, so stock keeps its net value.
        var voucherLines = await BuildVoucherLinesAsync(invoice, lines, goodsGross, serviceGross, goodsCost, goodsCost,
            serviceNet + (invoice.Kind == InvoiceKind.Purchase ? invoice.Shipping : 0), ct);
        var source = invoice.Kind switch
        {
            InvoiceKind.Purchase or InvoiceKind.PurchaseReturn => VoucherSource.PurchaseInvoice,
            InvoiceKind.Waste => VoucherSource.Stock,
            _ => VoucherSource.SalesInvoice,
        };
        var voucher = await voucherWriter.Write(invoice.Date, source, invoice.Id, memo, voucherLines, ct);

        invoice.VoucherId = voucher.Id;
        invoice.CostTotal = goodsCost;
        invoice.Status = InvoiceStatus.Posted;
        if (dueDate is { } due)
        {
            invoice.Term = PaymentTerm.Credit;
            invoice.DueDate = due;
        }

        if (invoice.Kind == InvoiceKind.Sale)
        {
            await installmentPlanner.AddWarranties(invoice, lines, items, ct);
            var party = await dbContext.Parties.AsNoTracking().FirstAsync(p => p.Id == invoice.PartyId, ct);
            foreach (var l in lines.Where(l => items[l.ItemId].Handover != HandoverKind.None))
                dbContext.HandoverJobs.Add(new HandoverJob
                {
                    InvoiceId = invoice.Id, InvoiceLineId = l.Id, PartyId = invoice.PartyId, ItemId = l.ItemId,
                    Kind = items[l.ItemId].Handover, Status = HandoverStatus.Waiting, ItemName = items[l.ItemId].Name,
                    Quantity = l.Quantity, Address = party.Address, Mobile = party.Mobile, Serials = l.Serials,
                });
        }

        // Sales and their returns go to the tax portal; subject 4 marks a return.
        if (invoice.Kind is InvoiceKind.Sale or InvoiceKind.SaleReturn
            && (await settingsStore.Get<TaxSystemSettings>(ct)).Enabled)
        {
            dbContext.TaxDocuments.Add(new TaxDocument
            {
                InvoiceId = invoice.Id, Status = TaxDocStatus.Queued,
                Subject = invoice.Kind == InvoiceKind.SaleReturn ? 4 : 1,
            });
            invoice.TaxStatus = TaxDocStatus.Queued;
        }

        // Money taken now: received on a sale or a purchase return, paid out otherwise. The
        // treasury document saves the posting together with itself.
        if (payments is { Count: > 0 })
        {
            var receipt = invoice.Kind is InvoiceKind.Sale or InvoiceKind.PurchaseReturn;
            await treasuryPoster.Create(new TreasuryDocDto(receipt ? TreasuryKind.Receipt : TreasuryKind.Payment,
                invoice.Date, invoice.PartyId, null, null, memo, payments,
                [new SettlementDto(invoice.Id, payments.Sum(p => p.Amount))]), null, ct);
        }

        await dbContext.SaveChangesAsync(ct);

        // The plan needs the invoice posted; it saves itself.
        if (plan is not null)
            await installmentPlanner.Create(invoice, plan, ct);
    }

    /// <summary>The stock movement an invoice kind files.</summary>
    private static StockMovementKind MovementKind(InvoiceKind kind) => kind switch
    {
        InvoiceKind.Purchase => StockMovementKind.Purchase,
        InvoiceKind.PurchaseReturn => StockMovementKind.PurchaseReturn,
        InvoiceKind.SaleReturn => StockMovementKind.SaleReturn,
        InvoiceKind.Waste => StockMovementKind.Waste,
        _ => StockMovementKind.Sale,
    };
}

/// <summary>Codes the invoice poster refuses with.</summary>
public static class RuleDescriptions
{
    public const string Vouchers = "[RuleDescriptions.Vouchers]";
}
