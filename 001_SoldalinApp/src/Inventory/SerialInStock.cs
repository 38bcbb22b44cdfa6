namespace Soldalin.App.Inventory;


/// <summary>A serial and the warehouse it sits in.</summary>
public sealed record SerialInStock(string Serial, Guid WarehouseId, string WarehouseName);

/// <summary>The serials an invoice item holds that are in a warehouse, optionally in one warehouse only.</summary>
[Permission("invoices.read")]
public sealed record ListSerialsInStock(Guid ItemId, Guid? WarehouseId = null) : IQuery<IReadOnlyList<SerialInStock>>;

/// <summary>The verdict on a serial.</summary>
public sealed record SerialCheck(bool Ok, string Serial, string Message, string Warehouse = "", string Twin = "");

/// <summary>Whether a serial of an item may leave or enter a warehouse.</summary>
[Permission("invoices.read")]
public sealed record CheckSerial(Guid ItemId, string Serial, Guid? WarehouseId, bool Leaving) : IQuery<SerialCheck>;
