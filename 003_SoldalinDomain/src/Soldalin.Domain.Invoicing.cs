namespace Soldalin.Domain;

// ---------------------------------------------------------------------------
//  Invoicing
// ---------------------------------------------------------------------------
/// <summary>
/// One record for every kind of invoice; the kind decides direction and effect.
/// </summary>
public class Invoice : Entity
{
    public InvoiceKind Kind { get; set; }
    public InvoiceStatus Status { get; set; }
    public DateOnly Date { get; set; }
    public string Number { get; set; } = "";

    public Guid PartyId { get; set; }
    public Guid? WarehouseId { get; set; }                   // which stock moves
    /// <summary>Which price list this invoice was written against.</summary>
    public Guid? PriceListId { get; set; }
    public PaymentTerm Term { get; set; }
    public DateOnly? DueDate { get; set; }

    public string Notes { get; set; } = "";

    // Totals — computed once in the service and stored.
    public long Subtotal { get; set; }
    public long LineDiscounts { get; set; }
    public long HeaderDiscount { get; set; }
    public long Vat { get; set; }
    public long Toll { get; set; }
    public long Shipping { get; set; }
    public long Rounding { get; set; }
    /// <summary>
    /// Example: Subtotal, less LineDiscounts and HeaderDiscount, plus Vat, Toll, Shipping and
    /// Rounding equals Total.
    /// </summary>
    public long Total { get; set; }
    public long CostTotal { get; set; }

    public Guid? BrokerId { get; set; }
    public decimal BrokerPercent { get; set; }
    /// <summary>
    /// Stored so later commission reports match what was paid, whatever changes are made
    /// afterwards.
    /// </summary>
    public long BrokerAmount { get; set; }
    public Guid? CourierId { get; set; }
    /// <summary>
    /// Should only be set when Kind is a return kind.
    /// </summary>
    public Guid? SourceInvoiceId { get; set; }               // a return → the invoice it returns from

    public Guid? VoucherId { get; set; }
    /// <summary>Who saved this document.</summary>
    public Guid? CreatedByUserId { get; set; }
    public Guid? RegisterId { get; set; }                    // POS only: the till it was made in
    public int DispatchState { get; set; }
    public TaxDocStatus TaxStatus { get; set; }
    public string TaxId { get; set; } = "";                 // the number the tax portal issued
}

public class InvoiceLine : Entity
{
    public Guid InvoiceId { get; set; }
    public int Row { get; set; }
    public Guid ItemId { get; set; }

    public decimal Quantity { get; set; }
    public long UnitPrice { get; set; }
    public long Discount { get; set; }
    public decimal VatPercent { get; set; }
    public decimal TollPercent { get; set; }
    /// <summary>The header discount's share on this line.</summary>
    public long AllocatedDiscount { get; set; }
    public long Vat { get; set; }
    public long Toll { get; set; }
    public long Total { get; set; }
    /// <summary>
    /// Copied in at posting time so that later cost changes do not restate past profit.
    /// </summary>
    public long Cost { get; set; }                          // the item's average cost at posting time
    public DateOnly? ExpiryDate { get; set; }
    public string Description { get; set; } = "";
    public string Serials { get; set; } = "";
    public string BatchNumber { get; set; } = "";
}

public static class InvoiceKinds
{
    /// <summary>
    /// Proforma and SaleOrder count as sale-side even though they are not financial and move no
    /// stock.
    /// </summary>
    public static bool IsSaleSide(this InvoiceKind k) =>
        k is InvoiceKind.Sale or InvoiceKind.SaleReturn or InvoiceKind.Proforma or InvoiceKind.SaleOrder;

    public static bool IsReturn(this InvoiceKind k) =>
        k is InvoiceKind.SaleReturn or InvoiceKind.PurchaseReturn;

    public static bool IsFinancial(this InvoiceKind k) =>
        k is InvoiceKind.Sale or InvoiceKind.SaleReturn or InvoiceKind.Purchase or InvoiceKind.PurchaseReturn or InvoiceKind.Waste;

    /// <summary>
    /// Orders and proformas return 0, so they never move stock.
    /// </summary>
    public static int StockSign(this InvoiceKind k) => k switch
    {
        InvoiceKind.SaleReturn or InvoiceKind.Purchase => 1,
        InvoiceKind.Sale or InvoiceKind.PurchaseReturn or InvoiceKind.Waste => -1,
        _ => 0,
    };

    /// <summary>
    /// These are Persian titles shown to users; the proforma title contains a zero-width non-joiner
    /// that must be kept.
    /// </summary>
    public static string Title(this InvoiceKind k) => k switch
    {
        InvoiceKind.Sale => "فاکتور فروش",
        InvoiceKind.SaleReturn => "برگشت از فروش",
        InvoiceKind.Purchase => "فاکتور خرید",
        InvoiceKind.PurchaseReturn => "برگشت از خرید",
        InvoiceKind.Proforma => "پیش\u200Cفاکتور",
        InvoiceKind.SaleOrder => "سفارش فروش",
        InvoiceKind.PurchaseOrder => "سفارش خرید",
        InvoiceKind.Waste => "ضایعات",
        _ => "فاکتور",
    };
}

/// <summary>
/// A campaign — a percentage-off discount over a period.
/// </summary>
public class SaleCampaign : Entity
{
    public string Name { get; set; } = "";
    public DateOnly From { get; set; }
    public DateOnly To { get; set; }
    public decimal Percent { get; set; }                   // the discount on a matching line
    public CampaignScope Scope { get; set; }
    public Guid? CategoryId { get; set; }
    /// <summary>
    /// Only used when Scope picks out specific items, and the ids have to be split on commas before
    /// they can be matched.
    /// </summary>
    public string ItemIds { get; set; } = "";             // comma-joined product ids
    /// <summary>
    /// This is the whole invoice's total that must be reached before any line can get the campaign
    /// discount.
    /// </summary>
    public long MinTotal { get; set; }                    // a gate on the whole invoice, not the line
    public bool SecondItem { get; set; }
    public bool IsActive { get; set; } = true;
}

/// <summary>
/// An event received for an online store order.
/// </summary>
public class StoreOrderEvent : Entity
{
    public Guid OrderId { get; set; }
    public StoreEventKind Kind { get; set; }
    /// <summary>
    /// Marking an event handled lets a replayed store notification be skipped instead of being
    /// applied a second time.
    /// </summary>
    public bool Handled { get; set; }
    public string Reference { get; set; } = "";
    public string Error { get; set; } = "";
}
