/*
 * Holds plain records for restaurant use: daily unit prices keyed by date and a rate key, table
 * orders, and their lines. Each line points to its order through OrderId and to the sold item
 * through ItemId.
 */
namespace Soldalin.Domain;

public class DailyRate : Entity
{
    public DateOnly Date { get; set; }
    /// <summary>morning | noon | night</summary>
    public string RateKey { get; set; } = "";
    public long PricePerUnit { get; set; }
}

public class TableOrder : Entity
{
    public Guid TableId { get; set; }
    public string Number { get; set; } = "";
    public TableOrderStatus Status { get; set; }
    public DateOnly Date { get; set; }
    public Guid? InvoiceId { get; set; }
    public string Notes { get; set; } = "";
}

public class TableOrderLine : Entity
{
    public Guid OrderId { get; set; }
    public Guid ItemId { get; set; }
    public decimal Quantity { get; set; }
    /// <summary>
    /// UnitPrice is kept on the line itself. Quantity minus Sent is what is still to go to the
    /// kitchen; for example, Quantity 3 with Sent 1 leaves 2 to print.
    /// </summary>
    public long UnitPrice { get; set; }
    /// <summary>تعداد ارسال‌شده به آشپزخانه (برای چاپ دلتا).</summary>
    public decimal Sent { get; set; }
    public string Notes { get; set; } = "";
}
