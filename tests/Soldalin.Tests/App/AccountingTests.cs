/*
 * Runs the treasury, cheque, reconciliation, voucher, chart, fiscal-year and report commands
 * through the host's dispatcher under an admin session. It checks both what they return and what
 * they leave in the database. Each test calls Open for its own started host and disposes it with
 * await using, so tests share no state. Rows a command would need are seeded directly with
 * Host.Add, Host.Db or the Voucher helper. Refusals are asserted as DomainException, usually
 * followed by a read showing that nothing changed.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Accounting;
using Soldalin.App.Metadata;
using Soldalin.App.Reports;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Xunit;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>Jobs 19–25: receipts and payments, cheques, reconciliation, vouchers, chart, fiscal years, reports.
/// A new voucher's number is drawn from a hidden format string (limits), so the vouchers these jobs
/// read, edit or close are written by the test itself.</summary>
public class AccountingTests
{
    /// <summary>
    /// Most documents and vouchers are dated Day, which lies inside the fiscal year Open creates,
    /// so date checks pass unless a test locks through it or picks another date on purpose.
    /// </summary>
    private static readonly DateOnly Day = new(2025, 5, 10);

    /// <summary>
    /// Cash and Sales hold the system roles the commands look up. Group is the header account above
    /// Cash, and every command runs under Admin.
    /// </summary>
    private sealed record Books(TestHost Host, SessionInfo Admin, FiscalYear Year, Account Cash, Account Sales, Account Group);

    /// <summary>
    /// Starts a fresh host with one fiscal year, the asset account 1110 in the cash role, the
    /// revenue account 6110 in the sales role, and a group account coded 1 made Cash's parent.
    /// </summary>
    private static async Task<Books> Open()
    {
        var (host, admin) = await TestHost.Started();
        var year = await host.AddYear(new DateOnly(2025, 3, 21), new DateOnly(2026, 3, 20));
        var cash = await host.AddAccount("1110", AccountType.Asset, SystemAccounts.Cash);
        var sales = await host.AddAccount("6110", AccountType.Revenue, SystemAccounts.Sales);
        // Tests rely on Group twice: as the parent row the chart rolls Cash up into, and as a
        // header account a voucher line may not post to.
        var group = await host.Db(async db =>
        {
            var g = new Account { Code = "1", Name = "assets", Type = AccountType.Asset, Level = AccountLevel.Group };
            db.Add(g);
            await db.Accounts.Where(a => a.Id == cash.Id).ExecuteUpdateAsync(s => s.SetProperty(a => a.ParentId, g.Id));
            await db.SaveChangesAsync();
            return g;
        });
        return new Books(host, admin, year, cash, sales, group);
    }

    /// <summary>A voucher of the test's own: cash debited, sales credited.</summary>
    private static Task<Voucher> Voucher(Books b, DateOnly date, long amount, Guid? cashAccount = null,
        Guid? party = null, VoucherSource source = VoucherSource.Manual, Guid? yearId = null) => b.Host.Db(async db =>
    {
        // Number and Description are built from the amount, so "sale 500" identifies the 500
        // voucher later. TotalDebit is set by hand to match the lines below.
        var v = new Voucher { FiscalYearId = yearId ?? b.Year.Id, Date = date, Number = "V" + amount, Description = "sale " + amount,
            Source = source, TotalDebit = amount };
        db.Add(v);
        // Row 1 debits Cash and row 2 credits Sales with the same amount, so every voucher made
        // here balances. The cash account on row 1 is what cash balances and reconciliation read.
        db.AddRange(
            new VoucherLine { VoucherId = v.Id, Row = 1, AccountId = b.Cash.Id, Debit = amount, CashAccountId = cashAccount, PartyId = party },
            new VoucherLine { VoucherId = v.Id, Row = 2, AccountId = b.Sales.Id, Credit = amount, PartyId = party });
        await db.SaveChangesAsync();
        return v;
    });

    private static async Task<T> Add<T>(TestHost host, T entity) where T : class
    {
        await host.Add(entity);
        return entity;
    }

    // ---- job 19: receipts and payments ----

    [Fact]
    public async Task Treasury_reads_balances_open_invoices_and_a_document_and_deletes_it_with_its_voucher()
    {
        var b = await Open();
        await using var _h = b.Host;
        var till = await Add(b.Host, new CashAccount { Name = "till", Kind = CashAccountKind.CashBox });
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer });
        var voucher = await Voucher(b, Day, 700, till.Id, party.Id);
        await Add(b.Host, new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "1", Date = Day, PartyId = party.Id, Total = 900 });
        var doc = await Add(b.Host, new TreasuryDoc { Kind = TreasuryKind.Receipt, Number = "R1", Date = Day, PartyId = party.Id,
            Total = 700, Description = "receipt", VoucherId = voucher.Id });
        await Add(b.Host, new TreasuryLine { DocId = doc.Id, Method = PaymentMethod.Cash, CashAccountId = till.Id, Amount = 700 });
        var d = b.Host.Dispatcher;

        Assert.Equal(700, Assert.Single(await d.Execute(new GetCashBalances(), b.Admin)).Balance);
        // Zero is expected although 900 is invoiced. The party stands on both the 700 debit and
        // the 700 credit line of the only voucher, and the invoice row carries no voucher.
        Assert.Equal(0, await d.Execute(new GetPartyBalance(party.Id), b.Admin));
        Assert.Equal(900, Assert.Single(await d.Execute(new GetOpenInvoices(party.Id, Receivable: true), b.Admin)).Total);
        Assert.Empty(await d.Execute(new GetOpenInvoices(party.Id, Receivable: false), b.Admin));
        var view = await d.Execute(new GetTreasuryDoc(doc.Id), b.Admin);
        Assert.Equal(("Reza", 700L, "till"), (view.PartyName, view.Total, Assert.Single(view.Lines).CashAccountName));
        var list = await d.Execute(new ListTreasuryDocs(TreasuryKind.Receipt, null, null, "R1"), b.Admin);
        Assert.Equal("Reza", Assert.Single(list.Items).PartyName);

        await d.Execute(new DeleteTreasuryDoc(doc.Id), b.Admin);

        // After the delete no document of any kind remains and the vouchers table is empty, so the
        // voucher went with the document. The till still lists, with its balance back to zero.
        Assert.Equal(0, (await d.Execute(new ListTreasuryDocs(null, null, null, null), b.Admin)).Total);
        Assert.False(await b.Host.Db(db => db.Vouchers.AnyAsync()));
        Assert.Equal(0, Assert.Single(await d.Execute(new GetCashBalances(), b.Admin)).Balance);
    }

    /// <summary>
    /// Every refusal must come before a document number is drawn, which the last assertion checks
    /// by finding no document counter.
    /// </summary>
    [Fact]
    public async Task A_treasury_document_is_refused_without_lines_without_a_party_or_in_a_locked_period()
    {
        var b = await Open();
        await using var _h = b.Host;
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer });
        PaymentLineDto[] cash = [new(PaymentMethod.Cash, 100)];
        Task Save(TreasuryDocDto doc) => b.Host.Dispatcher.Execute(new SaveTreasuryDoc(doc), b.Admin);

        await Assert.ThrowsAsync<DomainException>(() => Save(new(TreasuryKind.Receipt, Day, party.Id, null, null, "", [])));
        await Assert.ThrowsAsync<DomainException>(() => Save(new(TreasuryKind.Receipt, Day, null, null, null, "", cash)));
        await Assert.ThrowsAsync<DomainException>(() => Save(new(TreasuryKind.Receipt, new DateOnly(2024, 1, 1), party.Id, null, null, "", cash)));
        // The lock covers Day itself. The next receipt has a party, a cash line and an in-year
        // date, so only the lock refuses it.
        await b.Host.Dispatcher.Execute(new SetFiscalLock(b.Year.Id, Day), b.Admin);
        await Assert.ThrowsAsync<DomainException>(() => Save(new(TreasuryKind.Receipt, Day, party.Id, null, null, "", cash)));
        // No counter row means none of the four refusals reserved a number.
        Assert.False(await b.Host.Db(db => db.DocumentCounters.AnyAsync()));
    }

    /// <summary>
    /// The state left once a later payment has passed a received cheque on is built by hand. There
    /// is one cheque, now Endorsed, named by a line of both the receipt and the payment. Two events
    /// record its arrival in hand and its endorsement.
    /// </summary>
    [Fact]
    public async Task A_receipt_whose_cheque_a_later_payment_endorsed_is_not_deleted()
    {
        var b = await Open();
        await using var _h = b.Host;
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza" });
        var cheque = new Cheque { Number = "7", Direction = ChequeDirection.Received, Status = ChequeStatus.Endorsed, Amount = 300,
            IssueDate = Day, DueDate = Day, PartyId = party.Id };
        var (receipt, payment) = (new TreasuryDoc { Kind = TreasuryKind.Receipt, Number = "R1", Date = Day, PartyId = party.Id, Total = 300 },
            new TreasuryDoc { Kind = TreasuryKind.Payment, Number = "P1", Date = Day, PartyId = party.Id, Total = 300 });
        await b.Host.Add(cheque, receipt, payment,
            new TreasuryLine { DocId = receipt.Id, Method = PaymentMethod.Cheque, Amount = 300, ChequeId = cheque.Id },
            new TreasuryLine { DocId = payment.Id, Method = PaymentMethod.Cheque, Amount = 300, ChequeId = cheque.Id },
            new ChequeEvent { ChequeId = cheque.Id, Date = Day, FromStatus = ChequeStatus.InHand, ToStatus = ChequeStatus.InHand },
            new ChequeEvent { ChequeId = cheque.Id, Date = Day, FromStatus = ChequeStatus.InHand, ToStatus = ChequeStatus.Endorsed });

        // Deleting the receipt would undo a cheque the payment already spent, so a refusal is
        // expected and the cheque must stay Endorsed.
        await Assert.ThrowsAsync<DomainException>(() => b.Host.Dispatcher.Execute(new DeleteTreasuryDoc(receipt.Id), b.Admin));
        Assert.Equal(ChequeStatus.Endorsed, (await b.Host.Dispatcher.Execute(new GetCheque(cheque.Id), b.Admin)).Status);
    }

    // ---- job 20: cheques ----

    [Fact]
    public async Task A_guarantee_cheque_is_held_returned_and_its_history_read()
    {
        var b = await Open();
        await using var _h = b.Host;
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza" });
        var d = b.Host.Dispatcher;

        // The cheque number is written in Persian-script digits and the Sayad id with hyphens. The
        // read-back below expects both stored as plain digits.
        var id = await d.Execute(new SaveGuaranteeCheque(party.Id, ChequeDirection.Received,
            new ChequeDto("۱۲۳۴", "Melli", Day.AddMonths(6), SayadId: "1234-5678-1234-5678"), 5_000_000), b.Admin);
        // A step the rules forbid previews as null: a guarantee cannot be cleared, but it can be
        // returned.
        Assert.Null(await d.Execute(new PreviewChequeStep(id, ChequeStatus.Cleared), b.Admin));
        Assert.NotNull(await d.Execute(new PreviewChequeStep(id, ChequeStatus.GuaranteeReturned), b.Admin));
        await d.Execute(new ChangeChequeStatus(id, ChequeStatus.GuaranteeReturned, Day, Description: "returned"), b.Admin);

        var cheque = await d.Execute(new GetCheque(id), b.Admin);
        Assert.Equal((ChequeStatus.GuaranteeReturned, "1234", "1234567812345678", "Reza"),
            (cheque.Status, cheque.Number, cheque.SayadId, cheque.PartyName));
        Assert.Equal(2, (await d.Execute(new GetChequeHistory(id), b.Admin)).Count);
        Assert.Equal(id, Assert.Single((await d.Execute(new ListCheques(Guarantee: true, Search: "1234"), b.Admin)).Items).Id);
        // Holding and returning a guarantee move no money, so no voucher may exist.
        Assert.False(await b.Host.Db(db => db.Vouchers.AnyAsync()));
    }

    [Fact]
    public async Task A_cheque_move_the_rules_forbid_is_refused_and_a_bad_sayad_id_or_amount_too()
    {
        var b = await Open();
        await using var _h = b.Host;
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza" });
        var d = b.Host.Dispatcher;
        var id = await d.Execute(new SaveGuaranteeCheque(party.Id, ChequeDirection.Received, new ChequeDto("1", "Melli", Day), 10), b.Admin);

        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ChangeChequeStatus(id, ChequeStatus.Cleared, Day), b.Admin));
        // A three-digit Sayad id is refused. The previous test stores sixteen digits.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(
            new SaveGuaranteeCheque(party.Id, ChequeDirection.Received, new ChequeDto("2", "Melli", Day, SayadId: "123"), 10), b.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(
            new SaveGuaranteeCheque(party.Id, ChequeDirection.Received, new ChequeDto("3", "Melli", Day), 0), b.Admin));
        Assert.Equal(ChequeStatus.GuaranteeHeld, (await d.Execute(new GetCheque(id), b.Admin)).Status);
    }

    /// <summary>
    /// One received and one issued cheque, with a deposit step previewed with and without the bank
    /// account it needs.
    /// </summary>
    [Fact]
    public async Task The_cheque_board_shows_open_cheques_and_a_step_is_previewed()
    {
        var b = await Open();
        await using var _h = b.Host;
        var party = await Add(b.Host, new Party { Code = "C1", Name = "Reza" });
        var bank = await Add(b.Host, new CashAccount { Name = "Melli", Kind = CashAccountKind.Bank });
        // These are the two system accounts a deposit of a received cheque posts to. The preview
        // below names them by these codes.
        await b.Host.AddAccount("1120", AccountType.Asset, SystemAccounts.ChequesInCollection);
        await b.Host.AddAccount("1130", AccountType.Asset, SystemAccounts.NotesReceivable);
        var received = await Add(b.Host, new Cheque { Number = "7", Direction = ChequeDirection.Received, Status = ChequeStatus.InHand,
            Amount = 300, IssueDate = Day, DueDate = Day.AddDays(30), PartyId = party.Id, Branch = "center" });
        await Add(b.Host, new Cheque { Number = "8", Direction = ChequeDirection.Issued, Status = ChequeStatus.Issued,
            Amount = 50, IssueDate = Day, DueDate = Day.AddDays(30), PartyId = party.Id });

        var board = await b.Host.Dispatcher.Execute(new GetChequeBoard(ChequeDirection.Received), b.Admin);

        // Both directions are counted, but InFlow is only the received 300, not the issued 50.
        Assert.Equal((1, 1, 300L), (board.Received, board.Issued, board.InFlow));
        Assert.Equal(("7", "Reza", "center"), (board.Cards[0].Number, board.Cards[0].PartyName, board.Cards[0].Where));
        // Without a bank account the deposit has no preview. With one, the preview is text naming
        // 1120 as the debit side and 1130 as the credit side.
        Assert.Null(await b.Host.Dispatcher.Execute(new PreviewChequeStep(received.Id, ChequeStatus.Deposited), b.Admin));
        Assert.Equal("1120 بدهکار، 1130 بستانکار",
            await b.Host.Dispatcher.Execute(new PreviewChequeStep(received.Id, ChequeStatus.Deposited, bank.Id), b.Admin));
    }

    // ---- job 21: bank reconciliation ----

    [Fact]
    public async Task Reconciliation_lists_a_bank_accounts_lines_and_marks_them()
    {
        var b = await Open();
        await using var _h = b.Host;
        var bank = await Add(b.Host, new CashAccount { Name = "Melli", Kind = CashAccountKind.Bank });
        await Voucher(b, Day, 1000, bank.Id);
        var later = await Voucher(b, Day.AddDays(20), 300, bank.Id);
        var d = b.Host.Dispatcher;

        // With the day after Day as the first date and none as the second, only the later line is
        // listed. The book balance still counts both vouchers: 1000 + 300 = 1300. Nothing is
        // reconciled yet.
        var view = await d.Execute(new GetReconciliation(bank.Id, Day.AddDays(1), null), b.Admin);
        Assert.Equal((1300L, 0L), (view.BookBalance, view.ReconciledBalance));
        var line = Assert.Single(view.Lines);
        Assert.Equal(later.Number, line.VoucherNumber);

        Assert.Equal(1, await d.Execute(new SetReconciled([line.Id], true, Day.AddDays(25)), b.Admin));
        // Read again without dates, the reconciled balance is the marked line's 300, and that line
        // carries the date given when marking.
        view = await d.Execute(new GetReconciliation(bank.Id, null, null), b.Admin);
        Assert.Equal(300, view.ReconciledBalance);
        Assert.Equal(Day.AddDays(25), view.Lines.Single(l => l.IsReconciled).ReconciledOn);
    }

    // ---- job 22: vouchers ----

    [Fact]
    public async Task A_manual_voucher_is_edited_read_listed_made_permanent_and_deleted()
    {
        var b = await Open();
        await using var _h = b.Host;
        var v = await Voucher(b, Day, 500);
        var d = b.Host.Dispatcher;

        // The edit replaces two lines with three, 800 debited to Cash against 600 + 200 credited
        // to Sales, and moves the date by one day.
        await d.Execute(new SaveVoucher(new VoucherDto(v.Id, Day.AddDays(1), "edited",
            [new(b.Cash.Id, 800, 0), new(b.Sales.Id, 0, 600), new(b.Sales.Id, 0, 200, Description: "rest")])), b.Admin);

        var view = await d.Execute(new GetVoucher(v.Id), b.Admin);
        // TotalDebit follows the new lines, 800 rather than 500, and the lines come back in the
        // order sent.
        Assert.Equal(("edited", 800L, 3), (view.Description, view.TotalDebit, view.Lines.Count));
        Assert.Equal(("1110", "6110"), (view.Lines[0].AccountCode, view.Lines[2].AccountCode));
        var list = await d.Execute(new ListVouchers(Search: "edit"), b.Admin);
        Assert.Equal(v.Id, Assert.Single(list.Items).Id);

        // The count returned is how many vouchers changed. A permanent voucher must be set back to
        // temporary before deletion, and deletion also removes its lines.
        Assert.Equal(1, await d.Execute(new SetVoucherStatus([v.Id], VoucherStatus.Permanent), b.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteVoucher(v.Id), b.Admin));
        await d.Execute(new SetVoucherStatus([v.Id], VoucherStatus.Temporary), b.Admin);
        await d.Execute(new DeleteVoucher(v.Id), b.Admin);
        Assert.Equal(0, (await d.Execute(new ListVouchers(), b.Admin)).Total);
        Assert.Equal(0, await b.Host.Db(db => db.VoucherLines.CountAsync()));
    }

    [Fact]
    public async Task A_voucher_edit_is_refused_unbalanced_on_a_header_account_in_a_locked_period_or_once_reversed()
    {
        var b = await Open();
        await using var _h = b.Host;
        var v = await Voucher(b, Day, 500);
        var d = b.Host.Dispatcher;
        // Keeps the 500 debit to Cash and varies only the credit's account, its amount and the
        // date. The first three calls fail for imbalance by one, a header account, and a date past
        // the only year.
        Task Edit(Guid account, long credit, DateOnly? date = null) => d.Execute(new SaveVoucher(new VoucherDto(v.Id, date ?? Day, "x",
            [new(b.Cash.Id, 500, 0), new(account, 0, credit)])), b.Admin);

        await Assert.ThrowsAsync<DomainException>(() => Edit(b.Sales.Id, 499));
        await Assert.ThrowsAsync<DomainException>(() => Edit(b.Group.Id, 500));
        await Assert.ThrowsAsync<DomainException>(() => Edit(b.Sales.Id, 500, new DateOnly(2027, 1, 1)));
        // After the lock refuses the same good edit, clearing it with null lets the reversal case
        // be tested on its own.
        await d.Execute(new SetFiscalLock(b.Year.Id, Day), b.Admin);
        await Assert.ThrowsAsync<DomainException>(() => Edit(b.Sales.Id, 500));
        await d.Execute(new SetFiscalLock(b.Year.Id, null), b.Admin);
        // A voucher with Source Reversal and SourceId pointing at v marks v as reversed. It is
        // added directly, so neither an edit nor a second reversal of v may pass, and the
        // description stays "sale 500".
        await Add(b.Host, new Voucher { FiscalYearId = b.Year.Id, Date = Day, Number = "R", Source = VoucherSource.Reversal, SourceId = v.Id });
        await Assert.ThrowsAsync<DomainException>(() => Edit(b.Sales.Id, 500));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ReverseVoucher(v.Id, Day), b.Admin));
        Assert.True((await d.Execute(new ListVouchers(Reversed: true), b.Admin)).Items.Single().Reversed);
        Assert.Equal("sale 500", (await d.Execute(new GetVoucher(v.Id), b.Admin)).Description);
    }

    // ---- job 23: chart ----

    [Fact]
    public async Task The_chart_rolls_each_accounts_balance_up_into_its_parent()
    {
        var b = await Open();
        await using var _h = b.Host;
        await Voucher(b, Day, 500);
        await Voucher(b, Day, 250);

        var chart = await b.Host.Dispatcher.Execute(new GetChart(), b.Admin);

        Assert.Equal(["1", "1110", "6110"], chart.Select(n => n.Code));
        // The group has no postings of its own. Its 750 debit and balance are Cash's 500 + 250
        // rolled up.
        Assert.Equal((750L, 750L), (chart[0].Balance, chart[0].Debit));
        // Sales holds the 750 credit. Its balance is debit minus credit: 0 − 750 = −750.
        Assert.Equal((-750L, 750L), (chart[2].Balance, chart[2].Credit));
    }

    // ---- job 24: fiscal years ----

    [Fact]
    public async Task A_fiscal_year_is_locked_closed_and_reopened()
    {
        var b = await Open();
        await using var _h = b.Host;
        await b.Host.AddAccount("3010", AccountType.Equity, SystemAccounts.RetainedEarnings);
        var d = b.Host.Dispatcher;

        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SetFiscalLock(b.Year.Id, new DateOnly(2026, 6, 1)), b.Admin));
        await d.Execute(new SetFiscalLock(b.Year.Id, Day), b.Admin);
        Assert.Equal(Day, Assert.Single(await d.Execute(new ListFiscalYears(), b.Admin)).LockedThrough);

        // a year with no postings closes without writing a voucher
        await d.Execute(new CloseFiscalYear(b.Year.Id), b.Admin);
        Assert.True(Assert.Single(await d.Execute(new ListFiscalYears(), b.Admin)).IsClosed);
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CloseFiscalYear(b.Year.Id), b.Admin));

        await d.Execute(new ReopenFiscalYear(b.Year.Id), b.Admin);
        Assert.False(Assert.Single(await d.Execute(new ListFiscalYears(), b.Admin)).IsClosed);
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ReopenFiscalYear(b.Year.Id), b.Admin));
    }

    /// <summary>
    /// The next year gets an opening voucher tied to the closed year and a later manual voucher of
    /// 40. The manual voucher is the real posting that must block reopening and leave the opening
    /// voucher in place.
    /// </summary>
    [Fact]
    public async Task Reopening_is_refused_once_the_next_year_holds_real_postings()
    {
        var b = await Open();
        await using var _h = b.Host;
        var next = await b.Host.AddYear(new DateOnly(2026, 3, 21), new DateOnly(2027, 3, 20));
        await b.Host.AddAccount("3010", AccountType.Equity, SystemAccounts.RetainedEarnings);
        var d = b.Host.Dispatcher;
        await d.Execute(new CloseFiscalYear(b.Year.Id), b.Admin);
        // An opening voucher of 100 on the next year's first day, posted to that year.
        var opening = await Voucher(b, next.StartDate, 100, source: VoucherSource.Opening, yearId: next.Id);
        // Pointing SourceId at the closed year makes the voucher read as that year's opening entry
        // carried forward.
        await b.Host.Db(db => db.Vouchers.Where(v => v.Id == opening.Id).ExecuteUpdateAsync(s => s.SetProperty(v => v.SourceId, b.Year.Id)));
        await Voucher(b, next.StartDate.AddDays(3), 40, yearId: next.Id);

        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ReopenFiscalYear(b.Year.Id), b.Admin));
        Assert.True(await b.Host.Db(db => db.Vouchers.AnyAsync(v => v.Id == opening.Id)));
    }

    // ---- job 25: reports ----

    [Fact]
    public async Task Every_dated_report_runs_over_the_dates_and_lookups_sent_under_its_declared_keys()
    {
        var b = await Open();
        await using var _h = b.Host;
        var (party, till, item) = (new Party { Code = "C1", Name = "Reza" }, new CashAccount { Name = "till" }, new Item { Code = "P1", Name = "phone" });
        await b.Host.Add(party, till, item);
        // The id sent for a lookup parameter, chosen by the entity type its catalog entry names.
        var picked = new Dictionary<Type, Guid> { [typeof(Account)] = b.Cash.Id, [typeof(Party)] = party.Id, [typeof(CashAccount)] = till.Id, [typeof(Item)] = item.Id };
        var (from, to) = (new DateOnly(2025, 4, 1), Day);

        // Only reports with a DateTo parameter are run. Values are keyed by the parameter keys
        // each report declares, and other kinds are sent empty.
        foreach (var report in (await b.Host.Dispatcher.Execute(new ListReports(), b.Admin)).Where(r => r.Params.Any(p => p.Kind == ParamKind.DateTo)))
        {
            var values = report.Params.ToDictionary(p => p.Key, p => p.Kind switch
            {
                ParamKind.DateFrom => from.ToString("yyyy-MM-dd"),
                ParamKind.DateTo => to.ToString("yyyy-MM-dd"),
                ParamKind.Lookup => picked.GetValueOrDefault(EntityCatalog.All[p.LookupKey!].Type).ToString(),
                _ => "",
            });
            var result = await b.Host.Dispatcher.Execute(new RunReport(report.Key, values), b.Admin);
            // The subtitle must show the dates the report actually read: Jalali.Format of the from
            // date (null when no DateFrom is declared) and the to date.
            Assert.Equal(Jalali.Format(report.Params.Any(p => p.Kind == ParamKind.DateFrom) ? from : null, to), result.Subtitle);
        }
    }

    /// <summary>
    /// The period's 500 profit must enter equity once, though two equity groups exist.
    /// </summary>
    [Fact]
    public async Task The_balance_sheet_carries_the_periods_profit_once_with_two_equity_groups()
    {
        var b = await Open();
        await using var _h = b.Host;
        await b.Host.Db(async db =>
        {
            foreach (var code in new[] { "3", "4" })
            {
                var g = new Account { Code = code, Name = "equity " + code, Type = AccountType.Equity, Level = AccountLevel.Group };
                db.AddRange(g, new Account { Code = code + "110", Name = code + "110", Type = AccountType.Equity, Level = AccountLevel.Subsidiary, ParentId = g.Id });
            }
            return await db.SaveChangesAsync();
        });
        // Cash debited 500 and Sales credited 500 give assets of 500 and a profit of 500.
        await Voucher(b, Day, 500);
        // The balance sheet is picked as the only report with a yes/no parameter and no DateFrom.
        var report = (await b.Host.Dispatcher.Execute(new ListReports(), b.Admin))
            .Single(r => r.Params.Any(p => p.Kind == ParamKind.YesNo) && !r.Params.Any(p => p.Kind == ParamKind.DateFrom));

        // Only the first declared parameter is sent, set to Day, on the understanding that it is
        // the sheet's date.
        var rows = (await b.Host.Dispatcher.Execute(new RunReport(report.Key, new() { [report.Params[0].Key] = Day.ToString("yyyy-MM-dd") }), b.Admin)).Rows;
        // assets of 500 against the period's profit of 500, carried into the first equity group only
        Assert.Equal(rows[0].Cells[1], rows[^1].Cells[1]);
    }

    [Fact]
    public async Task Stock_balances_keep_to_the_warehouse_chosen_under_its_declared_key()
    {
        var b = await Open();
        await using var _h = b.Host;
        var (shop, store, item) = (new Warehouse { Code = "1", Name = "shop" }, new Warehouse { Code = "2", Name = "store" }, new Item { Code = "P1", Name = "phone" });
        await b.Host.Add(shop, store, item);
        await b.Host.AddStock(item.Id, shop.Id, 2, 200, Day);
        await b.Host.AddStock(item.Id, store.Id, 3, 300, Day);
        // The stock report is found as the only report whose single parameter is a warehouse
        // lookup.
        var report = (await b.Host.Dispatcher.Execute(new ListReports(), b.Admin))
            .Single(r => r.Params is [{ Kind: ParamKind.Lookup } p] && EntityCatalog.All[p.LookupKey!].Type == typeof(Warehouse));

        // Sent the shop's id under that parameter's own key, the report must return one row whose
        // third cell names the shop, leaving the store's stock out.
        var result = await b.Host.Dispatcher.Execute(new RunReport(report.Key, new() { [report.Params[0].Key] = shop.Id.ToString() }), b.Admin);
        Assert.Equal("shop", Assert.Single(result.Rows).Cells[2]);
    }
}
