/*
 * Builds two reports that run as parts of ReportEngine: per-broker totals of posted invoices in a
 * period, and the ledger lines of one cash account. Each one reads with no-tracking queries and
 * returns a ReportResult made of a title, a period label, columns and rows.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine
{
    /// <summary>
    /// Broker amounts of the period's issued invoices, grouped per broker party.
    /// </summary>
    private async Task<ReportResult> BuildBrokerReport(Dictionary<string, string> parameters, CancellationToken cancellation)
    {
        (DateOnly begins, DateOnly ends) = await this.ParsePeriodAsync(parameters, cancellation);

        IQueryable<Invoice> invoices = this.database.Invoices.AsNoTracking();
        IQueryable<Party> parties = this.database.Parties.AsNoTracking();

        // The cast makes the join keys the same nullable type as the invoice's broker id, so this
        // is an inner join and invoices without a broker drop out.
        var grouping = from invoice in invoices
            join record in parties on invoice.BrokerId equals (Guid?) record.Id
            where invoice.Status == InvoiceStatus.Posted && invoice.Date >= begins && invoice.Date <= ends && invoice.BrokerAmount > 0
            select new { record.Name, invoice.Total, invoice.BrokerAmount };

        // Filtering and projection run in the database, while grouping happens in memory below.
        var rows = await grouping.ToListAsync(cancellation);

        // Rows group by party name, so parties with the same name merge. Example: totals 100 and
        // 50 with broker amounts 10 and 5 give a row with count 2, total 150 and broker amount 15.
        return new ReportResult(
            StringTable.aclb(),
            ReportEngine.FormatPeriod(begins, ends),
            [
                new ReportColumn(StringTable.acjv(), ColumnKind.Text, false), new ReportColumn(StringTable.afvl(), ColumnKind.Integer, true), new ReportColumn(StringTable.afvm(), ColumnKind.Money, true), new ReportColumn(StringTable.aenw(), ColumnKind.Money, true)
            ],
            rows.GroupBy(static row => row.Name).Select(static each => ReportCells.CreateRow(new object?[] { each.Key, each.Count(), each.Sum(row => row.Total), each.Sum(row => row.BrokerAmount) })).ToList());
    }

    /// <summary>
    /// The lines of a single cash account in a date range, titled with the account's name.
    /// </summary>
    private async Task<ReportResult> BuildCashAccountReport(Dictionary<string, string> parameters, CancellationToken cancellation)
    {
        // A missing or unparsed account id makes .Value throw, and FirstAsync throws when no
        // account has that id.
        Guid account = ReportEngine.ParseGuid(parameters, StringTable.GetString389()).Value;
        DateOnly? from = ReportEngine.ParseDate(parameters, ReportEngine.DateFromParam.Key);
        DateOnly? through = ReportEngine.ParseDate(parameters, ReportEngine.DateToParam.Key);

        string name = await this.database.CashAccounts
            .AsNoTracking()
            .Where(cash => cash.Id == account)
            .Select(cash => cash.Name)
            .FirstAsync(cancellation);

        // All of the account's lines are fetched without a date filter, and the optional range is
        // passed along with them. Ordering by date, then number, fixes the line sequence.
        List<JournalLine> lines = await this.BuildVoucherLines()
            .Where(line => line.CashAccountId == account)
            .OrderBy(line => line.Date)
            .ThenBy(line => line.Number)
            .ToListAsync(cancellation);

        return ReportEngine.BuildLedgerReport(StringTable.afvn() + name, ReportEngine.FormatPeriod(from, through), lines, from, through);
    }
}
