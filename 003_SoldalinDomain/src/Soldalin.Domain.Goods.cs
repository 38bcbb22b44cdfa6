namespace Soldalin.Domain;

// ---------------------------------------------------------------------------
//  Goods & services
// ---------------------------------------------------------------------------
/// <summary>Hierarchical.</summary>
public class ItemCategory : Entity
{
    public string Name { get; set; } = "";
    /// <summary>
    /// Null marks a root category; following ParentId must not lead back into a loop.
    /// </summary>
    public Guid? ParentId { get; set; }
    public int SortOrder { get; set; }
}
public class Unit : Entity
{
    public string Name { get; set; } = "";
    /// <summary>False for a box or a coil — sold whole.</summary>
    public bool AllowsFraction { get; set; }
}
public class Item : Entity
{
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public ItemKind Kind { get; set; }

    // Catalog
    public Guid? CategoryId { get; set; }
    public Guid? UnitId { get; set; }
    public Guid? SecondUnitId { get; set; }                 // box → pieces
    /// <summary>
    /// This is how many second units make one main unit, so a box of 12 pieces stores 12; code must
    /// check for 0 before dividing by it.
    /// </summary>
    public decimal SecondUnitFactor { get; set; }           // 0 = not set
    public bool PosButton { get; set; }                     // appears on the POS grid
    public string ImagePath { get; set; } = "";
    /// <summary>
    /// Set on a variant and null on a standalone product or a parent.
    /// </summary>
    public Guid? ParentId { get; set; }                     // the product a variant belongs to

    public string Barcode { get; set; } = "";
    public string ScaleCode { get; set; } = "";
    public string Variant1 { get; set; } = "";              // the value this variant has, not an axis name
    public string Variant2 { get; set; } = "";
    /// <summary>A parent lists its axes; each variant stores its own values in Variant1 and Variant2.</summary>
    public string VariantAxes { get; set; } = "";
    public string Brand { get; set; } = "";
    public string Model { get; set; } = "";

    public bool TrackSerial { get; set; }
    public bool TrackBatch { get; set; }

    /// <summary>Months of warranty. 0 = the product has none.</summary>
    public int WarrantyMonths { get; set; }
    public HandoverKind Handover { get; set; }

    public decimal VatPercent { get; set; }
    public decimal TollPercent { get; set; }
    public long LastPurchasePrice { get; set; }
    public long SalePrice { get; set; }
    /// <summary>
    /// Together with MaxSalePrice this bounds the price accepted on a sale, and 0 turns either
    /// bound off.
    /// </summary>
    public long MinSalePrice { get; set; }                  // 0 = no floor
    public long MaxSalePrice { get; set; }                  // 0 = no ceiling
    public decimal ForeignPrice { get; set; }
    /// <summary>
    /// The price in PriceCurrency plus this markup gives a local SalePrice, and PriceChangedAt
    /// records when that was last set.
    /// </summary>
    public decimal CurrencyMarkup { get; set; }
    public string PriceCurrency { get; set; } = "";
    public DateTime? PriceChangedAt { get; set; }

    public decimal MinStock { get; set; }
    public decimal MaxStock { get; set; }
    public string TaxItemCode { get; set; } = "";
    public bool IsActive { get; set; } = true;
    /// <summary>
    /// Holds JSON, so an empty object rather than an empty string means no custom fields.
    /// </summary>
    public string CustomFields { get; set; } = "{}";
}

public class PriceList : Entity
{
    public string Name { get; set; } = "";
    public bool IsDefault { get; set; }
}
/// <summary>
/// There should be one row for each price list and item; an item with no row falls back to another
/// price.
/// </summary>
public class ItemPrice : Entity
{
    public Guid PriceListId { get; set; }
    public Guid ItemId { get; set; }
    public long Price { get; set; }
}

/// <summary>
/// A perpetual-inventory movement; <see cref="StockBalance"/> is the derived running total.
/// </summary>
public class StockMovement : Entity
{
    public Guid ItemId { get; set; }
    public Guid WarehouseId { get; set; }
    public DateOnly Date { get; set; }
    public StockMovementKind Kind { get; set; }
    /// <summary>
    /// The sign shows the direction: positive adds stock and negative removes it. Value uses the
    /// same sign.
    /// </summary>
    public decimal Quantity { get; set; }
    public long Value { get; set; }
    public Guid? DocumentId { get; set; }
    public Guid? DocumentLineId { get; set; }
    public DateOnly? ExpiryDate { get; set; }
    public string BatchNumber { get; set; } = "";
    public string Description { get; set; } = "";
}

/// <summary>Derived from <see cref="StockMovement"/>.</summary>
[LocalOnly]
public class StockBalance
{
    public Guid ItemId { get; set; }
    public Guid WarehouseId { get; set; }
    public decimal Quantity { get; set; }
    public long Value { get; set; }
    /// <summary>
    /// Example: a quantity of 4 with a Value of 1,000 gives an average cost of 250, while this
    /// field keeps the most recent cost on its own.
    /// </summary>
    public long LastUnitCost { get; set; }
}
