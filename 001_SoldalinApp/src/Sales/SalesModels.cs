using Soldalin.Moadian;

namespace Soldalin.App.Sales;

/// <summary>
/// One committable item the user has selected on the picker. Carries everything we need to fill
/// a <see cref="InvoiceLineView"/> row without an extra DB round-trip - we already loaded
/// the item, its unit and price list when the user typed the search query.
/// </summary>
public sealed record PickerItemSelection(
    Guid Id,
    string Name,
    string? Code,
    string UnitName,
    long Price,
    bool TrackSerial,
    bool TrackBatch,
    string? SecondUnitName = null,
    decimal SecondUnitFactor = 0m);

/// <summary>
/// UI view of a saved serial/batch row for display in grids. Keeps the entity boundary clean - the
/// page never sees <see cref="Domain.Entities.Sales.ItemSerial"/> directly.
/// </summary>
public sealed record SerialView(
    Guid Id,
    Guid ItemId,
    string? SerialNumber,
    string? BatchNumber,
    DateOnly? ExpiryDate,
    Moadian.SerialMode Mode);

/// <summary>
/// One invoice line as shown in the editor grid.
/// </summary>
/// <remarks>
/// Quantity is <see cref="decimal"/> so that fractional sales (for example half a kilo)
/// keep their fraction.
/// </remarks>
public sealed record InvoiceLineView(
    Guid Id,
    int Row,
    Guid ItemId,
    string ItemName,
    string UnitName,
    decimal Quantity,
    long UnitPrice,
    long Discount,
    decimal VatPercent,
    decimal TollPercent,
    long Vat,
    long Toll,
    long Total,
    long Cost,
    string Description,
    string Serials,
    string BatchNumber,
    DateOnly? ExpiryDate,
    bool TrackSerial = false,
    bool TrackBatch = false,
    string SecondUnitName = "",
    decimal SecondUnitFactor = 0m);
