/*
 * Converts Persian text into the single-byte cell stream that Encode returns, in two passes.
 * ToCells walks the normalized string once. It picks each letter's glyph from LetterForms by
 * whether its neighbours join, maps digits, punctuation and ASCII, and tags every cell with a
 * direction flag. Encode then groups consecutive cells with the same flag into runs. It writes
 * those runs last to first, reversing right-to-left runs and keeping left-to-right runs in order.
 * The static tables are never modified after initialization, so calls share no changing state.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Iran System Persian printer encoding. These printers have no shaping or bidirectional
/// support, so every letter is emitted in its joined form and text runs are reordered
/// right to left, while digit runs keep their order. ZWNJ (U+200C) is dropped.
/// </summary>
public static class IranSystem
{
    /// <summary>
    /// Holds the four contextual glyph bytes of one letter. When JoinsNext is false the letter
    /// never connects forward, so the letter after it is shaped as if it began a word.
    /// </summary>
    private sealed record JoiningForms(byte Isolated, byte Final, byte Initial, byte Medial, bool JoinsNext = true);

    /// <summary>
    /// Variant code points of the same letter, such as the two kaf or the several yeh forms, share
    /// one set of bytes.
    /// </summary>
    private static readonly Dictionary<char, JoiningForms> LetterForms = new()
    {
        ['ا'] = new(0x90, 0x91, 0x90, 0x91, false), ['أ'] = new(0x90, 0x91, 0x90, 0x91, false),
        ['إ'] = new(0x90, 0x91, 0x90, 0x91, false),
        ['ٱ'] = new(0x90, 0x91, 0x90, 0x91, false),
        ['آ'] = NonJoining(0x8D),
        ['ء'] = NonJoining(0x8F),
        ['ؤ'] = NonJoining(0xF8), ['و'] = NonJoining(0xF8),
        ['ئ'] = new(0xFD, 0xFC, 0x8E, 0x8E),
        ['ب'] = Joining(0x92, 0x93), ['پ'] = Joining(0x94, 0x95),
        ['ت'] = Joining(0x96, 0x97), ['ث'] = Joining(0x98, 0x99),
        ['ج'] = Joining(0x9A, 0x9B), ['چ'] = Joining(0x9C, 0x9D),
        ['ح'] = Joining(0x9E, 0x9F), ['خ'] = Joining(0xA0, 0xA1),
        ['د'] = NonJoining(0xA2), ['ذ'] = NonJoining(0xA3), ['ر'] = NonJoining(0xA4), ['ز'] = NonJoining(0xA5), ['ژ'] = NonJoining(0xA6),
        ['س'] = Joining(0xA7, 0xA8), ['ش'] = Joining(0xA9, 0xAA),
        ['ص'] = Joining(0xAB, 0xAC), ['ض'] = Joining(0xAD, 0xAE),
        ['ط'] = new(0xAF, 0xAF, 0xAF, 0xAF), ['ظ'] = new(0xE0, 0xE0, 0xE0, 0xE0),
        ['ع'] = new(0xE1, 0xE2, 0xE4, 0xE3), ['غ'] = new(0xE5, 0xE6, 0xE8, 0xE7),
        ['ف'] = Joining(0xE9, 0xEA), ['ق'] = Joining(0xEB, 0xEC),
        ['ک'] = Joining(0xED, 0xEE), ['ك'] = Joining(0xED, 0xEE), ['گ'] = Joining(0xEF, 0xF0),
        ['ل'] = Joining(0xF1, 0xF3), ['م'] = Joining(0xF4, 0xF5), ['ن'] = Joining(0xF6, 0xF7),
        ['ه'] = new(0xF9, 0xF9, 0xFB, 0xFA),
        ['ة'] = new(0xF9, 0xF9, 0xFB, 0xFA),
        ['ی'] = new(0xFD, 0xFC, 0xFE, 0xFE), ['ي'] = new(0xFD, 0xFC, 0xFE, 0xFE),
        ['ى'] = new(0xFD, 0xFC, 0xFE, 0xFE),
    };

    private static readonly Dictionary<char, byte> Punctuation = new()
    {
        ['،'] = 0x8A, [','] = 0x8A,
        ['ـ'] = 0x8B,
        ['؟'] = 0x8C,
        ['؛'] = 0x3B, // semicolon is already in ASCII range
    };

    /// <summary>
    /// Gives a two-glyph letter: the first byte is used when nothing joins after it (isolated,
    /// final), the second when the next letter connects (initial, medial).
    /// </summary>
    private static JoiningForms Joining(byte isolated, byte final)
    {
        return new JoiningForms(isolated, isolated, final, final);
    }

    /// <summary>
    /// Sets all four forms to one byte and JoinsNext to false.
    /// </summary>
    private static JoiningForms NonJoining(byte isolated)
    {
        return new JoiningForms(isolated, isolated, isolated, isolated, false);
    }

    private static bool IsLetter(char ch)
    {
        return LetterForms.ContainsKey(ch);
    }

    /// <summary>Persian, Arabic-Indic or ASCII digit → value, -1 for anything else.</summary>
    private static int DigitValue(char ch)
    {
        return ch switch
        {
            >= '٠' and <= '٩' => ch - '٠',
            >= '۰' and <= '۹' => ch - '۰',
            >= '0' and <= '9' => ch - '0',
            _ => -1,
        };
    }

    // -- emission -----------------------------------------------------------

    private static List<(byte Cell, bool LeftToRight)> ToCells(string text)
    {
        string normalized = text.Replace(Schema.StringTable.GetCachedString874(), string.Empty, StringComparison.Ordinal);
        var cells = new List<(byte Cell, bool LeftToRight)>();

        for (int i = 0; i < normalized.Length; i++)
        {
            char ch = normalized[i];

            if (LetterForms.TryGetValue(ch, out JoiningForms? shape))
            {
                // A letter connects backwards only if the preceding character is itself a letter
                // whose JoinsNext is true; digits, spaces and punctuation break the join.
                bool joinsPrev = i > 0 && LetterForms.TryGetValue(normalized[i - 1], out JoiningForms? prev) && prev.JoinsNext;
                bool joinsNext = i + 1 < normalized.Length && IsLetter(normalized[i + 1]) && shape.JoinsNext;

                // Lam followed by any alef variant becomes one cell, and advancing i consumes the
                // alef so it is not shaped again.
                if (ch == 'ل' && i + 1 < normalized.Length && normalized[i + 1] is 'آ' or 'أ' or 'إ' or 'ا')
                {
                    cells.Add((0xF2, true)); // Arabic lam-alef ligature cell
                    i++;
                    continue;
                }

                // For example, in بب the first ب has only joinsNext and takes Initial 0x93, and
                // the second has only joinsPrev and takes Final 0x92.
                cells.Add(((joinsPrev, joinsNext) switch
                {
                    (true, true) => shape.Medial,
                    (true, false) => shape.Final,
                    (false, true) => shape.Initial,
                    _ => shape.Isolated,
                }, true));
                continue;
            }

            // Persian, Arabic-Indic and ASCII digits all become 0x80 plus their value, so ۵ and 5
            // both give 0x85. They are flagged left-to-right so a number keeps its digit order.
            if (DigitValue(ch) is var digit and >= 0)
            {
                cells.Add(((byte)(0x80 + digit), false));
                continue;
            }

            if (Punctuation.TryGetValue(ch, out byte punct))
            {
                cells.Add((punct, true));
                continue;
            }

            switch (ch)
            {
                case '\u200C':
                    break; // dropped
                case ' ' or '\u00A0':
                    cells.Add((0x20, true));
                    break;
                // Each bracket is swapped for its partner so that, once its right-to-left run is
                // reversed in Encode, every pair still encloses its text.
                case '(' or ')' or '[' or ']' or '{' or '}':
                    cells.Add((ch switch { '(' => (byte)')', ')' => (byte)'(', '[' => (byte)']',
                        ']' => (byte)'[', '{' => (byte)'}', _ => (byte)'{' }, true));
                    break;
                default:
                    if (ch < 128)
                    {
                        // ASCII letters and - . / _ are left-to-right so codes and paths keep
                        // their order. Other ASCII symbols travel with the surrounding
                        // right-to-left text.
                        cells.Add(((byte)ch, !char.IsAsciiLetterOrDigit(ch) && ch is not ('-' or '.' or '/' or '_')));
                    }
                    else
                    {
                        cells.Add((0x3F, true)); // anything outside the code page degrades to '?'
                    }
                    break;
            }
        }

        return cells;
    }

    /// <summary>Encodes Persian text to the single-byte cell stream sent to an Iran System printer.</summary>
    public static byte[] Encode(string? text)
    {
        // Trimming after normalization keeps leading and trailing spaces from becoming extra runs
        // at the edges of the output.
        List<(byte Cell, bool LeftToRight)> cells = ToCells(PersianText.Normalize(text ?? string.Empty).Trim());

        var runs = new List<List<byte>>();
        var runDirections = new List<bool>();

        foreach (var (cell, ltr) in cells)
        {
            // A new run starts whenever the flag changes, so neighbouring runs always differ in
            // direction.
            if (runs.Count == 0 || runDirections[^1] != ltr)
            {
                runs.Add([]);
                runDirections.Add(ltr);
            }

            runs[^1].Add(cell);
        }

        var output = new List<byte>();

        // For example, «سال ۱۴۰۲» gives a right-to-left run of three letters and a space, then a
        // left-to-right run 0x81 0x84 0x80 0x82. The output is the digit run unchanged, followed
        // by the space and the letters in reverse.
        for (int i = runs.Count - 1; i >= 0; i--)
        {
            if (runDirections[i])
            {
                for (int j = runs[i].Count - 1; j >= 0; j--)
                {
                    output.Add(runs[i][j]);
                }
            }
            else
            {
                output.AddRange(runs[i]);
            }
        }

        return output.ToArray();
    }
}
