namespace Soldalin.Moadian;

/// <summary>
/// The 22-character tax id of an invoice: the memory id, the issue day as hex days since 1970,
/// the serial as ten hex digits, and a Verhoeff check digit over the decimal form of the three.
/// </summary>
public static class TaxId
{
    /// <summary>The DocumentCounters key that numbers the serials of tax invoices.</summary>
    public const string CounterKey = "TaxSerial";

    public static string SerialHex(long serial) => serial.ToString("X10");

    public static string Generate(string memoryId, long serial, DateTimeOffset issuedAt)
    {
        var days = (long)(issuedAt.UtcDateTime.Date - DateTime.UnixEpoch).TotalDays;
        var digits = string.Concat(memoryId.ToUpperInvariant().Select(c => char.IsAsciiDigit(c) ? c.ToString() : ((int)c).ToString()))
            + days.ToString("D6") + serial.ToString("D12");
        return (memoryId + days.ToString("X5") + SerialHex(serial)).ToUpperInvariant() + Verhoeff(digits);
    }

    private static readonly int[,] Multiply =
    {
        { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, { 1, 2, 3, 4, 0, 6, 7, 8, 9, 5 }, { 2, 3, 4, 0, 1, 7, 8, 9, 5, 6 },
        { 3, 4, 0, 1, 2, 8, 9, 5, 6, 7 }, { 4, 0, 1, 2, 3, 9, 5, 6, 7, 8 }, { 5, 9, 8, 7, 6, 0, 4, 3, 2, 1 },
        { 6, 5, 9, 8, 7, 1, 0, 4, 3, 2 }, { 7, 6, 5, 9, 8, 2, 1, 0, 4, 3 }, { 8, 7, 6, 5, 9, 3, 2, 1, 0, 4 },
        { 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 },
    };
    private static readonly int[,] Permute =
    {
        { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, { 1, 5, 7, 6, 2, 8, 3, 0, 9, 4 }, { 5, 8, 0, 3, 7, 9, 6, 1, 4, 2 },
        { 8, 9, 1, 6, 0, 4, 3, 5, 2, 7 }, { 9, 4, 5, 3, 1, 2, 7, 8, 6, 0 }, { 4, 2, 8, 6, 5, 7, 3, 9, 0, 1 },
        { 2, 7, 9, 3, 8, 0, 6, 4, 1, 5 }, { 7, 0, 4, 6, 9, 1, 3, 2, 5, 8 },
    };
    private static readonly int[] Inverse = { 0, 4, 3, 2, 1, 5, 6, 7, 8, 9 };

    private static int Verhoeff(string digits)
    {
        var c = 0;
        for (var i = 0; i < digits.Length; i++)
            c = Multiply[c, Permute[(i + 1) % 8, digits[digits.Length - 1 - i] - '0']];
        return Inverse[c];
    }
}
