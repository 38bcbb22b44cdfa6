/*
 * Seeds the demo's closing business day by sending request DTOs through ExecuteRequest. The
 * requests are quick sales, a serial-tracked sale, a credit sale sized from database stock, a
 * received cheque, batch sales, a purchase, more credit sales and restaurant table orders.
 * AddBalance lowers the local balance for storeId before each sale that takes stock from that
 * store. Steps run one after another; one table order is billed from a total read back after
 * saving, and SeedUsersAsync runs last.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    public async Task SeedClosingDayAsync()
    {
        var catalog = products.Where(IsSmallSellable).ToList();
        // Runs up to six sales and none when no product qualifies; n % catalog.Count cycles, so
        // with four items n = 4 reuses item 0.
        for (int n = 0; n < 6 && catalog.Count > 0; n++)
        {
            var d = catalog[n % catalog.Count];
            // Quantity alternates 1, 2, 1, 2 as n goes from 0 to 5.
            int qtyD = 1 + n % 2;
            AddBalance(d, storeId, -qtyD);
            // Only n = 1 and n = 4 pay by cheque, into the second bank account with numbers 400101
            // and 400104; the rest pay cash into the cash box.
            bool cheque = n % 3 == 1;
            // Integer division runs before the multiply, so price 1234 with quantity 2 gives 2468
            // / 100 = 24, then 24 * 110 = 2640.
            await ExecuteRequest(new QuickSale([new InvoiceLineDto(d.Id, qtyD, d.Price, 0, 10, 0, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], [new PaymentLineDto(cheque ? PaymentMethod.Cheque : PaymentMethod.Cash, d.Price * qtyD / 100 * 110, cheque ? secondBankAccountId : cashBoxId, cheque ? ToInvariantText(400100 + n) : StringTable.GetString361(), null)], null, 0, cashBoxId));
        }
        // First throws when no product matches, so the seed expects at least one item with serial
        // stock; PeekSerials supplies one serial from storeId.
        var seat = products.First(HasSerialStock);
        AddBalance(seat, storeId, -1);
        await ExecuteRequest(new QuickSale([new InvoiceLineDto(seat.Id, 1, seat.Price, 0, 10, 0, StringTable.GetString361(), PeekSerials(seat, 1, storeId), StringTable.GetString361(), null)], [new PaymentLineDto(PaymentMethod.Cheque, seat.Price / 100 * 110, secondBankAccountId, StringTable.GetString4659(), null)], null, 0, cashBoxId));
        var auto = products.First(DelegateCache.Instance.TestNameD);
        await using (var db = await databaseFactory.CreateDbContextAsync(cancellation))
        {
            // Sums quantities across every StockBalances row for the item, not only storeId, read
            // without change tracking.
            var onHand = await db.StockBalances.AsNoTracking().Where(b => b.ItemId == auto.Id).Select(b => b.Quantity).ToListAsync(cancellation);
            // Takes the smaller of the local balance and the database total minus 7; with balance
            // 20 and total 15 this is min(20, 8) = 8.
            int take = (int)Math.Min(GetBalance(auto, storeId), onHand.Sum() - 10 + 3);
            if (take > 0)
            {
                AddBalance(auto, storeId, -take);
                // The credit sale is saved, then posted with the returned id, dated periodEnd and
                // due 30 days later.
                var invoiceId = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, periodEnd, secondaryPartyId, storeId, [new InvoiceLineDto(auto.Id, take, auto.Price, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], PaymentTerm.Credit, periodEnd.AddDays(30), null, 0, 0, null, 0, 0, null, StringTable.GetString4660(), null)));
                await ExecuteRequest(new PostInvoice(invoiceId, null, null, null));
            }
        }
        // nextReceivedChequeNumber is incremented before use, so the cheque number and its padded code share the
        // same new value.
        await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Receipt, periodEnd, partyIds[5], null, null, StringTable.GetString4661(), [new PaymentLineDto(PaymentMethod.Cheque, ScaleByTen(45_000_000), null, StringTable.GetString361(), new ChequeDto(ToInvariantText(++nextReceivedChequeNumber), StringTable.GetChequeBank(), periodEnd.AddDays(3), InstrumentType.Cheque, StringTable.GetString361(), StringTable.GetString361(), null, BuildPaddedCode(ToInvariantText(nextReceivedChequeNumber))), null, null)], null)));
        for (int n = 0; n < 2; n++)
        {
            // Two quick sales of batch items on the period end.
            await SellBatchItemsAsync(periodEnd, true);
        }
        // batchItems[1] gets a fresh batch code with expiry 720 days out, while batchItems[0] is
        // bought without one.
        var batchItem = batchItems[1].Item1;
        var bulkItem = batchItems[0].Item1;
        // The purchase is only saved; no PostInvoice call follows it here.
        await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Purchase, periodEnd, supplierIds[0], storeId, [new InvoiceLineDto(batchItem.Id, 12, batchItem.Cost, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), NextCode(StringTable.GetBatchPrefix()), periodEnd.AddDays(720)), new InvoiceLineDto(bulkItem.Id, 24, bulkItem.Cost, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], PaymentTerm.Credit, periodEnd.AddDays(30), null, 0, 0, null, 0, 0, null, StringTable.GetString4662(), null)));
        var first = products.First(DelegateCache.Instance.TestNameStartsA);
        var second = products.First(DelegateCache.Instance.TestNameE);
        // Three lines on credit to partyIds[3], with the second line carrying a nonzero value in
        // its fourth argument.
        await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, periodEnd, partyIds[3], storeId, [new InvoiceLineDto(first.Id, 1, first.Price, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null), new InvoiceLineDto(second.Id, 2, second.Price, ScaleByTen(2_000_000), null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null), new InvoiceLineDto(featuredItem.Id, 3, featuredItem.Price, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], PaymentTerm.Credit, null, null, 0, 0, null, 0, 0, null, StringTable.GetString4663(), null)));
        var custom = products.First(DelegateCache.Instance.TestNameF);
        // Uses a fixed scaled unit price instead of the product's own price.
        await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, periodEnd, partyIds[9], storeId, [new InvoiceLineDto(custom.Id, 1, ScaleByTen(21_800_000), 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)], PaymentTerm.Credit, null, null, 0, 0, null, 0, 0, null, StringTable.GetString361(), null)));
        // Indexes floor[1], floor[4] and floor[6] below, so at least seven tables are required.
        var floor = await ExecuteRequest(new GetFloor());
        await ExecuteRequest(new SaveTableOrder(floor[1].TableId, [new OrderLineDto(menuItems[0].Id, 3, menuItems[0].Price, StringTable.GetString361()), new OrderLineDto(menuItems[2].Id, 2, menuItems[2].Price, StringTable.GetString361())], StringTable.GetString361()));
        await ExecuteRequest(new SaveTableOrder(floor[4].TableId, [new OrderLineDto(menuItems[1].Id, 4, menuItems[1].Price, StringTable.GetString361())], StringTable.GetString4664()));
        // Only this order's id is kept, because it is the one billed.
        var orderId = await ExecuteRequest(new SaveTableOrder(floor[6].TableId, [new OrderLineDto(menuItems[3].Id, 2, menuItems[3].Price, StringTable.GetString361()), new OrderLineDto(menuItems[0].Id, 2, menuItems[0].Price, StringTable.GetString361())], StringTable.GetString361()));
        // Reads the floor again so the total comes from the saved order rather than being
        // recomputed here.
        var refreshed = await ExecuteRequest(new GetFloor());
        long total = refreshed.First(view => view.OrderId == orderId).Total;
        // One cash payment of exactly the read total settles this order; the other two stay open.
        await ExecuteRequest(new BillTableOrder(orderId, [new PaymentLineDto(PaymentMethod.Cash, total, cashBoxId, StringTable.GetString361(), null, null, null)], 0));
        await SeedUsersAsync();
    }
}
