namespace Soldalin.Domain;

/// <summary>
/// ردیف دفتر طلای مشتری — جنس + وجه، هر دو روی یک مشتری.
/// تسویه = مانده جنس × نرخ روز + مانده وجه.
/// </summary>
public class GoldLedgerEntry : Entity
{
    /// <summary>مشتری.</summary>
    public Guid PartyId { get; set; }
    /// <summary>تاریخ ردیف.</summary>
    public DateOnly Date { get; set; }
    /// <summary>نوع ردیف.</summary>
    public GoldEntryKind Kind { get; set; }
    /// <summary>مثقال — بدهکار مشتری (دریافتی).</summary>
    public decimal Debit { get; set; }
    /// <summary>مثقال — بستانکار مشتری (پرداختی/حواله).</summary>
    public decimal Credit { get; set; }
    /// <summary>نرخ هر مثقال ۱۸ عیار — خرید/فروش جنس.</summary>
    public long Rate18 { get; set; }
    /// <summary>مبلغ ریالی — خرید/فروش جنس.</summary>
    public long Amount { get; set; }
    /// <summary>سند مرجع — فاکتور یا رسید.</summary>
    public Guid? SourceId { get; set; }
    /// <summary>سند حسابداری.</summary>
    public Guid? VoucherId { get; set; }
    /// <summary>توضیحات.</summary>
    public string Description { get; set; } = "";
}
