using System.Globalization;

namespace Soldalin.Domain;

/// <summary>Digit and letter folding for Persian text, and numbers written with Persian digits.</summary>
public static class PersianText
{
    private const string PersianDigits = "۰۱۲۳۴۵۶۷۸۹";
    private const string ArabicDigits = "٠١٢٣٤٥٦٧٨٩";

    // Restaurant texts no file holds: each gives a marker that names it (shared/strings.md).
    public const string ConferenceHall = "[PersianText.ConferenceHall]";
    public const string Workbench = "[PersianText.Workbench]";
    public const string KitchenGeneral = "[PersianText.KitchenGeneral]";
    public const string TableOrderNotFound = "[PersianText.TableOrderNotFound]";
    public const string TableOrderNotOpen = "[PersianText.TableOrderNotOpen]";
    public const string TableOrderAlreadySettled = "[PersianText.TableOrderAlreadySettled]";
    public const string TableOrderEmpty = "[PersianText.TableOrderEmpty]";
    public const string TableOrderSentAlready = "[PersianText.TableOrderSentAlready]";

    /// <summary>Latin digits become Persian ones; the rest of the text is kept.</summary>
    public static string Digits(string? text)
        => string.Create((text ?? "").Length, text ?? "", (span, s) =>
        {
            for (var i = 0; i < s.Length; i++)
                span[i] = s[i] is >= '0' and <= '9' ? PersianDigits[s[i] - '0'] : s[i];
        });

    /// <summary>Persian and Arabic digits become Latin ones; the rest of the text is kept.</summary>
    public static string LatinDigits(string? text)
        => string.Create((text ?? "").Length, text ?? "", (span, s) =>
        {
            for (var i = 0; i < s.Length; i++)
            {
                var p = PersianDigits.IndexOf(s[i]);
                if (p < 0) p = ArabicDigits.IndexOf(s[i]);
                span[i] = p >= 0 ? (char)('0' + p) : s[i];
            }
        });

    /// <summary>Arabic yeh and kaf become their Persian forms, and runs of spaces fold to one.</summary>
    public static string Normalize(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return "";
        var s = text.Replace('ي', 'ی').Replace('ى', 'ی').Replace('ك', 'ک').Trim();
        return string.Join(' ', s.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>A number grouped by thousands in Persian digits, with up to <paramref name="decimals"/> decimals.</summary>
    public static string Number(decimal value, int decimals = 0)
        => Digits(Math.Round(value, decimals).ToString("#,0." + new string('#', Math.Max(0, decimals)), CultureInfo.InvariantCulture)
            .TrimEnd('.'));

    /// <summary>Reads a whole number typed with any digits and thousands separators.</summary>
    public static bool TryParseLong(string? text, out long value)
        => long.TryParse(LatinDigits(text).Replace(",", "").Replace("٬", "").Replace("،", "").Trim(),
            NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
}
