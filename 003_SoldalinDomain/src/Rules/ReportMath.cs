namespace Soldalin.Domain.Rules;

/// <summary>محاسبات گزارش سررسید و یاد آوری.</summary>
public static class ReportMath
{
    /// <summary>۰ جاری، ۱ تا ۳۰ روز، ۳۱ تا ۶۰ روز، ۶۱ تا ۹۰ روز و بیش از ۹۰ روز.</summary>
    public static int AgeBucket(int daysPastDue) => daysPastDue switch
    {
        <= 0 => 0,
        <= 30 => 1,
        <= 60 => 2,
        <= 90 => 3,
        _ => 4
    };
}
