using Soldalin.Domain.Rules;

namespace Soldalin.Domain;

/// <summary>
/// چک یا سفته از لحظه دریافت/صدور تا خاتمه چرخه.
/// </summary>
public class Cheque : Entity
{
    /// <summary>چک یا سفته.</summary>
    public InstrumentType Instrument { get; set; }
    /// <summary>شماره چک.</summary>
    public string Number { get; set; } = "";
    /// <summary>بانک.</summary>
    public string BankName { get; set; } = "";
    /// <summary>شعبه.</summary>
    public string Branch { get; set; } = "";
    /// <summary>عنوان در چک.</summary>
    public string DrawerName { get; set; } = "";
    /// <summary>شناسه صیادی — ۱۶ رقم بدون خط تیره.</summary>
    public string SayadId { get; set; } = "";

    /// <summary>دریافتی یا پرداختی.</summary>
    public ChequeDirection Direction { get; set; }
    /// <summary>وضعیت چرخه.</summary>
    public ChequeStatus Status { get; set; }
    /// <summary>مبلغ چک.</summary>
    public long Amount { get; set; }
    /// <summary>تاریخ تحویل چک.</summary>
    public DateOnly IssueDate { get; set; }
    /// <summary>سررسید چک.</summary>
    public DateOnly DueDate { get; set; }

    /// <summary>همکار صادرکننده در پرداخت و طرف حاضر در دریافت.</summary>
    public Guid PartyId { get; set; }
    /// <summary>صندوق ثبت سند.</summary>
    public Guid? CashAccountId { get; set; }
    /// <summary>ضمانتی.</summary>
    public bool IsGuarantee { get; set; }
    /// <summary>دفترچه انتخاب‌شده.</summary>
    public Guid? ChequeBookId { get; set; }
    /// <summary>توضیحات.</summary>
    public string Description { get; set; } = "";

}

/// <summary>
/// سابقه تغییر وضعیت چک.
/// </summary>
public class ChequeEvent : Entity
{
    /// <summary>چک.</summary>
    public Guid ChequeId { get; set; }
    /// <summary>تاریخ رویداد.</summary>
    public DateOnly Date { get; set; }
    /// <summary>وضعیت پیشین.</summary>
    public ChequeStatus FromStatus { get; set; }
    /// <summary>وضعیت جدید.</summary>
    public ChequeStatus ToStatus { get; set; }
    /// <summary>شخص مرتبط با رویداد مثل گیرنده یا بانک.</summary>
    public Guid? PartyId { get; set; }
    /// <summary>صندوق یا بانک مرتبط با رویداد.</summary>
    public Guid? CashAccountId { get; set; }
    /// <summary>سند حسابداری رویداد.</summary>
    public Guid? VoucherId { get; set; }
    /// <summary>توضیحات تکمیلی.</summary>
    public string Description { get; set; } = "";
}
