using System.Numerics;

namespace Soldalin.Domain;

/// <summary>
/// Checks of Iranian identifiers as the forms, sales and SMS paths use them: the ten-digit national
/// id with its check digit, the IR IBAN (sheba) with its mod-97 check, and mobile numbers brought
/// to the one stored form <c>09xxxxxxxxx</c>. Digits may arrive Persian or Arabic; they are read as
/// Latin first.
/// </summary>
public static class IranValidators
{
    /// <summary>
    /// Ten digits, not all the same, whose last digit is the check digit of the first nine:
    /// r = Σ dᵢ·(10−i) mod 11, and the check is r when r &lt; 2, else 11 − r.
    /// </summary>
    public static bool IsValidNationalId(string? value)
    {
        var id = PersianText.LatinDigits(value ?? "").Trim();
        if (id.Length != 10 || !id.All(char.IsAsciiDigit) || id.All(c => c == id[0])) return false;
        var sum = 0;
        for (var i = 0; i < 9; i++) sum += (id[i] - '0') * (10 - i);
        var r = sum % 11;
        var check = id[9] - '0';
        return r < 2 ? check == r : check == 11 - r;
    }

    /// <summary>
    /// IR followed by 24 digits, whose ISO 13616 check holds: the first four characters moved to
    /// the end, letters read as 10..35, the number mod 97 is 1. Spaces are ignored, case is not.
    /// </summary>
    public static bool IsValidIban(string? value)
    {
        var iban = PersianText.LatinDigits(value ?? "").Replace(" ", "").ToUpperInvariant();
        if (iban.Length != 26 || !iban.StartsWith("IR", StringComparison.Ordinal) || !iban[2..].All(char.IsAsciiDigit))
            return false;
        var moved = iban[4..] + iban[..4];
        var digits = string.Concat(moved.Select(c => char.IsAsciiLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
        return BigInteger.Parse(digits) % 97 == 1;
    }

    /// <summary>
    /// The mobile number as 11 digits starting 09, or null when the text is not an Iranian mobile.
    /// Spaces, dashes and brackets are dropped, and a +98, 0098 or 98 country prefix, or a missing
    /// leading zero, is turned into the leading 0: "+98 912 123 4567" gives "09121234567".
    /// </summary>
    public static string? NormalizeMobile(string? value)
    {
        var text = PersianText.LatinDigits(value ?? "").Trim();
        if (text.StartsWith('+')) text = text[1..];
        var digits = new string(text.Where(c => c is not (' ' or '-' or '(' or ')' or '.')).ToArray());
        if (!digits.All(char.IsAsciiDigit)) return null;
        if (digits.StartsWith("0098", StringComparison.Ordinal)) digits = "0" + digits[4..];
        else if (digits.StartsWith("98", StringComparison.Ordinal) && digits.Length == 12) digits = "0" + digits[2..];
        else if (digits.StartsWith('9') && digits.Length == 10) digits = "0" + digits;
        return digits.Length == 11 && digits.StartsWith("09", StringComparison.Ordinal) ? digits : null;
    }
}
