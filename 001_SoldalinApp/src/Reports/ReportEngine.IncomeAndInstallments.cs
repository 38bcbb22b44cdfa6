/*
 * Builds three reports: an income statement from voucher lines of revenue, cost-of-sales and
 * expense accounts, and two lists of due rows taken from the installment planner. Each method
 * reads its optional date parameters and loads its data. It then shapes the data into rows and
 * returns a ReportResult with a title and a period caption. The income statement groups balances
 * per account in memory. A local function emits its sections into a shared row list, so the
 * section order equals the call order.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    /// <summary>GuV: Erlöse, Kosten und Aufwendungen je Konto, mit Rohgewinn und Gewinn. Ohne Beginn gilt der
    /// ermittelte Periodenbeginn zum Ende, ohne Ende heute.</summary>
    async Task<ReportResult> IncomeStatement(Dictionary<string, string> parameters, CancellationToken ct)
    {
        var to = ParseDate(parameters, DateToParam.Key) ?? clock.Today;
        // The start is derived from the resolved end, so the end must be parsed first; with no
        // parameters the period runs from the start found for today up to today.
        var from = ParseDate(parameters, DateFromParam.Key) ?? await FiscalYearStart(to, ct);
        // Keyed by id, the key set limits the voucher query and later maps each grouped id back to
        // its account, which cannot miss because only these ids pass the filter.
        var accounts = await database.Accounts.AsNoTracking()
            .Where(account => account.Type == AccountType.Revenue || account.Type == AccountType.CostOfSales
                || account.Type == AccountType.Expense)
            .ToDictionaryAsync(account => account.Id, ct);
        // Nur nicht reservierte Zeilen.
        var totals = await BuildVoucherLines()
            .Where(item => item.Date >= from && item.Date <= to && item.Source != VoucherSource.Closing
                && accounts.Keys.Contains(item.AccountId))
            .Select(item => new
            {
                item.AccountId,
                item.Debit,
                item.Credit,
            })
            .ToListAsync(ct);
        // Balance is credit minus debit, so revenue comes out positive and costs negative; codes
        // sort ordinally, putting "10" before "9".
        var group = totals.GroupBy(item => item.AccountId)
            .Select(key => (Account: accounts[key.Key], Balance: key.Sum(item => item.Credit - item.Debit)))
            .OrderBy(row => row.Account.Code, StringComparer.Ordinal)
            .ToList();
        var rows = new List<ReportRow>();
        var revenue = AppendTypeSection(Strings.Revenue, AccountType.Revenue);
        var cost = AppendTypeSection(Strings.CostOfSales, AccountType.CostOfSales);
        // Costs already carry a negative sign, so adding gives the profit: revenue credited 1000
        // and cost of sales debited 600 give 1000 + (-600) = 400.
        rows.Add(ReportCells.CreateHeaderRow(Strings.GrossProfit, revenue + cost));
        var expense = AppendTypeSection(Strings.Expense, AccountType.Expense);
        // Continuing the example, expenses debited 150 give a net result of 400 - 150 = 250.
        rows.Add(ReportCells.CreateHeaderRow(Strings.NetProfit, revenue + cost + expense));
        return new ReportResult(
            Strings.IncomeStatementName,
            FormatPeriod(from, to),
            [
                new(Strings.AccountName, ColumnKind.Text),
                new(Strings.TotalResult, ColumnKind.Money),
            ],
            rows);

        // Appends a header with the section total, then one row per account, and returns the
        // total; an empty section still gets a header showing zero.
        long AppendTypeSection(string title, AccountType type)
        {
            var section = group.Where(row => row.Account.Type == type).ToList();
            var total = section.Sum(row => row.Balance);
            rows.Add(ReportCells.CreateHeaderRow(title, total));
            rows.AddRange(section.Select(row => ReportCells.CreateRow(row.Account.Name, row.Balance)));
            return total;
        }
    }

    /// <summary>Fällige Posten im Zeitraum, ohne Angabe von heute bis in 30 Tagen.</summary>
    async Task<ReportResult> UpcomingDue(Dictionary<string, string> parameters, CancellationToken ct)
    {
        var from = ParseDate(parameters, DateFromParam.Key) ?? clock.Today;
        var to = ParseDate(parameters, DateToParam.Key) ?? clock.Today.AddDays(30);
        // Both bounds are inclusive, and all due rows are loaded before being filtered in memory.
        var rows = (await installmentPlanner.AllDueRows(ct)).Where(row => row.DueDate >= from && row.DueDate <= to)
            .OrderBy(row => row.DueDate).ToList();
        // Cell values are passed in the same order as the declared columns, so the two lists must
        // be changed together.
        return new(
            Strings.UpcomingDueName,
            FormatPeriod(from, to),
            [
                new(Strings.DueDate, ColumnKind.Date),
                new(Strings.Partner, ColumnKind.Text),
                new(Strings.PartnerCode, ColumnKind.Text),
                new(Strings.DocumentType, ColumnKind.Text),
                new(Strings.InvoiceNumber, ColumnKind.Integer),
                new(Strings.Outstanding, ColumnKind.Money, true),
            ],
            rows.Select(row => ReportCells.CreateRow(row.DueDate, row.PartyName, row.PartyMobile, row.PlanNumber,
                row.Sequence, row.Remaining)).ToList());
    }

    /// <summary>Überfällige Ausgangsrechnungen zum heutigen Stand.</summary>
    async Task<ReportResult> OverdueIssued(CancellationToken ct)
    {
        // Keeps every row with a nonzero remaining amount, whatever its due date, ordered by due
        // date.
        var rows = (await installmentPlanner.AllDueRows(ct))
            .Where(row => row.Remaining < 0 || row.Remaining > 0).OrderBy(row => row.DueDate).ToList();
        // Overdue days are today's day number minus the due date's: a row due 10 days ago shows
        // 10, and one due ahead shows a negative count.
        return new(
            Strings.OverdueIssuedName,
            PersianText.Digits(Strings.SnapshotDate + Jalali.Format(clock.Today)),
            [
                new(Strings.DueDate, ColumnKind.Date),
                new(Strings.OverdueDays, ColumnKind.Integer),
                new(Strings.Partner, ColumnKind.Text),
                new(Strings.PartnerCode, ColumnKind.Text),
                new(Strings.DocumentType, ColumnKind.Text),
                new(Strings.InvoiceNumber, ColumnKind.Integer),
                new(Strings.Outstanding, ColumnKind.Money, true),
            ],
            rows.Select(row => ReportCells.CreateRow(row.DueDate, clock.Today.DayNumber - row.DueDate.DayNumber, row.PartyName,
                row.PartyMobile, row.PlanNumber, row.Sequence, row.Remaining)).ToList());
    }
}
