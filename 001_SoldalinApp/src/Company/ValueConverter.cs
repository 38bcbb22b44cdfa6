using System.Globalization;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// The text form a settings or record value travels in between the screens and the store:
/// invariant culture, enums as their number, dates as <see cref="Jalali.Storage"/>, times as
/// round-trip text, and null as the empty string.
/// </summary>
public static class ValueConverter
{
    public static string ToInvariantString(object? value) => value switch
    {
        null => "",
        string s => s,
        bool b => b.ToString(CultureInfo.InvariantCulture),
        Enum e => Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture),
        DateOnly d => d.ToString(Jalali.Storage, CultureInfo.InvariantCulture),
        DateTime t => t.ToString("O", CultureInfo.InvariantCulture),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString() ?? "",
    };

    /// <summary>
    /// The value of <paramref name="type"/> the text stands for. Blank text gives null for a
    /// nullable or reference type and the default otherwise; a bool takes 1/0 as well as
    /// true/false, and an enum its number or its name. Text that does not parse is refused.
    /// </summary>
    public static object? ParseValue(string? text, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (target == typeof(string)) return text ?? "";
        if (string.IsNullOrWhiteSpace(text))
            return Nullable.GetUnderlyingType(type) is not null || !type.IsValueType ? null : Activator.CreateInstance(type);
        var value = PersianText.LatinDigits(text).Trim();
        try
        {
            if (target == typeof(bool))
                return value == "1" || (value != "0" && bool.Parse(value));
            if (target.IsEnum) return Enum.Parse(target, value, true);
            if (target == typeof(Guid)) return Guid.Parse(value);
            if (target == typeof(DateOnly)) return DateOnly.ParseExact(value, Jalali.Storage, CultureInfo.InvariantCulture);
            if (target == typeof(DateTime)) return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException or ArgumentException or InvalidCastException)
        {
            throw new DomainException("مقدار «" + text + "» معتبر نیست.", "validation");
        }
    }
}
