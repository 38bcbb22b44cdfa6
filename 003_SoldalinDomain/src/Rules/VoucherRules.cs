/*
 * Validate checks voucher lines and throws DomainException at the first broken rule. The rules
 * are: at least two lines, no negative amounts, exactly one positive side per line, and equal
 * debit and credit totals. It returns nothing on success.
 */
namespace Soldalin.Domain.Rules;

/// <summary>
/// قواعد سند حسابداری به صورت تابع خالص.
/// </summary>
public static class VoucherRules
{
    /// <summary>بررسی ردیف‌ها و تراز بودن سند.</summary>
    public static void Validate(IReadOnlyCollection<VoucherLineInput> lines)
    {
        if (lines.Count < 2)
            throw new DomainException("سند حسابداری باید حداقل دو ردیف داشته باشد.", "domain");

        foreach (var l in lines)
        {
            if (l.Debit < 0 || l.Credit < 0)
                throw new DomainException("مبلغ بدهکار و بستانکار نمی‌تواند منفی باشد.", "domain");
            // A line fails when both sides are zero or both are positive. Debit 500 with Credit 0
            // passes, and 0 with 0 fails.
            if ((l.Debit > 0) == (l.Credit > 0))
                throw new DomainException("هر ردیف سند باید فقط بدهکار یا فقط بستانکار باشد.", "domain");
        }

        // For example, one debit line of 700 against credit lines of 300 and 400 balances.
        var d = lines.Sum(l => l.Debit);
        var c = lines.Sum(l => l.Credit);
        if (d != c)
            throw new DomainException($"سند تراز نیست: بدهکار {PersianText.Number(d)} و بستانکار {PersianText.Number(c)}.", "domain");
    }
}

/// <summary>ردیف ورودی سند — قبل از شماره‌گذاری و ثبت.</summary>
public sealed record VoucherLineInput(
    Guid AccountId,
    long Debit,
    long Credit,
    Guid? PartyId = null,
    Guid? CashAccountId = null,
    Guid? CostCenterId = null,
    string Description = "");
