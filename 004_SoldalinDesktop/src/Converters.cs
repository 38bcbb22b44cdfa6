using System.Windows.Data;
using System.Windows.Media;

namespace Soldalin.Desktop;

/// 'Visible' when the bound string is non-empty, 'Collapsed' otherwise — the binding form of
/// the 'visible only when there is something to show' pattern (an empty line must occupy no
/// visual weight, not merely a margin)
public sealed class ShownWhenText : IValueConverter
{
    public static readonly ShownWhenText Instance = new ShownWhenText();

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
        string.IsNullOrEmpty(value as string) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
        throw new NotSupportedException();
}

/// 'Visible' when the supplied predicate holds of the bound value, 'Collapsed' otherwise —
/// the binding form of 'show this specific part standing for its state'
public sealed class ShownIf(Func<object?, bool> test) : IValueConverter
{
    /// <summary>
    /// Receives the raw bound value, which may be null, so the predicate must handle null itself.
    /// </summary>
    private readonly Func<object?, bool> predicate = test;

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => predicate(value) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
        throw new NotSupportedException();
}

/// builds a vector icon from its path data, cached per glyph: one path parse across a whole
/// grid of repeated icons instead of one per cell
public sealed class IconGeometry : IValueConverter
{
    public static readonly IconGeometry Instance = new IconGeometry();
    private static readonly Dictionary<string, Geometry> cache = new();

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is not string data || data.Length == 0)
        {
            // A null or empty string yields no geometry rather than a parse error.
            return null!;
        }
        if (!cache.TryGetValue(data, out var geometry))
        {
            geometry = Geometry.Parse(data);
            // A frozen geometry is read-only and can be shared by every element that shows this
            // glyph. It must be frozen before it goes into the cache.
            geometry.Freeze();
            // Entries are never evicted, so the cache grows with the number of distinct path
            // strings seen.
            cache[data] = geometry;
        }
        return geometry;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
        throw new NotSupportedException();
}

/// resolves a 'Tone' to a brush, the binding's parameter picking the variant
public sealed class ToneBrush : IValueConverter
{
    public static readonly ToneBrush Instance = new ToneBrush();

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // A null or non-Tone value resolves as the default Tone and falls through to the last arm
        // of each switch.
        var tone = value is Tone given ? given : default;
        // Any parameter other than "standout" or "emphasis", including none, picks the plain
        // variant.
        var standout = parameter as string == "standout";
        // under 'emphasis' a 'Muted' standing resolves to the same muted colour as the plain variant
        if ((parameter as string) == "emphasis")
        {
            var rule = tone switch
            {
                Tone.Good => "RulyFg",
                Tone.Warn => "AmberFg",
                Tone.Bad => "TomatoFg",
                Tone.Muted => "DimFg",
                _ => "InkFg",
            };
            return Ui.B(rule);
        }
        var token = tone switch
        {
            Tone.Good => standout ? "MintFg" : "MintFgDark",
            Tone.Warn => standout ? "AmberFgDark" : "AmberFgDarkWarm",
            Tone.Bad => standout ? "TomatoFgDark" : "TomatoFg",
            _ => standout ? "DimFgCool" : "DimFg",
        };
        return Ui.B(token);
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
        throw new NotSupportedException();
}
