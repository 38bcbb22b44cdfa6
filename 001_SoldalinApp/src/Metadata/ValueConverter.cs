using System.Globalization;
using Soldalin.Domain;

namespace Soldalin.App.Metadata;

/// <summary>
/// How a property value crosses the wire as text, and back. Null is the empty text; a yes/no is
/// "1" or "0"; an enum is its number (so flags add up); a date is <see cref="Jalali.Storage"/>;
/// a time stamp is round-trip text; every number is written with the invariant culture.
/// </summary>
public static class ValueConverter
{
    public static string ToInvariantString(object? value) => value switch
    {
        null => "",
        string s => s,
        bool b => b ? "1" : "0",
        Enum e => Convert.ToInt64(e, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture),
        DateOnly d => d.ToString(Jalali.Storage, CultureInfo.InvariantCulture),
        DateTime t => t.ToString("O", CultureInfo.InvariantCulture),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString() ?? "",
    };

    /// <summary>
    /// The value of <paramref name="type"/> the text stands for. Empty text is null for a nullable
    /// type, "" for text and the default for any other; a yes/no also takes "true"; an enum also
    /// takes its member name.
    /// </summary>
    public static object? ParseValue(string? text, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (string.IsNullOrWhiteSpace(text))
        {
            if (target == typeof(string)) return text ?? "";
            return target != type || !type.IsValueType ? null : Activator.CreateInstance(type);
        }
        text = text.Trim();
        if (target == typeof(string)) return text;
        if (target == typeof(bool)) return text is "1" || bool.TryParse(text, out var yes) && yes;
        if (target.IsEnum)
            return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)
                ? Enum.ToObject(target, number)
                : Enum.Parse(target, text, true);
        if (target == typeof(Guid)) return Guid.Parse(text);
        if (target == typeof(DateOnly)) return DateOnly.ParseExact(text, Jalali.Storage, CultureInfo.InvariantCulture);
        if (target == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        return Convert.ChangeType(PersianText.LatinDigits(text), target, CultureInfo.InvariantCulture);
    }
}
