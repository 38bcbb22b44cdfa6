namespace Soldalin.Domain;

/// <summary>
/// سفارش خیاطی — مسیر ششمین صنف. قیمت دوگانه: پارچه مشتری با
/// هزینه دوخت کمتر، پارچه مغازه با هزینه دوخت بیشتر.
/// </summary>
public class BuildOrder : Entity
{
    /// <summary>شماره.</summary>
    public string Number { get; set; } = "";
    /// <summary>تاریخ.</summary>
    public DateOnly Date { get; set; }
    /// <summary>مشتری.</summary>
    public Guid PartyId { get; set; }

    /// <summary>عنوان کار (کت مجلسی سه دکمه …).</summary>
    public string Title { get; set; } = "";
    /// <summary>خلاصه مشخصات.</summary>
    public string Specs { get; set; } = "";
    /// <summary>پارچه: «مشتری» یا «مغازه».</summary>
    public string Fabric { get; set; } = "";
    /// <summary>کالای فاکتور (آیتم نوع ساخت).</summary>
    public Guid ItemId { get; set; }
    /// <summary>هزینه دوخت با پارچه مشتری.</summary>
    public long FabricPrice { get; set; }
    /// <summary>هزینه دوخت با پارچه مغازه.</summary>
    public long BasePrice { get; set; }
    /// <summary>اولویت/فوری.</summary>
    public bool Rush { get; set; }
    /// <summary>مبلغ هزینه فوری.</summary>
    public long RushFee { get; set; }
    /// <summary>زمان ساخت استاندارد (روز).</summary>
    public int LeadDays { get; set; }
    /// <summary>موعد تحویل.</summary>
    public DateOnly DueDate { get; set; }

    /// <summary>جمع حساب.</summary>
    public long Total { get; set; }
    /// <summary>درصد پیش‌پرداخت.</summary>
    public int PrepayPercent { get; set; }
    /// <summary>پیش‌پرداخت واقعی (دریافت شده).</summary>
    public long Prepaid { get; set; }
    /// <summary>فاکتور پیش‌پرداخت (رسید).</summary>
    public Guid? PrepayDocId { get; set; }

    /// <summary>مرحله.</summary>
    public BuildStage Stage { get; set; }
    /// <summary>مرحله را چه زمانی تغییر داده.</summary>
    public DateTime? StageChangedAt { get; set; }

    /// <summary>کارگاه محول‌شده (خودی یا بیرونی).</summary>
    public string Workshop { get; set; } = "";
    /// <summary>فاکتور نهایی.</summary>
    public Guid? InvoiceId { get; set; }
    /// <summary>یادداشت.</summary>
    public string Notes { get; set; } = "";
    /// <summary>تأیید مشتری.</summary>
    public string ApprovedBy { get; set; } = "";
}
