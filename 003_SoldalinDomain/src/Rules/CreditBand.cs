namespace Soldalin.Domain.Rules;

/// <summary>سطح اعتبارسنجی مشتری بر اساس الگوی پرداخت تاریخی.</summary>
public enum CreditBand
{
    Good,
    Fair,
    Risky,
    Bad,
}
