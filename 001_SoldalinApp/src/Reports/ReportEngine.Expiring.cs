/*
 * Lists stock batches that still hold a positive balance and expire on or before a cutoff date. It
 * loads batched stock movements joined to their items, then totals them per item and batch in
 * memory. Matching batches are sorted by earliest expiry and turned into rows of formatted cells.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine
    : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private async Task<ReportResult> ExpiringAsync(Dictionary<string, string> filters, CancellationToken ct)
    {
        DateOnly? toEx = ParseDate(filters, DateToParam.Key);
        // With no end date the cutoff is today plus 90 days, for example 90 days ahead of the
        // current date.
        DateOnly cutoff = toEx ?? clock.Today.AddDays(90);

        // Balance per (item, batch).
        var rows = await (from m in database.StockMovements.AsNoTracking()
                          join i in database.Items.AsNoTracking() on m.ItemId equals i.Id
                          where m.BatchNumber != null
                          select new { m.ItemId, i.Name, m.BatchNumber, m.ExpiryDate, m.Quantity })
            .ToListAsync(ct);

        // Each batch's expiry is the latest date among its movements. For example, movements of
        // +10 and -4 give a balance of 6, and the batch is kept if that expiry falls on or before
        // the cutoff.
        var grouped = rows.GroupBy(r => (r.ItemId, r.Name, Batch: r.BatchNumber))
            .Select(g => (Name: g.Key.Name, Batch: g.Key.Batch!, Exp: g.Max(x => x.ExpiryDate), Bal: g.Sum(x => x.Quantity)))
            .Where(r => r.Bal > 0 && r.Exp is not null && r.Exp <= cutoff)
            .OrderBy(r => r.Exp)
            .ToList();

        // No start date is passed, so the period shows only the cutoff. The balance is passed both
        // as formatted text and as the raw number.
        return new ReportResult("موجودی با انقضا", FormatPeriod(null, cutoff),
            [new("کالا", ColumnKind.Text, false), new("سری/بچ", ColumnKind.Text, false), new("انقضا", ColumnKind.Date, false), new("موجودی", ColumnKind.Quantity, true)],
            grouped.Select(r => ReportCells.CreateRow(r.Name, r.Batch, Jalali.Format(r.Exp!.Value), PersianText.Number(r.Bal), r.Bal)).ToList());
    }
}
