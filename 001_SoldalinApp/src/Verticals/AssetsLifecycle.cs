/*
 * Declares the command for selling or scrapping an asset, and computes one year's depreciation,
 * capped so book value never drops below salvage value.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>فروش یا اسقاط یک دارایی.</summary>
[Permission("assets.manage"), Module("fixed_assets")]
[Audited("فروش یا اسقاط دارایی")]
public sealed record DisposeAsset(
    Guid Id, DateOnly Date, long Proceeds, Guid? CashAccountId,
    string Note = "") : ICommand<Guid>;

public static class DepreciationMath
{
    /// <summary>استهلاک سال: مستقیم، یا نزولی به نرخ.</summary>
    public static long YearlyAmount(FixedAsset a)
    {
        long basis = a.Cost - a.AccumulatedDepreciation;
        long floor = a.SalvageValue;
        if (basis <= floor)
        {
            return 0;
        }
        // Straight-line spreads cost minus salvage over the useful life, with Max(1) guarding a
        // zero life; any other method takes a percentage of current book value.
        long raw = a.Method == DepreciationMethod.StraightLine
            ? (a.Cost - a.SalvageValue) / Math.Max(1, a.UsefulLifeYears)
            : Money.Percent(basis, a.RatePercent);
        // Example: cost 1000, accumulated 850, salvage 100 and life 10 give a raw 90, but only 50
        // of room remains, so 50 is returned.
        return Math.Min(raw, basis - floor);
    }
}
