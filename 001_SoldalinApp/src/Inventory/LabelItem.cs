namespace Soldalin.App.Inventory;

/// <summary>
/// A flat row for the barcode/price label printer: an item with its
/// price, unit and barcode, if it has one.
/// </summary>
public sealed record LabelItem(
    Guid Id,
    string Name,
    string Detail,
    string? Barcode,
    long Price,
    string Unit,
    bool Weighed);
