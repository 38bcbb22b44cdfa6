/*
 * Builds the stock balances report by joining each balance with its item and warehouse, optionally
 * narrowing to one warehouse. Rows with non-zero quantity are then sorted by item code and turned
 * into six columns: code, name, warehouse, quantity, unit cost and total value.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine
    : IHandler<RunReport, ReportResult>,
      IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private async Task<ReportResult> StockBalancesAsync(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var warehouseId = ParseGuid(parameters, AccountLookupParam.Key);

        // These are inner joins, so a balance whose item or warehouse row is absent drops out of
        // the report.
        var query = database.StockBalances.AsNoTracking()
            .Join(database.Items.AsNoTracking(), b => b.ItemId, i => i.Id, (b, i) => new { Balance = b, Item = i })
            .Join(database.Warehouses.AsNoTracking(), x => x.Balance.WarehouseId, w => w.Id,
                (x, w) => new { x.Balance, x.Item.Code, x.Item.Name, Warehouse = w.Name });

        // When ParseGuid yields no value, balances from every warehouse are included.
        if (warehouseId.HasValue)
        {
            var id = warehouseId.GetValueOrDefault();
            query = query.Where(x => x.Balance.WarehouseId == id);
        }

        // The zero-quantity filter and the sort run in memory after loading, so zero rows are
        // still fetched from the database.
        var balances = (await query.ToListAsync(cancellationToken))
            .Where(x => x.Balance.Quantity != 0)
            .OrderBy(x => x.Code)
            .ToList();

        // Unit cost is total value divided by quantity and truncated to a long, so 1000 over 3
        // gives 333, while a zero or negative quantity gives 0.
        return new ReportResult(
            StringTable.aclf(),
            StringTable.GetString361(),
            [
                new ReportColumn(StringTable.acni(), ColumnKind.Text, false),
                new ReportColumn(StringTable.acik(), ColumnKind.Text, false),
                new ReportColumn(StringTable.GetString292(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afvk(), ColumnKind.Quantity, true),
                new ReportColumn(StringTable.afwp(), ColumnKind.Money, false),
                new ReportColumn(StringTable.afwq(), ColumnKind.Money, true),
            ],
            balances.Select(x => new ReportRow(new[]
            {
                x.Code,
                x.Name,
                x.Warehouse,
                x.Balance.Quantity.ToString(),
                ReportCells.FormatCell(x.Balance.Quantity > 0m ? (long)(x.Balance.Value / x.Balance.Quantity) : 0L),
                ReportCells.FormatCell(x.Balance.Value),
            })).ToList());
    }
}
