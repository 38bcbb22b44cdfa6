using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// A box for a quantity, a percent or a weight: any digits typed (Persian, Arabic or Latin),
/// a decimal point, thousands separators ignored. Blank reads as zero.
public class NumberBox : TextBox
{
    public NumberBox(decimal? value = null)
    {
        MinWidth = 90;
        FlowDirection = FlowDirection.LeftToRight;
        TextAlignment = TextAlignment.Right;
        VerticalContentAlignment = VerticalAlignment.Center;
        InputScope = new InputScope { Names = { new InputScopeName(InputScopeNameValue.Number) } };
        if (value is { } v) Value = v;
        TextChanged += (_, _) => Changed?.Invoke();
        // The typed text is tidied (separators, trailing zeros) once the box is left.
        LostKeyboardFocus += (_, _) => { if (!IsBlank) Text = Show(Value); };
    }

    /// Raised on every change of the text, typed or set.
    public event Action? Changed;

    /// True while nothing but spaces is typed.
    public bool IsBlank => string.IsNullOrWhiteSpace(Text);

    /// The typed number; blank or unreadable reads as zero.
    public decimal Value
    {
        get => Parse(Text) ?? 0m;
        set => Text = Show(value);
    }

    static string Show(decimal value) => value.ToString("#,0.########", CultureInfo.InvariantCulture);

    internal static decimal? Parse(string? text)
    {
        var latin = PersianText.LatinDigits(text).Replace(",", "").Replace("٬", "").Replace("،", "").Replace('٫', '.').Replace('/', '.').Trim();
        return decimal.TryParse(latin, NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : null;
    }
}

/// A box for money, typed in the unit the user reads (rial or toman) and read back in rial.
public class AmountBox : TextBox
{
    public AmountBox(long rial = 0)
    {
        MinWidth = 120;
        FlowDirection = FlowDirection.LeftToRight;
        TextAlignment = TextAlignment.Right;
        VerticalContentAlignment = VerticalAlignment.Center;
        InputScope = new InputScope { Names = { new InputScopeName(InputScopeNameValue.Number) } };
        if (rial != 0) Rial = rial;
        TextChanged += (_, _) => Changed?.Invoke();
        LostKeyboardFocus += (_, _) => { if (!string.IsNullOrWhiteSpace(Text)) Rial = Rial; };
    }

    /// Raised on every change of the text, typed or set.
    public event Action? Changed;

    /// The amount in rial; blank reads as zero. Set in rial, shown in the display unit.
    public long Rial
    {
        get => Money.FromDisplay(NumberBox.Parse(Text) is { } v ? (long)Math.Round(v, MidpointRounding.AwayFromZero) : 0L, S.Unit);
        set => Text = value == 0 && string.IsNullOrWhiteSpace(Text)
            ? ""
            : Money.ToDisplay(value, S.Unit).ToString("#,0", CultureInfo.InvariantCulture);
    }
}
