/*
 * Declares immutable positional records for store synchronisation data: a status summary, a
 * product listing, a catalog response wrapping listings, and an incoming order line; none of them
 * holds any logic.
 */
namespace Soldalin.Domain.Contracts;

/// <summary>وضعیت همگام‌سازی فروشگاه.</summary>
public sealed record StoreStatusResponse(string Shop, string SkuField, DateTime? LastSync, int Listings, int Waiting);

public sealed record StoreListingDto(
    string Code, string? Barcode, string Name, string? Category, long Price, long SalePrice,
    string? SaleFrom, string? SaleTo, decimal Stock, bool Listed, long Seq);

public sealed record StoreCatalogResponse(IReadOnlyList<StoreListingDto> Items, long Next, bool More);

/// <summary>
/// Prices, discount and tax are whole-number long values, while Quantity is decimal, so fractional
/// quantities can be passed.
/// </summary>
public sealed record StoreOrderLineInput(string Sku, string Name, decimal Quantity, long UnitPrice, long Discount, long Tax);
