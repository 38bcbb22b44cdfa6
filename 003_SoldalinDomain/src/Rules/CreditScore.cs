namespace Soldalin.Domain.Rules;

/// <summary>A 0–100 reliability score derived from how a franchisee has paid.</summary>
public static class CreditScore
{
    /// <summary>An account with nothing yet to judge it by.</summary>
    public const int Neutral = 75;

    /// <summary>Computes the score: 5 points off per late installment, 12 per overdue one.</summary>
    public static int Compute(int totalInstallments, int paidLate, int overdue)
        => totalInstallments == 0
            ? Neutral
            : Math.Clamp(100 - paidLate * 5 - overdue * 12, 0, 100);

    /// <summary>The band a score falls into.</summary>
    public static CreditBand Band(int score) => score switch
    {
        >= 80 => CreditBand.Good,
        >= 60 => CreditBand.Fair,
        >= 40 => CreditBand.Risky,
        _ => CreditBand.Bad
    };

    /// <summary>The Persian label for a band.</summary>
    public static string BandName(CreditBand band) => band switch
    {
        CreditBand.Good => "خوش\u200Cحساب",
        CreditBand.Fair => "متوسط",
        CreditBand.Risky => "پرریسک",
        _ => "بدحساب"
    };
}
