/*
 * Seeds demonstration transactions through the same request handlers the application uses: a
 * credit sale settled by a post-dated cheque, a month of payroll-related payments and transfers,
 * and price raises for one product group. The methods read and update shared instance state,
 * including the product list, store, party and account ids, the running cash balance and the list
 * of received cheques. Inside each method the requests must run in the order shown, because later
 * requests use ids or totals returned by earlier ones.
 */
using Schema;
using Soldalin.Domain;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;

namespace Soldalin.App.Company;

/// <summary>
/// Populates a company database with demonstration data through the ordinary
/// handler pipeline.
/// </summary>
public sealed partial class DemoCompany
{
    /// <summary>
    /// Picks the first product whose Serial flag is false, so the single-unit line needs no serial
    /// number.
    /// </summary>
    private async Task SellAgainstChequeAsync(DateOnly date)
    {
        // ── A credit sale of one unit, settled by a cheque due a month later. ──
        var item = products.First(p => !p.Serial);
        // Records a change of minus one unit for this item in the store, matching the one unit
        // sold below.
        AddBalance(item, storeId, -1m);
        var invoiceId = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, date, regularCustomerId, storeId,
            [new InvoiceLineDto(item.Id, 1m, item.Price, 0, null, null, StringTable.GetString361(), StringTable.GetString361(), StringTable.GetString361(), null)],
            PaymentTerm.Credit, date.AddDays(15), null, 0, 0, null, 0m, 0, null, StringTable.GetString361(), null)));
        // The invoice is posted before its total is read, so the total comes from the posted
        // document.
        await ExecuteRequest(new PostInvoice(invoiceId, null, null, null));
        // The total is taken from the stored invoice rather than computed here, so the cheque and
        // the settlement match the invoice amount exactly.
        var total = (await ExecuteRequest(new GetInvoice(invoiceId))).Total;
        var dueDate = date.AddDays(30);
        // The receipt is dated two days after the sale, and the cheque falls due 30 days after the
        // sale. The settlement line applies the whole total to this invoice.
        await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Receipt, date.AddDays(2), regularCustomerId, null, null,
            StringTable.ChequeReceiptNote(),
            [new PaymentLineDto(PaymentMethod.Cheque, total, null, StringTable.GetString361(),
                new ChequeDto(StringTable.ChequeBankName(), StringTable.ChequeBranchName(), dueDate, InstrumentType.Cheque,
                    StringTable.GetString361(), StringTable.GetString361(), null, BuildPaddedCode(StringTable.ChequeBankName())),
                null, null)],
            [new SettlementDto(invoiceId, total)])));
        // Adds the cheque to the local list with the same bank name and due date used in the
        // receipt.
        receivedCheques.Add(new ChequeRecord(StringTable.ChequeBankName(), dueDate, true));
    }

    private async Task PostPayrollAsync(DateOnly periodDate, int iteration, int monthCount)
    {
        // ── Payroll: the month's entries, one card payment, then the payroll run. ──
        var payrollAccountId = await FindAccountIdByCode(StringTable.PayrollAccountCode());
        // All four account ids are looked up by code before any payment is posted.
        var taxAccountId = await FindAccountIdByCode(StringTable.TaxAccountCode());
        var pensionAccountId = await FindAccountIdByCode(StringTable.PensionAccountCode());
        var insuranceAccountId = await FindAccountIdByCode(StringTable.InsuranceAccountCode());
        // The payments are spread over the bank account and the cash box, and over two cost
        // centers and a project.
        await PostPaymentAsync(periodDate, payrollAccountId, firstCostCenterId, StringTable.PayrollNote(), ScaleByTen(45_000_000), bankAccountId);
        await PostPaymentAsync(periodDate, payrollAccountId, costCenterId, StringTable.PayrollNote2(), ScaleByTen(22_000_000), bankAccountId);
        await PostPaymentAsync(periodDate, taxAccountId, firstCostCenterId, StringTable.TaxNote(), ScaleByTen(3_800_000), cashBoxId);
        await PostPaymentAsync(periodDate, pensionAccountId, projectId, StringTable.PensionNote(), ScaleByTen(1_200_000), bankAccountId);
        await PostPaymentAsync(periodDate, insuranceAccountId, costCenterId, StringTable.InsuranceNote(), ScaleByTen(2_500_000), cashBoxId);
        await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Payment, periodDate,
            null, null, null, StringTable.CardPaymentNote(), [new PaymentLineDto(PaymentMethod.CardPos, ScaleByTen(3_000_000), cashBoxId, StringTable.GetString361(), null, null, pettyCashId)], null)));
        // Only the card payment moves the cash balance; the transfer documents below do not adjust it.
        cashBalance -= ScaleByTen(3_000_000);                                           // cash balance falls with it

        // Only calls with an iteration below 5 add the partner's transfer receipt and the transfer
        // payment.
        if (iteration < 5)
        {
            await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Receipt, periodDate, partnerPartyId, null, null,
                StringTable.TransferReceiptNote(), [new PaymentLineDto(PaymentMethod.BankTransfer, ScaleByTen(250_000_000), bankAccountId, StringTable.GetString361(), null, null, null)], null)));
            await ExecuteRequest(new SaveTreasuryDoc(new TreasuryDocDto(TreasuryKind.Payment, periodDate, null, null, null,
                StringTable.TransferPaymentNote(), [new PaymentLineDto(PaymentMethod.BankTransfer, ScaleByTen(20_000_000), bankAccountId, StringTable.GetString361(), null, null, tillId)], null)));
        }

        // For example, monthCount 3 gives month 2 of periodDate's Jalali year. That run is made
        // only if the month's first day is no earlier than the day before periodStart. monthCount
        // 1 gives month 0, so no run is made.
        var month = monthCount - 1;
        if (month >= 1 && Jalali.FirstDayOfMonth(Jalali.Parts(periodDate).Item1, month) >= periodStart.AddDays(-1))
        {
            var run = await ExecuteRequest(new CreatePayrollRun(Jalali.Parts(periodDate).Item1, month, null));
            // The run is created first, and its returned value is then passed in to post it.
            await ExecuteRequest(new PostPayrollRun(run));
        }
    }

    public async Task ChangePricesAsync()
    {
        var categoryId = await EnsureCategoryAsync(StringTable.PriceGroupName());
        // Both price changes below receive the same item ids from the group's price rows, so they
        // affect the same items.
        var rows = await ExecuteRequest(new ListPriceRows(null, categoryId, null));

        // ── Price changing: an 8% raise across the group, then 5% in the currency list. ──
        await ExecuteRequest(new ChangePrices(null, true, 8m, 1_000_000, rows.Select(r => r.ItemId).ToList(), null, null));
        // This second change applies to priceListId, while the first passes null for that
        // argument.
        await ExecuteRequest(new ChangePrices(priceListId, true, 5m, 1_000_000, rows.Select(r => r.ItemId).ToList(), null, null));
    }
}
