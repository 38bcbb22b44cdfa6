namespace Soldalin.App.Verticals;

/// <summary>A gold item the customer hands over.</summary>
public sealed record UsedGoldPiece(string Description, int Karat, decimal Grams);
