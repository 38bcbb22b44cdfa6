using System;
using System.Collections.Generic;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>ثبت انبارگردانی.</summary>
[Permission("inventory.write")]
[Module("inventory")]
[Audited("ثبت انبارگردانی")]
public sealed record SaveStockCount(DateOnly Date, Guid WarehouseId, string? Description,
                                    IReadOnlyList<StockCountLineDto> Lines)
    : ICommand<Guid>;

/// <summary>اعمال انبارگردانی.</summary>
[Permission("inventory.write")]
[Module("inventory")]
[Audited("اعمال انبارگردانی")]
public sealed record ApplyStockCount(Guid Id) : ICommand<Done>;

/// <summary>موجودی برای انبارگردانی.</summary>
[Permission("inventory.read")]
[Module("inventory")]
public sealed record GetStockForCount(Guid WarehouseId, Guid? CategoryId) : IQuery<IReadOnlyList<StockItemRow>>;

/// <summary>بازسازی جدول موجودی‌ها.</summary>
[Permission("inventory.write")]
[Module("inventory")]
[Audited("بازسازی موجودی‌ها")]
public sealed record RebuildStockBalances : ICommand<Done>;
