namespace Soldalin.App.Verticals;

/// <summary>A priced gold purchase.</summary>
public sealed record GoldPiece(Guid ItemId, int Karat, decimal Grams, decimal FeePercent, decimal ProfitPercent);
