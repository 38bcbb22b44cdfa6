/*
 * Seeds demo data through the app's request pipeline while keeping the class's in-memory balances
 * and serial queues in step with what it sends. A unit is looked up by name and created only if
 * missing. A stock transfer moves goods from the store to the second warehouse, mirroring each
 * move locally before a single SaveTransfer request is sent. A tracked item then gets variants,
 * and its variant matrix feeds a sale invoice that is saved and then posted.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// دادهٔ نمونه برای تست: واحد، انتقال کالا بین انبارها، کالای ردیابی‌شده با
/// واریانت‌ها و یک فاکتور فروش پست‌شده.
/// </summary>
public sealed partial class DemoCompany
{
    private async Task<Guid> EnsureUnitAsync(string name)
    {
        await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
        // Projecting to Guid? makes a missing unit come back as null rather than Guid.Empty, so
        // the ?? below creates it.
        var existing = await db.Units.AsNoTracking().Where(u => u.Name == name).Select(u => (Guid?)u.Id).FirstOrDefaultAsync(cancellation);
        return existing ?? await SaveEntity(StringTable.GetString1512(), new() { [StringTable.GetString1465()] = name, [StringTable.GetString1574()] = StringTable.GetString1798() });
    }

    private async Task TransferStockAsync(DateOnly date)
    {
        var lines = new List<TransferLineDto>();
        foreach (var item in products.Where(DelegateCache.Instance.TestStockable).Take(5))
        {
            // Tops the second warehouse up to 6 while leaving at least 3 in the store: with 2
            // there and 10 in the store, Min(4, 7) gives 4; a store holding 3 gives 0 and is
            // skipped.
            var quantity = Math.Min(6m - GetBalance(item, secondWarehouseId), GetBalance(item, storeId) - 3m);
            if (quantity < 1m) continue;
            lines.Add(new TransferLineDto(item.Id, quantity, StringTable.GetString361()));
            AddBalance(item, storeId, -quantity);
            AddBalance(item, secondWarehouseId, quantity);
            transferredItemIds.Add(item.Id);
        }

        var serialItem = products.First(DelegateCache.Instance.TestSerialPrefixA);
        // The serial item moves only when the second warehouse has none and the store has at least
        // 3 serials available.
        if (GetBalance(serialItem, secondWarehouseId) == 0m && AvailableSerialCount(serialItem, storeId) >= 3)
        {
            var serials = PeekSerials(serialItem, 2, storeId);
            foreach (var serial in serials.Split(StringTable.GetString262(), StringSplitOptions.None))
                SerialQueue(serialItem, secondWarehouseId).Enqueue(serial);
            lines.Add(new TransferLineDto(serialItem.Id, 2m, serials));
            AddBalance(serialItem, storeId, -2m);
            AddBalance(serialItem, secondWarehouseId, 2m);
            transferredItemIds.Add(serialItem.Id);
        }

        // No request is sent when no line qualified.
        if (lines.Count > 0)
            await ExecuteRequest(new SaveTransfer(date, storeId, secondWarehouseId, StringTable.GetString4665(), lines));
    }

    private async Task SeedVariantsAsync()
    {
        var p1 = await CreateTrackedItemAsync(StringTable.GetString4320(), StringTable.GetString2702(), 3_950_000, StringTable.GetString1639(), StringTable.GetString361(), StringTable.GetString4666(), StringTable.GetString4427(), 0, 0, null, false, false, true, StringTable.GetString361(), 12, null, 10m, false);
        await ExecuteRequest(new CreateVariants(p1.Id, StringTable.GetString2704(), [
            new(StringTable.GetString4411(), 0), new(StringTable.GetString4422(), 0),
            new(StringTable.GetString4408(), 0), new(StringTable.GetString4432(), ScaleByTen(200_000)),
        ], StringTable.GetString361(), [], null));
        var m = await ExecuteRequest(new GetVariantMatrix(p1.Id, null));
        // Quantities pair with matrix cells by position; zero-count cells are dropped from the
        // invoice.
        var counts = new[] { 6, 4, 3, 0 };
        var lines = m.Cells.Select((c, i) => new InvoiceLineDto(c.ItemId, counts[i], c.Price)).Where(l => l.Quantity > 0).ToList();
        var posted = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null, Soldalin.Domain.InvoiceKind.Sale, periodEnd.AddDays(-3), supplierIds[0], storeId, lines, Soldalin.Domain.PaymentTerm.Cash, periodEnd.AddDays(27), null, 0, 0, null, 0, 0, null, StringTable.GetString4667(), null)));
        // Posting takes the value returned by SaveInvoice, so the invoice must be saved first.
        await ExecuteRequest(new PostInvoice(posted, null, null, null));
    }
}
