/*
 * Builds the party and sales reports of the report engine. Customer balances and party statements
 * both read voucher lines from BuildVoucherLines and leave out closing vouchers.
 * ComputePartyBalances sums each party's postings, and the balances report keeps only parties that
 * match the role mask and have a nonzero balance. The statement passes date-ordered lines to
 * BuildLedgerReport, and the sales report turns each invoice's lines into one row. Each result
 * pairs a title key and period text with column definitions and rows.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private async Task<ReportResult> CustomerBalancesReport(Dictionary<string, string> filters, CancellationToken ct)
    {
        var asOf = ParseDate(filters, DateToParam.Key);
        var balances = await ComputePartyBalances(asOf, ct);
        // A missing mask is null and keeps every role; otherwise a party stays if any of its role
        // bits overlap the mask.
        var roleMask = ParseInt(filters, StringTable.GetString1367());

        // Only parties that have postings are loaded, so the balances lookups below always find a
        // key.
        var parties = await database.Parties.AsNoTracking()
            .Where(x => balances.Keys.Contains(x.Id))
            .OrderBy(x => x.Name)
            .ToListAsync(ct);
        var rows = parties
            .Where(x => roleMask == null || ((int)x.Roles & roleMask) != 0)
            .Where(x => balances[x.Id] != 0)
            .Select(x => ReportCells.CreateRow([x.Code, x.Name, x.Mobile, x.CreditLimit, balances[x.Id]]))
            .ToList();
        return new("Reports.CustBalances", FormatPeriod(null, asOf), [new("Report.Code", ColumnKind.Text, false),
                new("Form.Name", ColumnKind.Text, false),
                new("Parties.Mobile", ColumnKind.Text, false),
                new("Reports.CreditLimit", ColumnKind.Money, true),
                new("Reports.Balance", ColumnKind.Money, true)],
            rows);
    }

    private async Task<ReportResult> PartyStatementReport(Dictionary<string, string> filters, CancellationToken ct)
    {
        // The party filter is required here, and FirstAsync throws if no party has that id.
        var partyId = ParseGuid(filters, PartyLookupParam.Key).Value;
        var (from, to) = (ParseDate(filters, DateFromParam.Key), ParseDate(filters, DateToParam.Key));
        var party = await database.Parties.AsNoTracking().FirstAsync(x => x.Id == partyId, ct);
        var lines = await BuildVoucherLines()
            .Where(x => x.PartyId == partyId && x.Source != VoucherSource.Closing)
            .OrderBy(x => x.Date)
            .ThenBy(x => x.Number)
            .ToListAsync(ct);
        return BuildLedgerReport("Reports.Customer" + party.Name, FormatPeriod(from, to), lines, from, to);
    }

    /// <summary>
    /// Balance is debit minus credit up to and including asOf, so debits of 500 and credits of 200
    /// give 300. With no date, all postings count. Grouping and summing run in memory after
    /// loading.
    /// </summary>
    private async Task<Dictionary<Guid, long>> ComputePartyBalances(DateOnly? asOf, CancellationToken ct)
    {
        var query = BuildVoucherLines().Where(x => x.PartyId != null && x.Source != VoucherSource.Closing);
        if (asOf is DateOnly day)
            query = query.Where(x => x.Date <= day);
        var postings = await query.Select(x => new { x.PartyId, x.Debit, x.Credit }).ToListAsync(ct);
        return postings
            .GroupBy(x => x.PartyId!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Debit - x.Credit));
    }

    private async Task<ReportResult> SalesInvoicesReport(Dictionary<string, string> filters, CancellationToken ct)
    {
        var (from, to) = await ParsePeriodAsync(filters, ct);
        var entries = await LoadLines(from, to, ct);
        var partyNames = await database.Parties.AsNoTracking().ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        return new("Reports.Sales", FormatPeriod(from, to), [new("Common.Date", ColumnKind.Date, false),
                new("Basic.Number", ColumnKind.Text, false),
                new("Common.Party", ColumnKind.Text, false),
                new("Basic.Description", ColumnKind.Text, false),
                .. ReportColumns],
            entries
                .GroupBy(x => x.InvoiceId)
                .OrderBy(g => g.First().Date)
                .Select(g =>
                {
                    var first = g.First();
                    return ReportCells.CreateRow([first.Date, first.Number, partyNames.GetValueOrDefault(first.PartyId), InvoiceKinds.Title(first.Kind),
                        .. SumTotals(g)]);
                })
                .ToList());
    }
}
