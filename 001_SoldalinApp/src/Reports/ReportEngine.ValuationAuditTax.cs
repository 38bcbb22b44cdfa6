/*
 * Builds three reports from a parsed period: a stock valuation of active goods, an activity log,
 * and a tax summary of posted invoices. Each method parses the period first and loads rows without
 * change tracking. It then gathers the values it needs into a small state or context object.
 * Finally it returns a ReportResult with titled columns and rows.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>,
    IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    /// <summary>
    /// Active goods items, checked against the items on the period's lines and
    /// valued from their stock balances, ordered by name.
    /// </summary>
    private async Task<ReportResult> RunStockValuationAsync(
        Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        // The final filter and row builder are methods of this context, so ExcludedIds and
        // StockValues are both assigned before they run.
        var context = new PeriodContext();

        (DateOnly from, DateOnly to) = await ParsePeriodAsync(parameters, cancellationToken);

        List<LedgerEntry> lines = await LoadLines(from, to, cancellationToken);
        // ToHashSet keeps each item id once, however many of the period's lines refer to it.
        context.ExcludedIds = lines
            .Select(DelegateCache.Selectors.SelectItemIdForStock)
            .ToHashSet();

        List<StockBalance> balances = await database.StockBalances.AsNoTracking()
            .ToListAsync(cancellationToken);
        // Every stock balance is loaded, then grouped by item id, so each item gets one dictionary
        // entry built by the summing selector.
        context.StockValues = balances
            .GroupBy(DelegateCache.Selectors.GetStockBalanceItemId)
            .ToDictionary(
                DelegateCache.Selectors.ItemIdOf,
                DelegateCache.Selectors.SumStockQuantityAndValue);

        // Only active goods items are read. Where and Select keep this name order, so the report
        // rows come out sorted by name.
        List<Item> items = await database.Items.AsNoTracking()
            .Where(i => i.Kind == ItemKind.Goods && i.IsActive)
            .OrderBy(i => i.Name)
            .ToListAsync(cancellationToken);

        return new ReportResult(
            StringTable.aclm(),
            FormatPeriod(from, to),
            [
                new ReportColumn(StringTable.acni(), ColumnKind.Text, Total: false),
                new ReportColumn(StringTable.acik(), ColumnKind.Text, Total: false),
                new ReportColumn(StringTable.afvk(), ColumnKind.Quantity, Total: true),
                new ReportColumn(StringTable.afwq(), ColumnKind.Money, Total: true),
            ],
            items
                .Where(context.IsValuedOutsideExclusions)
                .Select(context.CreateValuationRow)
                .ToList());
    }

    /// <summary>
    /// The activity log over the period, newest first, capped at 2000 rows.
    /// </summary>
    private async Task<ReportResult> RunActivityLogAsync(
        Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var state = new AuditReportState();

        (DateOnly from, DateOnly to) = await ParsePeriodAsync(parameters, cancellationToken);

        state.Start = from.ToDateTime(TimeOnly.MinValue, DateTimeKind.Utc);
        // The range is half-open in UTC. Its end is midnight after `to`, so entries at any time on
        // the last day count. For a one-day period D, it covers D 00:00 up to D+1 00:00.
        state.End = to.AddDays(1).ToDateTime(TimeOnly.MinValue, DateTimeKind.Utc);

        // Sorting newest first before Take(2000) keeps the most recent 2000 entries. Older entries
        // in the period are left out.
        List<AuditEntry> entries = await database.AuditEntries.AsNoTracking()
            .Where(e => e.CreatedAt >= state.Start && e.CreatedAt < state.End)
            .OrderByDescending(e => e.CreatedAt)
            .Take(2000)
            .ToListAsync(cancellationToken);

        return new ReportResult(
            StringTable.acly(),
            FormatPeriod(from, to),
            [
                new ReportColumn(StringTable.achn(), ColumnKind.Date, Total: false),
                new ReportColumn(StringTable.acyw(), ColumnKind.Text, Total: false),
                new ReportColumn(StringTable.acys(), ColumnKind.Text, Total: false),
                new ReportColumn(StringTable.acvc(), ColumnKind.Text, Total: false),
            ],
            entries.Select(DelegateCache.Selectors.BuildAuditRow).ToList());
    }

    /// <summary>
    /// Value-added tax and tolls of the period's issued invoices: sales less
    /// sales returns, against purchases less purchase returns, and the balance.
    /// </summary>
    private async Task<ReportResult> RunTaxSummaryAsync(
        Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        // Invoices is loaded before any TotalForKind call below.
        var state = new InvoiceReportState();

        (state.StartDate, state.EndDate) = await ParsePeriodAsync(parameters, cancellationToken);

        // Both period ends are inclusive, and posted invoices with neither VAT nor toll are
        // skipped.
        state.Invoices = await database.Invoices.AsNoTracking()
            .Where(i => i.Status == InvoiceStatus.Posted
                && i.Date >= state.StartDate
                && i.Date <= state.EndDate
                && (i.Vat != 0L || i.Toll != 0L))
            .ToListAsync(cancellationToken);

        // Example: sales 1000 and sale returns 100 give salesNet 900. Purchases 600 and purchase
        // returns 50 give purchasesNet 550, so the balance is 350.
        long salesNet = state.TotalForKind(InvoiceKind.Sale)
            - state.TotalForKind(InvoiceKind.SaleReturn);
        long purchasesNet = state.TotalForKind(InvoiceKind.Purchase)
            - state.TotalForKind(InvoiceKind.PurchaseReturn);

        // Sale returns and purchases are shown negated, so the four money rows sum to the header
        // row's balance: 1000 - 100 - 600 + 50 = 350.
        return new ReportResult(
            StringTable.acld(),
            FormatPeriod(state.StartDate, state.EndDate),
            [
                new ReportColumn(StringTable.achp(), ColumnKind.Text, Total: false),
                new ReportColumn(StringTable.afvq(), ColumnKind.Money, Total: false),
            ],
            [
                ReportCells.CreateRow(StringTable.afwy(), state.TotalForKind(InvoiceKind.Sale)),
                ReportCells.CreateRow(StringTable.achx(), -state.TotalForKind(InvoiceKind.SaleReturn)),
                ReportCells.CreateRow(StringTable.afwz(), -state.TotalForKind(InvoiceKind.Purchase)),
                ReportCells.CreateRow(StringTable.achv(), state.TotalForKind(InvoiceKind.PurchaseReturn)),
                ReportCells.CreateHeaderRow(StringTable.afxa(), salesNet - purchasesNet),
            ]);
    }
}
