namespace Soldalin.Domain;

/// <summary>
/// نوبت صندوق فروش — هر ثبت دوره‌ای فروش، بر اساس این رکورد
/// انجام می‌شود.
/// </summary>
public class TillShift : Entity
{
    /// <summary>دستگاه صندوق.</summary>
    public Guid RegisterId { get; set; }
    /// <summary>صندوقدار.</summary>
    public string Cashier { get; set; } = "";
    /// <summary>کاربر سیستم (اختیاری).</summary>
    public Guid? UserId { get; set; }

    /// <summary>زمان باز کردن.</summary>
    public DateTime OpenedAt { get; set; }
    /// <summary>زمان بستن.</summary>
    public DateTime ClosedAt { get; set; }
    /// <summary>موجودی اولیه صندوق.</summary>
    public long Float { get; set; }

    /// <summary>تعداد رسید.</summary>
    public int Receipts { get; set; }
    /// <summary>تعداد برگشت.</summary>
    public int Returns { get; set; }
    /// <summary>فروش نقدی.</summary>
    public long CashSales { get; set; }
    /// <summary>فروش کارتخوان.</summary>
    public long CardSales { get; set; }

    /// <summary>موجودی محاسبه‌شده نقدی.</summary>
    public long ExpectedCash { get; set; } // float + cash - cash returns
    /// <summary>نقد شمارش‌شده.</summary>
    public long CountedCash { get; set; }
    /// <summary>مغایرت.</summary>
    public long Difference { get; set; } // counted - expected
    /// <summary>سند مغایرت در صورت وجود.</summary>
    public Guid? VoucherId { get; set; }   // shortage/overage posted at close
    /// <summary>تفکیک شمارش.</summary>
    public string Counts { get; set; } = "";    // JSON: {"cash":n, "pos":n, "slips":n}
    /// <summary>مسئول تأیید مغایرت.</summary>
    public string ApprovedBy { get; set; } = "";
    /// <summary>یادداشت.</summary>
    public string Notes { get; set; } = "";
}
