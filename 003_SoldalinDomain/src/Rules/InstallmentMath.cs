namespace Soldalin.Domain.Rules;


/// <summary>
/// ورودی محاسبهٔ یک برنامهٔ فروش اقساطی. همهٔ عدد‌ها ریال.
/// در حالت «MonthlyPercent» نرخ، درصدِ ماهانه است و در تعداد و فاصله اقساط ضرب می‌شود.
/// </summary>
public sealed record InstallmentTerms(
    long InvoiceTotal,
    long DownPayment,
    MarkupMode MarkupMode,
    decimal MarkupRate,
    int Count,
    DateOnly FirstDueDate,
    int IntervalMonths = 1,
    long RoundingUnit = 1);

/// <summary>یک قسط برنامه‌ریزی‌شده با سررسید شمسی.</summary>
public sealed record ScheduledInstallment(int Sequence, DateOnly DueDate, long Amount);

/// <summary>برنامهٔ کامل اقساط و جمع‌های مبالغ.</summary>
public sealed record InstallmentSchedule(
    long Financed, long Markup, long PayableTotal,
    IReadOnlyList<ScheduledInstallment> Items);

/// <summary>
/// محاسبهٔ مبلغ و سررسیدهای فروش اقساطی. مبلغ اقساطی = جمع فاکتور منهای پیش‌پرداخت؛
/// اقساط بر واحد گرد کردن گرد می‌شوند و باقیمانده در قسط آخر می‌آید تا جمع اقساط
/// با مبلغ قابل پرداخت یکی بماند.
/// </summary>
public static class InstallmentCalculator
{
    public static InstallmentSchedule Build(InstallmentTerms t)
    {
        if (t.Count is < 1 or > 360) throw new DomainException("تعداد اقساط باید بین ۱ تا ۳۶۰ باشد.", "domain");
        if (t.IntervalMonths < 1) throw new DomainException("فاصله اقساط باید حداقل یک ماه باشد.", "domain");
        if (t.DownPayment < 0) throw new DomainException("پیش‌پرداخت نمی‌تواند منفی باشد.", "domain");
        if (t.DownPayment > t.InvoiceTotal) throw new DomainException("پیش‌پرداخت از مبلغ فاکتور بیشتر است.", "domain");
        if (t.MarkupRate < 0) throw new DomainException("نرخ سود نمی‌تواند منفی باشد.", "domain");

        var financed = t.InvoiceTotal - t.DownPayment;
        var markup = t.MarkupMode switch
        {
            MarkupMode.None => 0L,
            MarkupMode.PercentOfFinanced => Money.Percent(financed, t.MarkupRate),
            MarkupMode.MonthlyPercent => Money.Percent(financed, t.MarkupRate * t.Count * t.IntervalMonths),
            MarkupMode.FixedAmount => (long)t.MarkupRate,
            _ => 0L
        };

        var payable = financed + markup;
        var unit = Math.Max(1, t.RoundingUnit);
        // Integer division floors each regular instalment to the rounding unit; e.g. 1,000,000
        // over 3 with unit 10,000 gives 330,000.
        var baseAmount = payable / t.Count / unit * unit;
        var items = new List<ScheduledInstallment>(t.Count);
        for (var i = 0; i < t.Count; i++)
        {
            // The last instalment takes the rounding remainder, so the sum of the instalments
            // always equals the payable total; e.g. 1,000,000 − 2 × 330,000 = 340,000.
            var amount = i == t.Count - 1 ? payable - baseAmount * (t.Count - 1) : baseAmount;
            // Due dates step from the first due date by whole intervals in the Jalali calendar, so
            // the first instalment falls on the first due date.
            items.Add(new ScheduledInstallment(i + 1, Jalali.AddMonths(t.FirstDueDate, i * t.IntervalMonths), amount));
        }
        return new InstallmentSchedule(financed, markup, payable, items);
    }
}
