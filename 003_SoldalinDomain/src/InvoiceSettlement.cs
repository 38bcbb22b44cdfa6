namespace Soldalin.Domain;

/// <summary>تسویه: دریافت یا پرداخت به فاکتور وصل می‌شود.</summary>
public class InvoiceSettlement : Entity
{
    public Guid DocId { get; set; }      // سند خزانه
    public Guid InvoiceId { get; set; }  // فاکتور
    /// <summary>
    /// Only the part of the treasury document that is applied to this invoice.
    /// </summary>
    public long Amount { get; set; }
}
