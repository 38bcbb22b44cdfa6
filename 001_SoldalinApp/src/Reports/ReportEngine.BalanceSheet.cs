using Microsoft.EntityFrameworkCore;
using Records;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine :
    IHandler<RunReport, ReportResult>,
    IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    /// <summary>
    /// Builds the balance sheet as two totalled sides, with rows added in display order: first
    /// side, the result row when present, then second side.
    /// </summary>
    private async Task<ReportResult> BalanceSheet(Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var context = new ReportContext();
        context.ReportDate = ParseDate(parameters, DateToParam.Key) ?? clock.Today;
        // The window starts at the fiscal-year start resolved from the report date, so postings
        // before it are excluded.
        context.YearStart = await FiscalYearStart(context.ReportDate, cancellationToken);
        context.Detailed = parameters.GetValueOrDefault(StringTable.acio()) != StringTable.aciq();
        context.ComparePrevious = parameters.GetValueOrDefault(StringTable.acjj()) == StringTable.adag();

        context.AccountLookup = await database.Accounts.AsNoTracking()
            .ToDictionaryAsync(DelegateCache.Selectors.GetAccountId, cancellationToken);

        // Postings of the fiscal year up to the report date; closing vouchers are left out.
        var lines = await BuildVoucherLines()
            .Where(line => line.Date >= context.YearStart && line.Date <= context.ReportDate && line.Source != VoucherSource.Closing)
            .Select(line => new LedgerEntry2<Guid, DateOnly, VoucherSource, long, long>(line.AccountId, line.Date, line.Source, line.Debit, line.Credit))
            .ToListAsync(cancellationToken);

        context.DebitTotals = lines
            .GroupBy(DelegateCache.Selectors.GetVoucherAccountId)
            .ToDictionary(DelegateCache.Selectors.AccountIdOf, DelegateCache.Selectors.NetOf);
        context.CreditTotals = lines
            .Where(context.IsCarriedVoucher)
            .GroupBy(DelegateCache.Selectors.GetVoucherSourceAccountId)
            .ToDictionary(DelegateCache.Selectors.ClosingAccountIdOf, DelegateCache.Selectors.ClosingNetOf);

        context.OutputRows = new List<ReportRow>();

        // Each branch returns a pair that CreateRow takes as its two amount arguments; the first
        // side uses sign 1 and the second sign -1.
        var first = context.AggregateBranch(DelegateCache.Selectors.IsAsset, 1, default);
        context.OutputRows.Add(context.CreateRow(StringTable.afve(), first.Item1, first.Item2, true));

        // The period result is the negated debit sum over the accounts matching IsResultAccount,
        // passed as the second side's starting pair.
        var periodResult = -context.AccountLookup.Values
            .Where(DelegateCache.Selectors.IsResultAccount)
            .Sum(context.DebitOfAccount);
        var second = context.AggregateBranch(DelegateCache.Selectors.IsLiabilityOrEquity, -1, (periodResult, 0L));

        // Without an account to carry the period's result, it gets a row of its own and joins the side's total.
        if (!context.AccountLookup.Values.Any(DelegateCache.Selectors.IsEquityGroup))
        {
            context.OutputRows.Add(context.CreateRow(StringTable.afvd(), periodResult, 0L, false));
            // Only this branch adds the result into the second side's first amount; when a
            // top-level account exists, it is left out here.
            second = (second.Item1 + periodResult, second.Item2);
        }

        context.OutputRows.Add(context.CreateRow(StringTable.afvf(), second.Item1, second.Item2, true));

        // With ComparePrevious, a prior column is dated the day before the resolved start, and a
        // percent column follows it.
        ReportColumn[] columns = context.ComparePrevious
            ?
            [
                new ReportColumn(StringTable.achp(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afvg() + Jalali.Format(context.ReportDate), ColumnKind.Money, false),
                new ReportColumn(StringTable.afvg() + Jalali.Format(context.YearStart.AddDays(-1)), ColumnKind.Money, false),
                new ReportColumn(StringTable.afvh(), ColumnKind.Percent, false)
            ]
            :
            [
                new ReportColumn(StringTable.achp(), ColumnKind.Text, false),
                new ReportColumn(StringTable.afvg() + Jalali.Format(context.ReportDate), ColumnKind.Money, false)
            ];

        return new ReportResult(StringTable.acjh(), FormatPeriod(null, context.ReportDate), columns, context.OutputRows);
    }
}
