using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

/// <summary>
/// The engine behind the management reports. Each report returns a tabular <see cref="ReportResult"/>.
/// </summary>
public sealed partial class ReportEngine :
    IHandler<RunReport, ReportResult>,
    IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    /// <summary>
    /// The voucher lines posted within the window, by date and voucher number. The window ends on the
    /// requested date or today; it starts on the requested date or else on the date resolved from its end.
    /// </summary>
    private async Task<ReportResult> Ledger(Dictionary<string, string> filters, CancellationToken ct)
    {
        var end = ParseDate(filters, DateToParam.Key) ?? clock.Today;
        // With no start date, the start is resolved from the end date, which is resolved first so
        // the window is never computed from a missing end.
        var start = ParseDate(filters, DateFromParam.Key) ?? await FiscalYearStart(end, ct);

        // Account names are fetched once so each journal row can look its account up without a
        // further query.
        var accountNames = await database.Accounts.AsNoTracking()
            .ToDictionaryAsync(a => a.Id, a => a.Name, ct);

        var lines = await BuildVoucherLines()
            .Where(l => l.Date >= start && l.Date <= end)
            .OrderBy(l => l.Date)
            .ThenBy(l => l.Number)
            .ToListAsync(ct);

        return new ReportResult(
            StringTable.JournalTitle(), FormatPeriod(start, end), [
                new ReportColumn(StringTable.DateHeader(), ColumnKind.Date),
                new ReportColumn(StringTable.VoucherHeader(), ColumnKind.Text),
                new ReportColumn(StringTable.AccountHeader(), ColumnKind.Text),
                new ReportColumn(StringTable.DescriptionHeader(), ColumnKind.Text),
                new ReportColumn(StringTable.DebitHeader(), ColumnKind.Money, true),
                new ReportColumn(StringTable.CreditHeader(), ColumnKind.Money, true),
            ],
            lines.Select(new DateRange { AccountNames = accountNames }.BuildJournalRow).ToList());
    }

    /// <summary>
    /// The statement of one account together with all of its sub-accounts.
    /// </summary>
    private async Task<ReportResult> AccountStatement(Dictionary<string, string> filters, CancellationToken ct)
    {
        // Throws when the account filter is absent or unparsable, since .Value is read without a
        // check; the statement always needs an account.
        var accountId = ParseGuid(filters, StringTable.GetString1351()).Value;
        var from = ParseDate(filters, DateFromParam.Key);
        var to = ParseDate(filters, DateToParam.Key);

        var accounts = await database.Accounts.AsNoTracking().ToListAsync(ct);
        // Throws when no account has the id.
        var account = accounts.First(a => a.Id == accountId);

        // Walk down the account tree so the statement covers every descendant of the account.
        var descendants = new HashSet<Guid> { accountId };
        // Repeats passes until one adds nothing new, so descendants at any depth are collected
        // regardless of the order accounts come back in; re-adding an existing id to the set
        // changes nothing.
        bool grew = true;
        while (grew)
        {
            grew = false;
            foreach (var child in accounts.Where(new AccountScope { DescendantIds = descendants }.HasDescendantParent))
            {
                descendants.Add(child.Id);
                grew = true;
            }
        }

        // Lines are not narrowed by date here; the from and to values are passed on with the lines
        // to BuildLedgerReport.
        var lines = await BuildVoucherLines()
            .Where(l => descendants.Contains(l.AccountId))
            .OrderBy(l => l.Date)
            .ThenBy(l => l.Number)
            .ToListAsync(ct);

        return BuildLedgerReport(
            string.Concat(StringTable.StatementTitlePrefix(), account.Name), FormatPeriod(from, to), lines, from, to);
    }

    /// <summary>The active products whose stock on hand is below their minimum.</summary>
    private async Task<ReportResult> LowStock(CancellationToken ct)
    {
        var items = await database.Items.AsNoTracking()
            .Where(i => i.Kind == ItemKind.Goods && i.IsActive)
            .ToListAsync(ct);

        // The current balance summed over the warehouses, indexed by item.
        var stockOnHand = (await database.StockBalances.AsNoTracking().ToListAsync(ct))
            .GroupBy(b => b.ItemId)
            .ToDictionary(b => b.Key, b => b.Sum(x => x.Quantity));

        // An item with no balance rows has no key in stockOnHand, so IsBelowMinimum and
        // CreateLowStockRow receive the dictionary rather than a looked-up value.
        var rows = items
            .Where(new LowStockRows { StockOnHand = stockOnHand }.IsBelowMinimum)
            .OrderBy(i => i.Name)
            .Select(new LowStockRows { StockOnHand = stockOnHand }.CreateLowStockRow)
            .ToList();

        return new ReportResult(
            StringTable.LowStockTitle(), StringTable.GetString361(), [
                new ReportColumn(StringTable.CodeHeader(), ColumnKind.Text),
                new ReportColumn(StringTable.ItemHeader(), ColumnKind.Text),
                new ReportColumn(StringTable.OnHandHeader(), ColumnKind.Quantity),
                new ReportColumn(StringTable.MinimumHeader(), ColumnKind.Quantity),
                new ReportColumn(StringTable.ShortageHeader(), ColumnKind.Quantity, true),
            ],
            rows);
    }
}
