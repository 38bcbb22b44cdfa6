using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>One line as the calculator takes it: quantity, unit price, the line's own discount and
/// its VAT and toll rates in plain percent.</summary>
public sealed record InvoiceLineInput(decimal Quantity, long UnitPrice, long Discount, decimal VatPercent, decimal TollPercent);

/// <summary>One line's figures: Gross is quantity times price; Net is what is left after the line's
/// discount and its share of the header discount; Total adds VAT and toll to Net.</summary>
public sealed record InvoiceLineTotals(long Gross, long AllocatedDiscount, long Net, long Vat, long Toll, long Total);

/// <summary>
/// The invoice's figures, one <see cref="Lines"/> entry per input line in input order. Subtotal,
/// less LineDiscounts and HeaderDiscount, plus Vat, Toll, Shipping and Rounding equals Total.
/// </summary>
public sealed record InvoiceTotals(
    IReadOnlyList<InvoiceLineTotals> Lines,
    long Subtotal, long LineDiscounts, long HeaderDiscount,
    long Vat, long Toll, long Shipping, long Rounding, long Total);

/// <summary>Invoice arithmetic, shared by the form and by saving so both show the same figures.</summary>
public static class InvoiceCalculator
{
    /// <summary>
    /// The header discount is shared across the lines in proportion to what each line comes to
    /// after its own discount; the last line takes what the shares leave, so they add up exactly.
    /// VAT and toll are taken on each line's net. The total is rounded down to
    /// <paramref name="roundingUnit"/> rials, and Rounding holds the (zero or negative) difference.
    /// Example: one line 3 × 1,000 with a 200 header discount and 10% VAT gives net 2,800, VAT 280
    /// and a total of 3,080; with a rounding unit of 1,000 the total is 3,000 and Rounding -80.
    /// </summary>
    public static InvoiceTotals Compute(IReadOnlyList<InvoiceLineInput> lines, long headerDiscount, long shipping, long roundingUnit)
    {
        var gross = lines.Select(l => (long)Math.Round(l.Quantity * l.UnitPrice, MidpointRounding.AwayFromZero)).ToList();
        var bases = lines.Select((l, i) => gross[i] - l.Discount).ToList();
        var baseSum = bases.Sum();

        var result = new List<InvoiceLineTotals>(lines.Count);
        long allocatedSoFar = 0;
        for (var i = 0; i < lines.Count; i++)
        {
            var allocated = i == lines.Count - 1
                ? headerDiscount - allocatedSoFar
                : baseSum == 0 ? 0 : (long)Math.Round((decimal)headerDiscount * bases[i] / baseSum, MidpointRounding.AwayFromZero);
            allocatedSoFar += allocated;
            var net = bases[i] - allocated;
            var vat = Money.Percent(net, lines[i].VatPercent);
            var toll = Money.Percent(net, lines[i].TollPercent);
            result.Add(new InvoiceLineTotals(gross[i], allocated, net, vat, toll, net + vat + toll));
        }

        var raw = result.Sum(l => l.Total) + shipping;
        var total = roundingUnit > 1 ? (long)Math.Floor((decimal)raw / roundingUnit) * roundingUnit : raw;
        return new InvoiceTotals(result, gross.Sum(), lines.Sum(l => l.Discount), headerDiscount,
            result.Sum(l => l.Vat), result.Sum(l => l.Toll), shipping, total - raw, total);
    }
}
