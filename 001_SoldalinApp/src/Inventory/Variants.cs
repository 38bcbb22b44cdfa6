
namespace Soldalin.App.Inventory;

/// <summary>One value of one axis.</summary>
public sealed record VariantValue(string Name, long Adjust = 0);

/// <summary>One filled cell of the matrix: one concrete item plus its stock at the warehouse asked for.</summary>
public sealed record VariantCell(
    Guid ItemId, string? Value1, string? Value2, string Name, string? Barcode, long Price, decimal OnHand);

/// <summary>
/// Everything a sheet screen needs about one Columns × Rows model; an unfilled cell is simply
/// <see langword="null"/>.
/// </summary>
public sealed record VariantMatrix(
    Guid ModelId,
    string ModelName,
    long Price,
    string? Axis1,
    string? Axis2,
    IReadOnlyList<string> Values1,
    IReadOnlyList<string> Values2,
    IReadOnlyList<VariantCell> Cells)
{
    /// <summary>
    /// Matches on exact, case-sensitive text; null matches only null, which stands for an axis the
    /// model lacks. The first match wins if two cells share both values.
    /// </summary>
    public VariantCell? Cell(string? value1, string? value2)
        => Cells.FirstOrDefault(a => a.Value1 == value1 && a.Value2 == value2);
}

/// <summary>
/// Axis lists kept as plain text — <c>Size=S;M;L|Color=Red;Black</c>.
/// </summary>
public static class VariantAxes
{
    /// <summary>
    /// Empty text gives an empty list, and "||" runs are skipped. "Size=S;;M" reads as Size with S
    /// and M, since empty values are dropped.
    /// </summary>
    public static List<(string Axis, List<string> Values)> Read(string text)
        => text.Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(a =>
            {
                // Split at the first '=' only, so a value list may itself contain '='; a piece
                // with no '=' becomes an axis with no values.
                var pair = a.Split('=', 2);
                return (pair[0],
                    pair.Length > 1 ? pair[1].Split(';', StringSplitOptions.RemoveEmptyEntries).ToList() : []);
            })
            .ToList();

    /// <summary>
    /// No escaping is done, so a name or value holding '|', '=' or ';' will not read back the same;
    /// an axis with no values writes as "Axis=".
    /// </summary>
    public static string Write(IEnumerable<(string Axis, List<string> Values)> axes)
        => string.Join("|", axes.Select(a => $"{a.Axis}={string.Join(";", a.Values)}"));

    /// <summary>"Size × Color" — the axis names, in order.</summary>
    public static string Names(string text)
        => string.Join(" × ", Read(text).Select(a => a.Axis));
}

/// <summary>One Columns × Rows model, as the Matrix screen's list shows it.</summary>
public sealed record ModelRow(
    Guid Id, string Name, string Axes, int Variants, decimal OnHand, long Price);

/// <summary>Lists every model as <see cref="ModelRow"/>s.</summary>
[Permission("items.read")]
[Module("inventory")]
public sealed record ListModels : IQuery<IReadOnlyList<ModelRow>>;

/// <summary>One model read out as a <see cref="VariantMatrix"/>, with stock at one warehouse if given.</summary>
[Permission("items.read")]
public sealed record GetVariantMatrix(Guid ModelId, Guid? WarehouseId = null) : IQuery<VariantMatrix>;
