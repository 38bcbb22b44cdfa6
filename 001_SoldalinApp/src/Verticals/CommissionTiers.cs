/*
 * Parses a commission ladder string into threshold and percent pairs sorted by ascending
 * threshold.
 */
using System.Globalization;

namespace Soldalin.App.Verticals;

/// <summary>
/// Commission ladder serialization: semicolon-separated threshold:percent
/// pairs, ordered by threshold.
/// </summary>
public static class CommissionTiers
{
    /// <summary>
    /// Empty segments are dropped and segments without exactly one colon are skipped, but a
    /// non-numeric part throws. Example: "500:2;;100:1" gives (100, 1) then (500, 2).
    /// </summary>
    public static List<(long Toman, decimal Percent)> Read(string text) => text
        .Split(';', StringSplitOptions.RemoveEmptyEntries)
        .Select(p => p.Split(':'))
        .Where(p => p.Length == 2)
        .Select(p => (Toman: long.Parse(p[0], CultureInfo.InvariantCulture),
            Percent: decimal.Parse(p[1], CultureInfo.InvariantCulture)))
        .OrderBy(t => t.Toman)
        .ToList();
}
