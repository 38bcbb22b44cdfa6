namespace Soldalin.Domain;

/// <summary>بازدید ویزیتور از مشتری (می‌تواند سفارش نشود).</summary>
public class VisitRecord : Entity
{
    public Guid VisitorId { get; set; }
    public Guid PartyId { get; set; }
    public DateOnly Date { get; set; }
    /// <summary>
    /// Free text; the values seen are ordered, no_order and absent.
    /// </summary>
    public string Result { get; set; } = "";  // ordered | no_order | absent ...
    /// <summary>
    /// Filled only when the visit produced an invoiced order.
    /// </summary>
    public Guid? OrderInvoiceId { get; set; }
}

public class RemoteOrder : Entity
{
    public Guid VisitorId { get; set; }
    public Guid PartyId { get; set; }
    public DateOnly Date { get; set; }
    /// <summary>
    /// Status of the remote order through its approval.
    /// </summary>
    public RemoteOrderStatus Status { get; set; }
    /// <summary>فاکتور ایجادشده برای این سفارش — تا تأیید دوگانه نسازد.</summary>
    public Guid? InvoiceId { get; set; }
    /// <summary>خطوط سفارش به صورت JSON: [{ItemId, Quantity, UnitPrice}]</summary>
    public string Lines { get; set; } = "";
    public string Reason { get; set; } = "";
    /// <summary>
    /// Holds the last failure text when the order could not be processed.
    /// </summary>
    public string Error { get; set; } = "";
}
