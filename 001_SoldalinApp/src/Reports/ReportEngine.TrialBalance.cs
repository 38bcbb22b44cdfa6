/*
 * Builds a trial balance report and per-type account totals from voucher lines. BuildTrialBalance
 * loads every account and the non-closing postings from the fiscal year start to the period end.
 * It rolls each posting up to an account no deeper than the requested level, then adds each
 * rolled-up balance into every ancestor. Accounts and ancestors become one list of rows sorted by
 * code. ComputeAccountTotals nets debit minus credit for each account type up to a date.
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
    private async Task<ReportResult> BuildTrialBalance(Dictionary<string, string> parameters, CancellationToken ct)
    {
        var periodEnd = ParseDate(parameters, DateToParam.Key) ?? clock.Today;
        // Postings dated from periodStart up to this cutoff count only toward the opening balance;
        // later ones count as period debit and credit.
        var cutoffDate = ParseDate(parameters, DateFromParam.Key) ?? await FiscalYearStart(periodEnd, ct);
        // Defaults to Subsidiary when the parameter is absent.
        var maxLevel = (AccountLevel)(ParseInt(parameters, StringTable.GetString1339()) ?? (int)AccountLevel.Subsidiary);
        // Postings are always loaded from the fiscal year start, whatever the from-date parameter
        // is.
        var periodStart = await FiscalYearStart(periodEnd, ct);

        // Every account is held in memory so the rollup and the ancestor walk below can follow
        // ParentId without more queries.
        var accounts = await database.Accounts.AsNoTracking().ToDictionaryAsync(a => a.Id, ct);

        var postings = await BuildVoucherLines()
            .Where(l => l.Date >= periodStart && l.Date <= periodEnd && l.Source != VoucherSource.Closing)
            .Select(l => new { l.AccountId, l.Date, l.Debit, l.Credit })
            .ToListAsync(ct);

        // Climbs parents while the account is deeper than maxLevel, for example from a level-3
        // account to its level-2 parent when maxLevel is 2. The indexer throws if an id is not
        // among the loaded accounts.
        Guid ResolveRollupAccount(Guid accountId)
        {
            var account = accounts[accountId];
            while (account.Level > maxLevel && account.ParentId is { } parentId)
            {
                account = accounts[parentId];
            }
            return account.Id;
        }

        // End always equals Open + Debit - Credit. For example, a debit of 100 before the cutoff
        // and a credit of 30 after it give Open 100, Debit 0, Credit 30 and End 70.
        var raw = postings
            .GroupBy(l => ResolveRollupAccount(l.AccountId))
            .ToDictionary(
                g => g.Key,
                g => (
                    Open: g.Where(l => l.Date < cutoffDate).Sum(l => l.Debit - l.Credit),
                    Debit: g.Where(l => l.Date >= cutoffDate).Sum(l => l.Debit),
                    Credit: g.Where(l => l.Date >= cutoffDate).Sum(l => l.Credit),
                    End: g.Sum(l => l.Debit - l.Credit)));

        if (parameters.GetValueOrDefault(StringTable.GetString1347()) == StringTable.adag())
        {
            // Adds all-zero rows for accounts at maxLevel that have no postings; their ancestors
            // then also get rows.
            foreach (var account in accounts.Values.Where(a => a.Level == maxLevel && !raw.ContainsKey(a.Id)))
            {
                raw[account.Id] = (0, 0, 0, 0);
            }
        }

        var endings = new Dictionary<Guid, (long Open, long Debit, long Credit, long End)>();
        foreach (var (id, balance) in raw)
        {
            // Each balance is added to every ancestor up to the root, so a parent's totals are the
            // sum of its rolled-up descendants.
            var ancestorId = accounts[id].ParentId;
            while (ancestorId is { } aid)
            {
                // The first visit to an ancestor starts from the all-zero default tuple.
                var current = endings.GetValueOrDefault(aid);
                endings[aid] = (
                    current.Open + balance.Open,
                    current.Debit + balance.Debit,
                    current.Credit + balance.Credit,
                    current.End + balance.End);
                ancestorId = accounts[aid].ParentId;
            }
        }

        (string Sort, ReportRow Row) BuildBalanceRow(Guid accountId, (long Open, long Debit, long Credit, long End) balance)
        {
            // The last two cells split End by sign: End -50 gives debit 0 and credit 50.
            var account = accounts[accountId];
            return (account.Code, ReportCells.CreateRow(
                account.Code,
                account.Name,
                balance.Open,
                balance.Debit,
                balance.Credit,
                balance.End,
                Math.Max(balance.End, 0),
                Math.Max(-balance.End, 0)));
        }

        // Rows from both dictionaries are merged and ordered by account code, using ordinal
        // comparison.
        var rows = raw.Select(pair => BuildBalanceRow(pair.Key, pair.Value))
            .Concat(endings.Select(pair => BuildBalanceRow(pair.Key, pair.Value)))
            .OrderBy(item => item.Sort, StringComparer.Ordinal)
            .Select(item => item.Row)
            .ToList();

        return new ReportResult(
            "گزارش گردش آزمایشی",
            FormatPeriod(cutoffDate, periodEnd),
            [
                new ReportColumn("حساب", ColumnKind.Text, false),
                new ReportColumn("عنوان", ColumnKind.Text, false),
                new ReportColumn("مانده اول دوره", ColumnKind.Money, true),
                new ReportColumn("گردش بدهکار", ColumnKind.Money, true),
                new ReportColumn("گردش بستانکار", ColumnKind.Money, true),
                new ReportColumn("مانده آخر دوره", ColumnKind.Money, true),
                new ReportColumn("مانده بدهکار", ColumnKind.Money, true),
                new ReportColumn("مانده بستانکار", ColumnKind.Money, true),
            ],
            rows);
    }

    private async Task<Dictionary<AccountType, long>> ComputeAccountTotals(DateOnly? fromDate, DateOnly asOf, CancellationToken ct, bool includeUnposted)
    {
        var accountTypes = await database.Accounts.AsNoTracking().ToDictionaryAsync(a => a.Id, a => a.Type, ct);

        // Returns the net of debit minus credit per account type, up to asOf inclusive, and from
        // fromDate when one is given.
        var lines = BuildVoucherLines().Where(l => l.Date <= asOf);
        if (fromDate is { } start) lines = lines.Where(l => l.Date >= start);
        // Closing vouchers are left out only when includeUnposted is true.
        if (includeUnposted) lines = lines.Where(l => l.Source != VoucherSource.Closing);

        var amounts = await lines
            .Select(l => new { l.AccountId, l.Debit, l.Credit })
            .ToListAsync(ct);

        // Throws if a line's account is not among the loaded accounts.
        return amounts
            .GroupBy(l => accountTypes[l.AccountId])
            .ToDictionary(g => g.Key, g => g.Sum(l => l.Debit - l.Credit));
    }
}
