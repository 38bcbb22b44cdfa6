namespace Soldalin.App.Verticals;

/// <summary>Computed value of a used gold item.</summary>
public sealed record UsedGoldValue(decimal Pure, long Value, decimal CutPercent);
