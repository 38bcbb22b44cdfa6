namespace Soldalin.Domain;

// ---------------------------------------------------------------------------
//  Assembly: parts lists and builds
// ---------------------------------------------------------------------------
public class PartsListLine : Entity
{
    public Guid ListId { get; set; }
    public int Row { get; set; }
    public Guid ItemId { get; set; }
    public decimal Quantity { get; set; } = 1;
    /// <summary>
    /// Waste adds to the quantity consumed; at 0.05, one unit uses 1.05.
    /// </summary>
    public decimal Waste { get; set; }                    // the parts-list scrap rate
    public string Role { get; set; } = "";               // what this part is used for
}

/// <summary>
/// One concrete assembly built from a parts list.
/// </summary>
public class AssemblyJob : Entity
{
    public string Number { get; set; } = "";
    public DateOnly Date { get; set; }
    public Guid ListId { get; set; }
    public Guid ItemId { get; set; }
    public Guid WarehouseId { get; set; }
    public long PartsCost { get; set; }
    public long Labor { get; set; }
    public Guid? VoucherId { get; set; }
    public string Serial { get; set; } = "";
}

/// <summary>
/// One part's consumption for one assembly.
/// </summary>
public class AssemblyPart : Entity
{
    public Guid AssemblyId { get; set; }
    public Guid ItemId { get; set; }
    public decimal Quantity { get; set; }
    public long Cost { get; set; }
    public string Role { get; set; } = "";   // copied from the parts list
    // The serial numbers this line carried.
    public string Serials { get; set; } = "";
}

/// <summary>
/// A serial number — the chassis serial on a laptop, the IMEI on a phone.
/// One row per registered serial.
/// </summary>
public class SerialNumber : Entity
{
    public Guid ItemId { get; set; }
    public string Serial { get; set; } = "";
    /// <summary>The second number of a pair — a phone may carry two IMEIs.</summary>
    public string Twin { get; set; } = "";
    /// <summary>
    /// Null whenever the serial is not in stock, for instance after it has been sold.
    /// </summary>
    public Guid? WarehouseId { get; set; }          // the warehouse holding it while stocked
    public SerialStatus Status { get; set; }
    // Source links: which purchase brought it in and which sale took it out.
    public Guid? PurchaseLineId { get; set; }
    public Guid? SaleLineId { get; set; }
}

/// <summary>
/// One stock movement for one serial number.
/// </summary>
public class SerialMovement : Entity
{
    public Guid ItemId { get; set; }
    public Guid WarehouseId { get; set; }
    public DateOnly Date { get; set; }
    public StockMovementKind Kind { get; set; }
    /// <summary>
    /// Recorded separately because Kind alone cannot say whether this movement brought the serial
    /// in or took it out.
    /// </summary>
    public bool Incoming { get; set; }
    public Guid? DocumentId { get; set; }
    public Guid? DocumentLineId { get; set; }
    public string Serial { get; set; } = "";
}

/// <summary>
/// One line of a warehouse-to-warehouse transfer.
/// </summary>
public class StockTransferLine : Entity
{
    public Guid TransferId { get; set; }
    public Guid ItemId { get; set; }
    public decimal Quantity { get; set; }
    public string Serials { get; set; } = "";
}

/// <summary>
/// One line of a stock count.
/// </summary>
public class StockCountLine : Entity
{
    public Guid CountId { get; set; }
    public Guid ItemId { get; set; }
    public decimal SystemQuantity { get; set; }
    /// <summary>
    /// A count fixes stock by the gap between the two quantities; counting 8 against a system
    /// figure of 10 removes 2.
    /// </summary>
    public decimal CountedQuantity { get; set; }
    public string Serials { get; set; } = "";
}

public class ConsignmentLine : Entity
{
    public Guid ConsignmentId { get; set; }
    public int Row { get; set; }
    public Guid ItemId { get; set; }
    public decimal Quantity { get; set; }
    public long UnitPrice { get; set; }
    /// <summary>
    /// Invoiced plus Returned must never exceed Quantity, and what is left stays out on
    /// consignment.
    /// </summary>
    public decimal Invoiced { get; set; }
    public decimal Returned { get; set; }
    public string Serials { get; set; } = "";
}

/// <summary>One settle or return act on a consignment line.</summary>
public class ConsignmentSettlement : Entity
{
    public Guid ConsignmentId { get; set; }
    public Guid LineId { get; set; }
    public DateOnly Date { get; set; }
    public bool Returned { get; set; }                   // false = settle / sale, true = return
    public decimal Quantity { get; set; }
    public Guid? DocumentId { get; set; }
    public string Serials { get; set; } = "";
}

/// <summary>
/// Goods placed with, or taken from, a partner on consignment.
/// </summary>
public class Consignment : Entity
{
    public string Number { get; set; } = "";
    public DateOnly Date { get; set; }
    public ConsignmentDirection Direction { get; set; }
    /// <summary>The partner.</summary>
    public Guid PartyId { get; set; }
    public Guid WarehouseId { get; set; }
    /// <summary>The stock transfer this slip's rows moved through.</summary>
    public Guid? TransferId { get; set; }
    public string Notes { get; set; } = "";
}
