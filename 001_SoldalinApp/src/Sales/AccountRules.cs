using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>
/// The accounts an invoice posts to, by the system key of each (<see cref="SystemAccounts"/>),
/// and the memos of the lines that do not carry the invoice's own.
/// </summary>
public static class AccountRules
{
    public const string SalesRevenue = SystemAccounts.Sales;
    public const string ServiceRevenue = SystemAccounts.ServiceIncome;
    public const string CashDiscountGiven = SystemAccounts.SalesDiscounts;
    public const string SalesTax = SystemAccounts.VatPayable;
    public const string PurchaseTax = SystemAccounts.VatReceivable;
    public const string FreightRevenue = SystemAccounts.ShippingIncome;
    /// <summary>Takes the rounding of the invoice total.</summary>
    public const string Adjustment = SystemAccounts.OtherIncome;
    public const string CostOfSales = SystemAccounts.CostOfGoodsSold;
    public const string Inventory = SystemAccounts.Inventory;
    public const string SalesReturns = SystemAccounts.SalesReturns;
    public const string ServiceExpense = SystemAccounts.GeneralExpense;
    /// <summary>Takes the gap between a purchase return's net value and the stock it takes out.</summary>
    public const string PurchaseVariance = SystemAccounts.InventoryAdjustment;
    public const string Consumption = SystemAccounts.WasteExpense;
    public const string BrokerageExpense = SystemAccounts.CommissionExpense;
    public const string BrokeragePayable = SystemAccounts.Payables;

    /// <summary>Memo of the rounding line.</summary>
    public const string FiscalStamp = "[AccountRules.FiscalStamp]";
    /// <summary>Memo of the purchase-return variance line.</summary>
    public const string VarianceMemo = "[AccountRules.VarianceMemo]";
    /// <summary>Put before the invoice memo on the broker lines.</summary>
    public const string BrokerageMemo = "[AccountRules.BrokerageMemo]";
}
