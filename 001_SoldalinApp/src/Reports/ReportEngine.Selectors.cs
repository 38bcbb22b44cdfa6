/*
 * Supplies the small projections, predicates and row builders that ReportEngine's LINQ queries use
 * over ledger entries, stock balances, batches, dues, audit entries and accounts. It also supplies
 * a set of RunReportPart methods, each of which forwards a parameters dictionary and cancellation
 * token to one report method on a given engine. DelegateCache has one shared instance, Selectors,
 * and static delegate fields that are filled with ??= on first use, so later queries reuse the
 * same delegate objects. The other nested classes carry one report's state (cutoff dates, account
 * dictionaries, the session, the output row list) and expose instance methods that serve as query
 * predicates or projections. AccountRollup rolls ledger entries up to a chosen account level and
 * splits their sums around a cutoff date. ReportAccountScope writes one section of rows per
 * account type and returns each section's total.
 */
using Migrations;
using Records;
using Schema;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private sealed partial class DelegateCache
    {
        /// <summary>
        /// Builds one row per (year, month) group, the key that GetInvoiceMonth produces. The row
        /// is a label cell, a count of distinct invoices, then the cells SumTotals returns for the
        /// group.
        /// </summary>
        internal ReportRow BuildMonthlyRow(IGrouping<(int, int), LedgerEntry> g)
        {
            // Key Item2 is the month and Item1 the year. The month name, the separator from
            // StringTable and the year are joined, and PersianText.Digits is applied to the whole
            // label.
            object name = PersianText.Digits($"{Jalali.MonthName(g.Key.Item2)}{StringTable.acdc()}{g.Key.Item1}");
            // Entries are counted by distinct InvoiceId because one invoice can hold several
            // entries. For example, entries with invoice ids A, A and B give 2.
            object invoices = g.Select(InvoiceIdSelector ??= Selectors.SelectInvoiceId).Distinct().Count();
            return ReportCells.CreateRow([name, invoices, .. SumTotals(g)]);
        }

        internal Guid SelectInvoiceId(LedgerEntry a) => a.InvoiceId;

        internal Guid GetItemId(Item a) => a.Id;

        internal (string, string) GetItemCodeAndName(Item a) => (a.Code, a.Name);

        internal Guid SelectItemId(LedgerEntry a) => a.ItemId;

        /// <summary>
        /// Totals Net over every entry in one item's group. Enumerable.Sum over long values is
        /// checked, so a total past long's range throws OverflowException rather than wrapping.
        /// </summary>
        internal long SumNetOfItem(IGrouping<Guid, LedgerEntry> a) =>
            a.Sum(InvoiceNetTotalSelector ??= Selectors.SelectNet);

        internal long SelectNet(LedgerEntry a) => a.Net;

        internal decimal SelectQuantity(LedgerEntry a) => a.Quantity;

        internal Guid GetPartyId(Party a) => a.Id;

        internal string GetPartyName(Party a) => a.Name;

        internal Guid SelectPartyId(LedgerEntry a) => a.PartyId;

        /// <summary>
        /// Same total as SumNetOfItem, but applied to party groups and cached in its own delegate
        /// field.
        /// </summary>
        internal long SumNetOfParty(IGrouping<Guid, LedgerEntry> a) =>
            a.Sum(InvoiceNetValueSelector ??= Selectors.SelectNetForParty);

        internal long SelectNetForParty(LedgerEntry a) => a.Net;

        internal Guid SelectInvoiceIdForParty(LedgerEntry a) => a.InvoiceId;

        internal Guid GetPartyIdForGroup(Party a) => a.Id;

        internal string GetPartyNameForGroup(Party a) => a.Name;

        internal Guid SelectInvoiceIdForDate(LedgerEntry a) => a.InvoiceId;

        /// <summary>
        /// Takes the date of the first entry in a group keyed by a Guid. Groups made by GroupBy
        /// always hold at least one element, so First does not throw here.
        /// </summary>
        internal DateOnly BuildMonthlyRow(IGrouping<Guid, LedgerEntry> a) => a.First().Date;

        internal Guid GetUserId(AppUser a) => a.Id;

        internal string GetUserDisplayName(AppUser a) => a.DisplayName;

        /// <summary>
        /// UserId is nullable, so entries with no user for the same date fall into one group whose
        /// key is (date, null).
        /// </summary>
        internal (DateOnly, Guid?) SelectDateAndUser(LedgerEntry a) => (a.Date, a.UserId);

        /// <summary>
        /// Reads the date half of the (date, user) key built by SelectDateAndUser.
        /// </summary>
        internal DateOnly DayOf(IGrouping<(DateOnly, Guid?), LedgerEntry> g) => g.Key.Item1;

        internal Guid SelectInvoiceIdForUser(LedgerEntry a) => a.InvoiceId;

        internal long SelectNetForUser(LedgerEntry a) => a.Net;

        internal string GetNamedRowName(BrokerSummary<string, long, long> a) => a.Name;

        /// <summary>
        /// One row per broker-name group: the name, how many summaries share it, the sum of their
        /// Total and the sum of their BrokerAmount.
        /// </summary>
        internal ReportRow BuildBatchRow(IGrouping<string, BrokerSummary<string, long, long>> a) =>
            ReportCells.CreateRow([
                a.Key,
                a.Count(),
                a.Sum(BrokerTotalSelector ??= Selectors.GetNamedRowTotal),
                a.Sum(BrokerAmountSelector ??= Selectors.GetNamedRowBrokerAmount)
            ]);

        internal long GetNamedRowTotal(BrokerSummary<string, long, long> a) => a.Total;

        internal long GetNamedRowBrokerAmount(BrokerSummary<string, long, long> a) => a.BrokerAmount;

        /// <summary>
        /// Treats VAT and toll as one combined amount per invoice.
        /// </summary>
        internal long GetInvoiceVatAndToll(Invoice a) => a.Vat + a.Toll;

        /// <summary>
        /// Drops only rows whose quantity is exactly zero. Negative balances still pass and are
        /// reported.
        /// </summary>
        internal bool HasStockQuantity(WarehouseItem<StockBalance, string, string, string> a) => a.Balance.Quantity != 0m;

        internal string GetStockRowName(WarehouseItem<StockBalance, string, string, string> a) => a.Name;

        /// <summary>
        /// The row carries a reference type from StringTable and the item id. Its cells are code,
        /// name, warehouse, quantity, unit value and total value.
        /// </summary>
        internal ReportRow BuildStockRow(WarehouseItem<StockBalance, string, string, string> a) =>
            ReportCells.CreateRow(StringTable.acij(), a.Balance.ItemId, [
                a.Code,
                a.Name,
                a.Warehouse,
                a.Balance.Quantity,
                a.Balance.Quantity > 0m ? (long)(a.Balance.Value / a.Balance.Quantity) : 0L,
                a.Balance.Value
            ]);

        internal DateOnly GetMovementDate(StockMovement a) => a.Date;

        internal DateTime GetMovementCreatedAt(StockMovement a) => a.CreatedAt;

        internal Guid GetStockItemId(StockBalance a) => a.ItemId;

        /// <summary>
        /// Returns the item id that keys a group of stock balances.
        /// </summary>
        internal Guid BuildBatchRow(IGrouping<Guid, StockBalance> a) => a.Key;

        /// <summary>
        /// Adds up quantities across all balances of one item, for example across several
        /// warehouses.
        /// </summary>
        internal decimal BuildDateGroupRow(IGrouping<Guid, StockBalance> a) =>
            a.Sum(QuantitySelector ??= Selectors.GetStockQuantity);

        internal decimal GetStockQuantity(StockBalance a) => a.Quantity;

        internal string GetItemName(Item a) => a.Name;

        internal Guid SelectItemIdForStock(LedgerEntry a) => a.ItemId;

        internal Guid GetStockBalanceItemId(StockBalance a) => a.ItemId;

        internal Guid ItemIdOf(IGrouping<Guid, StockBalance> a) => a.Key;

        /// <summary>
        /// Returns total quantity and total value for one item's balances together, so a single
        /// pass over the groups yields both.
        /// </summary>
        internal (decimal, long) SumStockQuantityAndValue(IGrouping<Guid, StockBalance> a) =>
            (a.Sum(StockQuantitySelector ??= Selectors.GetStockBalanceQuantity),
             a.Sum(StockValueSelector ??= Selectors.GetStockBalanceValue));

        internal decimal GetStockBalanceQuantity(StockBalance a) => a.Quantity;

        internal long GetStockBalanceValue(StockBalance a) => a.Value;

        /// <summary>
        /// Batches are grouped by item id, name and batch number, so rows for the same batch merge
        /// into one line.
        /// </summary>
        internal (Guid, string, string) GetBatchKey(BatchStock<Guid, string, string, DateOnly?, decimal> a) =>
            (a.ItemId, a.Name, a.BatchNumber);

        /// <summary>
        /// Builds the line for one batch: name, batch number, the latest expiry date and the total
        /// quantity. Max over DateOnly? skips null dates and gives null only when every date in the
        /// group is null.
        /// </summary>
        internal (string, string, DateOnly?, decimal) BuildBatchRow(
            IGrouping<(Guid, string, string), BatchStock<Guid, string, string, DateOnly?, decimal>> g) =>
            (g.Key.Item2,
             g.Key.Item3,
             g.Max(BatchExpirySelector ??= Selectors.GetBatchExpiry),
             g.Sum(BatchQuantitySelector ??= Selectors.GetBatchQuantity));

        internal DateOnly? GetBatchExpiry(BatchStock<Guid, string, string, DateOnly?, decimal> a) => a.ExpiryDate;

        internal decimal GetBatchQuantity(BatchStock<Guid, string, string, DateOnly?, decimal> a) => a.Quantity;

        /// <summary>
        /// Returns the expiry date, the third item of the tuple built by BuildBatchRow.
        /// </summary>
        internal DateOnly? GetAccountCode((string, string, DateOnly?, decimal) x) => x.Item3;

        /// <summary>
        /// Writes the four tuple items as cells in the same order.
        /// </summary>
        internal ReportRow BuildTupleRow((string, string, DateOnly?, decimal) x) =>
            ReportCells.CreateRow([x.Item1, x.Item2, x.Item3, x.Item4]);

        /// <summary>
        /// SerialLedger.StatusName turns the enum status into the text shown in the cell.
        /// </summary>
        internal ReportRow BuildSerialRow(SerialRecord<string, string, SerialStatus> a) =>
            ReportCells.CreateRow([a.Name, a.Serial, SerialLedger.StatusName(a.Status)]);

        internal DateOnly GetDueDate(DueRow a) => a.DueDate;

        /// <summary>
        /// Due rows carry the plan id under a reference type from StringTable. Cells run from due
        /// date to remaining amount.
        /// </summary>
        internal ReportRow BuildDueRow(DueRow a) =>
            ReportCells.CreateRow(StringTable.afdc(), a.PlanId, [
                a.DueDate, a.PartyName, a.PartyMobile, a.PlanNumber, a.Sequence, a.Remaining
            ]);

        /// <summary>
        /// Only InstallmentState.Paid counts as paid. Every other state counts as unpaid.
        /// </summary>
        internal bool IsDuePaid(DueRow a) => a.State == InstallmentState.Paid;

        internal DateOnly GetOverdueDate(DueRow a) => a.DueDate;

        /// <summary>
        /// Same layout and reference as BuildDueRow, with the number of days late inserted after
        /// the due date.
        /// </summary>
        internal ReportRow BuildOverdueRow(DueRow a) =>
            ReportCells.CreateRow(StringTable.afdc(), a.PlanId, [
                a.DueDate, a.DaysLate, a.PartyName, a.PartyMobile, a.PlanNumber, a.Sequence, a.Remaining
            ]);

        /// <summary>
        /// Keeps only the date part of CreatedAt, so the time of day is not shown in the row.
        /// </summary>
        internal ReportRow BuildAuditRow(AuditEntry a) =>
            ReportCells.CreateRow([DateOnly.FromDateTime(a.CreatedAt), a.Username, a.Action, a.Device]);

        /// <summary>
        /// All the RunReportPart methods share one signature so that each can be bound to the same
        /// delegate type. The engine is passed in rather than stored, which lets the one shared
        /// instance serve any engine.
        /// </summary>
        internal Task<ReportResult> RunReportPartOne(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.BuildTrialBalance(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwo(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.AccountStatement(parameters, cancellation);

        internal Task<ReportResult> RunReportPartThree(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.Ledger(parameters, cancellation);

        internal Task<ReportResult> RunReportPartFour(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.IncomeStatement(parameters, cancellation);

        internal Task<ReportResult> RunReportPartFive(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.BalanceSheet(parameters, cancellation);

        internal Task<ReportResult> RunReportPartSix(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.PartyStatementReport(parameters, cancellation);

        internal Task<ReportResult> RunReportPartSeven(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.CustomerBalancesReport(parameters, cancellation);

        /// <summary>
        /// This report needs no input, so parameters is accepted only to match the shared
        /// signature. Parts 22, 25 and 27 do the same.
        /// </summary>
        internal Task<ReportResult> RunReportPartEight(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.ReceivablesAsync(cancellation);

        internal Task<ReportResult> RunReportPartNine(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.BuildCashAccountReport(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.OnHandChequesAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartEleven(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.CostCenterBalancesAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwelve(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.ProductMovementReport(parameters, cancellation);

        internal Task<ReportResult> RunReportPartThirteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SummaryByMonth(parameters, cancellation);

        internal Task<ReportResult> RunReportPartFourteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SummaryByItem(parameters, cancellation);

        internal Task<ReportResult> RunReportPartFifteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SummaryByParty(parameters, cancellation);

        internal Task<ReportResult> RunReportPartSixteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SalesInvoicesReport(parameters, cancellation);

        internal Task<ReportResult> RunReportPartSeventeen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SummaryByDayAndUser(parameters, cancellation);

        internal Task<ReportResult> RunReportPartEighteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.BuildBrokerReport(parameters, cancellation);

        internal Task<ReportResult> RunReportPartNineteen(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.RunTaxSummaryAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwenty(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.StockBalancesAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwentyOne(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.ItemCard(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwentyTwo(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.LowStock(cancellation);

        internal Task<ReportResult> RunReportPartTwentyThree(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.RunStockValuationAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwentyFour(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.ExpiringAsync(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwentyFive(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.SerialNumbers(cancellation);

        internal Task<ReportResult> RunReportPartTwentySix(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.UpcomingDue(parameters, cancellation);

        internal Task<ReportResult> RunReportPartTwentySeven(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.OverdueIssued(cancellation);

        internal Task<ReportResult> RunReportPartTwentyEight(ReportEngine engine, Dictionary<string, string> parameters, CancellationToken cancellation) =>
            engine.RunActivityLogAsync(parameters, cancellation);

        // The one shared instance and the delegates cached from its methods on first use.
        internal static readonly DelegateCache Selectors = new();
        /// <summary>
        /// Each field below starts null. A query fills it with ??= the first time it runs, and
        /// later runs reuse that delegate.
        /// </summary>
        internal static Func<LedgerEntry, Guid>? InvoiceIdSelector;
        internal static Func<LedgerEntry, long>? InvoiceNetTotalSelector;
        internal static Func<LedgerEntry, long>? InvoiceNetValueSelector;
        internal static Func<BrokerSummary<string, long, long>, long>? BrokerTotalSelector;
        internal static Func<BrokerSummary<string, long, long>, long>? BrokerAmountSelector;
        internal static Func<StockBalance, decimal>? QuantitySelector;
        internal static Func<StockBalance, decimal>? StockQuantitySelector;
        internal static Func<StockBalance, long>? StockValueSelector;
        internal static Func<BatchStock<Guid, string, string, DateOnly?, decimal>, DateOnly?>? BatchExpirySelector;
        internal static Func<BatchStock<Guid, string, string, DateOnly?, decimal>, decimal>? BatchQuantitySelector;
        /// <summary>
        /// The four ledger selectors read Debit or Credit. Each is kept in its own field, one for
        /// each of the four sums in AccountRollup.SumBalanceGroup.
        /// </summary>
        internal static Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, long>? LedgerDebitSumSelector;
        internal static Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, long>? LedgerCreditSumSelector;
        internal static Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, long>? LedgerDebitSelector;
        internal static Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, long>? LedgerCreditSelector;
        /// <summary>
        /// Holds GetCreditNet for ReportAccountScope.BuildAccountTotal.
        /// </summary>
        internal static Func<global::App.Records2.LedgerEntry<Guid, long, long>, long>? AccountLedgerCreditNetSelector;
        /// <summary>
        /// Holds AmountOf, which ReportAccountScope.AppendTypeSection uses to total a section.
        /// </summary>
        internal static Func<(Account, long), long>? AccountBalanceSelector;

        internal long GetDebit(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Debit;

        internal long GetCredit(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Credit;

        internal long GetDebitAmount(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Debit;

        internal long GetCreditAmount(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Credit;

        /// <summary>
        /// Credit minus debit, so an entry with credit 500 and debit 200 gives 300. Credit-side
        /// amounts come out positive.
        /// </summary>
        internal long GetCreditNet(global::App.Records2.LedgerEntry<Guid, long, long> a) => a.Credit - a.Debit;

        /// <summary>
        /// Reads the amount half of an (account, amount) pair.
        /// </summary>
        internal long AmountOf((Account, long) x) => x.Item2;

        /// <summary>The Jalali year and month of the entry's date.</summary>
        internal (int, int) GetInvoiceMonth(LedgerEntry a)
        {
            // Jalali.Parts splits the date into year, month and day. The day is discarded so that
            // all entries in one Jalali month share a key.
            var (year, month, _) = Jalali.Parts(a.Date);
            return (year, month);
        }

        /// <summary>
        /// Reads the year from the key produced by GetInvoiceMonth.
        /// </summary>
        internal int YearOf(IGrouping<(int, int), LedgerEntry> g) => g.Key.Item1;

        /// <summary>
        /// Reads the month from the key produced by GetInvoiceMonth.
        /// </summary>
        internal int MonthOf(IGrouping<(int, int), LedgerEntry> g) => g.Key.Item2;

        internal Guid GetAccountId(Account a) => a.Id;

        internal Guid GetVoucherAccountId(LedgerEntry2<Guid, DateOnly, VoucherSource, long, long> a) => a.AccountId;

        internal Guid AccountIdOf(IGrouping<Guid, LedgerEntry2<Guid, DateOnly, VoucherSource, long, long>> g) => g.Key;

        /// <summary>
        /// Debit minus credit summed over one account's entries. For example, entries (100, 0) and
        /// (0, 40) give 60. A credit-heavy account comes out negative.
        /// </summary>
        internal long NetOf(IGrouping<Guid, LedgerEntry2<Guid, DateOnly, VoucherSource, long, long>> g) =>
            g.Sum(x => x.Debit - x.Credit);

        internal Guid GetVoucherSourceAccountId(LedgerEntry2<Guid, DateOnly, VoucherSource, long, long> a) => a.AccountId;

        internal Guid ClosingAccountIdOf(IGrouping<Guid, LedgerEntry2<Guid, DateOnly, VoucherSource, long, long>> g) => g.Key;

        /// <summary>
        /// Same debit-minus-credit sum as NetOf, kept as a separate method for the closing query.
        /// </summary>
        internal long ClosingNetOf(IGrouping<Guid, LedgerEntry2<Guid, DateOnly, VoucherSource, long, long>> g) =>
            g.Sum(x => x.Debit - x.Credit);

        /// <summary>The balance sheet's first side: assets.</summary>
        internal bool IsAsset(Account a) => IsAccountOfType(a, AccountType.Asset);

        /// <summary>The accounts whose net makes the period's result: revenue, cost of sales and expense.</summary>
        internal bool IsResultAccount(Account a) => IsAccountOfType(a, AccountType.Revenue, AccountType.CostOfSales, AccountType.Expense);

        /// <summary>The balance sheet's second side: liabilities and equity.</summary>
        internal bool IsLiabilityOrEquity(Account a) => IsAccountOfType(a, AccountType.Liability, AccountType.Equity);

        /// <summary>A group-level equity account, which the period's result is folded into.</summary>
        internal bool IsEquityGroup(Account a) => a.Level == AccountLevel.Group && a.Type == AccountType.Equity;
    }

    /// <summary>
    /// Per-call state for listing reports. Session and Engine must be set before IsAllowed is used
    /// as a filter.
    /// </summary>
    private sealed class ListReportsState
    {
        public SessionInfo? Session;
        public ReportEngine Engine = null!;

        /// <summary>
        /// A report is listed only when there is a session, the session grants the report's
        /// permission, and the report either names no module or the engine's license gate has that
        /// module. With a null session, nothing is listed.
        /// </summary>
        internal bool IsAllowed(ReportDefinition a) =>
            Session is not null && Session.Can(a.Permission) && (a.Module == null || Engine.licenseGate.HasModule(a.Module));
    }

    private sealed class RunReportKeyFilter
    {
        /// <summary>
        /// Holds the request so that MatchesKey can compare each definition's Key with it. It must
        /// be set before filtering.
        /// </summary>
        public RunReport Request = null!;

        internal bool MatchesKey(ReportDefinition a) => a.Key == Request.Key;
    }

    private sealed class DateCapture
    {
        public DateOnly Date;
    }

    /// <summary>
    /// State for one trial-balance style rollup. AccountsById must hold every account and its
    /// parents, and the cached filters depend on CutoffDate.
    /// </summary>
    private sealed class AccountRollup
    {
        public DateOnly PeriodStart;
        public DateOnly PeriodEnd;
        public Dictionary<Guid, Account> AccountsById = null!;
        public AccountLevel MaxLevel;
        public DateOnly CutoffDate;
        public Dictionary<Guid, (long, long, long, long)> BalancesByAccount = null!;
        public Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, bool>? BeforeCutoffDebitFilter;
        public Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, bool>? BeforeCutoffCreditFilter;
        public Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, bool>? FromCutoffDebitFilter;
        public Func<global::Records.LedgerEntry<Guid, DateOnly, long, long>, bool>? FromCutoffCreditFilter;
        public Func<Account, bool>? ActiveLeafFilter;

        /// <summary>
        /// Climbs the parent chain until the account is no deeper than MaxLevel, or until there is
        /// no parent. For example, an account two levels below MaxLevel resolves to its
        /// grandparent. A missing id or parent throws KeyNotFoundException.
        /// </summary>
        internal Guid ResolveRollupAccount(Guid id)
        {
            var account = AccountsById[id];
            while (account.Level > MaxLevel && account.ParentId is Guid parentId)
                account = AccountsById[parentId];
            return account.Id;
        }

        internal Guid ResolveRollupAccountOf(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) =>
            ResolveRollupAccount(a.AccountId);

        /// <summary>
        /// Four sums for one rolled-up account: debit before the cutoff, credit before it, debit on
        /// or after it, and credit on or after it. The filters are cached per instance because they
        /// read this instance's CutoffDate.
        /// </summary>
        internal (long, long, long, long) SumBalanceGroup(
            IGrouping<Guid, global::Records.LedgerEntry<Guid, DateOnly, long, long>> a) =>
            (a.Where(BeforeCutoffDebitFilter ??= IsBeforeCutoff)
                .Sum(DelegateCache.LedgerDebitSumSelector ??= DelegateCache.Selectors.GetDebit),
             a.Where(BeforeCutoffCreditFilter ??= IsBeforeCutoffCredit)
                .Sum(DelegateCache.LedgerCreditSumSelector ??= DelegateCache.Selectors.GetCredit),
             a.Where(FromCutoffDebitFilter ??= IsOnOrAfterCutoff)
                .Sum(DelegateCache.LedgerDebitSelector ??= DelegateCache.Selectors.GetDebitAmount),
             a.Where(FromCutoffCreditFilter ??= IsOnOrAfterCutoffCredit)
                .Sum(DelegateCache.LedgerCreditSelector ??= DelegateCache.Selectors.GetCreditAmount));

        /// <summary>
        /// The before-cutoff filters use strict less-than and the others use greater-or-equal, so
        /// each entry lands on exactly one side of CutoffDate.
        /// </summary>
        internal bool IsBeforeCutoff(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Date < CutoffDate;

        internal bool IsBeforeCutoffCredit(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Date < CutoffDate;

        internal bool IsOnOrAfterCutoff(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Date >= CutoffDate;

        internal bool IsOnOrAfterCutoffCredit(global::Records.LedgerEntry<Guid, DateOnly, long, long> a) => a.Date >= CutoffDate;

        /// <summary>
        /// Selects active accounts at exactly MaxLevel that have no entry yet in BalancesByAccount.
        /// </summary>
        internal bool IsActiveLeafOfLevel(Account a) =>
            a.Level == MaxLevel && a.IsActive && !BalancesByAccount.ContainsKey(a.Id);

        /// <summary>
        /// The tuple is ordered as in SumBalanceGroup. The net is shown in only one of the last two
        /// columns.
        /// </summary>
        internal ReportRow BuildBalanceRow(Guid id, (long, long, long, long) s, bool heading)
        {
            var account = AccountsById[id];
            // Net is opening debit plus period debit, minus opening credit and period credit. For
            // example, (100, 30, 50, 200) gives 100 + 50 − 30 − 200 = −80, so the debit column
            // shows 0 and the credit column shows 80.
            long net = s.Item1 + s.Item3 - s.Item2 - s.Item4;
            return ReportCells.CreateRow([
                account.Code, account.Name, s.Item1, s.Item2, s.Item3, s.Item4,
                net > 0L ? net : 0L,
                net < 0L ? -net : 0L
            ]) with { RefType = StringTable.acja(), RefId = account.Id, IsHeading = heading };
        }

        /// <summary>
        /// Pairs each balance row with its account code. BuildHeadingEntry does the same but flags
        /// the row as a heading.
        /// </summary>
        internal (string, ReportRow) BuildRowEntry(KeyValuePair<Guid, (long, long, long, long)> x) =>
            (AccountsById[x.Key].Code, BuildBalanceRow(x.Key, x.Value, false));

        internal (string, ReportRow) BuildHeadingEntry(KeyValuePair<Guid, (long, long, long, long)> x) =>
            (AccountsById[x.Key].Code, BuildBalanceRow(x.Key, x.Value, true));
    }

    /// <summary>
    /// Holds the chosen account and the set of ids gathered under it so far.
    /// </summary>
    private sealed class AccountScope
    {
        public Guid AccountId;
        public HashSet<Guid> DescendantIds = null!;
        public Func<Account, bool>? ChildFilter;

        internal bool IsSelectedAccount(Account a) => a.Id == AccountId;

        /// <summary>
        /// Matches accounts whose parent is already in DescendantIds but which are not in it
        /// themselves, so each pass can add the next layer of children.
        /// </summary>
        internal bool HasDescendantParent(Account a) =>
            a.ParentId is Guid parentId && DescendantIds.Contains(parentId) && !DescendantIds.Contains(a.Id);
    }

    private sealed class DateRangeFilter
    {
        public DateOnly StartDate;
        public DateOnly? FromDate;
        public DateOnly? ToDate;
        public Func<JournalLine, bool>? BeforeStartFilter;

        /// <summary>
        /// Strictly before StartDate, so lines dated on StartDate are not counted here.
        /// </summary>
        internal bool IsBeforeStart(JournalLine a) => a.Date < StartDate;

        /// <summary>
        /// Both bounds are inclusive, and a null bound is left open. With only ToDate set, every
        /// line up to and including that date passes.
        /// </summary>
        internal bool IsWithinRange(JournalLine a) =>
            (FromDate is null || a.Date >= FromDate) && (ToDate is null || a.Date <= ToDate);
    }

    private sealed class DateRange
    {
        public DateOnly PostingStart;
        public DateOnly PostingEnd;
        public Dictionary<Guid, string> AccountNames = null!;

        /// <summary>
        /// An unknown account id gives a null name cell through GetValueOrDefault instead of
        /// throwing. The row refers to its voucher.
        /// </summary>
        internal ReportRow BuildJournalRow(JournalLine a) =>
            ReportCells.CreateRow(StringTable.achm(), a.VoucherId, [
                a.Date, a.Number, AccountNames.GetValueOrDefault(a.AccountId), a.Description, a.Debit, a.Credit
            ]);
    }

    private sealed class AccountTypeLookup
    {
        public DateOnly PeriodStartDate;
        public DateOnly PeriodEndDate;
        public Dictionary<Guid, AccountType> AccountTypes = null!;

        /// <summary>
        /// Every account id in the entries must be present in AccountTypes, or KeyNotFoundException
        /// is thrown.
        /// </summary>
        internal AccountType GetAccountType(global::App.Records2.LedgerEntry<Guid, long, long> a) => AccountTypes[a.AccountId];
    }

    private sealed class ReportAccountScope
    {
        public DateOnly OpeningStart;
        public DateOnly OpeningEnd;
        public Dictionary<Guid, Account> AccountsByGuid = null!;
        public List<ReportRow> Rows = null!;
        public List<(Account, long)> AccountTotals = null!;

        /// <summary>
        /// Pairs an account with its credit-minus-debit total. The group key must exist in
        /// AccountsByGuid.
        /// </summary>
        internal (Account, long) BuildAccountTotal(IGrouping<Guid, global::App.Records2.LedgerEntry<Guid, long, long>> a) =>
            (AccountsByGuid[a.Key], a.Sum(DelegateCache.AccountLedgerCreditNetSelector ??= DelegateCache.Selectors.GetCreditNet));

        /// <summary>
        /// Adds a header row with the title and an empty second cell, then a row for each account
        /// of the type with a nonzero amount, and returns their sum. Rows and AccountTotals must be
        /// set first. For example, revenue amounts 700 and 0 add one row and return 700.
        /// </summary>
        internal long AppendTypeSection(string title, AccountType type)
        {
            var filter = new AccountTypeFilter { TargetType = type };
            Rows.Add(ReportCells.CreateHeaderRow([title, null]));
            var matching = AccountTotals.Where(filter.IsNonZeroOfType).ToList();
            foreach (var (account, amount) in matching)
                Rows.Add(ReportCells.CreateRow([account.Name, amount]));
            return matching.Sum(DelegateCache.AccountBalanceSelector ??= DelegateCache.Selectors.AmountOf);
        }
    }

    private sealed class AccountTypeFilter
    {
        public AccountType TargetType;

        /// <summary>
        /// Zero amounts are left out, so accounts with no activity add no rows to a section.
        /// </summary>
        internal bool IsNonZeroOfType((Account, long) x) => x.Item1.Type == TargetType && x.Item2 != 0L;
    }

    private sealed partial class ReportContext
    {
        public DateOnly YearStart;
        public DateOnly ReportDate;
        public Dictionary<Guid, Account> AccountLookup = null!;
        public bool ComparePrevious;
        /// <summary>
        /// Debit and credit totals are keyed by account id and stored in two separate dictionaries.
        /// </summary>
        public Dictionary<Guid, long> DebitTotals = null!;
        public Dictionary<Guid, long> CreditTotals = null!;
        public List<ReportRow> OutputRows = null!;
        public bool Detailed;
        public Func<Guid, Account>? AccountResolver;
        public Func<Guid, Guid>? ParentResolver;
        public Func<Guid, long>? DebitResolver;
        public Func<Guid, long>? CreditResolver;
    }
}
