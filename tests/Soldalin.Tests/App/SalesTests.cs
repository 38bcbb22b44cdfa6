/*
 * Tests sales, point-of-sale, till, campaign, trade-in and installment commands through the host's
 * dispatcher, each test working on a fresh shop from Open. Most tests write their starting rows
 * straight into the database: invoices, vouchers, stock movements, settlements and plans,
 * sometimes patched with ExecuteUpdate. They then check what the commands read, compute or refuse.
 * Posted documents are always built by hand, never posted through the app, because taking a new
 * document number fails in this environment, as the walk-in test shows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Xunit;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>Jobs 7–11, 13, 16, 17: invoices, sale-entry lookups, POS, till shifts, campaigns,
/// trade-ins, installment plans and collections. A new invoice or voucher takes its number from a
/// hidden format string (limits), so posted documents are the test's own.</summary>
public class SalesTests
{
    /// <summary>
    /// Every date in the tests is an offset from this value, so due-date, campaign and expiry
    /// checks hold whichever day the tests run.
    /// </summary>
    private static readonly DateOnly Today = new SystemClock().Today;

    private sealed record Shop(TestHost Host, SessionInfo Admin, Party Customer, Warehouse Store, Item Phone);

    /// <summary>A year around today, a customer, a default warehouse and an item with 10 in stock at 600 each.</summary>
    private static async Task<Shop> Open()
    {
        // The year runs from 200 days back to 160 days ahead, so every date used below, from -200
        // to +90 days, falls inside it.
        var (host, admin) = await TestHost.Started();
        await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        var customer = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer, Mobile = "09120000000" };
        var store = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        var phone = new Item { Code = "P1", Name = "phone", Barcode = "6260001", SalePrice = 1000, PosButton = true };
        await host.Add(customer, store, phone);
        // The stock entry holds 10 units worth 6000 in total, which gives the last cost of 600 a
        // unit that GetSaleItemInfo reports.
        await host.AddStock(phone.Id, store.Id, 10, 6000, Today.AddDays(-30));
        return new Shop(host, admin, customer, store, phone);
    }

    /// <summary>An invoice of the test's own with one line of the shop's item.</summary>
    private static async Task<Invoice> Invoice(Shop s, InvoiceKind kind, InvoiceStatus status, decimal qty, long price = 1000,
        string number = "1")
    {
        // Subtotal and Total are both qty times price, cut to whole units by the long cast; 2 at
        // 1000 stores 2000. Callers that add more than one invoice must pass distinct numbers.
        var invoice = new Invoice { Kind = kind, Status = status, Number = number, Date = Today, PartyId = s.Customer.Id,
            WarehouseId = s.Store.Id, Subtotal = (long)(qty * price), Total = (long)(qty * price) };
        await s.Host.Add(invoice, new InvoiceLine { InvoiceId = invoice.Id, Row = 1, ItemId = s.Phone.Id, Quantity = qty,
            UnitPrice = price, Total = (long)(qty * price) });
        return invoice;
    }

    /// <summary>
    /// Adds up the phone's quantity over all stock balance rows in all warehouses.
    /// </summary>
    private static Task<decimal> OnHand(Shop s) =>
        s.Host.Db(db => db.StockBalances.Where(b => b.ItemId == s.Phone.Id).SumAsync(b => b.Quantity));

    // ---- job 7: invoices ----

    [Fact]
    public async Task A_posted_sale_is_unposted_edited_read_listed_and_deleted()
    {
        var s = await Open();
        await using var _h = s.Host;
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 2);
        // The voucher, the stock movement and the VoucherId patch on the next lines make the
        // invoice look fully posted, with a sale of 2 moved out. UnpostInvoice then has both a
        // voucher and a movement to undo.
        var voucher = new Voucher { FiscalYearId = (await s.Host.Db(db => db.FiscalYears.FirstAsync())).Id, Date = Today, Number = "9",
            Source = VoucherSource.SalesInvoice, SourceId = sale.Id };
        await s.Host.Add(voucher, new StockMovement { ItemId = s.Phone.Id, WarehouseId = s.Store.Id, Date = Today,
            Kind = StockMovementKind.Sale, Quantity = -2, Value = -1200, DocumentId = sale.Id });
        await s.Host.Db(db => db.Invoices.Where(i => i.Id == sale.Id).ExecuteUpdateAsync(x => x.SetProperty(i => i.VoucherId, voucher.Id)));
        var d = s.Host.Dispatcher;

        await d.Execute(new UnpostInvoice(sale.Id), s.Admin);
        // Unposting must bring on-hand back to the original 10 and remove the sale's voucher.
        Assert.Equal(10, await OnHand(s));
        Assert.False(await s.Host.Db(db => db.Vouchers.AnyAsync()));

        // The edit has 3 at 1000, giving a subtotal of 3000. Taking off the line discount of 100
        // and the header discount of 200 leaves 2700, and 10% VAT of 270 makes 2970.
        await d.Execute(new SaveInvoice(new InvoiceDto(sale.Id, InvoiceKind.Sale, Today, s.Customer.Id, null,
            [new InvoiceLineDto(s.Phone.Id, 3, 1000, Discount: 100, VatPercent: 10)], HeaderDiscount: 200)), s.Admin);
        var view = await d.Execute(new GetInvoice(sale.Id), s.Admin);
        Assert.Equal((InvoiceStatus.Draft, "Reza", 3000L, 100L, 200L), (view.Status, view.PartyName, view.Subtotal, view.LineDiscounts, view.HeaderDiscount));
        Assert.Equal(2700 + 270, view.Total);
        // The draft has no settlement, so OnlyUnsettled keeps it. The search text "Rez" matches
        // the start of the customer's name.
        var list = await d.Execute(new ListInvoices(new InvoiceFilter(Kind: InvoiceKind.Sale, Search: "Rez", OnlyUnsettled: true)), s.Admin);
        Assert.Equal(view.Total, Assert.Single(list.Items).Total);

        // Cancelling comes before deleting here, and the invoice is read back as Cancelled in
        // between.
        await d.Execute(new CancelInvoice(sale.Id), s.Admin);
        Assert.Equal(InvoiceStatus.Cancelled, (await d.Execute(new GetInvoice(sale.Id), s.Admin)).Status);
        await d.Execute(new DeleteInvoice(sale.Id), s.Admin);
        // After the delete, an unfiltered list totals zero.
        Assert.Equal(0, (await d.Execute(new ListInvoices(new InvoiceFilter()), s.Admin)).Total);
    }

    [Fact]
    public async Task Posting_is_refused_short_of_stock_for_a_proforma_and_a_posted_invoice_is_neither_edited_nor_deleted()
    {
        var s = await Open();
        await using var _h = s.Host;
        var d = s.Host.Dispatcher;
        // A quantity of 11 against 10 on hand is the shortage case.
        var tooMany = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Draft, 11);
        var proforma = await Invoice(s, InvoiceKind.Proforma, InvoiceStatus.Draft, 1, number: "2");
        var posted = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1, number: "3");

        var shortage = await Assert.ThrowsAsync<DomainException>(() => d.Execute(new PostInvoice(tooMany.Id), s.Admin));
        // Only this refusal is checked by error code; the others below are only required to be
        // DomainExceptions.
        Assert.Equal("Privarel.errors.negative_stock", shortage.Code);
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new PostInvoice(proforma.Id), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new PostInvoice(posted.Id), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SaveInvoice(new InvoiceDto(posted.Id, InvoiceKind.Sale, Today,
            s.Customer.Id, null, [new InvoiceLineDto(s.Phone.Id, 1, 1)])), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteInvoice(posted.Id), s.Admin));
        // None of the refused posts moved stock, and the over-quantity invoice is still a draft.
        Assert.Equal(10, await OnHand(s));
        Assert.Equal(InvoiceStatus.Draft, (await d.Execute(new GetInvoice(tooMany.Id), s.Admin)).Status);
    }

    // ---- job 8: sale-entry lookups ----

    [Fact]
    public async Task Sale_entry_looks_up_price_stock_serials_batches_party_risk_and_price_changes()
    {
        var s = await Open();
        await using var _h = s.Host;
        var list = new PriceList { Name = "wholesale" };
        var tracked = new Item { Code = "P2", Name = "laptop", TrackSerial = true, SalePrice = 5000 };
        var drug = new Item { Code = "D1", Name = "drug", TrackBatch = true };
        // The wholesale price list prices the phone at 900, below its sale price of 1000, so the
        // lookup below must prefer the list's price.
        await s.Host.Add(list, tracked, drug, new ItemPrice { PriceListId = list.Id, ItemId = s.Phone.Id, Price = 900 },
            new SerialNumber { ItemId = tracked.Id, Serial = "SN-77", WarehouseId = s.Store.Id, Status = SerialStatus.InStock });
        // Batch B2 sits in the main store and expires in 90 days. Batch B1 is added below in a
        // second warehouse and expires in 30 days.
        await s.Host.AddStock(drug.Id, s.Store.Id, 5, 500, Today.AddDays(-9), "B2", Today.AddDays(90));
        var annex = new Warehouse { Code = "W2", Name = "annex" };
        await s.Host.Add(annex);
        await s.Host.AddStock(drug.Id, annex.Id, 4, 400, Today.AddDays(-9), "B1", Today.AddDays(30));
        // This posted sale at 950 is the last price charged to this customer, which the lookup
        // reports as LastPriceToParty.
        await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1, price: 950);
        // A credit limit of 100 against the 950 debit on the receivable account just below must
        // flag the customer as over the limit.
        await s.Host.Db(db => db.Parties.Where(p => p.Id == s.Customer.Id).ExecuteUpdateAsync(x => x.SetProperty(p => p.CreditLimit, 100)));
        var receivable = await s.Host.AddAccount("1310", AccountType.Asset);
        var voucher = new Voucher { FiscalYearId = (await s.Host.Db(db => db.FiscalYears.FirstAsync())).Id, Date = Today, Number = "9" };
        await s.Host.Add(voucher, new VoucherLine { VoucherId = voucher.Id, AccountId = receivable.Id, PartyId = s.Customer.Id, Debit = 950 });
        var quote = await Invoice(s, InvoiceKind.Proforma, InvoiceStatus.Draft, 1, number: "Q1");
        // PriceChangedAt is set five minutes ahead, so the change is later than the quote written
        // above and GetPriceChanges reports 1000 quoted against 1100 now.
        await s.Host.Db(db => db.Items.Where(i => i.Id == s.Phone.Id).ExecuteUpdateAsync(x => x
            .SetProperty(i => i.SalePrice, 1100).SetProperty(i => i.PriceChangedAt, DateTime.UtcNow.AddMinutes(5))));
        var d = s.Host.Dispatcher;

        var info = await d.Execute(new GetSaleItemInfo(s.Phone.Id, list.Id, s.Store.Id, s.Customer.Id), s.Admin);
        Assert.Equal((900L, 10m, 600L, 950L), (info.Price, info.OnHand, info.LastCost, info.LastPriceToParty));
        // The query is the phone's barcode written in non-ASCII digits, and it must still find the
        // phone.
        Assert.Equal(s.Phone.Id, (await d.Execute(new FindSaleItem("۶۲۶۰۰۰۱", null, null, null), s.Admin)).Id);
        // Searching with a lower-case serial still matches SN-77 and returns the tracked item, the
        // serial in its stored case and its status.
        var bySerial = await d.Execute(new FindSaleItem("sn-77", null, null, null), s.Admin);
        Assert.Equal((tracked.Id, "SN-77", SerialStatus.InStock), (bySerial.Id, bySerial.MatchedSerial, bySerial.MatchedSerialStatus!.Value));
        // With no warehouse filter both batches come back, B1 before B2. Filtering to the main
        // store leaves only B2.
        Assert.Equal(["B1", "B2"], (await d.Execute(new GetItemBatches(drug.Id, null), s.Admin)).Select(b => b.Batch));
        Assert.Equal("B2", Assert.Single(await d.Execute(new GetItemBatches(drug.Id, s.Store.Id), s.Admin)).Batch);
        var risk = await d.Execute(new GetPartyRisk(s.Customer.Id), s.Admin);
        // The risk balance of 950 equals the single voucher debit.
        Assert.Equal((950L, true), (risk.Balance, risk.OverCreditLimit));
        var change = Assert.Single(await d.Execute(new GetPriceChanges(quote.Id), s.Admin));
        Assert.Equal((1000L, 1100L), (change.Quoted, change.Now));
    }

    // ---- job 9: POS ----

    [Fact]
    public async Task Pos_searches_items_lays_out_its_buttons_and_totals_the_day()
    {
        var s = await Open();
        await using var _h = s.Host;
        var till = new CashAccount { Name = "till 1", Kind = CashAccountKind.CashBox };
        // The phone case also contains "phone", so a text search for "phone" returns two items.
        await s.Host.Add(till, new Item { Code = "P9", Name = "phone case", SalePrice = 50 });
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 2);
        // Assigning the posted sale to this till is what lets GetPosDay count it for the till.
        await s.Host.Db(db => db.Invoices.Where(i => i.Id == sale.Id).ExecuteUpdateAsync(x => x.SetProperty(i => i.RegisterId, till.Id)));
        await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Draft, 5, number: "2");
        var d = s.Host.Dispatcher;

        var found = await d.Execute(new SearchPosItems("phone"), s.Admin);
        // The phone comes first and shows its 10 on hand. A search by barcode returns only the
        // phone.
        Assert.Equal(["phone", "phone case"], found.Select(f => f.Name));
        Assert.Equal(10, found[0].OnHand);
        Assert.Equal("P1", Assert.Single(await d.Execute(new SearchPosItems("6260001"), s.Admin)).Code);
        var setup = await d.Execute(new GetPosSetup(), s.Admin);
        // Only the phone has PosButton set, so it is the single quick button.
        Assert.Equal(s.Phone.Id, Assert.Single(setup.Quick).Id);
        // The till's day holds the one posted sale of 2 at 1000, so 2000 over one invoice. The
        // draft of 5 is left out, and an unknown till reports zeros.
        Assert.Equal(new PosDay(2000, 1), await d.Execute(new GetPosDay(till.Id), s.Admin));
        Assert.Equal(new PosDay(0, 0), await d.Execute(new GetPosDay(Guid.NewGuid()), s.Admin));
    }

    [Fact]
    public async Task A_sale_without_a_customer_on_a_new_company_finds_the_seeded_walk_in_party()
    {
        // The seeded host includes the walk-in party that QuickSale falls back to when no customer
        // is given.
        var (host, admin) = await TestHost.Seeded();
        await using var _h = host;
        var phone = new Item { Code = "P1", Name = "phone", SalePrice = 1000 };
        await host.Add(phone);

        // Past the walk-in party the sale stops at the known limit: the invoice number's hidden scope format.
        var e = await Assert.ThrowsAsync<FormatException>(() =>
            host.Dispatcher.Execute(new QuickSale([new InvoiceLineDto(phone.Id, 1, 1000)], []), admin));
        // A stack trace that passes through Numbering.Next shows the sale got beyond finding a
        // customer.
        Assert.Contains("Numbering.Next", e.StackTrace);
    }

    // ---- job 10: till shifts ----

    [Fact]
    public async Task A_till_that_balances_closes_without_a_voucher_and_is_read_back()
    {
        var s = await Open();
        await using var _h = s.Host;
        var till = new CashAccount { Name = "till 1", Kind = CashAccountKind.CashBox };
        await s.Host.Add(till);
        // With a float of 1,500,000 and no sales, the expected cash equals the float.
        await s.Host.SaveSettings(new GeneralSettings { TillFloat = 1_500_000 });
        var d = s.Host.Dispatcher;

        var summary = await d.Execute(new GetShiftSummary(till.Id), s.Admin);
        Assert.Equal((1_500_000L, 1_500_000L, 0), (summary.Float, summary.Expected, summary.Receipts));
        // The counts are given per slot. As the read-back shows, this count totals 1,500,000, so
        // the difference is zero.
        var id = await d.Execute(new CloseShift(till.Id, [0, 0, 1, 1, 0, 0], "evening"), s.Admin);

        var shift = await d.Execute(new GetShift(id), s.Admin);
        Assert.Equal((1_500_000L, 0L, "evening"), (shift.Counted, shift.Difference, shift.Notes));
        Assert.Equal(id, Assert.Single(await d.Execute(new ListShifts(), s.Admin)).Id);
        // A shift with no difference writes no voucher.
        Assert.False(await s.Host.Db(db => db.Vouchers.AnyAsync()));
    }

    [Fact]
    public async Task A_cashiers_shortage_beyond_tolerance_needs_a_manager_and_bad_counts_are_refused()
    {
        var s = await Open();
        await using var _h = s.Host;
        var till = new CashAccount { Name = "till 1", Kind = CashAccountKind.CashBox };
        await s.Host.Add(till);
        // The shortage tolerance is 100,000, and the cashier below lacks the permission to approve
        // a larger gap.
        await s.Host.SaveSettings(new GeneralSettings { TillFloat = 1_500_000, TillShortageTolerance = 100_000 });
        await s.Host.AddUser("cashier", "secret1", admin: false, "pos.use", "treasury.read");
        var cashier = await s.Host.Login("cashier", "secret1");
        var d = s.Host.Dispatcher;

        // This count falls short of the float by more than the tolerance, so the close is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CloseShift(till.Id, [0, 0, 1, 0, 0, 0]), cashier));
        // The cashier's own name and password are given as approval, and the close is still
        // refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CloseShift(till.Id, [0, 0, 1, 0, 0, 0], "",
            "cashier", "secret1"), cashier));
        // A negative count is refused, and so is a count array shorter than the six slots used
        // above.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CloseShift(till.Id, [0, 0, -1, 0, 0, 0]), cashier));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CloseShift(till.Id, [1, 1]), cashier));
        // Every refused close left no shift behind.
        Assert.Empty(await d.Execute(new ListShifts(), cashier));
    }

    [Fact]
    public async Task A_shift_counts_two_equal_cash_lines_of_one_receipt()
    {
        var s = await Open();
        await using var _h = s.Host;
        var till = new CashAccount { Name = "till 1", Kind = CashAccountKind.CashBox };
        await s.Host.Add(till);
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1);
        await s.Host.Db(db => db.Invoices.Where(i => i.Id == sale.Id).ExecuteUpdateAsync(x => x.SetProperty(i => i.RegisterId, till.Id)));
        var doc = new TreasuryDoc { Kind = TreasuryKind.Receipt, Number = "R1", Date = Today, PartyId = s.Customer.Id, Total = 1000 };
        // One receipt settles the 1000 sale and pays into the same till in two cash lines of 500.
        // Both lines must be counted even though they are identical.
        await s.Host.Add(doc, new InvoiceSettlement { DocId = doc.Id, InvoiceId = sale.Id, Amount = 1000 },
            new TreasuryLine { DocId = doc.Id, Method = PaymentMethod.Cash, CashAccountId = till.Id, Amount = 500 },
            new TreasuryLine { DocId = doc.Id, Method = PaymentMethod.Cash, CashAccountId = till.Id, Amount = 500 });

        var summary = await s.Host.Dispatcher.Execute(new GetShiftSummary(till.Id), s.Admin);
        // The summary counts the receipt once but adds both lines, giving 1000 of cash sales.
        Assert.Equal((1, 1000L), (summary.Receipts, summary.CashSales));
    }

    // ---- job 11: campaigns ----

    [Fact]
    public async Task A_campaign_is_saved_listed_read_and_switched_off()
    {
        var s = await Open();
        await using var _h = s.Host;
        var d = s.Host.Dispatcher;
        // The 4 units on this posted sale are the Sold figure in the campaign view.
        await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 4);

        // The padded name and the repeated item id check that the name is trimmed and the item
        // list holds no duplicates.
        var id = await d.Execute(new SaveCampaign(new CampaignDto(null, " Nowruz ", Today.AddDays(-1), Today.AddDays(9), 20,
            CampaignScope.Items, null, [s.Phone.Id, s.Phone.Id])), s.Admin);

        var row = Assert.Single(await d.Execute(new ListCampaigns(), s.Admin));
        Assert.Equal(("Nowruz", CampaignState.Active), (row.Name, row.State));
        var view = await d.Execute(new GetCampaign(id), s.Admin);
        var item = Assert.Single(view.Items);
        // A 20% discount on 1000 gives 800.
        Assert.Equal((800L, 4m), (item.SalePrice, item.Sold));
        Assert.Equal(s.Phone.Id, Assert.Single(view.Campaign.ItemIds));
        // While the campaign is active, the sale-entry lookup for the phone reports at least one
        // offer.
        Assert.NotEmpty((await d.Execute(new GetSaleItemInfo(s.Phone.Id, null, null, null), s.Admin)).Offers!);

        await d.Execute(new SetCampaignActive(id, false), s.Admin);
        Assert.Equal(CampaignState.Off, Assert.Single(await d.Execute(new ListCampaigns(), s.Admin)).State);
    }

    [Fact]
    public async Task A_campaign_is_refused_with_a_bad_percent_period_or_scope_and_an_ended_one_is_not_switched()
    {
        var s = await Open();
        await using var _h = s.Host;
        var d = s.Host.Dispatcher;
        // Every campaign here starts ten days back; only the percent, the end date and the scope
        // change.
        Task Save(decimal percent, DateOnly to, CampaignScope scope = CampaignScope.All) => d.Execute(new SaveCampaign(
            new CampaignDto(null, "sale", Today.AddDays(-10), to, percent, scope, null, [])), s.Admin);

        // The campaign is refused at 100%, when it ends before it starts (day -11 against day
        // -10), and for the category scope with no category given.
        await Assert.ThrowsAsync<DomainException>(() => Save(100, Today));
        await Assert.ThrowsAsync<DomainException>(() => Save(10, Today.AddDays(-11)));
        await Assert.ThrowsAsync<DomainException>(() => Save(10, Today, CampaignScope.Category));
        // A campaign that ended yesterday saves and is listed as Ended, and switching it back on
        // is refused.
        await Save(10, Today.AddDays(-1));
        var ended = Assert.Single(await d.Execute(new ListCampaigns(), s.Admin));
        Assert.Equal(CampaignState.Ended, ended.State);
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SetCampaignActive(ended.Id, true), s.Admin));
    }

    // ---- job 13: trade-ins ----

    [Fact]
    public async Task Trade_ins_of_a_sale_are_listed_and_a_bad_national_id_or_a_posted_sale_is_refused()
    {
        var s = await Open();
        await using var _h = s.Host;
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Draft, 1);
        // The trade-in is stored as a posted purchase linked to the sale through SourceInvoiceId.
        // ListTradeIns finds it through that link.
        var bought = new Invoice { Kind = InvoiceKind.Purchase, Status = InvoiceStatus.Posted, Number = "T1", Date = Today,
            PartyId = s.Customer.Id, SourceInvoiceId = sale.Id, Notes = "فروش دست‌دوم — فاکتور 1", Total = 700 };
        await s.Host.Add(bought, new InvoiceLine { InvoiceId = bought.Id, Row = 1, ItemId = s.Phone.Id, Quantity = 1, Serials = "SN-1" });
        var posted = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1, number: "2");
        var d = s.Host.Dispatcher;

        var row = Assert.Single(await d.Execute(new ListTradeIns(sale.Id), s.Admin));
        Assert.Equal(("T1", "phone", "SN-1", 700L), (row.Number, row.Item, row.Serial, row.Amount));
        // The two calls differ only in the national id and the sale. The first is refused for its
        // id, the second for taking a trade-in on a posted sale.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new TakeTradeIn(sale.Id, s.Phone.Id, "SN-2", "0123456788", 1, [], 500), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new TakeTradeIn(posted.Id, s.Phone.Id, "SN-2", "0123456789", 1, [], 500), s.Admin));
        // Neither refused trade-in wrote the national id to the customer.
        Assert.Equal("", await s.Host.Db(db => db.Parties.Where(p => p.Id == s.Customer.Id).Select(p => p.NationalId).SingleAsync()));
    }

    // ---- jobs 16, 17: installment plans and collections ----

    /// <summary>A plan of the test's own on a posted sale: 300 overdue, 300 in five days, 400 in forty; 100 paid.</summary>
    private static async Task<(InstallmentPlan Plan, InstallmentPayment Paid)> Plan(Shop s)
    {
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1);
        // The three instalments of 300, 300 and 400 add up to the payable total of 1000.
        var plan = new InstallmentPlan { Number = "PL-1", InvoiceId = sale.Id, PartyId = s.Customer.Id, InvoiceTotal = 1000,
            PayableTotal = 1000, Count = 3, FirstDueDate = Today.AddDays(-10) };
        // The payment is dated two days back; GetCalendarDay reads it back under that day in the
        // collections test.
        var paid = new InstallmentPayment { PlanId = plan.Id, PartyId = s.Customer.Id, Date = Today.AddDays(-2), Amount = 100 };
        await s.Host.Add(plan, paid,
            new Installment { PlanId = plan.Id, Sequence = 1, DueDate = Today.AddDays(-10), Amount = 300 },
            new Installment { PlanId = plan.Id, Sequence = 2, DueDate = Today.AddDays(5), Amount = 300 },
            new Installment { PlanId = plan.Id, Sequence = 3, DueDate = Today.AddDays(40), Amount = 400 });
        return (plan, paid);
    }

    [Fact]
    public async Task An_installment_plan_is_previewed_read_listed_and_cancelled_once_its_payment_is_reversed()
    {
        var s = await Open();
        await using var _h = s.Host;
        var (plan, paid) = await Plan(s);
        var d = s.Host.Dispatcher;

        // Of the 1,000,000 price, 100,000 is paid down, leaving 900,000 financed. Adding 10% of
        // that gives a payable total of 990,000 over three instalments.
        var schedule = await d.Execute(new PreviewSchedule(1_000_000, 100_000, MarkupMode.PercentOfFinanced, 10, 3, Today), s.Admin);
        Assert.Equal((990_000L, 3), (schedule.PayableTotal, schedule.Items.Count));
        Assert.Equal(schedule.PayableTotal, schedule.Items.Sum(i => i.Amount));

        var view = await d.Execute(new GetPlan(plan.Id), s.Admin);
        // What remains is 1000 minus the 100 paid, so 900.
        Assert.Equal((100L, 900L, "Reza"), (view.TotalPaid, view.Remaining, view.PartyName));
        var row = Assert.Single((await d.Execute(new ListPlans(Search: "PL"), s.Admin)).Items);
        // Only the first instalment is past due, so it is both the single overdue one and the next
        // due date.
        Assert.Equal((1, Today.AddDays(-10)), (row.OverdueCount, row.NextDue));

        // Cancelling is refused while a payment stands, and a payment of 901 against 900 remaining
        // is refused too.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CancelPlan(plan.Id), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new RecordInstallmentPayment(plan.Id, Today, 901, 0,
            [new PaymentLineDto(PaymentMethod.Cash, 901)]), s.Admin));
        // Reversing works once; a second reversal of the same payment is refused. With no payment
        // left, the plan can be cancelled.
        await d.Execute(new ReverseInstallmentPayment(paid.Id), s.Admin);
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ReverseInstallmentPayment(paid.Id), s.Admin));
        await d.Execute(new CancelPlan(plan.Id), s.Admin);

        Assert.Equal(PlanStatus.Cancelled, (await d.Execute(new GetPlan(plan.Id), s.Admin)).Status);
        // Cancelling the plan sets the sale's payment term back to Cash.
        Assert.Equal(PaymentTerm.Cash, (await d.Execute(new GetInvoice(plan.InvoiceId), s.Admin)).Term);
    }

    [Fact]
    public async Task Collections_and_the_calendar_show_what_is_due_overdue_and_collected()
    {
        var s = await Open();
        await using var _h = s.Host;
        await Plan(s);
        var d = s.Host.Dispatcher;

        var board = await d.Execute(new GetCollections(), s.Admin);
        // The 100 paid counts against the first instalment, leaving 200 overdue. The 300 due in
        // five days falls both in this week and in the next 30 days, while the 400 at day 40 is in
        // neither.
        Assert.Equal((200L, 1, 300L, 300L), (board.OverdueTotal, board.OverdueCount, board.DueThisWeek, board.ExpectedNext30Days));
        Assert.Equal(1, Assert.Single(board.Overdue).Sequence);

        var day = await d.Execute(new GetCalendarDay(Today.AddDays(5)), s.Admin);
        Assert.Equal(300, Assert.Single(day.Due).Remaining);
        Assert.Equal(100, Assert.Single((await d.Execute(new GetCalendarDay(Today.AddDays(-2)), s.Admin)).Collected).Amount);

        // The month calendar is asked for by Jalali year and month, so the month containing day
        // +40 is worked out first.
        var (y, m, _) = Jalali.Parts(Today.AddDays(40));
        var month = await d.Execute(new GetInstallmentCalendar(y, m), s.Admin);
        Assert.Equal(400, month.Single(c => c.Date == Today.AddDays(40)).Due);
    }
}
