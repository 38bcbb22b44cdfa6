using Microsoft.EntityFrameworkCore;
using Migrations;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine
    : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    /// <summary>
    /// Builds one row per invoice date in the period, rows ordered by date, each row starting with
    /// that date.
    /// </summary>
    private async Task<ReportResult> ProductMovementReport(Dictionary<string, string> p, CancellationToken ct)
    {
        // The period is parsed before loading so the same from and to bounds feed both the query
        // and the report subtitle.
        var (from, to) = await ParsePeriodAsync(p, ct);
        var rows = await LoadLines(from, to, ct);

        IReadOnlyList<ReportColumn> columns =
        [
            new(SharedText.DMovementDate, ColumnKind.Date, false),
            new(SharedText.DInvoiceNoShort, ColumnKind.Integer, true),
            .. ReportColumns
        ];

        // Each date group yields the date, its count of distinct invoices and the totals of its
        // lines; an empty period gives an empty grid with the columns still set.
        var grid = rows
            .GroupBy(r => r.Date)
            .OrderBy(g => g.Key)
            .Select(g => ReportCells.CreateRow([g.Key, g.Select(r => r.InvoiceId).Distinct().Count(), .. SumTotals(g)]))
            .ToList();

        return new ReportResult(FaReport.kcTitle, FormatPeriod(from, to), columns, grid);
    }

    /// <summary>The product-movement lines over an inclusive date range: fiscal sale and return rows, returns negated.</summary>
    private async Task<List<LedgerEntry>> LoadLines(
        DateOnly from, DateOnly to, CancellationToken ct) =>
        await database.InvoiceLines.AsNoTracking()
            .Join(database.Invoices.AsNoTracking(),
                l => l.InvoiceId, i => i.Id,
                (l, i) => new { l, i })
            .Where(x => x.i.Status == InvoiceStatus.Posted
                        && (x.i.Kind == InvoiceKind.Sale || x.i.Kind == InvoiceKind.SaleReturn)
                        && x.i.Date >= from && x.i.Date <= to)
            .Select(x => new LedgerEntry(
                x.i.Id, x.i.Number, x.i.Date, x.i.Kind, x.i.PartyId,
                x.l.ItemId,
                x.i.Kind == InvoiceKind.SaleReturn ? -x.l.Quantity : x.l.Quantity,
                (x.i.Kind == InvoiceKind.SaleReturn ? -1 : 1) * (x.l.Total - x.l.Vat - x.l.Toll),
                (x.i.Kind == InvoiceKind.SaleReturn ? -1 : 1) * x.l.Cost,
                x.i.CreatedByUserId))
            .ToListAsync(ct);
}
