using System.Globalization;

namespace Soldalin.App.Verticals;

/// <summary>
/// The two rules discounts hang on, kept out of the service so the rule can be tested on its own.
/// Quantities are a decimal — 2.5 cartons — and a packed product prices in packs.
/// The percent is the last tier the quantity qualifies for; tiers and lines stay the legacy's text so a price list built earlier still reads.
/// </summary>
public static class CartonPricing
{
	/// <summary>The quantity → discount-percent tiers of a product line, ordered by quantity.</summary>
	public static List<(decimal Quantity, decimal Percent)> Tiers(string? text) =>
		(text ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)
			.Select(p => p.Split(':'))
			.Where(p => p.Length == 2)
			.Select(p => (
				decimal.TryParse(p[0], System.Globalization.NumberStyles.Number,
					CultureInfo.InvariantCulture, out var qty) ? qty : -1m,
				decimal.TryParse(p[1], System.Globalization.NumberStyles.Number,
					CultureInfo.InvariantCulture, out var value) ? value : 0m))
			.Where(t => t.Item1 > 0 && t.Item2 > 0 && t.Item2 < 100)
			.OrderBy(t => t.Item1)
			.ToList();

	/// <summary>The discount at the most a bought quantity reaches.</summary>
	public static decimal Percent(decimal cartons, IReadOnlyList<(decimal Quantity, decimal Percent)> tiers) =>
		tiers.Where(t => cartons >= t.Quantity).Select(t => t.Percent).DefaultIfEmpty(0).Last();

	/// <summary>Quantity is packs where a carton holds more than one, otherwise the cartons themselves.</summary>
	public static decimal Quantity(decimal cartons, decimal perCarton) =>
		perCarton > 1 ? cartons * perCarton : cartons;

	/// <summary>A percent off, rounded away from zero.</summary>
	public static long Discount(decimal quantity, long unitPrice, decimal percent) =>
		(long)Math.Round(quantity * unitPrice * percent / 100, MidpointRounding.AwayFromZero);

	/// <summary>Product → cartons a requisition line was raised in, the legacy's text so a quote already issued still reads.</summary>
	public static string Join(IEnumerable<(Guid Product, decimal Cartons)> lines) =>
		string.Join(";", lines.Where(l => l.Cartons > 0).Select(l => $"{l.Product}:{l.Cartons.ToString(CultureInfo.InvariantCulture)}"));

	/// <summary>
	/// Reads back the text Join writes, so a quote already issued still yields its lines. Entries
	/// split on ';' and then on ':', and only an entry with exactly two parts is kept. Join writes
	/// the Guid with hyphens and no colon, so its entries pass that check. The cartons must parse
	/// under the invariant culture and be above zero. An entry that fails any check is dropped
	/// without an error, so null, empty or fully malformed text gives an empty list. Duplicate
	/// products are kept in text order and not merged. For example, "&lt;guid&gt;:2.5" reads back
	/// as that product with 2.5 cartons.
	/// </summary>
	public static List<(Guid Product, decimal Cartons)> Parse(string? text) =>
		(text ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)
			.Select(p => p.Split(':'))
			.Where(p => p.Length == 2 && Guid.TryParse(p[0], out _)
				&& decimal.TryParse(p[1], System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture, out var c) && c > 0)
			.Select(p => (Guid.Parse(p[0]), decimal.Parse(p[1], CultureInfo.InvariantCulture)))
			.ToList();
}
