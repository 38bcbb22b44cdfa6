namespace Soldalin.Domain;

/// <summary>سند خزانه: پرداخت، دریافت یا انتقال بین صندوق و بانک.</summary>
public class TreasuryDoc : Entity
{
    /// <summary>شماره سند.</summary>
    public string Number { get; set; } = "";
    /// <summary>تاریخ سند.</summary>
    public DateOnly Date { get; set; }
    /// <summary>نوع سند خزانه.</summary>
    public TreasuryKind Kind { get; set; }
    /// <summary>طرف حساب (در انتقال خالی است).</summary>
    public Guid? PartyId { get; set; }       // همکار در پرداخت/دریافت؛ در انتقال خالی
    /// <summary>حساب سمت مقابل طرف حساب.</summary>
    public Guid? AccountId { get; set; }     // حساب سمت مقابل (مثلاً حساب ناشی از فروش)
    /// <summary>مرکز هزینه/درآمد (اختیاری).</summary>
    public Guid? CostCenterId { get; set; }
    /// <summary>جمع سند.</summary>
    public long Total { get; set; }
    /// <summary>توضیحات روی سند.</summary>
    public string Description { get; set; } = "";
    /// <summary>سند حسابداری صادر شده برای این سند.</summary>
    public Guid? VoucherId { get; set; }
    /// <summary>کاربر ثبت‌کننده سند.</summary>
    public Guid? CreatedByUserId { get; set; }
}

/// <summary>ردیف سند خزانه — هر روش پرداخت یا دریافت یک ردیف است.</summary>
public class TreasuryLine : Entity
{
    /// <summary>سند خزانه.</summary>
    public Guid DocId { get; set; }
    /// <summary>روش پرداخت یا دریافت.</summary>
    public PaymentMethod Method { get; set; }
    /// <summary>صندوق نقد.</summary>
    public Guid? CashAccountId { get; set; }   // صندوق/بانک طرف این ردیف (در انتقال: مبدأ)
    /// <summary>صندوق مقصد (در انتقال).</summary>
    public Guid? ToCashAccountId { get; set; } // مقصد انتقال
    /// <summary>چک (در صورت پرداخت یا دریافت با چک).</summary>
    public Guid? ChequeId { get; set; }        // در پرداخت/دریافت با چک
    /// <summary>مبلغ ردیف.</summary>
    public long Amount { get; set; }
    /// <summary>مرجع (شماره تراکنش، شماره پیگیری و...).</summary>
    public string Reference { get; set; } = "";
}
