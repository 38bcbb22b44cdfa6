namespace Soldalin.App.Inventory;

/// <summary>Standard trade-in (معاوضه) valuation: a grade percentage and flat flaw deductions
/// taken off the base price, counted down to the nearest MILLION.</summary>
public static class TradeIns
{
    /// <summary>Grade ladder: percent subtracted from the base price.</summary>
    public static readonly (string Code, string Title, decimal Percent)[] Grades =
    [
        ("E", "عالی در حد نو", 0m),
        ("B", "بسیار خوب", 0.08m),
        ("P", "خوب", 0.18m),
        ("SP", "متوسط", 0.35m),
    ];

    /// <summary>Flaw codes and their flat deductions (Rial).</summary>
    public static readonly (string Code, long Cost)[] Flaws =
    [
        ("WAR", 60_000_000), ("ZYB", 40_000_000), ("BAT", 30_000_000),
        ("SCR", 150_000_000), ("PRV", 250_000_000),
    ];

    /// <summary>The offer in Rial: base − grade % − flaw deductions, floored to million;
    /// unknown codes deduct nothing.</summary>
    public static long Offer(long basePrice, int grade, IEnumerable<string> flaws)
    {
        // The grade index is clamped into the ladder, so out-of-range grades take the first or
        // last entry. Unknown flaw codes hit the default tuple, whose Cost is 0.
        var deduction = (long)Math.Round(basePrice
            * Grades[Math.Clamp(grade, 0, Grades.Length - 1)].Percent, MidpointRounding.AwayFromZero)
            + flaws.Sum(code => Flaws.FirstOrDefault(x => x.Code == code).Cost);
        // Integer division floors to a whole million and Max stops negatives, e.g. base
        // 500,000,000, grade 1 (8%) and BAT: 500,000,000 − 40,000,000 − 30,000,000 = 430,000,000;
        // a remainder of 437,500,000 would give 437,000,000.
        return Math.Max(0L, (basePrice - deduction) / 1_000_000L * 1_000_000L);
    }

    /// <summary>Note prefix of a trade-in entry.</summary>
    public const string NotePrefix = "معاوضه";

    /// <summary>Note prefix of a line that nets a sale against a trade-in.</summary>
    public const string Netting = "تهاتر معاوضه:";
}

/// <summary>Warranty-card data: warranty number, device, serial, validity period, the
/// provider and its terms, and the buyer's name and mobile.</summary>
public sealed record WarrantyCard(string Number, string Device, string Serial, string Twin,
    DateOnly Start, DateOnly End, string Provider, string Terms, string Customer,
    string CustomerMobile);
