using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Soldalin.Domain.Contracts;

/// <summary>
/// Short, quiet codes that name what the system is given.
///
/// Three forms share one printable shape:
///  - hardware: derived from the disk serial with a one-way hash, so the
///    real serial never leaves the machine;
///  - windows: hashed identity of the install;
///  - new: 20 unambiguous characters in four groups of five (about 100
///    bits). Entropy is the only countermeasure against brute force, so
///    the length is deliberate.
///
/// The alphabet drops I, L, O and U so a code survives being read aloud,
/// photographed or copied by hand.
/// </summary>
public static partial class SystemCode
{
    /// <summary>Thirty-two characters with no I, L, O or U (five bits each).</summary>
    private const string Alphabet = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";

    /// <summary>Twenty characters, about one hundred bits, shown as four
    /// fixed-width groups of five.</summary>
    private const int Length = 20;

    /// <summary>Serials that many machines report alike and that identify nothing.</summary>
    private static readonly HashSet<string> Placeholders = new()
    {
        "0123456789", "123456789", "1234567890", "0123456789ABCDEF",
        "DEFAULTSTRING", "TOBEFILLEDBYOEM", "NONE", "NULL",
        "SERIALNUMBER", "NOTAVAILABLE"
    };

    /// <summary>
    /// This character class must list exactly the characters of Alphabet, or issued codes would
    /// fail IsCode.
    /// </summary>
    [GeneratedRegex(@"^[0-9A-HJKMNP-TV-Z]{5}(-[0-9A-HJKMNP-TV-Z]{5}){3}$")]
    private static partial Regex Shape();

    [GeneratedRegex("^[0-9A-F]{32}$")]
    private static partial Regex OldShape();

    /// <summary>Anything the system can be recognised by today.</summary>
    public static bool IsCode(string? text) => text is not null && Shape().IsMatch(text);

    /// <summary>WMI still hands BIOS and board serials back hex encoded,
    /// in either case, with no way to tell by the text itself.</summary>
    private static string? FromHex(string text)
    {
        // Convert.FromHexString needs an even length. Short values are not treated as hex, because
        // an ordinary serial is easily all hex digits.
        if (text.Length < 8 || text.Length % 2 != 0 || !text.All(char.IsAsciiHexDigit))
            return null;

        string decoded = Encoding.ASCII.GetString(Convert.FromHexString(text));

        // The decoded form is used only when it looks like a serial and still has at least four
        // letters or digits after cleaning. Otherwise the caller falls back to the raw text.
        return decoded.All(c => char.IsAsciiLetterOrDigit(c) || c is ' ' or '-' or '.' or '_')
            && Clean(decoded).Length >= 4 ? decoded : null;
    }

    /// <summary>Reads a code out of what the person typed or scanned: any
    /// case, any spacing, the zero-width non-joiner Persian keyboards
    /// insert, digits from any numeral system, and the older hex shape
    /// which activations issued before today are still written in.</summary>
    public static string Normalize(string typed)
    {
        string folded = PersianText.LatinDigits(typed).Trim();
        string raw = new string(folded
            .Where(c => !char.IsWhiteSpace(c) && c is not '-' and not '\u200C')
            .Select(char.ToUpperInvariant)
            .ToArray());

        // An issued hex serial is read back as issued — folding its letters
        // into the new alphabet would only ever corrupt a previous activation.
        if (IsOld(raw)) return raw;

        // Look-alike letters are folded only when the result is exactly
        // twenty characters of the alphabet. Anything else is returned as
        // typed, so a mis-entered code simply fails the check it already failed.
        string folded2 = raw.Replace('O', '0').Replace('I', '1').Replace('L', '1');
        // The folded text is returned here, so the caller gets back the trimmed input with its own
        // case and dashes.
        if (folded2.Length != Length || !folded2.All(c => Alphabet.Contains(c)))
            return folded;

        return Group(folded2);
    }

    /// <summary>
    /// Normalize upper-cases the text before this check, so lower-case hex from older activations
    /// still matches.
    /// </summary>
    public static bool IsOld(string? text) => text is not null && OldShape().IsMatch(text);

    /// <summary>A stable SHA-256 hash of the source. Returns the new grouped form.</summary>
    public static string Of(string source)
    {
        // Changing the salt or the hashing changes every code ever issued, so already activated
        // machines would no longer match.
        const string salt = "soldalin-system|";
        byte[] digest = SHA256.HashData(Encoding.UTF8.GetBytes(salt + source));

        var chars = new char[Length];
        for (int i = 0; i < Length; i++)
        {
            int bit = i * 5;
            int word = digest[bit / 8] << 8 | digest[bit / 8 + 1];
            // Each character takes five bits starting at bit i*5 of the digest. For i = 1, bit =
            // 5, so bytes 0 and 1 form a 16-bit word, the shift is 11 - 5 = 6, and the mask keeps
            // bits 5 to 9. The last character reads bytes 11 and 12, well inside the 32-byte
            // digest.
            chars[i] = Alphabet[(word >> 11 - bit % 8) & 31];
        }
        return Group(new string(chars));
    }

    /// <summary>
    /// Expects at least twenty characters, or Substring throws.
    /// </summary>
    private static string Group(string plain) =>
        string.Join('-', Enumerable.Range(0, 4).Select(g => plain.Substring(g * 5, 5)));

    /// <summary>A code derived from the raw disk serial, or null when the
    /// machine offers nothing unique enough to be safe to use.</summary>
    public static string? FromDiskSerial(string? raw)
    {
        string? serial = DiskSerial(raw);
        // The "disk|" and "windows|" prefixes keep the two sources apart, so the same text never
        // gives the same code for both.
        return serial is null ? null : Of("disk|" + serial);
    }

    /// <summary>A code derived from the Windows install id.</summary>
    public static string FromWindowsId(string id) => Of("windows|" + id);

    /// <summary>The disk serial as it is hashed, or null when the machine
    /// offers nothing unique enough to be safe to use.
    ///
    /// Hex-encoded serials are decoded first; the result keeps only ASCII
    /// letters and digits in upper case. Serials shorter than four
    /// characters, with fewer than three distinct characters, or matching a
    /// known placeholder are refused.</summary>
    public static string? DiskSerial(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;
        // Strips NUL padding that some drivers leave inside the string.
        raw = raw.Replace("\0", "").Trim();

        // The BIOS hands the value back as the driver wrote it, and the
        // ones written as hex rather than text carried no distinguishing
        // letter at all. Reading them back is what lets the serial stop
        // changing between Windows installs.
        string serial = Clean(FromHex(raw) ?? raw);
        // The checks run on the cleaned form, which is why the placeholders are written as
        // upper-case letters and digits only.
        if (serial.Length < 4
            || serial.Distinct().Count() < 3
            || Placeholders.Contains(serial))
            return null;

        return serial;
    }

    private static string Clean(string text) => new(text
        .Where(char.IsAsciiLetterOrDigit)
        .Select(char.ToUpperInvariant)
        .ToArray());
}
