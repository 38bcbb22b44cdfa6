/*
 * Generates demo trading activity for the company by sending requests through ExecuteRequest:
 * credit sales, customer receipts against open invoices, a sales return followed by a restock
 * purchase, and saves of batch item names. The methods share the random generator, the product and
 * party lists, and local tracking state (cashBalance, receivedCheques, bounceFlagged,
 * nextReceivedChequeNumber). Each invoice is first saved as a draft, its total is read back from
 * the server, and only then is it posted with any payments sized from that total.
 */
using Schema;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using PaymentMethod = Soldalin.Domain.PaymentMethod;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    /// <summary>
    /// Builds and posts one credit sale for the customer on the given date; filterLines switches
    /// from a random batch of 6 to 9 sellable products, ordered by stock ratio first, to every
    /// product passing the serial-prefix test.
    /// </summary>
    private async Task PostCreditSaleAsync(DateOnly date, Guid customerId, bool filterLines)
    {
        var candidates = filterLines
            ? products.Where(DelegateCache.Instance.TestSerialPrefixB).ToList()
            : products.Where(DelegateCache.Instance.TestSellable).OrderBy(ComputeStockRatio).ThenBy(RandomQuantity)
                .Take(random.Next(6, 10)).ToList();
        var lines = candidates.Select(BuildSaleLine).ToList();

        // The invoice is saved as a draft with 30-day credit terms; its total is computed by the
        // server, so it is read back before any payment is sized from it.
        var invoiceId = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, date, customerId, storeId,
            lines, PaymentTerm.Credit, date.AddDays(30), null, 0, 0, null, decimal.Zero, 0, null,
            StringTable.GetString4633(), null)));
        var total = (await ExecuteRequest(new GetInvoice(invoiceId))).Total;

        IReadOnlyList<PaymentLineDto>? payments = null;
        // On average one sale in three gets a bank-transfer payment of about a third of the total
        // at posting; otherwise payments stays null and the invoice remains fully open on credit.
        if (random.Next(3) == 0)
            payments = [new PaymentLineDto(PaymentMethod.BankTransfer, total / 3 / ScaleByTen(1000) * ScaleByTen(1000),
                bankAccountId, StringTable.GetString2766(), null, null, null)];

        await ExecuteRequest(new PostInvoice(invoiceId, payments, null, null));
    }

    /// <summary>
    /// Saves each batch item's name plus one fixed extra field under the entity type from
    /// StringTable; the other tuple elements are ignored here.
    /// </summary>
    private async Task SaveBatchItemsAsync()
    {
        foreach (var (item, _, _, _) in batchItems)
            await ExecuteRequest(new SaveEntity(StringTable.GetString1334(), item.Id, new Dictionary<string, string?>
            {
                [StringTable.GetString1465()] = item.Name, [StringTable.GetString1519()] = StringTable.GetString1799()
            }));
    }

    /// <summary>
    /// Settles at most one open invoice per call: parties are visited in random order, the first
    /// with a positive collectable amount gets a single receipt, and the method returns. If no
    /// party qualifies, nothing is written.
    /// </summary>
    private async Task CollectReceiptAsync(DateOnly date, bool forceCheque)
    {
        foreach (var partyId in partyIds.Append(primaryPartyId).Append(secondaryPartyId).OrderBy(RandomCount))
        {
            var open = await ExecuteRequest(new GetOpenInvoices(partyId, true));
            if (open.Count == 0) continue;
            // Picks the party's earliest open invoice by GetOpenInvoiceDate; due is the part not
            // yet settled.
            var invoice = open.OrderBy(DelegateCache.Instance.GetOpenInvoiceDate).First();
            var due = invoice.Total - invoice.Settled;
            // Collects either the full balance or half of it, scaled through ScaleByTen(1000); a
            // zero or negative result moves on to the next party instead of issuing an empty
            // receipt.
            var amount = (random.Next(2) == 0 ? due : due / 2) / ScaleByTen(1000) * ScaleByTen(1000);
            if (amount <= 0) continue;

            // 0 is cheque, 1 bank transfer and 2 cash, equally likely unless forceCheque pins it
            // to cheque.
            var method = forceCheque ? 0 : random.Next(3);
            PaymentLineDto line;
            if (method == 0)
            {
                // Cheque numbers come from a running counter, so each received cheque gets a
                // distinct number; the due date falls 15 to 49 days after the receipt date.
                var number = ToInvariantText(nextReceivedChequeNumber++);
                var dueDate = date.AddDays(random.Next(15, 50));
                line = new PaymentLineDto(PaymentMethod.Cheque, amount, null, StringTable.GetString361(),
                    new ChequeDto(number,
                        PickRandom(new[]
                        {
                            StringTable.GetString4533(), StringTable.GetString4487(), StringTable.GetString4634(),
                            StringTable.GetString4582(), StringTable.GetString4499()
                        }),
                        dueDate, InstrumentType.Cheque, StringTable.GetString361(), StringTable.GetString361(), null,
                        BuildPaddedCode(number)),
                    null, null);
                // Only one cheque is ever flagged: the first one from the party at index 12, while
                // bounceFlagged is still false.
                var flagged = partyId == partyIds[12] && !bounceFlagged;
                // The flag check above needs partyIds to hold at least 13 entries whenever a
                // cheque is taken, or the index throws.
                bounceFlagged |= flagged;
                receivedCheques.Add(new ChequeRecord(number, dueDate, flagged));
            }
            else
                line = method == 1
                    ? new PaymentLineDto(PaymentMethod.BankTransfer, amount, bankAccountId,
                        ToInvariantText(random.Next(1000000, 9999999)), null, null, null)
                    : new PaymentLineDto(PaymentMethod.Cash, amount, cashBoxId, StringTable.GetString361(), null, null, null);

            // Cash receipts add to cashBalance, and the cash refund for a return subtracts from it,
            // so it tracks the net cash taken in.
            if (method == 2) cashBalance += amount;

            // The receipt carries the single payment line and one settlement that allocates the
            // whole amount to the chosen invoice, with the invoice number appended to the
            // description.
            await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Receipt, date, partyId, null, null,
                StringTable.GetString4635() + invoice.Number, [line], [new SettlementDto(invoice.Id, amount)])));
            return;
        }
    }

    /// <summary>
    /// Returns one unit from the first returnable cash sale, if there is one, and refunds it in
    /// cash. It then posts a two-unit credit purchase from the first supplier for the product with
    /// the highest stock among those the context filter accepts.
    /// </summary>
    private async Task ReturnAndRestockAsync(DateOnly date)
    {
        var context = new ReturnContext { Company = this };
        // When no sale matches, FirstOrDefault yields the default tuple, whose Guid.Empty id skips
        // the return block.
        var (sourceInvoiceId, targetItem, customerId) = cashSales.FirstOrDefault(DelegateCache.Instance.IsReturnableSale);
        context.TargetItem = targetItem;

        if (sourceInvoiceId != Guid.Empty)
        {
            var sourceLine = (await ExecuteRequest(new GetInvoice(sourceInvoiceId))).Lines.First(context.TestLineItem);
            // The return references the source invoice and reuses its unit price. The per-unit
            // discount is the line discount divided by the quantity cast to long, with a floor of
            // 1: for example, 300 over 3 units gives 100, while a quantity of 0.5 casts to 0 and
            // divides by 1 instead of by zero.
            var returnId = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.SaleReturn, date, customerId, storeId,
                [new InvoiceLineDto(context.TargetItem.Id, decimal.One, sourceLine.UnitPrice,
                    sourceLine.Discount / Math.Max(1L, (long)sourceLine.Quantity), null, null,
                    StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)],
                PaymentTerm.Cash, null, null, 0, 0, null, decimal.Zero, 0, null, StringTable.GetString4636(), sourceInvoiceId)));
            var total = (await ExecuteRequest(new GetInvoice(returnId))).Total;
            // The refund equals the server-computed return total, and the same amount is taken
            // from the locally tracked cashBalance; local stock for the item then rises by one.
            await ExecuteRequest(new PostInvoice(returnId,
                [new PaymentLineDto(PaymentMethod.Cash, total, cashBoxId, StringTable.GetString361(), null, null, null)],
                null, null));
            cashBalance -= total;
            AddBalance(context.TargetItem, storeId, decimal.One);
        }

        // First throws if no product passes the filter.
        var restock = products.Where(context.TestStockableAbove4).OrderByDescending(context.GetStockQuantity).First();
        // Local stock for the restocked product is lowered by 2 before the purchase of 2 units at
        // its cost is saved and posted.
        AddBalance(restock, storeId, -2m);
        var purchaseId = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Purchase, date, supplierIds[0], storeId,
            [new InvoiceLineDto(restock.Id, 2m, restock.Cost, 0, null, null,
                StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)],
            PaymentTerm.Credit, null, null, 0, 0, null, decimal.Zero, 0, null, StringTable.GetString4637(), null)));
        await ExecuteRequest(new PostInvoice(purchaseId, null, null, null));
    }
}
