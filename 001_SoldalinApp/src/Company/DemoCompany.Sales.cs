/*
 * Generates demo sales activity for a sample company and stores its initial settings through
 * application requests. PostSaleAsync picks a customer, warehouse and in-stock products and saves
 * a sale invoice. It then reads the invoice back for its total and posts it with payment lines.
 * Stock balances, cashBalance, cashSales and serialSales are kept locally so later demo steps stay
 * consistent with what was sold. SellBatchItemsAsync sells from batch-tracked items using
 * jitterRandom, and SaveSettingsAsync writes four settings groups.
 */
using Schema;

using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
///   بانک اطلاعاتی نمونهٔ یک شرکت + لاگین آن.
/// </summary>
public sealed partial class DemoCompany
{
    /// <summary>
    ///   ثبت صورت‌حساب فروش یک شرکت نمونه.
    /// </summary>
    public async Task PostSaleAsync(DateOnly Date)
    {
        Guid customerId = this.PickCustomerId();

        // Two designated parties are big customers: they need more stock, get a price list, a
        // reduced price on big items and fewer payment options.
        bool big = customerId == this.primaryPartyId || customerId == this.secondaryPartyId;
        // Stock is taken from the second warehouse only after items went there, and then only about
        // one time in six.
        Guid TargetId = this.transferredItemIds.Count > 0 && this.random.Next(6) == 0 ? this.secondWarehouseId : this.storeId;

        // Big customers only consider products with a balance of at least 10 in the chosen
        // warehouse; others need at least 1.
        List<StockItem> candidates = this.products.Where(r => this.GetBalance(r, TargetId) >= (big ? 10 : 1)).ToList();
        List<InvoiceLineDto> InvoiceLines = [];
        bool hasBig = false;

        // Shuffles by random sort keys and takes one line with probability 7/10, otherwise two;
        // fewer candidates simply give fewer lines.
        foreach (StockItem row in candidates.OrderBy(_ => this.random.Next()).Take(this.random.Next(10) < 7 ? 1 : 2))
        {
            // Big or serial items always sell one unit; others sell 1 to 3, capped by the balance
            // (a draw of 3 with balance 2 sells 2). The local balance is reduced at once so later
            // sales see it.
            int qty = row.Big || row.Serial ? 1 : (int)Math.Min(this.random.Next(1, 4), this.GetBalance(row, TargetId));
            this.AddBalance(row, TargetId, -qty);
            // One line in five gets a discount of 2 to 5 percent, floored to a multiple of
            // ScaleByTen(1000); price 250,000 and qty 2 with a draw of 3 gives 500,000/100*3 =
            // 15,000 before flooring.
            long discount = this.random.Next(5) == 0 ? row.Price * qty / 100 * this.random.Next(2, 6) / ScaleByTen(1000) * ScaleByTen(1000) : 0;

            // Big customers buying a big item pay 94 percent, dividing first: 1,234,567 becomes
            // 12,345*94 = 1,160,430.
            InvoiceLines.Add(new InvoiceLineDto(row.Id, qty, big && row.Big ? row.Price / 100 * 94 : row.Price, discount, null, null, StringTable.GetString361(), this.PeekSerials(row, qty, TargetId), StringTable.GetString361(), null));
            hasBig |= row.Big;

            // Recorded with an empty invoice id because the invoice does not exist yet; the loop
            // at the end fills it in.
            if (row.Serial && !big)
                this.serialSales.Add((Guid.Empty, customerId, Date, row));
        }

        // No in-stock candidates means no invoice is saved at all.
        if (InvoiceLines.Count == 0)
            return;

        // Half the time a big item is sold, the featured item is added at its list price.
        if (hasBig && this.random.Next(2) == 0)
            InvoiceLines.Add(new InvoiceLineDto(this.featuredItem.Id, 1, this.featuredItem.Price, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null));

        // Prepaid and flagged change only the invoice fields passed to SaveInvoice below.
        bool prepaid = hasBig && this.random.Next(3) == 0;
        bool flagged = this.random.Next(10) == 0;
        // Big customers get GetString4639 one time in three and GetString4638 otherwise; others
        // split 42, 26, 22 and 10 percent.
        string paymentChoice = big ? this.random.Next(3) == 0 ? StringTable.GetString4639() : StringTable.GetString4638() :
            this.random.NextDouble() switch
            {
                < 0.42 => StringTable.GetString389(),
                < 0.68 => StringTable.GetString4639(),
                < 0.9 => StringTable.GetString4638(),
                _ => StringTable.GetString4640()
            };
        // The two choices that leave money owed make the invoice an installment sale, due 30 days
        // after Date.
        PaymentTerm term = paymentChoice == StringTable.GetString4638() || paymentChoice == StringTable.GetString4640() ? PaymentTerm.Installment : PaymentTerm.Cash;

        Guid invoiceId = await this.ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, Date, customerId, TargetId, InvoiceLines, term, term == PaymentTerm.Installment ? Date.AddDays(30) : null,
            big ? this.priceListId : null, this.random.Next(12) == 0 ? ScaleByTen(500000) : 0, prepaid ? ScaleByTen(600000) : 0,
            flagged ? this.employeePartyId : null, flagged ? 2 : 0, 0, prepaid ? this.brokerPartyId : null, prepaid ? StringTable.GetString4641() : StringTable.GetString361(), null)));

        // The total is computed by the application, so the invoice is read back before payment
        // amounts can be set.
        InvoiceView invoice = await this.ExecuteRequest(new GetInvoice(invoiceId));

        // GetString4638 yields no payment lines, so that invoice is posted fully unpaid;
        // GetString4640 pays half the total, floored to a multiple of ScaleByTen(1000).
        IReadOnlyList<PaymentLineDto>? payment = paymentChoice switch
        {
            var k when k == StringTable.GetString389() => [new PaymentLineDto(PaymentMethod.Cash, invoice.Total, this.cashBoxId, StringTable.GetString361(), null, null, null)],

            var k when k == StringTable.GetString4639() => [new PaymentLineDto(PaymentMethod.CardPos, invoice.Total, this.secondBankAccountId, ToInvariantText(this.random.Next(100000, 999999)), null, null, null)],

            var k when k == StringTable.GetString4640() => [new PaymentLineDto(PaymentMethod.Cash, invoice.Total / 2 / ScaleByTen(1000) * ScaleByTen(1000), this.cashBoxId, StringTable.GetString361(), null, null, null)],

            _ => null
        };

        await this.ExecuteRequest(new PostInvoice(invoiceId, payment, null, null));

        if (paymentChoice == StringTable.GetString389())
        {
            // Only the full cash choice adds the invoice to cashSales, paired with the first big
            // product in the list.
            this.cashBalance += invoice.Total;
            this.cashSales.Add((invoiceId, this.products.First(r => r.Big), customerId));
        }

        // Uses the same floored half as the payment line so cashBalance matches what was posted.
        if (paymentChoice == StringTable.GetString4640())
            this.cashBalance += invoice.Total / 2 / ScaleByTen(1000) * ScaleByTen(1000);

        // Every placeholder entry added during this call now receives the saved invoice id.
        for (int i = 0; i < this.serialSales.Count; i++)
            if (this.serialSales[i].InvoiceId == Guid.Empty)
                this.serialSales[i] = (invoiceId, this.serialSales[i].CustomerId, this.serialSales[i].Date, this.serialSales[i].Item);
    }

    /// <summary>
    ///   ثبت فروش سریع یک شرکت نمونه.
    /// </summary>
    private async Task SellBatchItemsAsync(DateOnly Date, bool QuickSale = false)
    {
        // Quick sales never carry a batch code on their lines; normal sales do half the time.
        bool cash = !QuickSale && this.jitterRandom.Next(2) == 0;
        List<InvoiceLineDto> lines = [];

        // One or two batch items are chosen in random order.
        foreach ((StockItem row, string batch, int left, int age) in this.batchItems.OrderBy(_ => this.jitterRandom.Next()).Take(this.jitterRandom.Next(1, 3)))
        {
            // Items with no batch live on Date are skipped, which can leave no lines.
            StockBatch? sup = this.LiveBatches(row, Date).FirstOrDefault();

            if (sup is null)
                continue;

            // Items whose batch value equals GetString4474 sell 2 to 8 units, others 1 to 2, never
            // more than the batch has left.
            decimal qty = Math.Min(batch == StringTable.GetString4474() ? this.jitterRandom.Next(2, 9) : this.jitterRandom.Next(1, 3), sup.Left);

            // The batch is reduced locally so later sales cannot oversell it.
            sup.Left -= qty;
            lines.Add(new InvoiceLineDto(row.Id, qty, row.Price, 0, 10, 0, StringTable.GetString361(), StringTable.GetString361(), cash ? sup.Batch : StringTable.GetString361(), null));
        }

        if (lines.Count == 0)
            return;

        if (QuickSale)
        {
            // Each line total is floored to a multiple of 1000 before summing. This sum is both
            // the settlement amount and the cashBalance increase.
            long lineSum = lines.Sum(l => (long)(l.UnitPrice * l.Quantity) / 1000 * 1000);

            // The quick sale is paid in full in cash at the cash box.
            await this.ExecuteRequest(new global::Soldalin.App.Sales.QuickSale(lines, [new PaymentLineDto(PaymentMethod.Cash, lineSum, this.cashBoxId, StringTable.GetString361(), null, null, null)], null, 0, this.cashBoxId));
            this.cashBalance += lineSum;
        }
        else
        {
            // A normal sale goes to a random party from the store warehouse as a cash invoice.
            Guid invoiceId = await this.ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, Date, this.partyIds[this.jitterRandom.Next(this.partyIds.Count)], this.storeId, lines, PaymentTerm.Cash, null, null, 0, 0, null, 0, 0, null, StringTable.GetString361(), null)));
            InvoiceView invoice = await this.ExecuteRequest(new GetInvoice(invoiceId));

            // Pays the exact invoice total read back, and cashBalance grows by the same amount.
            await this.ExecuteRequest(new PostInvoice(invoiceId, [new PaymentLineDto(PaymentMethod.Cash, invoice.Total, this.cashBoxId, StringTable.GetString361(), null, null, null)], null, null));
            this.cashBalance += invoice.Total;
        }
    }

    /// <summary>
    ///   تنظیمات اولیهٔ یک شرکت نمونه.
    /// </summary>
    public async Task SaveSettingsAsync()
    {
        // Each call saves one settings group, named by its first argument, with a key-to-value
        // map; the four groups are saved in sequence.
        await this.ExecuteRequest(new SaveSettingsValues(StringTable.GetString2423(), new Dictionary<string, string>
        {
            [StringTable.GetString1465()] = StringTable.GetString3010(),
            [StringTable.GetString2426()] = StringTable.GetString3010(),
            [StringTable.GetString4642()] = StringTable.GetString2697(),
            [StringTable.GetString1472()] = StringTable.GetString4643(),
            [StringTable.GetString1476()] = StringTable.GetString4644(),
            [StringTable.GetString1483()] = StringTable.GetString4645(),
            [StringTable.GetString2431()] = StringTable.GetString4646()
        }));

        await this.ExecuteRequest(new SaveSettingsValues(StringTable.GetString362(), new Dictionary<string, string>
        {
            [StringTable.GetString2491()] = StringTable.GetString1341(),
            [StringTable.GetString2471()] = StringTable.GetString4647(),
            [StringTable.GetString2473()] = StringTable.GetString4648()
        }));

        await this.ExecuteRequest(new SaveSettingsValues(StringTable.GetString2501(), new Dictionary<string, string>
        {
            [StringTable.GetString2516()] = StringTable.GetString1343(),
            [StringTable.GetString2511()] = StringTable.GetString4649()
        }));

        await this.ExecuteRequest(new SaveSettingsValues(StringTable.GetString2526(), new Dictionary<string, string>
        {
            [StringTable.GetString2528()] = StringTable.GetString1799(),
            [StringTable.GetString1672()] = StringTable.GetString2532(),
            [StringTable.GetString2534()] = StringTable.GetString2532()
        }));
    }
}
