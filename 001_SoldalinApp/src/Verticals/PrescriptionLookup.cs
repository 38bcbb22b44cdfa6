using Microsoft.EntityFrameworkCore;
using Soldalin.App.Sales;
namespace Soldalin.App.Verticals;
/// <summary>کارت تجویز: بچ‌های کالا، قفل انقضا و قفسه برای فرم.</summary>
[Permission("invoices.read")]
[Module("batches")]
public sealed record GetBatchChoice(Guid ItemId, Guid? WarehouseId) : IQuery<BatchChoice>;
/// <summary>
/// Shelf is nullable, and LockExpired tells the form whether expired batches may be chosen.
/// </summary>
public sealed record BatchChoice(IReadOnlyList<ItemBatch> Batches, bool LockExpired, string? Shelf);
