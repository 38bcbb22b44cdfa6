using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Soldalin.App.Data;

/// <summary>
/// Stores a decimal as a whole number of thousandths, so quantities, rates and percents keep three
/// decimals exactly and SQLite can sum and compare them as integers. 2.5 is stored as 2500; a value
/// with more than three decimals is rounded half away from zero (0.0005 → 1).
/// </summary>
public sealed class MilliConverter : ValueConverter<decimal, long>
{
    public MilliConverter()
        : base(
            v => (long)Math.Round(v * 1000m, MidpointRounding.AwayFromZero),
            v => v / 1000m)
    {
    }
}
