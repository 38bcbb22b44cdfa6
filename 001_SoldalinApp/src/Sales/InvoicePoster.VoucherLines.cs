/*
 * Builds the list of voucher lines that posts one invoice. A single switch on the invoice kind
 * picks which accounts are resolved and which amount lands in the first or second amount slot of
 * each line. The amounts come from the invoice's own totals and from the caller's sequence
 * arguments. Every account lookup goes through voucherWriter with the caller's cancellation token.
 * When the invoice names a broker, a pair of brokerage lines is appended after the kind-specific
 * lines.
 */
using Microsoft.Extensions.DependencyInjection;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
    /// <summary>
    /// The list order follows the order of the Add calls. Each lookup is awaited before the next
    /// one starts, so the lookups run one at a time. A cancellation or failure in any lookup ends
    /// the method, and no partial list is returned.
    /// </summary>
    private async Task<List<VoucherLineInput>> BuildVoucherLinesAsync(Invoice Invoice, List<InvoiceLine> invoiceLines,
        long VoucherNumber, long ItemOrdinal, long LineSequence, long PreviousSequence, long RemainingSequence,
        CancellationToken Cancellation)
    {
        // Local shorthand so that every account-key lookup in the switch shares the same
        // voucherWriter call and token.
        Task<Guid> ResolveAccount(string key) => voucherWriter.Account(key, Cancellation);

        var Lines = new List<VoucherLineInput>();
        // VAT plus toll, posted as one tax amount. For example, Vat 90 and Toll 10 give 100.
        long DebitTotal = Invoice.Vat + Invoice.Toll;
        // Line discounts and the header discount are combined into a single cash-discount amount.
        long CreditTotal = Invoice.LineDiscounts + Invoice.HeaderDiscount;
        // Memo text used as the last argument of most lines: the kind's title, a space, then the
        // invoice number.
        string AccountCode = InvoiceKinds.Title(Invoice.Kind) + " " + Invoice.Number;
        switch (Invoice.Kind)
        {
            // The party control line carries Invoice.Total in the first amount slot. The revenue,
            // tax, freight and rounding lines carry their amounts in the second slot, and
            // LineSequence is posted to both cost of sales and inventory.
            case InvoiceKind.Sale:
                Lines.Add(new VoucherLineInput(
                    await voucherWriter.PartyControl(Invoice.PartyId, isDebitSide: true, Cancellation), Invoice.Total, 0, Invoice.PartyId, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.SalesRevenue), 0, VoucherNumber, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.ServiceRevenue), 0, ItemOrdinal, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.CashDiscountGiven), CreditTotal, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.SalesTax), 0, DebitTotal, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.FreightRevenue), 0, Invoice.Shipping, null, null, null, AccountCode));
                // The rounding line is memoed with AccountRules.FiscalStamp rather than the
                // invoice memo, both here and in the return and purchase cases.
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Adjustment), 0, Invoice.Rounding, null, null, null, AccountRules.FiscalStamp));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.CostOfSales), LineSequence, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Inventory), 0, LineSequence, null, null, null, AccountCode));
                break;
            // Mirrors the sale layout with the slots swapped. The returns line takes VoucherNumber
            // plus ItemOrdinal, and PreviousSequence moves between inventory and cost of sales.
            case InvoiceKind.SaleReturn:
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.SalesReturns), VoucherNumber + ItemOrdinal, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.CashDiscountGiven), 0, CreditTotal, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.SalesTax), DebitTotal, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.FreightRevenue), Invoice.Shipping, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Adjustment), Invoice.Rounding, 0, null, null, null, AccountRules.FiscalStamp));
                Lines.Add(new VoucherLineInput(
                    await voucherWriter.PartyControl(Invoice.PartyId, isDebitSide: true, Cancellation), 0, Invoice.Total, Invoice.PartyId, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Inventory), PreviousSequence, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.CostOfSales), 0, PreviousSequence, null, null, null, AccountCode));
                break;
            // A purchase posts to the party control with isDebitSide false, and the invoice total
            // sits in the second slot.
            case InvoiceKind.Purchase:
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Inventory), PreviousSequence, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.ServiceExpense), RemainingSequence, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.PurchaseTax), DebitTotal, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Adjustment), 0, -Invoice.Rounding, null, null, null, AccountRules.FiscalStamp));
                Lines.Add(new VoucherLineInput(
                    await voucherWriter.PartyControl(Invoice.PartyId, isDebitSide: false, Cancellation), 0, Invoice.Total, Invoice.PartyId, null, null, AccountCode));
                break;
            case InvoiceKind.PurchaseReturn:
                // Whatever remains of the total after tax, toll, shipping, rounding and
                // RemainingSequence. For example, 1000 − 90 − 10 − 50 − 0 − 100 gives 750.
                long Cents = Invoice.Total - Invoice.Vat - Invoice.Toll - Invoice.Shipping - Invoice.Rounding - RemainingSequence;
                Lines.Add(new VoucherLineInput(
                    await voucherWriter.PartyControl(Invoice.PartyId, isDebitSide: false, Cancellation), Invoice.Total, 0, Invoice.PartyId, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Inventory), 0, LineSequence, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.PurchaseVariance), 0, Cents - LineSequence, null, null, null, AccountRules.VarianceMemo));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.ServiceExpense), 0, RemainingSequence, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.PurchaseTax), 0, DebitTotal, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Adjustment), 0, Invoice.Shipping + Invoice.Rounding, null, null, null, AccountCode));
                break;
            // Waste moves LineSequence from inventory to consumption, and no party line is added.
            case InvoiceKind.Waste:
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Consumption), LineSequence, 0, null, null, null, AccountCode));
                Lines.Add(new VoucherLineInput(
                    await ResolveAccount(AccountRules.Inventory), 0, LineSequence, null, null, null, AccountCode));
                break;
        }
        // Runs only when BrokerId is non-null, binding it to AccountId, and BrokerAmount is above
        // zero. It runs after the switch for any kind, including kinds that no case matches.
        if (Invoice is { BrokerId: { } AccountId, BrokerAmount: > 0 })
        {
            Lines.Add(new VoucherLineInput(
                await ResolveAccount(AccountRules.BrokerageExpense), Invoice.BrokerAmount, 0,
                null, null, null, AccountRules.BrokerageMemo + AccountCode));
            Lines.Add(new VoucherLineInput(
                await ResolveAccount(AccountRules.BrokeragePayable), 0, Invoice.BrokerAmount,
                AccountId, null, null, AccountRules.BrokerageMemo + AccountCode));
        }
        // For an invoice kind with no case and no broker, the returned list is empty.
        return Lines;
    }
}
