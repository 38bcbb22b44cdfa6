using Soldalin.Domain.Rules;

namespace Soldalin.Domain;

/// <summary>رکورد استهلاک سالانه یک دارایی.</summary>
public class DepreciationEntry : Entity
{
    /// <summary>
    /// One row per asset and fiscal year for the annual depreciation amount.
    /// </summary>
    public Guid AssetId { get; set; }
    public Guid FiscalYearId { get; set; }
    /// <summary>
    /// Date of the depreciation row, separate from the fiscal year it belongs to.
    /// </summary>
    public DateOnly Date { get; set; }
    public long Amount { get; set; }
    /// <summary>
    /// Stays null until an accounting voucher has been posted for this row.
    /// </summary>
    public Guid? VoucherId { get; set; }
}

/// <summary>
/// وضعیت فاکتور در مالیات ارزش افزوده.
/// </summary>
public class TaxDocument : Entity
{
    /// <summary>شماره فاکتور.</summary>
    public Guid InvoiceId { get; set; }
    /// <summary>سریال داخلی.</summary>
    public long Serial { get; set; }
    /// <summary>
    /// وضعیت.
    /// </summary>
    public TaxDocStatus Status { get; set; }
    /// <summary>
    /// شماره حافظه مالیاتی.
    /// </summary>
    public string TaxId { get; set; } = "";
    /// <summary>
    /// شماره ارجاع سامانه مودیان.
    /// </summary>
    public string ReferenceNumber { get; set; } = "";
    /// <summary>
    /// موضوع (فروش/برگشت).
    /// </summary>
    public int Subject { get; set; } = 1;
    /// <summary>
    /// تلاش‌ها.
    /// </summary>
    public int Attempts { get; set; }
    /// <summary>
    /// پیام آخر.
    /// </summary>
    public string LastMessage { get; set; } = "";
    /// <summary>
    /// زمان ارسال.
    /// </summary>
    public DateTime? SentAt { get; set; }
}
