using System.Globalization;
using System.Text;

namespace Soldalin.App.Sales;

/// <summary>
/// Customer display output for the till: a 7-segment LED display or a 2×20
/// VFD text panel, both showing the same amount.
/// </summary>
public static class PoleDisplayProtocol
{
    private const byte Esc = 0x1B;

    /// <summary>
    /// LED display: <c>ESC s '2'</c>, <c>ESC Q 'A'</c>, the digits, CR.
    /// Amounts longer than eight digits are shown in thousands, capped at
    /// seven digits, followed by a thousands marker.
    /// </summary>
    public static byte[] Led(long amount)
    {
        // The sign is dropped, so a refund of -500 shows the same digits as a sale of 500.
        var s = Math.Abs(amount).ToString(CultureInfo.InvariantCulture);
        // Example: 123456789 is nine digits, so it becomes 123456 followed by 'Y'. The cap keeps
        // the result at eight cells at most.
        if (s.Length > 8)
            s = Math.Min(Math.Abs(amount) / 1000, 9_999_999).ToString(CultureInfo.InvariantCulture) + 'Y';

        // Both escape sequences go before every amount, so each send carries its own mode and
        // needs no earlier state on the display.
        List<byte> bytes = [Esc, (byte)'s', (byte)'2', Esc, (byte)'Q', (byte)'A'];
        bytes.AddRange(Encoding.ASCII.GetBytes(s));
        bytes.Add(0x0D);
        return [.. bytes];
    }

    /// <summary>
    /// VFD: <c>ESC @</c> and a form feed to clear, then the label on the
    /// upper line and the amount right-aligned on the lower line, each cut
    /// to 20 cells. The label keeps only ASCII characters.
    /// </summary>
    public static byte[] Vfd(string label, long amount)
    {
        // single-byte ASCII only
        label = TruncateToDisplayWidth(new string(label.Where(ch => ch < 0x80).ToArray()));
        // The amount is cut before padding, so the lower line is always exactly 20 cells. Example:
        // 1234567 becomes "1,234,567" with 11 leading spaces.
        var figure = TruncateToDisplayWidth(amount.ToString("N0", CultureInfo.InvariantCulture)).PadLeft(20);

        // The clear comes first so that the label starts at the top-left cell.
        List<byte> bytes = [Esc, (byte)'@', 0x0C];
        bytes.AddRange(Encoding.ASCII.GetBytes(label.PadRight(20)));
        bytes.AddRange(Encoding.ASCII.GetBytes(figure));
        return [.. bytes];
    }

    /// <summary>The kind's announcement bytes, or empty when kind = none.</summary>
    public static byte[] For(PoleDisplayKind kind, long amount, string label = "TOTAL") => kind switch
    {
        PoleDisplayKind.Led8 => Led(amount),
        PoleDisplayKind.Vfd2x20 => Vfd(label, amount),
        _ => [],
    };

    internal static string TruncateToDisplayWidth(string s) => s.Length <= 20 ? s : s[..20];
}
