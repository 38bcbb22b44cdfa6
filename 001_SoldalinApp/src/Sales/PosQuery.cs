/*
 * Reads and builds weight-embedded scale barcodes, pulls a weight out of a scale's text output,
 * and declares the records and query messages for point-of-sale item search, quick-item setup and
 * day totals. Parse and Make use the same weighted checksum over the first 12 digits. Each query
 * record carries the pos.use permission and pos module attributes.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

public sealed record PosItemMatch(Guid Id, string Name, string Code, long Price, decimal OnHand);

public sealed record PosQuickItem(Guid Id, string Name, long Price, string Unit, bool Weighed, bool Pinned);

public sealed record PosSetup(IReadOnlyList<PosQuickItem> Quick, bool HasWeighed);

public sealed record ScaleLabel(int Plu, decimal Kilograms);

// 2 prefix digits, 5 PLU digits, 5 digits of grams, then a check digit
// computed over the first 12 digits with alternating weights of 1 and 3.
public static class ScaleBarcode
{
    public static ScaleLabel? Parse(string? code, string? prefix)
    {
        // Both inputs pass through LatinDigits before the ASCII-digit test; a null prefix becomes
        // empty and then fails the two-character length check.
        code = PersianText.LatinDigits(code).Trim();
        prefix = PersianText.LatinDigits(prefix ?? "").Trim();
        if (code.Length != 13
            || prefix.Length != 2
            || !code.StartsWith(prefix, StringComparison.Ordinal)
            || !code.All(char.IsAsciiDigit))
            return null;

        // Weights run 1,3,1,3… over digits 0 to 11; a sum of 87 gives a check digit of 3, and a
        // sum of 90 gives 0 because of the outer modulo.
        var sum = 0;
        for (var i = 0; i < 12; i++)
            sum += (code[i] - '0') * (i % 2 == 0 ? 1 : 3);
        if ((10 - sum % 10) % 10 != code[12] - '0') return null;

        var plu = int.Parse(code.AsSpan(2, 5), CultureInfo.InvariantCulture);
        // The five weight digits are grams: "01250" becomes 1250, returned as 1.25 kg; a zero PLU
        // or zero weight yields null.
        var weight = int.Parse(code.AsSpan(7, 5), CultureInfo.InvariantCulture);
        return plu <= 0 || weight <= 0 ? null : new ScaleLabel(plu, weight / 1000m);
    }

    public static string Make(string prefix, int plu, decimal kilograms)
    {
        // Kilograms are rounded to whole grams, so 1.2504 becomes 1250 and is written as "01250".
        var data = $"{prefix}{plu:D5}{(int)Math.Round(kilograms * 1000):D5}";
        var sum = 0;
        for (var i = 0; i < 12; i++)
            sum += (data[i] - '0') * (i % 2 == 0 ? 1 : 3);
        return data + ((10 - sum % 10) % 10);
    }

    // Several scales print slightly differently; kg is what we keep.
    public static decimal? ReadWeight(string? line)
    {
        // A line containing MOTION in any case gives null, so no weight is taken from it.
        if (string.IsNullOrWhiteSpace(line) || line.Contains("MOTION", StringComparison.OrdinalIgnoreCase))
            return null;

        // Only the first number followed by a kg or g unit is used; commas are turned into points
        // before an invariant-culture parse, and negative values give null.
        var match = Regex.Match(line, @"(?i)[-+]?\d+([.,]\d+)?\s*(kg|g)\b");
        if (!match.Success) return null;

        if (!decimal.TryParse(match.Value.Replace("kg", "").Replace(',', '.'),
                NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ||
            number < 0) return null;
        var grams = match.Groups[1].Value.Equals("g", StringComparison.OrdinalIgnoreCase);
        return Math.Round(grams ? number / 1000 : number, 3);
    }
}

public sealed record PosDay(long Sales, int Invoices);

[Permission("pos.use")]
[Module("pos")]
public sealed record SearchPosItems(string? Text, int Take = 5)
    : IQuery<IReadOnlyList<PosItemMatch>>;

[Permission("pos.use")]
[Module("pos")]
public sealed record GetPosSetup(int Take = 6) : IQuery<PosSetup>;

[Permission("pos.use")]
[Module("pos")]
public sealed record GetPosDay(Guid? RegisterId = null) : IQuery<PosDay>;
