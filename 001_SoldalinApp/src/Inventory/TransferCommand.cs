using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>یک قلم حواله: کالا + مقدار.</summary>
/// <param name="ItemId">کالا.</param>
/// <param name="Quantity">مقدار.</param>
/// <param name="Serials">سریال/بچ روی قلم.</param>
public sealed record TransferLineDto(Guid ItemId, decimal Quantity, string Serials = "");

/// <summary>رسید موجودی اول دوره: کالا + انبار + تعداد + قیمتِ فی (ریال صحیح).</summary>
/// <param name="ItemId">کالا.</param>
/// <param name="WarehouseId">انبار.</param>
/// <param name="Quantity">تعداد.</param>
/// <param name="UnitCost">بهایِ یک واحد به ریال صحیح.</param>
/// <param name="Serials">سریال/بچ روی قلم.</param>
public sealed record OpeningStockLine(Guid ItemId, Guid WarehouseId, decimal Quantity, long UnitCost, string Serials = "");

/// <summary>سطرِ شمارشِ انبار: کالا + تعداد شمارش‌شده.</summary>
/// <param name="ItemId">کالا.</param>
/// <param name="CountedQuantity">تعداد شمارش‌شده.</param>
/// <param name="Serials">سریال/بچ روی قلم.</param>
public sealed record StockCountLineDto(Guid ItemId, decimal CountedQuantity, string Serials = "");

/// <summary>یک سطر از گزارش موجودی کنونی (کالا × انبار).</summary>
/// <param name="ItemId">کالا.</param>
/// <param name="Code">کد.</param>
/// <param name="Name">نام.</param>
/// <param name="Warehouse">نام انبار.</param>
/// <param name="Quantity">مقدار.</param>
/// <param name="Value">ارزش به ریال صحیح.</param>
/// <param name="TrackSerial">کالا به سریالی/بچ ردیابی می‌شود.</param>
/// <param name="Serials">سریال/بچ‌های موجود.</param>
public sealed record StockItemRow(Guid ItemId, string Code, string Name, string Warehouse, decimal Quantity, long Value, bool TrackSerial = false, string Serials = "");

/// <summary>ثبتِ حواله بین دو انبار.</summary>
[Permission("inventory.write")]
[Module("multi_warehouse")]
[Audited("حواله بین انبارها")]
public sealed record SaveTransfer(DateOnly Date, Guid FromWarehouseId, Guid ToWarehouseId, string? Description, IReadOnlyList<TransferLineDto> Lines) : ICommand<Guid>;

/// <summary>ثبتِ موجودی اول دوره.</summary>
[Permission("inventory.write")]
[Module("inventory")]
[Audited("موجودی اول دوره")]
public sealed record SaveOpeningStock(DateOnly Date, IReadOnlyList<OpeningStockLine> Lines) : ICommand<int>;
