/*
 * Builds two read-only tabular reports from the database: open cheques with their party names, and
 * per-cost-center debit and credit totals. Each method reads its filters from the parameter
 * dictionary and queries with AsNoTracking, so nothing it loads is tracked for saving. Each one
 * then wraps the rows in a ReportResult whose column list sets the order of every row's cells. The
 * cheque report filters and sorts inside the query, while the cost center report loads matching
 * voucher lines and then groups and sums them in memory.
 */
using System.Linq.Expressions;

using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;

using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>,
    IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private async Task<ReportResult> OnHandChequesAsync(Dictionary<string, string> p, CancellationToken ct)
    {
        // A missing date parameter leaves that side of the due-date range open, and each bound
        // that is given is inclusive.
        var from = ParseDate(p, DateFromParam.Key);
        var to = ParseDate(p, DateToParam.Key);
        var direction = ParseInt(p, StringTable.GetString1385());

        // Only cheques in InHand, Issued or GuaranteeHeld status are listed, and the inner
        // join drops any cheque whose PartyId matches no party.
        var rows = database.Cheques.AsNoTracking()
            .Join(database.Parties.AsNoTracking(), c => c.PartyId, x => x.Id,
                (c, x) => new { Cheque = c, Party = x })
            .Where(j => j.Cheque.Status == ChequeStatus.InHand
                        || j.Cheque.Status == ChequeStatus.Issued
                        || j.Cheque.Status == ChequeStatus.GuaranteeHeld)
            .Select(j => new { j.Cheque, PartyName = j.Party.Name });

        if (from is { } fromDate) rows = rows.Where(r => r.Cheque.DueDate >= fromDate);
        if (to is { } toDate) rows = rows.Where(r => r.Cheque.DueDate <= toDate);

        // Direction is compared as its integer value, so the direction parameter must hold the
        // enum's numeric value rather than its name.
        if (direction is { } directionValue)
            rows = rows.Where(r => (int)r.Cheque.Direction == directionValue);

        // Sorting happens in the query before ToListAsync, so the rows arrive in due-date order
        // and are turned into cells in memory.
        var list = await rows.OrderBy(r => r.Cheque.DueDate).ToListAsync(ct);

        // Each row's cells must stay in the same order as the columns, and only the amount column
        // is marked to be totaled.
        return new ReportResult(
            ReportCatalog.OnHandCheques,
            FormatPeriod(from, to),
            [
                new ReportColumn("تاریخ سررسید", ColumnKind.Date),
                new ReportColumn("بانک / بنیاد", ColumnKind.Text),
                new ReportColumn("شماره چک", ColumnKind.Text),
                new ReportColumn("شماره حساب", ColumnKind.Text),
                new ReportColumn("صفحه چک", ColumnKind.Text),
                new ReportColumn("طرف حساب", ColumnKind.Text),
                new ReportColumn("مبلغ", ColumnKind.Money, Total: true)
            ],
            list.Select(r => ReportCells.CreateRow(
            [
                r.Cheque.DueDate,
                r.Cheque.BankName,
                r.Cheque.Number,
                r.Cheque.Branch,
                r.Cheque.SayadId,
                r.PartyName,
                r.Cheque.Amount
            ])).ToList());
    }

    private async Task<ReportResult> CostCenterBalancesAsync(Dictionary<string, string> p, CancellationToken ct)
    {
        // With no end date given, the report runs up to clock.Today.
        var to = ParseDate(p, DateToParam.Key) ?? clock.Today;
        // The start is resolved only after the end is known, because FiscalYearStart takes the end
        // date as input.
        var from = ParseDate(p, DateFromParam.Key) ?? await FiscalYearStart(to, ct);

        var names = await database.CostCenters.AsNoTracking()
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);

        // Only voucher lines that carry a cost center and fall inside the inclusive range are
        // loaded, which lets the grouping below safely use CostCenterId!.Value.
        var entries = await BuildVoucherLines()
            .Where(b => b.CostCenterId != null && b.Date >= from && b.Date <= to)
            .Select(b => new { b.CostCenterId, b.Debit, b.Credit })
            .ToListAsync(ct);

        return new ReportResult(
            ReportCatalog.BudgetPerCostCenter,
            FormatPeriod(from, to),
            [
                new ReportColumn("مرکز هزینه", ColumnKind.Text),
                new ReportColumn("بدهکار", ColumnKind.Money, Total: true),
                new ReportColumn("بستانکار", ColumnKind.Money, Total: true),
                new ReportColumn("تفاوت", ColumnKind.Money, Total: true)
            ],
            entries
                .GroupBy(e => e.CostCenterId!.Value)
                .Select(g =>
                {
                    // For a group with debits 500 and 200 and one credit of 300, the row shows
                    // 700, 300 and a difference of 400, and the difference is negative when
                    // credits are larger.
                    var debit = g.Sum(e => e.Debit);
                    var credit = g.Sum(e => e.Credit);
                    // A cost center id that has no entry in the names dictionary still gets its
                    // own row, under the fixed fallback label.
                    var name = names.TryGetValue(g.Key, out var found)
                        ? found
                        : "بدون مرکز هزینه";
                    return ReportCells.CreateRow([name, debit, credit, debit - credit]);
                })
                .ToList());
    }
}
