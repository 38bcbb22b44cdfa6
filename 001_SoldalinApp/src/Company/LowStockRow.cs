namespace Soldalin.App.Company;

/// <summary>An item whose stock on hand is below its minimum.</summary>
public sealed record LowStockRow(Guid Id, string Code, string Name, decimal MinStock, decimal OnHand, string Unit);
