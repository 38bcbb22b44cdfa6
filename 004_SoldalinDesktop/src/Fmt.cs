using Soldalin.App.Reports;
using Soldalin.Domain;

namespace Soldalin.Desktop;

/// Display formatting — persian digits everywhere, by the shop's configured
/// unit and by shopping habit (whole grams, no trailing zeros, one separator).
public static class Fmt
{
    /// <summary>
    /// Scaled by the shop's configured unit, so the same rial amount can read differently from shop
    /// to shop.
    /// </summary>
    public static string Money(long rial) => Domain.Money.Format(rial, S.Unit);

    /// <summary>
    /// The unit name is appended after the digits, separated by a plain space.
    /// </summary>
    public static string MoneyUnit(long rial) => Money(rial) + " " + S.UnitName;

    /// <summary>
    /// Integers only; use Qty or Pct when fractions must show.
    /// </summary>
    public static string N(long value) => PersianText.Number(value);

    /// Quantities trim at 3 digits: half is "۰٫۵", never "۰٫۵۰۰".
    public static string Qty(decimal value) => PersianText.Number(value, 3);

    /// Stock in grams: sign first (left to right), whole value shown whole.
    public static string Grams(decimal value) =>
        (value < 0 ? "−" : "") +
        PersianText.Digits(Math.Abs(value).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)
                                          .Replace(',', '٬').Replace('.', '٫'));

    /// <summary>
    /// Two fractional digits at most, then the Persian percent sign, for example 12.5 shows as
    /// ۱۲٫۵٪.
    /// </summary>
    public static string Pct(decimal value) => PersianText.Number(value, 2) + "٪";

    /// <summary>
    /// Jalali conversion comes first and digit substitution second, so the digits come out Persian
    /// whatever the calendar formatter emits.
    /// </summary>
    public static string Date(DateOnly date) => PersianText.Digits(Jalali.Format(date));

    /// <summary>
    /// A missing date shows as the dash rather than an empty string, keeping grid cells visibly
    /// filled.
    /// </summary>
    public static string Date(DateOnly? date) => date is { } d ? Date(d) : "—";

    /// <summary>
    /// Date and clock both come from the local-time value, so a UTC instant just past midnight
    /// lands on the local calendar day.
    /// </summary>
    public static string Time(DateTime? utc) => utc is { } t
        ? PersianText.Digits(Jalali.Format(DateOnly.FromDateTime(t.ToLocalTime())) + " " + t.ToLocalTime().ToString("HH:mm"))
        : "—";

    /// Free text entry → clean persian digits.
    public static string T(string? text) => PersianText.Digits(text ?? "—");

    /// <summary>
    /// Invariant culture and the Integer style, so "12a", "۱۲" or an empty string all give 0 rather
    /// than throwing.
    /// </summary>
    public static long Long(string text) =>
        long.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0;

    /// <summary>
    /// The Number style accepts a thousands comma and a dot decimal: "1,250.5" parses to 1250.5,
    /// and anything unparsable gives 0.
    /// </summary>
    public static decimal Dec(string text) =>
        decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0;

    /// Report cell → display string per its kind.
    public static string Cell(string? value, ColumnKind kind) => value is null ? "—" : kind switch
    {
        ColumnKind.Money   => Money(Long(value)),
        ColumnKind.Quantity => Qty(Dec(value)),
        ColumnKind.Percent => Pct(Dec(value)),
        ColumnKind.Integer => N(Long(value)),
        ColumnKind.Date    => DateOnly.TryParseExact(value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d)
                                ? Date(d) : T(value),
        _ => T(value),
    };

    /// The mark of a missing value.
    public const string Dash = "—";

    /// No text: an empty box, an empty optional part.
    public const string None = "";

    /// What stands for a value nobody has entered yet.
    public const string NotSet = "[Fmt.NotSet]";

    /// The tooltip of a column that must be filled.
    public const string Required = "[Fmt.Required]";

    /// The joiner between parts of one line of detail.
    public const string Dot = " · ";

    /// Clock time, as <see cref="Time"/> shows it.
    public const string TimePattern = "HH:mm";

    // Glyphs: move up / down, done, skipped.
    public const string Up = "▲";
    public const string Down = "▼";
    public const string Mark = "✓ ";
    public const string Skip = "✕ ";

    /// The code of a DomainException raised by a form for a field it rejects.
    public const string BadField = "validation";
}
