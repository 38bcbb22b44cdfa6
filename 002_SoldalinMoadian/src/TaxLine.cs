namespace Soldalin.Moadian;

/// <summary>
/// Immutable invoice line: quantity and VAT rate are decimal, money amounts whole long values.
/// </summary>
public sealed record TaxLine(string ItemCode, string Description, decimal Quantity, string UnitCode, long UnitPrice, long GrossAmount, long Discount, long NetAmount, decimal VatRate, long Vat, long OtherTax, long Total);
