/*
 * Builds four sales summary reports for a date period. Each one parses the period from the
 * parameters and loads that period's lines once. Three of them also load a lookup table from the
 * database into a row-building context. Each then groups the lines, orders the groups and turns
 * every group into one row, with the formatted period as the subtitle. The lookup must be assigned
 * before the row projection runs, which happens when ToList builds the result.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine :
    IHandler<RunReport, ReportResult>,
    IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    // ------------------------------------------------------------------ by item

    async Task<ReportResult> SummaryByItem(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        // The context is created empty and gets its item lookup only after the lines are loaded,
        // so CreateDetailRow must not run before that assignment.
        var context = new ItemNameContext();
        // The same start and end dates feed both the line query and the subtitle from
        // FormatPeriod, so the rows and the heading describe one period.
        var (startDate, endDate) = await ParsePeriodAsync(parameters, cancellationToken);
        var entries = await LoadLines(startDate, endDate, cancellationToken);

        // The whole item table is read into a dictionary keyed by item id, not just the items in
        // the period; a duplicate key would make ToDictionaryAsync throw.
        context.ItemDetails = await database.Items.AsNoTracking()
            .ToDictionaryAsync(DelegateCache.Selectors.GetItemId, DelegateCache.Selectors.GetItemCodeAndName, cancellationToken);

        var columns = new List<ReportColumn>
        {
            new ReportColumn(StringTable.acni(), ColumnKind.Text, false),
            new ReportColumn(StringTable.acik(), ColumnKind.Text, false),
            new ReportColumn(StringTable.afvl(), ColumnKind.Quantity, true)
        };
        // The shared ReportColumns come after the two text columns and the quantity column, so
        // each row from CreateDetailRow must put its values in that same order.
        columns.AddRange(ReportColumns);

        // An empty period gives a report with the columns and no rows. Groups are sorted in
        // descending order of their net sales.
        return new ReportResult(
            StringTable.ackt(),
            FormatPeriod(startDate, endDate),
            columns.AsReadOnly(),
            entries
                .GroupBy(DelegateCache.Selectors.SelectItemId)
                .OrderByDescending(DelegateCache.Selectors.SumNetOfItem)
                .Select(context.CreateDetailRow)
                .ToList());
    }

    // ------------------------------------------------------------------ by month

    async Task<ReportResult> SummaryByMonth(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        // Month rows need no lookup table, so this report uses a selector directly and has no
        // context object.
        var (startDate, endDate) = await ParsePeriodAsync(parameters, cancellationToken);
        var entries = await LoadLines(startDate, endDate, cancellationToken);

        // Groups are sorted by year, and ties are broken by month.
        return new ReportResult(
            StringTable.ackr(),
            FormatPeriod(startDate, endDate),
            [
                new ReportColumn(StringTable.afwi(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afwh(), ColumnKind.Integer, true),
                .. ReportColumns
            ],
            entries
                .GroupBy(DelegateCache.Selectors.GetInvoiceMonth)
                .OrderBy(DelegateCache.Selectors.YearOf)
                .ThenBy(DelegateCache.Selectors.MonthOf)
                .Select(DelegateCache.Selectors.BuildMonthlyRow)
                .ToList());
    }

    // ------------------------------------------------------------------ by party

    async Task<ReportResult> SummaryByParty(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var context = new CustomerSummaryRows();
        var (startDate, endDate) = await ParsePeriodAsync(parameters, cancellationToken);
        var entries = await LoadLines(startDate, endDate, cancellationToken);

        // Party names are keyed by party id and read for every party, and CreateCustomerRow reads
        // them from this context.
        context.CustomerNames = await database.Parties.AsNoTracking()
            .ToDictionaryAsync(DelegateCache.Selectors.GetPartyId, DelegateCache.Selectors.GetPartyName, cancellationToken);

        // Rows are sorted in descending order of their net sales. The column order here
        // must match the values that CreateCustomerRow produces.
        return new ReportResult(
            StringTable.ackv(),
            FormatPeriod(startDate, endDate),
            [
                new ReportColumn(StringTable.acjs(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afwh(), ColumnKind.Integer, true),
                .. ReportColumns
            ],
            entries
                .GroupBy(DelegateCache.Selectors.SelectPartyId)
                .OrderByDescending(DelegateCache.Selectors.SumNetOfParty)
                .Select(context.CreateCustomerRow)
                .ToList());
    }

    // ------------------------------------------------------------------ by day and user

    async Task<ReportResult> SummaryByDayAndUser(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var context = new MovementRows();
        var (startDate, endDate) = await ParsePeriodAsync(parameters, cancellationToken);
        var entries = await LoadLines(startDate, endDate, cancellationToken);

        // User display names fill the context that CreateMovementRow reads, and they must be set
        // before the grouping below runs.
        context.UserNames = await database.Users.AsNoTracking()
            .ToDictionaryAsync(DelegateCache.Selectors.GetUserId, DelegateCache.Selectors.GetUserDisplayName, cancellationToken);

        // This report has four fixed columns and does not append ReportColumns. Only the day is
        // used for ordering, and OrderBy is stable, so groups for the same day keep the order in
        // which GroupBy first met them in the loaded lines.
        return new ReportResult(
            StringTable.ackz(),
            FormatPeriod(startDate, endDate),
            [
                new ReportColumn(StringTable.achn(), ColumnKind.Date, false),
                new ReportColumn(StringTable.acyw(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afwh(), ColumnKind.Integer, true),
                new ReportColumn(StringTable.aclz(), ColumnKind.Money, true)
            ],
            entries
                .GroupBy(DelegateCache.Selectors.SelectDateAndUser)
                .OrderBy(DelegateCache.Selectors.DayOf)
                .Select(context.CreateMovementRow)
                .ToList());
    }
}
