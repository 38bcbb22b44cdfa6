/*
 * Declares the shared domain vocabulary as enums: party types and roles, invoice and
 * stock-movement kinds, treasury, cheque and gold entries, accounting levels and sources, plans,
 * tickets, orders and tax-document states. The SystemAccounts class adds a fixed set of string
 * codes for system ledger accounts. Many enums pin their members to explicit numbers, so those
 * values do not change if members are reordered. PartyRole is the one bit-flag type, so a single
 * value can carry several roles at once.
 */
namespace Soldalin.Domain;

public enum PartyType
{
    /// <summary>حقیقی (شخص طبیعی). برای پرسنل و پیمانکار فردی.</summary>
    Natural,

    /// <summary>حقوقی (شرکت/سازمان).</summary>
    Legal,
}

/// <summary>
/// Each role is a single bit, so one party can hold several roles combined with bitwise OR; for
/// example Customer | Supplier is 1 + 2 = 3, and testing a role means masking that bit.
/// </summary>
[Flags]
public enum PartyRole
{
    /// <summary>
    /// None is the empty role set; HasFlag(None) is true for every value, so testing for "no role"
    /// needs an equality check against None instead.
    /// </summary>
    None = 0,
    Customer = 1 << 0,
    Supplier = 1 << 1,
    Broker = 1 << 2,    // واسطه / پورسانت‌بگیر
    Courier = 1 << 3,
    Technician = 1 << 4,
    Partner = 1 << 5,
    Employee = 1 << 6,
    /// <summary>
    /// Guarantor takes bit 7 (128), so all eight roles fit in the low byte of the underlying int.
    /// </summary>
    Guarantor = 1 << 7,
}

public enum ItemKind
{
    Goods,
    Service,
}

/// <summary>
/// Numbering starts at 1, so a zero InvoiceKind, such as a field left at its default, matches no
/// member.
/// </summary>
public enum InvoiceKind
{
    Sale = 1,
    SaleReturn = 2,
    Purchase = 3,
    PurchaseReturn = 4,
    Proforma = 5,
    SaleOrder = 6,
    PurchaseOrder = 7,
    Waste = 8,
}

public enum InvoiceStatus
{
    Draft,
    Posted,
    Cancelled,
}

/// <summary>
/// The explicit numbers tie each movement kind to a fixed value, so a new member keeps existing
/// values intact only if it takes an unused number, such as 13.
/// </summary>
public enum StockMovementKind
{
    Opening = 0,
    Purchase = 1,
    PurchaseReturn = 2,
    Sale = 3,
    SaleReturn = 4,
    TransferOut = 5,
    TransferIn = 6,
    Adjustment = 7,
    Waste = 8,
    Service = 9,
    ConsignmentIn = 10,   // رسید کالای امانی از تأمین‌کننده
    ConsignmentOut = 11,  // تحویل کالای امانی به صنف
    Production = 12,      // ساخت مازاد فروش: مصرف ماده / تولید محصول
}

public enum ConsignmentDirection
{
    Out,  // به صنف
    In,   // از تأمین‌کننده
}

public enum NegativeStockPolicy
{
    Block,
    Warn,
    Allow,
}

public enum TreasuryKind
{
    Receipt = 0,
    Payment = 1,
    Transfer = 2,
    Expense = 3,
    Income = 4,
    CapitalIn = 5,
    CapitalOut = 6,
}

public enum GoldEntryKind
{
    Sale = 0,
    Received = 1,
    PriceDifference = 2,
}

public enum GoldMakingFeeMode
{
    PercentOfGold = 0,
    PerGram = 1,
    Fixed = 2,
}

public enum CashAccountKind
{
    CashBox,
    Bank,
    PettyCash,
}

/// <summary>
/// Cheque is 4 and PromissoryNote is 5 here, while InstrumentType numbers its members of the same
/// names 0 and 1, so a numeric cast between the two enums would not map one onto the other.
/// </summary>
public enum PaymentMethod
{
    Cash = 0,
    BankTransfer = 1,
    CardPos = 2,
    Online = 3,
    Cheque = 4,
    PromissoryNote = 5,
}

public enum InstrumentType
{
    Cheque,
    PromissoryNote,
}

public enum ChequeDirection
{
    Received,
    Issued,
}

/// <summary>
/// Statuses fall into numbered bands: received-side states run from InHand 0 to ReturnedToDrawer 5,
/// issued-side states from Issued 10 to Voided 13, and guarantee states are GuaranteeHeld 20 and
/// GuaranteeReturned 21.
/// </summary>
public enum ChequeStatus
{
    InHand,
    Deposited,
    Cleared,
    Bounced,
    // پشت‌نویسی / برگشت به صندوق
    Endorsed,
    ReturnedToDrawer,

    // سمت پرداخت (ما صادر کنیم)
    Issued = 10,
    IssuedCleared,
    IssuedBounced,
    Voided,

    // گارانتی (بدون تغییر موجودی)
    GuaranteeHeld = 20,
    GuaranteeReturned,
}

public enum CollateralKind
{
    Cheque,
    PromissoryNote,
    Guarantor,
    Other,
}

public enum PaymentTerm
{
    Cash,
    Credit,
    Installment,
}

public enum VoucherStatus
{
    Temporary,
    Permanent,
}

/// <summary>
/// Each origin has its own fixed number; Reversal takes 13, the next value after Asset.
/// </summary>
public enum VoucherSource
{
    Manual = 0,
    SalesInvoice = 1,
    PurchaseInvoice = 2,
    Treasury = 3,
    Cheque = 4,
    Installment = 5,
    Stock = 6,
    Opening = 7,
    Closing = 8,
    Service = 9,
    Commission = 10,
    Payroll = 11,
    Asset = 12,
    Reversal = 13,
}

public enum AccountType
{
    Asset,
    Liability,
    Equity,
    Revenue,
    CostOfSales,
    Expense,
    Temporary,
}

public enum AccountNature
{
    Debit,
    Credit,
    Either,
}

/// <summary>
/// Values rise with depth, from Group 1 through General 2 to Subsidiary 3, so comparing them
/// numerically orders levels from top to leaf; zero matches no level.
/// </summary>
public enum AccountLevel
{
    Group = 1,
    General = 2,
    Subsidiary = 3,
}

/// <summary>کدهای حسابِ سیستمی.</summary>
public static class SystemAccounts
{
    /// <summary>
    /// Each key is the member name in lowercase with underscores between words; as const strings,
    /// these values are copied into calling code at compile time, so changing one requires
    /// rebuilding its callers.
    /// </summary>
    public const string Cash = "cash";
    public const string Bank = "bank";
    public const string PettyCash = "petty_cash";

    public const string Receivables = "receivables";       // بدهکاران تجاری
    public const string NotesReceivable = "notes_receivable";
    public const string ChequesInCollection = "cheques_in_collection";
    public const string BouncedCheques = "bounced_cheques";
    public const string InstallmentReceivable = "installment_receivable";
    public const string GoldReceivable = "gold_receivable";

    public const string Inventory = "inventory";
    public const string VatReceivable = "vat_receivable";

    public const string FixedAssets = "fixed_assets";
    public const string AccumulatedDepreciation = "accumulated_depreciation";

    public const string Payables = "payables";             // بستانکاران تجاری
    public const string NotesPayable = "notes_payable";
    public const string VatPayable = "vat_payable";
    public const string DeferredInstallmentIncome = "deferred_installment_income";
    public const string SalariesPayable = "salaries_payable";
    public const string CustomerAdvances = "customer_advances";

    public const string Capital = "capital";
    public const string PartnerCurrent = "partner_current";
    public const string RetainedEarnings = "retained_earnings";
    public const string CurrentYearResult = "current_year_result";

    public const string Sales = "sales";
    public const string SalesReturns = "sales_returns";
    public const string SalesDiscounts = "sales_discounts";
    public const string ServiceIncome = "service_income";
    public const string InstallmentIncome = "installment_income";
    public const string PenaltyIncome = "penalty_income";
    public const string OtherIncome = "other_income";
    public const string ShippingIncome = "shipping_income";

    /// <summary>
    /// This key, "cogs", is the only one that does not spell out its member name.
    /// </summary>
    public const string CostOfGoodsSold = "cogs";
    public const string WasteExpense = "waste_expense";
    public const string InventoryAdjustment = "inventory_adjustment";
    public const string CommissionExpense = "commission_expense";
    public const string BankCharges = "bank_charges";
    public const string SalaryExpense = "salary_expense";
    public const string DepreciationExpense = "depreciation_expense";
    public const string GeneralExpense = "general_expense";
    public const string OpeningBalance = "opening_balance";
    public const string ClosingBalance = "closing_balance";
}

public enum ContractKind
{
    Project,
    Monthly,
    Hourly,
}

public enum MarkupMode
{
    None,
    PercentOfFinanced,
    MonthlyPercent,
    FixedAmount,
}

public enum PlanStatus
{
    Active,
    Settled,
    Cancelled,
}

public enum MilestoneState
{
    NotStarted,
    InProgress,
    Delivered,
    Invoiced,   // billed; set only by issuing the milestone's invoice
}

public enum TicketStatus
{
    Received,
    Diagnosing,
    InRepair,
    WaitingParts,
    Ready,
    Delivered,
    Cancelled,
}

/// <summary>
/// Values rise in declaration order from Registered 0 to Delivered 4, with Cancelled last at 5.
/// </summary>
public enum BuildStage
{
    Registered = 0,
    Workshop = 1,
    Finishing = 2,
    Ready = 3,
    Delivered = 4,
    Cancelled = 5,
}

public enum HandoverKind
{
    None,
    Delivery,
    Install,
    DeliveryAndInstall,
}

public enum HandoverStatus
{
    Waiting,
    Scheduled,
    Done,
    Cancelled,
}

public enum TimeEntryState
{
    Draft,
    Submitted,
    Approved,
}

public enum DepreciationMethod
{
    StraightLine,
    DecliningBalance,
}

public enum CurrencyUnit
{
    Rial,
    Toman,
}

public enum SerialStatus
{
    InStock,
    Sold,
    Returned,
    Defective,
    Missing,
    Assembled,
    InRepair,   // out for repair or service
}

/// <summary>
/// State of a restaurant table order: the table opens with "Open", and
/// Billed/Cancelled end the visit.
/// </summary>
public enum TableOrderStatus
{
    Open,
    Billed,
    Cancelled,
}

public enum RemoteOrderStatus
{
    Waiting,
    Booked,
    Refused,
}

public enum StoreOrderStatus
{
    Waiting,
    Booked,
    Refused,
    Cancelled,
}

/// <summary>
/// Paid is fixed at 1 and Cancelled follows at 2, so a zero value, such as default(StoreEventKind),
/// matches no member.
/// </summary>
public enum StoreEventKind
{
    Paid = 1,
    Cancelled,
}

public enum TaxDocStatus
{
    None,
    Queued,
    Sent,
    Accepted,
    Failed,
    Rejected,
    Cancelled,
}

/// <summary>
/// CustomFieldType backs the per-item additional fields a tenant defines in
/// settings.
/// </summary>
public enum CustomFieldType
{
    Text = 0,
    Number = 1,
    Date = 2,
    Choice = 3,
    YesNo = 4,
}

public enum CampaignScope
{
    All,
    Category,
    Items,
}

public enum NotificationLevel
{
    Info,
    Success,
    Warning,
    Danger,
}

/// <summary>
/// The sheet sizes take 0 and 1, and the two roll widths take 2 and 3.
/// </summary>
public enum PaperKind
{
    A4 = 0,
    A5 = 1,
    Roll80 = 2,
    Roll58 = 3,
}

public enum DeviceLock
{
    None,
    Pin,
    Pattern,
}
