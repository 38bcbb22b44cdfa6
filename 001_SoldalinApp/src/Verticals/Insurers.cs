namespace Soldalin.App.Verticals;

/// <summary>Seeded insurers, each with its usual insured-patient coverage percentage.</summary>
public static class Insurers
{
    /// <summary>
    /// Percent is on a 0–100 scale, so 70m means the insurer covers 70%.
    /// </summary>
    public static readonly (string Key, decimal Percent)[] Usual =
    [
        (AssetNames.AsiaInsurer,  70m),
        (AssetNames.IranInsurer,  70m),
        (AssetNames.SimadInsurer, 90m),
        (AssetNames.DanaInsurer,  0m),
    ];
}
