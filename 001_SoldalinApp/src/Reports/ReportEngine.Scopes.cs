/*
 * Nested helpers for the report engine. ReportContext walks accounts up the parent chain, builds
 * rows that can carry previous-period and percent-change cells, and totals balance-sheet branches
 * grouped by group and general ledger accounts. The smaller classes each hold the values one query
 * needs. Their methods serve as LINQ predicates or row builders, so filters and projections read
 * that state instead of closures. Most row builders put a StringTable label and an id into the row
 * next to the cells.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Migrations;
using Records;
using Schema;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private sealed partial class ReportContext
    {
        /// <summary>
        /// Climbs ParentId links while the account sits deeper than the target level; for example,
        /// a Subsidiary under a General under a Group reaches the Group after two steps. If a
        /// parent is missing, it stops at that account, even if it is still deeper than the target.
        /// </summary>
        internal Account RollUpToLevel(Account account, AccountLevel level)
        {
            while (account.Level > level && account.ParentId is Guid parentId) account = AccountLookup[parentId];
            return account;
        }

        /// <summary>
        /// Only vouchers whose source is Closing can count as carried.
        /// </summary>
        internal bool IsCarriedVoucher(LedgerEntry2<Guid, DateOnly, VoucherSource, long, long> entry)
        {
            // The date bound is inclusive: a closing voucher dated exactly YearStart counts as
            // carried.
            return entry.Source == VoucherSource.Closing && entry.Date <= YearStart;
        }

        /// <summary>
        /// Returns null, for a blank cell, when comparison is off or previous is zero, which avoids
        /// dividing by zero. Dividing by the absolute previous value keeps the sign of the change.
        /// Example: current 105, previous 40 gives 65*100/40 = 162.5, and decimal Math.Round rounds
        /// that half to even, giving 162.
        /// </summary>
        internal object PercentChange(long current, long previous)
        {
            return ComparePrevious && previous != 0 ? Math.Round((decimal)(current - previous) * 100m / Math.Abs(previous)) : null;
        }

        internal ReportRow CreateRow(string title, long current, long previous, bool heading)
        {
            // With comparison on, the row has four cells (title, current, previous, percent);
            // otherwise it has two. The with expression sets IsHeading on the built row.
            return (ComparePrevious
                ? ReportCells.CreateRow([title, current, previous, PercentChange(current, previous)])
                : ReportCells.CreateRow([title, current])) with { IsHeading = heading };
        }

        /// <summary>
        /// Collects matching Subsidiary accounts, makes one heading per Group ancestor, and nests
        /// totals per General ancestor under it. The returned pair sums every heading written,
        /// including any profit folded in.
        /// </summary>
        internal (long Bd, long Bc) AggregateBranch(Func<Account, bool> belongs, int sign, (long Bd, long Bc) profit)
        {
            var scope = new BranchScope { Owner = this, Belongs = belongs, Sign = sign };
            long sb = 0, sc = 0;
            // A set of Subsidiary account ids that pass the branch predicate. Every later step
            // starts from these ids.
            var rows = AccountLookup.Values.Where(scope.IsLeafMatch).Select(acc => acc.Id).ToHashSet();
            // DistinctBy gives each Group ancestor once. Ordinal ordering by Code keeps the output
            // order independent of culture.
            foreach (var g in rows.Select(GetTopLevelAccount).DistinctBy(x => x.Id).OrderBy(x => x.Code, StringComparer.Ordinal))
            {
                var leaf = new LeafAccountScope { Context = scope, Account = g };
                // Keeps the ids under this group, groups them by General ancestor, totals each
                // with the sign, and drops pairs where both values are zero.
                var items = rows.Where(leaf.IsUnderAccount).ToList()
                    .GroupBy(GetTopLevelId)
                    .Select(scope.ToTotalTuple)
                    .Where(x => x.Bd != 0 || x.Bc != 0)
                    .OrderBy(x => x.acc.Code, StringComparer.Ordinal).ToList();
                // The profit pair is folded only into Equity groups, and only when it is nonzero.
                // It is added to the first Equity group in the loop only.
                bool extra = g.Type == AccountType.Equity && (profit.Bd != 0 || profit.Bc != 0);
                // A group whose ledgers all total zero and that has no profit to fold writes no
                // row.
                if (items.Count != 0 || extra)
                {
                    long tBd = items.Sum(x => x.Bd) + (extra ? profit.Bd : 0);
                    long tBc = items.Sum(x => x.Bc) + (extra ? profit.Bc : 0);
                    OutputRows.Add(CreateRow(g.Name, tBd, tBc, true));
                    // The per-ledger lines and the profit line are written only when Detailed is
                    // set; the heading and the returned totals include them either way.
                    if (Detailed)
                    {
                        foreach (var x in items) OutputRows.Add(CreateRow(x.acc.Name, x.Bd, x.Bc, false));
                        if (extra) OutputRows.Add(CreateRow(StringTable.afvd(), profit.Bd, profit.Bc, false));
                    }
                    sb += tBd; sc += tBc;
                    // Resetting profit to (0, 0) makes extra false for every later Equity group.
                    if (extra) profit = default;
                }
            }
            return (sb, sc);
        }

        /// <summary>
        /// Rolls up to Group level; AggregateBranch uses these accounts as headings.
        /// </summary>
        internal Account GetTopLevelAccount(Guid id)
        {
            return RollUpToLevel(AccountLookup[id], AccountLevel.Group);
        }

        /// <summary>
        /// Rolls up to General level and returns only the id, which is the key for the per-ledger
        /// groups.
        /// </summary>
        internal Guid GetTopLevelId(Guid id)
        {
            return RollUpToLevel(AccountLookup[id], AccountLevel.General).Id;
        }

        /// <summary>
        /// An account with no posted debits reads as 0, so accounts without postings add nothing to
        /// sums.
        /// </summary>
        internal long DebitOf(Guid id)
        {
            return DebitTotals.GetValueOrDefault(id);
        }

        internal long CreditOf(Guid id)
        {
            return CreditTotals.GetValueOrDefault(id);
        }

        /// <summary>
        /// Same lookup as DebitOf, keyed by the account's Id.
        /// </summary>
        internal long DebitOfAccount(Account account)
        {
            return DebitTotals.GetValueOrDefault(account.Id);
        }
    }

    /// <summary>
    /// Carries the branch predicate and sign, and points back to the context for lookups and
    /// totals.
    /// </summary>
    private sealed class BranchScope
    {
        public Func<Account, bool> Belongs;
        public int Sign;
        public ReportContext Owner;

        internal bool IsLeafMatch(Account account)
        {
            // The level test runs first, so Belongs is called only for Subsidiary accounts.
            return account.Level == AccountLevel.Subsidiary && Belongs(account);
        }

        internal (Account acc, long Bd, long Bc) ToTotalTuple(IGrouping<Guid, Guid> group)
        {
            // Both sums are multiplied by Sign. For example, Sign -1 with debits 500 and credits
            // 200 yields (-500, -200).
            return (Owner.AccountLookup[group.Key], group.Sum(Owner.DebitOf) * Sign, group.Sum(Owner.CreditOf) * Sign);
        }
    }

    private sealed class LeafAccountScope
    {
        public Account Account;
        public BranchScope Context;

        internal bool IsUnderAccount(Guid id)
        {
            // Uses the same Group-level roll-up as GetTopLevelAccount, so an id matches only the
            // heading it was grouped under.
            return Context.Owner.RollUpToLevel(Context.Owner.AccountLookup[id], AccountLevel.Group).Id == Account.Id;
        }
    }

    /// <summary>
    /// This class and the other field-only holders below just carry values and have no logic.
    /// </summary>
    private sealed class PartyIdHolder
    {
        public Guid TargetId;
    }

    private sealed class DateFilterHolder
    {
        public DateOnly Day;
    }

    private sealed class BalanceScope
    {
        public Dictionary<Guid, long> Balances;
        public int? RoleMask;

        internal bool MatchesRole(Party party)
        {
            // A null mask accepts every party. Otherwise any shared bit is enough: mask 0b011 with
            // roles 0b010 matches.
            return RoleMask is not int mask || ((int)party.Roles & mask) != 0;
        }

        internal bool HasBalance(Party party)
        {
            // The indexer throws KeyNotFoundException for a party without an entry in Balances.
            return Balances[party.Id] != 0;
        }

        internal ReportRow CreatePartyRow(Party party)
        {
            // Splits the signed balance into two columns, one of which is always zero: a balance
            // of -300 gives 0 and 300, and 700 gives 700 and 0.
            return ReportCells.CreateRow(StringTable.abzp(), party.Id,
                [party.Code, party.Name, party.Mobile, Balances[party.Id] > 0 ? Balances[party.Id] : 0L, Balances[party.Id] < 0 ? -Balances[party.Id] : 0L]);
        }
    }

    private sealed class PartyBalanceLines
    {
        public List<Guid> Ids;
        public Dictionary<Guid, long> BalanceById;
        public Dictionary<Guid, Party> Parties;

        internal bool HasParty(KeyValuePair<Guid, long[]> line)
        {
            return Parties.ContainsKey(line.Key);
        }

        internal ReportRow CreateLineRow(KeyValuePair<Guid, long[]> line)
        {
            // Reads the first five elements into their own cells, and the last cell sums the whole
            // array; for example, [1,2,3,4,5] gives 15.
            return ReportCells.CreateRow(StringTable.abzp(), line.Key,
                [Parties[line.Key].Name, Parties[line.Key].Mobile, line.Value[0], line.Value[1], line.Value[2], line.Value[3], line.Value[4], line.Value.Sum()]);
        }
    }

    private sealed class CashAccountFilter
    {
        public Guid CashAccountId;
    }

    private sealed class ChequeDateFilter
    {
        public DateOnly FromDate;
        public DateOnly ToDate;
        public int GroupLevel;
    }

    private sealed class ReceivablesRows
    {
        public DateOnly PeriodStart;
        public DateOnly PeriodEnd;
        public Dictionary<Guid, string> Names;

        internal ReportRow CreateReceivableRow(IGrouping<Guid, CostCenterPosting<Guid?, long, long>> group)
        {
            // An unknown key gives a null name. The last cell is the net debit minus credit.
            return ReportCells.CreateRow(
                [Names.GetValueOrDefault(group.Key), group.Sum(x => x.Debit), group.Sum(x => x.Credit), group.Sum(x => x.Debit - x.Credit)]);
        }
    }

    private sealed class DateRangeScope
    {
        public DateOnly Start;
        public DateOnly End;
    }

    private sealed class ItemNameContext
    {
        public Dictionary<Guid, (string Code, string Name)> ItemDetails;

        internal ReportRow CreateDetailRow(IGrouping<Guid, LedgerEntry> group)
        {
            // Every grouped item id needs an entry in ItemDetails, or the indexer throws.
            var c = new List<object> { ItemDetails[group.Key].Code, ItemDetails[group.Key].Name };
            c.Add(group.Sum(x => x.Quantity));
            // The totals from SumTotals follow the quantity cell.
            c.AddRange(SumTotals(group));
            return ReportCells.CreateRow([.. c]);
        }
    }

    private sealed class CustomerSummaryRows
    {
        public Dictionary<Guid, string> CustomerNames;

        internal ReportRow CreateCustomerRow(IGrouping<Guid, LedgerEntry> group)
        {
            // The count is of distinct invoice ids, so several entries from one invoice count
            // once. FormatCell runs on every cell, including the totals.
            return new ReportRow([.. new object[] { CustomerNames.GetValueOrDefault(group.Key), group.Select(x => x.InvoiceId).Distinct().Count() }.Concat(SumTotals(group)).Select(ReportCells.FormatCell)], StringTable.abzp(), group.Key, false);
        }
    }

    private sealed class InvoiceRows
    {
        public Dictionary<Guid, string> PartyNames;

        internal ReportRow CreateInvoiceRow(IGrouping<Guid, LedgerEntry> group)
        {
            // Date, number, kind and party come from the group's first entry, so they are treated
            // as shared by every entry in the group.
            return new ReportRow([.. new object[] { group.First().Date, group.First().Number, Soldalin.Domain.InvoiceKinds.Title(group.First().Kind), PartyNames.GetValueOrDefault(group.First().PartyId) }.Concat(SumTotals(group)).Select(ReportCells.FormatCell)], StringTable.acsh(), group.Key, false);
        }
    }

    private sealed class MovementRows
    {
        public Dictionary<Guid, string> UserNames;

        internal ReportRow CreateMovementRow(IGrouping<(DateOnly Day, Guid? UserId), LedgerEntry> g)
        {
            // A null user id gets a fixed StringTable label instead of a name lookup.
            return ReportCells.CreateRow(
                [g.Key.Day, g.Key.UserId is Guid p ? UserNames.GetValueOrDefault(p) : StringTable.afqv(), g.Select(x => x.InvoiceId).Distinct().Count(), g.Sum(x => x.Net)]);
        }
    }

    private sealed class ClosingPeriodScope
    {
        public DateOnly From;
        public DateOnly To;
    }

    private sealed class InvoiceReportState
    {
        public DateOnly StartDate;
        public DateOnly EndDate;
        public List<Invoice> Invoices;

        internal long TotalForKind(InvoiceKind kind)
        {
            var scope = new KindScope { Kind = kind };
            // Returns 0 when no invoice has the kind.
            return Invoices.Where(scope.MatchesKind).Sum(x => x.Total);
        }
    }

    private sealed class KindScope
    {
        public InvoiceKind Kind;

        internal bool MatchesKind(Invoice invoice)
        {
            return invoice.Kind == Kind;
        }
    }

    private sealed class ProductScope
    {
        public Guid ProductId;
    }

    private sealed class MovementFilter
    {
        public Guid LeftId;
        public Guid RightId;
    }

    private sealed class LowStockRows
    {
        public Dictionary<Guid, decimal> StockOnHand;

        internal bool IsBelowMinimum(Item item)
        {
            // Items with MinStock of zero or less never show up. A missing stock entry counts as 0
            // on hand.
            return item.MinStock > 0 && StockOnHand.GetValueOrDefault(item.Id) < item.MinStock;
        }

        internal ReportRow CreateLowStockRow(Item item)
        {
            // The last cell is the shortfall; for example, a minimum of 10 with 4 on hand gives 6.
            return ReportCells.CreateRow(StringTable.acij(), item.Id,
                [item.Code, item.Name, StockOnHand.GetValueOrDefault(item.Id), item.MinStock, item.MinStock - StockOnHand.GetValueOrDefault(item.Id)]);
        }
    }

    private sealed class PeriodContext
    {
        public HashSet<Guid> ExcludedIds;
        public Dictionary<Guid, (decimal Qty, long Value)> StockValues;

        internal bool IsValuedOutsideExclusions(Item item)
        {
            // A missing StockValues entry defaults to Qty 0, so it fails the test just like zero
            // or negative stock.
            return !ExcludedIds.Contains(item.Id) && StockValues.GetValueOrDefault(item.Id).Qty > 0;
        }

        internal ReportRow CreateValuationRow(Item item)
        {
            return ReportCells.CreateRow(StringTable.acij(), item.Id,
                [item.Code, item.Name, StockValues[item.Id].Qty, StockValues[item.Id].Value]);
        }
    }

    private sealed class DueScope
    {
        public DateOnly AsOf;

        internal bool IsDueBy((string Name, string Mobile, DateOnly? Last, decimal Amount) x)
        {
            // Requires a positive amount and a last date. A null date never counts as due, and the
            // bound on AsOf is inclusive.
            return x.Amount > 0 && x.Last is DateOnly last && last <= AsOf;
        }
    }

    private sealed class DueRangeScope
    {
        public DateOnly From;
        public DateOnly To;

        internal bool IsDueInRange(DueRow row)
        {
            // Both ends of the range are inclusive.
            return row.DueDate >= From && row.DueDate <= To;
        }
    }

    private sealed class AuditReportState
    {
        public DateTime Start;
        public DateTime End;
    }
}
