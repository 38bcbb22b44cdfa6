/*
 * Builds the colour dot shown beside variant-colour names. A fixed palette pairs text keys with
 * colour strings, and `Of` returns the brush of the first key found inside a name. `Named` turns
 * that brush into a round dot placed before a text label. When no key matches, `Named` returns the
 * label alone.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Soldalin.Desktop;

/// <summary>Color swatches displayed beside variant-color names.</summary>
public static class Swatches
{
    /// <summary>
    /// Order matters: lookup takes the first key contained in the name, so a key that is a
    /// substring of another must come after the longer one. Several keys share one colour string.
    /// </summary>
    private static readonly (string Key, string Color)[] Palette =
    {
        (d.api.ngc(), d.api.ngd()), (d.api.nge(), d.api.ngf()), (d.api.ngg(), d.api.ngf()), (d.api.ngh(), d.api.ngi()), (d.api.ngj(), d.api.ngi()),
        (d.api.ngk(), d.api.ngl()), (d.api.ngm(), d.api.ngn()), (d.api.ngo(), d.api.ngp()), (d.api.ngq(), d.api.ngr()), (d.api.ngs(), d.api.ngt()),
        (d.api.ngu(), d.api.ngv()), (d.api.ngw(), d.api.ngx()), (d.api.ngy(), d.api.ngz()), (d.api.nha(), d.api.nhb()), (d.api.nhc(), d.api.nhd()),
        (d.api.nhe(), d.api.nhf()), (d.api.nhg(), d.api.nhh()), (d.api.nhi(), d.api.nhj()), (d.api.nhk(), d.api.nhl()), (d.api.nhm(), d.api.nhn()),
        (d.api.nho(), d.api.nhp()), (d.api.nhq(), d.api.nhr()), (d.api.nhs(), d.api.nht()), (d.api.nhu(), d.api.nhv()), (d.api.nhw(), d.api.nhx()),
    };
    /// <summary>
    /// Matching is ordinal and case-sensitive, and any occurrence of a key anywhere in the name
    /// counts. No match gives null. A matched colour string is parsed by `BrushConverter`, which
    /// throws if the string is not a colour it can read.
    /// </summary>
    public static Brush? Of(string name) => Palette.FirstOrDefault(k => name.Contains(k.Key, StringComparison.Ordinal)) is { Color: { } c }
        ? (Brush)new BrushConverter().ConvertFromString(c)!
        : null;

    /// <summary>The label, preceded by a colour swatch when the name is recognisable.</summary>
    public static FrameworkElement Named(string name, double size = 13, bool bold = false)
    {
        Thickness wide = new(0, 0, 7, 0);
        // An empty name falls back to a fixed placeholder text, so the label is never blank.
        TextBlock label = new() { Text = Fmt.T(name.Length > 0 ? name : d.api.mcp()), FontSize = size, FontWeight = bold ? FontWeights.Bold : FontWeights.Normal, VerticalAlignment = VerticalAlignment.Center };
        Brush? color = Of(name);
        if (color == null)
        {
            // An unrecognised name yields the bare label, without the horizontal panel.
            return label;
        }

        // A 14×14 border with corner radius 7 renders as a circle; the right margin spaces it from
        // the label.
        Border dot = new() { Width = 14, Height = 14, CornerRadius = new CornerRadius(7), Background = color, BorderBrush = Ui.B(d.api.mhx()), BorderThickness = new Thickness(1), Margin = wide, VerticalAlignment = VerticalAlignment.Center };
        StackPanel panel = new() { Orientation = Orientation.Horizontal };
        panel.Children.Add(dot);
        panel.Children.Add(label);

        return panel;
    }
}
