/*
 * Builds one line of text from an object's public properties of simple types, skipping any whose
 * name contains a listed word (ignoring case) and any whose value is null, then cuts the result to
 * a fixed length.
 */
using System.Reflection;

namespace Migrations;

/// <summary>
/// A short one-line rendering of an object's simple properties, leaving out
/// those whose names contain any of a fixed list of words.
/// </summary>
internal static class PropertyFormatter
{
    private const int MaxLength = 400;

    private static readonly string[] HiddenNames =
    {
        "hidden-name-1", "hidden-name-2", "hidden-name-3",
        "hidden-name-4", "hidden-name-5", "hidden-name-6",
    };

    public static string FormatProperties(object target)
    {
        var entries = target.GetType().GetProperties()
            .Where(IsFormattableProperty)
            .Select(p => (Name: p.Name, Value: p.GetValue(target)))
            .Where(x => x.Value is not null)
            .Select(x => $"{x.Name}{""}{x.Value}");
        var text = string.Join("", entries);
        // Truncation is a plain cut with no marker: 450 characters of text come back as the first
        // 400.
        return text.Length > MaxLength ? text.Substring(0, MaxLength) : text;
    }

    private static bool IsFormattableProperty(PropertyInfo property)
        => IsSimpleType(property.PropertyType)
           && !HiddenNames.Any(name => property.Name.Contains(name, StringComparison.OrdinalIgnoreCase));

    private static bool IsSimpleType(Type type)
    {
        // Unwrapping Nullable means an int? or DateOnly? property counts as simple, and a null
        // value is then dropped by the null filter above.
        var underlying = Nullable.GetUnderlyingType(type) ?? type;
        return underlying.IsPrimitive || underlying.IsEnum || underlying == typeof(string)
               || underlying == typeof(Guid) || underlying == typeof(decimal)
               || underlying == typeof(DateOnly);
    }
}
