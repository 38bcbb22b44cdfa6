/*
 * Seeds a demo company's starting position and a few follow-up documents. Opening balances are
 * posted as a single voucher dated before the period, then opening stock is saved. The code keeps
 * local running figures (cashBalance, per-store balances, partyValues) alongside the requests it
 * sends. Two sample orders and installment payments are also recorded, with cash payments feeding
 * the same cash figure.
 */
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    private async Task SeedOpeningBalancesAsync()
    {
        // Dated one day before periodStart, so it falls before the first day of the period.
        var openingDate = periodStart.AddDays(-1);

        // Before ScaleByTen, the fixed debits sum to 180M + 1,450M + 320M + 46M + 28.5M =
        // 2,024.5M. The fixed credits sum to 310M + 1,714.5M, the same total.
        var line1 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2849()),
            ScaleByTen(180_000_000), 0, null, cashBoxId);
        var line2 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2850()),
            ScaleByTen(1_450_000_000), 0, null, bankAccountId);
        var line3 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2850()),
            ScaleByTen(320_000_000), 0, null, secondBankAccountId);
        var line4 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2856()),
            ScaleByTen(46_000_000), 0, partyIds[3], null);
        var line5 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2856()),
            ScaleByTen(28_500_000), 0, partyIds[7], null);
        var line6 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2893()),
            0, ScaleByTen(310_000_000), supplierIds[0], null);
        // Asset cost is debited and depreciation credited here. Book value is credited on the last
        // line, so the voucher balances when each asset's book value equals cost minus
        // depreciation.
        var line7 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2886()),
            OpeningAssets.Sum(DelegateCache.Instance.AssetCost), 0, null, null);
        var line8 = new OpeningLine(await FindAccountIdByCode(StringTable.GetString2888()),
            0, OpeningAssets.Sum(DelegateCache.Instance.AssetDepreciation), null, null);

        await ExecuteRequest(new SaveOpeningVoucher(openingDate,
        [
            line1, line2, line3, line4, line5, line6, line7, line8,
            new OpeningLine(await FindAccountIdByCode(StringTable.GetString2918()), 0,
                ScaleByTen(1_714_500_000) + OpeningAssets.Sum(DelegateCache.Instance.AssetBookValue), null, null),
        ]));

        // Starts the running cash figure at the amount debited to cashBoxId above. Cash payments
        // add to it later.
        cashBalance = ScaleByTen(180_000_000);

        // Products passing TestOpeningPositive go into the saved stock lines. A separate filter,
        // TestOpeningAvailable, drives the local balances below, so the two sets can differ.
        var stockLines = products
            .Where(DelegateCache.Instance.TestOpeningPositive)
            .Select(BuildOpeningStockLine)
            .ToList();
        foreach (var item in products.Where(DelegateCache.Instance.TestOpeningAvailable))
        {
            // Records each product's opening quantity in storeId only, in the local balance
            // tracking.
            AddBalance(item, storeId, item.Opening);
        }

        // The return item's opening stock is split 4 to storeId and 6 to thirdWarehouseId, 10 units in all,
        // both at its cost.
        stockLines.Add(new OpeningStockLine(returnItem.Id, storeId, 4m, returnItem.Cost, StringTable.GetString361()));
        stockLines.Add(new OpeningStockLine(returnItem.Id, thirdWarehouseId, 6m, returnItem.Cost, StringTable.GetString361()));
        await ExecuteRequest(new SaveOpeningStock(openingDate, stockLines));
    }

    private async Task GenerateOrdersAsync(DateOnly invoiceDate)
    {
        // The price is divided by 100 before multiplying by 94, giving 94% of list price. For
        // example, 5,000 becomes 4,700.
        var saleItem = products.First(DelegateCache.Instance.TestNameB);
        await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.SaleOrder, invoiceDate,
            secondaryPartyId, storeId,
            [new InvoiceLineDto(saleItem.Id, 4m, saleItem.Price / 100 * 94, 0, null, null,
                StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)],
            PaymentTerm.Credit, null, priceListId, 0, 0, null, 0m, 0, null, StringTable.GetString4530(), null)));

        // The purchase order buys 10 units at the item's cost, on credit, into storeId.
        var purchaseItem = products.First(DelegateCache.Instance.TestSerialPrefixC);
        await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.PurchaseOrder, invoiceDate,
            supplierIds[2], storeId,
            [new InvoiceLineDto(purchaseItem.Id, 10m, purchaseItem.Cost, 0, null, null,
                StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)],
            PaymentTerm.Credit, null, null, 0, 0, null, 0m, 0, null, StringTable.GetString4531(), null)));
    }

    private async Task<Guid> CreatePartyAsync(string partyName, PartyRole partyRole, Dictionary<string, string>? extraFields)
    {
        // These defaults go in first, so any matching key in extraFields replaces them.
        var fields = new Dictionary<string, string>
        {
            [StringTable.GetString1465()] = partyName,
            [StringTable.GetString1468()] = ToInvariantText((int)partyRole),
            [StringTable.GetString1504()] = StringTable.GetString1799(),
            [StringTable.GetString1467()] = StringTable.GetString246(),
        };
        // A null extraFields falls back to an empty dictionary, leaving only the defaults.
        foreach (var (key, value) in extraFields ?? new Dictionary<string, string>())
        {
            fields[key] = value;
        }

        var id = await SaveEntity(StringTable.GetString1106(), fields);
        // Caches the saved fields under the new id for later lookup. A repeated id overwrites the
        // earlier entry.
        partyValues[id] = fields;
        return id;
    }

    private async Task PayInstallmentAsync(PaymentPlan installment, DateOnly paymentDate, long principal, long fee, string reference)
    {
        // Next(3) returns 0, 1 or 2, so about one payment in three is a bank transfer and the rest
        // are cash.
        var method = random.Next(3) == 0 ? PaymentMethod.BankTransfer : PaymentMethod.Cash;
        var treasuryAccountId = method == PaymentMethod.Cash ? cashBoxId : bankAccountId;
        // The single payment line carries principal plus fee. For example, 1,000 principal and 50
        // fee gives a 1,050 line.
        await ExecuteRequest(new RecordInstallmentPayment(installment.Id, paymentDate, principal, fee,
            [new PaymentLineDto(method, principal + fee, treasuryAccountId, reference, null, null, null)]));
        // Only cash payments change cashBalance, keeping it in step with the cashBoxId account.
        if (method == PaymentMethod.Cash)
        {
            cashBalance += principal + fee;
        }
    }
}
