namespace Soldalin.Desktop;

/// <summary>
/// A whole number written out in Persian words, as printed under an amount ("مبلغ به حروف"):
/// groups of three digits joined by «و», e.g. 1,250,000 is «یک میلیون و دویست و پنجاه هزار».
/// </summary>
public static class PersianWords
{
    private static readonly string[] Ones = ["", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه"];
    private static readonly string[] Teens = ["ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده"];
    private static readonly string[] Tens = ["", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود"];
    private static readonly string[] Hundreds = ["", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد"];
    private static readonly string[] Scales = ["", "هزار", "میلیون", "میلیارد", "تریلیون", "کوادریلیون", "کوینتیلیون"];

    public static string Of(long value)
    {
        if (value == 0) return "صفر";
        // long.MinValue has no positive twin in long, so the magnitude is taken as ulong.
        var rest = value < 0 ? (ulong)(-(value + 1)) + 1 : (ulong)value;
        var parts = new List<string>();
        for (var scale = 0; rest > 0; scale++, rest /= 1000)
        {
            var group = (int)(rest % 1000);
            if (group == 0) continue;
            var words = Group(group);
            parts.Insert(0, scale == 0 ? words : words + " " + Scales[scale]);
        }
        return (value < 0 ? "منفی " : "") + string.Join(" و ", parts);
    }

    // One to 999.
    private static string Group(int n)
    {
        var parts = new List<string>();
        if (n >= 100) parts.Add(Hundreds[n / 100]);
        var below = n % 100;
        if (below >= 20)
        {
            parts.Add(Tens[below / 10]);
            if (below % 10 > 0) parts.Add(Ones[below % 10]);
        }
        else if (below >= 10) parts.Add(Teens[below - 10]);
        else if (below > 0) parts.Add(Ones[below]);
        return string.Join(" و ", parts);
    }
}
