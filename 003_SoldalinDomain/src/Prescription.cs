namespace Soldalin.Domain;

/// <summary>
/// نسخه پزشکی — مسیر پنجمین صنف: داروخانه.
/// کد رهگیری از پزشک، فروشنده از داروخانه. سهم بیمه و بیمار به
/// درصد تعهد و داروهای مشمول روی اقلام فاکتور.
/// </summary>
public class Prescription : Entity
{
    /// <summary>شماره داخلی.</summary>
    public string Number { get; set; } = "";
    /// <summary>تاریخ دریافت نسخه.</summary>
    public DateOnly Date { get; set; }
    /// <summary>تاریخ روی نسخه.</summary>
    public DateOnly RxDate { get; set; }
    /// <summary>کد رهگیری نسخه.</summary>
    public string TrackingCode { get; set; } = "";
    /// <summary>بیمار.</summary>
    public Guid PatientId { get; set; }
    /// <summary>پزشک — متن آزاد از نسخه.</summary>
    public string Doctor { get; set; } = "";
    /// <summary>کد نظام پزشکی.</summary>
    public string DoctorCode { get; set; } = "";
    /// <summary>بیمه — متن آزاد از نسخه.</summary>
    public string Insurer { get; set; } = "";
    /// <summary>درصد تعهد بیمه.</summary>
    public decimal CoveragePercent { get; set; }
    /// <summary>شخص بیمه (اختیاری) — برای حسابداری الکترونیک.</summary>
    public Guid? InsurerPartyId { get; set; }

    /// <summary>فاکتور نهایی.</summary>
    public Guid InvoiceId { get; set; }
    /// <summary>جمع فاکتور.</summary>
    public long Total { get; set; }
    /// <summary>سهم بیمه.</summary>
    public long InsurerShare { get; set; }
    /// <summary>سهم بیمار.</summary>
    public long PatientShare { get; set; }
}
