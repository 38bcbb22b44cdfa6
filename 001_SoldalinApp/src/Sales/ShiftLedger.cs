using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>The till's note buttons: label and rial value, largest first.</summary>
public static class TillNotes
{
    /// <summary>
    /// Adds Tr.Pfx only when the name doesn't already start with it, so calling it twice doesn't
    /// double the prefix.
    /// </summary>
    public static string Till(string name) => name.StartsWith(Tr.Pfx, StringComparison.Ordinal) ? name : Tr.Pfx + name;

    /// <summary>
    /// The order is largest first, as the summary says. The 20,000,000 and 5,000,000 labels also
    /// carry a second, smaller figure.
    /// </summary>
    public static readonly (string Label, long Value)[] All =
    [
        (Tr.Ayn() + PersianText.Number(20_000_000) + " " + PersianText.Number(2_000_000), 20_000_000L),
        (Tr.Ayn() + PersianText.Number(5_000_000)  + " " + PersianText.Number(500_000),    5_000_000L),
        (Tr.Ayn() + PersianText.Number(1_000_000),                             1_000_000L),
        (Tr.Ayn() + PersianText.Number(500_000),                                 500_000L),
        (Tr.Ayn() + PersianText.Number(200_000),                                 200_000L),
        (Tr.Ayn() + PersianText.Number(100_000),                                 100_000L),
    ];
}

/// <summary>A shift's printable end-of-day summary.</summary>
public sealed record ShiftSummary(
    Guid RegisterId, string? Register, string? Cashier, DateTime Start,
    int Receipts, int Returns,
    long Float, long CashSales, long CardSales, long Expected, long Tolerance);

/// <summary>How many notes of one denomination were counted.</summary>
public sealed record NoteCount(long Rial, int Count);

/// <summary>
/// A closed shift as stored, with its note counts. Difference sits beside Expected and Counted but
/// is its own field.
/// </summary>
public sealed record ShiftView(
    Guid Id, string? Register, string? Cashier, DateTime OpenedAt, DateTime ClosedAt,
    int Receipts, int Returns,
    long Float, long CashSales, long CardSales, long Expected, long Counted, long Difference,
    IReadOnlyList<NoteCount> Counts, string? ApprovedBy, string? Notes);

/// <summary>The till's own wording.</summary>
internal static class Tr
{
    /// <summary>What a till's name is shown after.</summary>
    public const string Pfx = "[Tr.Pfx]";

    /// <summary>What a note's label begins with.</summary>
    public static string Ayn() => "[Tr.Ayn]";
}
