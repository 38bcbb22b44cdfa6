namespace Soldalin.Domain;

/// <summary>
/// سابقه ارسال پیام کوتاه — برای جلوگیری از تکرار یادآور
/// تولد در یک روز و نمایش سابقه ارسال.
/// </summary>
public class SmsLog : Entity
{
    /// <summary>
    /// Date and To together with Kind are used to check whether a reminder was already sent that
    /// day.
    /// </summary>
    public DateOnly Date { get; set; }
    public string To { get; set; } = "";
    /// <summary>نوع پیام — تولد، موجودی، شماره دوره.</summary>
    public string Kind { get; set; } = "";
}
