/*
 * Builds two reports: a list of serial numbers joined to their item names, and a stock card for
 * one item. The card loads that item's movements, optionally limited to one warehouse, and sorts
 * them. It then walks them once, keeping a running quantity and value. Movements before the start
 * date fold into an opening balance row, and the walk stops after the end date.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

/// <summary>
/// Runs report queries and shapes them into a <see cref="ReportResult"/>.
/// </summary>
public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private async Task<ReportResult> SerialNumbers(CancellationToken ct)
    {
        // The inner join drops serials whose ItemId matches no item. Sorting is by item name only,
        // so the order of serials within one item is not fixed.
        var serials = await database.SerialNumbers.AsNoTracking()
            .Join(database.Items.AsNoTracking(), s => s.ItemId, i => i.Id, (s, i) => new { s, i })
            .OrderBy(x => x.i.Name)
            .Select(x => new { x.i.Name, x.s.Serial, x.s.Status })
            .ToListAsync(ct);

        return new ReportResult(ReportUi.SerialNumbersTitle, StringTable.GetString361(), new[]
        {
            new ReportColumn(ReportUi.Col.Item,   ColumnKind.Text),
            new ReportColumn(ReportUi.Col.Serial, ColumnKind.Text),
            new ReportColumn(ReportUi.Col.Status, ColumnKind.Text),
        }, serials.Select(r => ReportCells.CreateRow([r.Name, r.Serial, r.Status])).ToList());
    }

    private async Task<ReportResult> ItemCard(Dictionary<string, string> parameters, CancellationToken ct)
    {
        // The item is required. A missing or unparsable value throws here, and an unknown item
        // throws at FirstAsync.
        Guid itemId = ParseGuid(parameters, StringTable.GetString1334()).Value;
        // Optional; when it is absent, the filter below keeps movements from every warehouse.
        Guid? warehouseId = ParseGuid(parameters, AccountLookupParam.Key);
        DateOnly? opening = ParseDate(parameters, DateFromParam.Key);
        DateOnly? through = ParseDate(parameters, DateToParam.Key);
        string item = await database.Items.AsNoTracking().Where(i => i.Id == itemId).Select(i => i.Name).FirstAsync(ct);

        IEnumerable<StockMovement> all = await database.StockMovements.AsNoTracking().Where(m => m.ItemId == itemId)
            .Where(m => warehouseId == null || m.WarehouseId == warehouseId)
            .ToListAsync(ct);

        // Sorting happens in memory after loading. CreatedAt breaks ties between movements on the
        // same date, so running totals follow entry order.
        var ordered = all.OrderBy(m => m.Date).ThenBy(m => m.CreatedAt).ToList();
        decimal running = 0; long runningValue = 0;
        var rows = new List<ReportRow>();

        foreach (var m in ordered)
        {
            // Earlier movements only build the opening balance and get no row. Because the list is
            // sorted, the break below ends the walk at the first movement past the end date.
            if (opening is not null && m.Date < opening.Value) { running += m.Quantity; runningValue += m.Value; continue; }
            if (through is not null && m.Date > through.Value) break;

            // Added just before the first in-range movement, so no opening row appears when the
            // range is empty. Example: +10 before the range, then -3 inside it, gives an opening
            // row of 10 and a row with out 3 and running 7.
            if (opening is not null && rows.Count == 0) rows.Add(ReportCells.CreateHeaderRow([opening, ReportUi.OpeningBalance, StringTable.GetString361(), null, null, null, null, running, runningValue]));

            running += m.Quantity; runningValue += m.Value;
            // The sign picks the in or out columns, and outgoing amounts are negated to show as
            // positive. A zero-quantity movement fills neither column.
            rows.Add(ReportCells.CreateRow([m.Date, KindLabel(m.Kind), m.Description,
                m.Quantity > 0 ? m.Quantity : null, m.Quantity < 0 ? -m.Quantity : null,
                m.Quantity > 0 ? m.Value : null, m.Quantity < 0 ? -m.Value : null,
                running, runningValue]));
        }

        return new ReportResult(ReportUi.ItemCardTitle + item, FormatPeriod(opening, through), new[]
        {
            new ReportColumn(ReportUi.Col.Date, ColumnKind.Date),
            new ReportColumn(ReportUi.Col.Type, ColumnKind.Text),
            new ReportColumn(ReportUi.Col.Document, ColumnKind.Text),
            new ReportColumn(ReportUi.Col.QtyIn, ColumnKind.Quantity, Total: true),
            new ReportColumn(ReportUi.Col.QtyOut, ColumnKind.Quantity, Total: true),
            new ReportColumn(ReportUi.Col.ValueIn, ColumnKind.Money, Total: true),
            new ReportColumn(ReportUi.Col.ValueOut, ColumnKind.Money, Total: true),
            new ReportColumn(ReportUi.Col.QtyRunning, ColumnKind.Quantity),
            new ReportColumn(ReportUi.Col.ValueRunning, ColumnKind.Money),
        }, rows);
    }
}
