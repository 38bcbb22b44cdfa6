/*
 * Tests the trade-specific features end to end: each test builds its own company through TestHost
 * (mostly via Open, once via TestHost.Seeded), writes its rows straight to the database, runs
 * commands through LocalDispatcher as the seeded administrator (or a clerk), then asserts on the
 * returned views and on database rows. No state is shared between tests except Today. Each test
 * must open its host first and dispose it last; `await using` on the host does the disposal, which
 * also deletes the company folder. Amounts are longs and quantities decimals, so expected tuples
 * carry `L` and `m` suffixes to match the result types exactly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Xunit;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>Jobs 32–47: consignment, pharmacy, gold, restaurant, distribution, repairs, handovers,
/// build orders, contracts, timesheets, billing, payroll and fixed assets, on the test's own data.</summary>
public class VerticalTests
{
    /// <summary>
    /// Read once for the whole class. Every date seeded or asserted below is an offset of it, so no
    /// test depends on a fixed calendar date.
    /// </summary>
    private static readonly DateOnly Today = new SystemClock().Today;

    /// <summary>
    /// The fixture every Open-based test starts from. The Party, Warehouse and Item are the same
    /// objects written to the database, so tests can use their Ids directly. Their Ids are read
    /// before saving (see Invoice below), so they exist as soon as each object is built.
    /// </summary>
    private sealed record Shop(TestHost Host, SessionInfo Admin, Party Customer, Warehouse Main, Item Cable)
    {
        /// <summary>
        /// Shorthand for the host's dispatcher; every command in a test goes through it with an
        /// explicit session.
        /// </summary>
        public LocalDispatcher D => Host.Dispatcher;
    }

    /// <summary>A year around today, a customer, a default warehouse and a cable with 10 in stock at 50 each.</summary>
    private static async Task<Shop> Open()
    {
        // Opens behind OpenLicenseGate, with "admin" signed in.
        var (host, admin) = await TestHost.Started();
        // Runs from 200 days back to 160 ahead, so offsets used below such as Today-31 or Today+30
        // stay inside the year.
        await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        var customer = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer };
        var main = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        // The cable shares the code "C1" with the customer; they live in different tables, so this
        // is allowed.
        var cable = new Item { Code = "C1", Name = "cable", SalePrice = 100 };
        await host.Add(customer, main, cable);
        // Opening stock of 10 worth 500, so TestHost.AddStock sets LastUnitCost to 500 / 10 = 50.
        await host.AddStock(cable.Id, main.Id, 10, 500, Today.AddDays(-30));
        return new Shop(host, admin, customer, main, cable);
    }

    /// <summary>
    /// Writes one invoice header and one line of quantity 2 at total / 2 each, e.g. a total of 800
    /// gives a UnitPrice of 400. The status is set directly, not reached through posting commands.
    /// The party defaults to the fixture customer.
    /// </summary>
    private static async Task<Invoice> Invoice(Shop s, InvoiceKind kind, InvoiceStatus status, long total, string number = "1",
        Guid? broker = null, Guid? party = null)
    {
        var invoice = new Invoice { Kind = kind, Status = status, Number = number, Date = Today, PartyId = party ?? s.Customer.Id,
            WarehouseId = s.Main.Id, Total = total, BrokerId = broker };
        await s.Host.Add(invoice, new InvoiceLine { InvoiceId = invoice.Id, Row = 1, ItemId = s.Cable.Id, Quantity = 2, UnitPrice = total / 2, Total = total });
        return invoice;
    }

    /// <summary>
    /// SingleAsync throws when there is no balance row or more than one, so every OnHand check also
    /// asserts that exactly one row exists for the cable in that warehouse.
    /// </summary>
    private static Task<decimal> OnHand(Shop s, Guid warehouse) => s.Host.Db(db =>
        db.StockBalances.Where(b => b.ItemId == s.Cable.Id && b.WarehouseId == warehouse).Select(b => b.Quantity).SingleAsync());

    // ---- job 32: consignment ----

    [Fact]
    public async Task Goods_go_out_on_consignment_part_come_back_and_the_partner_is_read()
    {
        var s = await Open();
        // Disposes the host even when an assertion throws, so the temp folder and pooled SQLite
        // connections are released.
        await using var _h = s.Host;

        // Sends 4 cables out to the customer at 120 each, from the main warehouse.
        await s.D.Execute(new SaveConsignment(ConsignmentDirection.Out, Today, s.Customer.Id, s.Main.Id, "",
            [new ConsignmentLineDto(s.Cable.Id, 4, 120)]), s.Admin);
        // The command is expected to keep consigned goods in a warehouse flagged IsConsignment,
        // and there must be exactly one.
        var held = await s.Host.Db(db => db.Warehouses.SingleAsync(w => w.IsConsignment));
        // 10 - 4 = 6 stay in main and 4 sit in the consignment warehouse.
        Assert.Equal((6m, 4m), (await OnHand(s, s.Main.Id), await OnHand(s, held.Id)));
        var partner = Assert.Single(await s.D.Execute(new ListConsignmentPartners(ConsignmentDirection.Out), s.Admin));
        // The partner's value is 4 × 120 = 480, priced at the consignment price rather than the
        // cost of 50.
        Assert.Equal(("Reza", 4m, 480L), (partner.Name, partner.Left, partner.Value));

        var line = (await s.D.Execute(new GetConsignmentPartner(s.Customer.Id, ConsignmentDirection.Out), s.Admin)).Open.Single();
        // Returning 5 of the 4 sent is refused. Returning 1 is accepted and the command yields 1.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ReturnConsignment(Today, [new SettleLine(line.LineId, 5)]), s.Admin));
        Assert.Equal(1, await s.D.Execute(new ReturnConsignment(Today, [new SettleLine(line.LineId, 1)]), s.Admin));

        var view = await s.D.Execute(new GetConsignmentPartner(s.Customer.Id, ConsignmentDirection.Out), s.Admin);
        // After the return, 4 - 1 = 3 are still out and 1 is shown as returned.
        Assert.Equal((3m, 1m), (Assert.Single(view.Open).Left, view.Open[0].Returned));
        // The shipment and the return both appear in the history.
        Assert.Equal(2, view.History.Count);
        // The returned unit goes back to main: 6 + 1 = 7.
        Assert.Equal(7m, await OnHand(s, s.Main.Id));
        // The consignment warehouse itself can't be the source of a new consignment.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveConsignment(ConsignmentDirection.Out, Today, s.Customer.Id,
            held.Id, "", [new ConsignmentLineDto(s.Cable.Id, 1, 120)]), s.Admin));
    }

    // ---- job 33: pharmacy ----

    [Fact]
    public async Task Pharmacy_lists_batches_prescriptions_and_insurance_claims_and_refuses_a_stale_prescription()
    {
        var s = await Open();
        await using var _h = s.Host;
        var drug = new Item { Code = "D1", Name = "amoxicillin", TrackBatch = true, SalePrice = 100 };
        await s.Host.Add(drug);
        // Batch B1: 5 units worth 250, received 3 days ago and expiring 30 days from today.
        await s.Host.AddStock(drug.Id, s.Main.Id, 5, 250, Today.AddDays(-3), "B1", Today.AddDays(30));
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1000, "S9");
        // The prescription links to sale S9 and splits its 1000 into 700 for the insurer and 300
        // for the patient.
        await s.Host.Add(new Prescription { Number = "RX1", Date = Today, RxDate = Today, PatientId = s.Customer.Id, Insurer = "Tamin",
            InvoiceId = sale.Id, Total = 1000, InsurerShare = 700, PatientShare = 300 });

        // A single row is expected even though the cable also has stock (with an empty batch).
        // DaysLeft is expiry minus today, 30.
        var kardex = Assert.Single(await s.D.Execute(new ListBatchKardex(), s.Admin));
        Assert.Equal(("B1", 5m, 30), (kardex.Batch, kardex.OnHand, kardex.DaysLeft));
        Assert.Equal("B1", Assert.Single((await s.D.Execute(new GetBatchChoice(drug.Id, s.Main.Id), s.Admin)).Batches).Batch);
        // A reason is required for noting a later batch: the same call with a blank reason is
        // refused.
        await s.D.Execute(new NoteLaterBatch(drug.Id, "B2", "B1", "customer asked"), s.Admin);
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new NoteLaterBatch(drug.Id, "B2", "B1", " "), s.Admin));
        var rx = Assert.Single(await s.D.Execute(new ListPrescriptions(Today, Today), s.Admin));
        // The patient name comes from the party and the invoice number from the linked sale.
        Assert.Equal(("Reza", "S9", 700L), (rx.Patient, rx.InvoiceNumber, rx.InsurerShare));
        // Claims are grouped by insurer: one prescription, 1000 in total, 700 claimed.
        Assert.Equal(new InsurerClaim("Tamin", 1, 1000, 700), Assert.Single(await s.D.Execute(new ListInsuranceClaims(Today, Today), s.Admin)));

        // Builds a prescription with `lines` copies of one line for the drug, dated as given.
        // Enumerable.Repeat repeats the same record instance.
        PrescriptionDto Rx(DateOnly date, int lines = 1) => new(date, "T1", s.Customer.Id, "", "", "dr", "1", "", 0,
            [.. Enumerable.Repeat(new PrescriptionLineDto(drug.Id, 1, 100, false), lines)]);
        // Three refusals follow: a prescription dated tomorrow, one dated 31 days ago, and one
        // with no lines.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new FillPrescription(Rx(Today.AddDays(1)), []), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new FillPrescription(Rx(Today.AddDays(-31)), []), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new FillPrescription(Rx(Today, 0), []), s.Admin));
    }

    // ---- jobs 34, 35: gold ----

    [Fact]
    public async Task A_gold_piece_is_quoted_and_turned_into_invoice_lines()
    {
        var s = await Open();
        await using var _h = s.Host;
        var ring = new Item { Code = "G1", Name = "ring" };
        // The only gold18 rate is dated yesterday, yet the quote below still finds it.
        await s.Host.Add(ring, new DailyRate { RateKey = "gold18", Date = Today.AddDays(-1), PricePerUnit = 3_000_000 });
        await s.Host.SaveSettings(new GeneralSettings { GoldMeltCut18 = 5, DefaultVatPercent = 9 });
        // The same request is reused below for the invoice lines and, through `with`, for the
        // refusal cases.
        var quote = new QuoteGold("gold18", 2, 100_000, 10);

        var q = await s.D.Execute(quote, s.Admin);
        // The expected figures fit: gold 2 × 3,000,000 = 6,000,000, profit 10% of (6,000,000 +
        // 100,000) = 610,000, tax 9% of (100,000 + 610,000) = 63,900, total 6,000,000 + 710,000 +
        // 63,900 = 6,773,900.
        Assert.Equal((6_000_000L, 610_000L, 63_900L, 6_773_900L), (q.GoldValue, q.Profit, q.Tax, q.Total));
        var lines = await s.D.Execute(new GoldInvoiceLines(ring.Id, quote), s.Admin);
        // The gold is billed at the rate (2 × 3,000,000) and the 710,000 of non-gold value as one
        // extra line. Tax is left out of the lines.
        Assert.Equal([(2m, 3_000_000L), (1m, 710_000L)], lines.Select(l => (l.Quantity, l.UnitPrice)));
        // The second line's item isn't the ring; it is a Service-kind item that the test never
        // wrote.
        Assert.Equal(ItemKind.Service, (await s.Host.Db(db => db.Items.SingleAsync(i => i.Id == lines[1].ItemId))).Kind);
        var counter = await s.D.Execute(new GetGoldCounter(), s.Admin);
        // The counter echoes the saved settings: cut 5 and VAT 9.
        Assert.Equal((5m, 9m), (counter.Cut18, counter.TaxPercent));

        // Zero grams and an unknown rate key are both refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(quote with { Grams = 0 }, s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(quote with { RateKey = "none" }, s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new CreateGoldInvoice(s.Customer.Id, 3_000_000,
            [new GoldPiece(ring.Id, 22, 1, 0, 0)], []), s.Admin));
    }

    [Fact]
    public async Task The_gold_weight_ledger_lists_accounts_and_a_statement()
    {
        var s = await Open();
        await using var _h = s.Host;
        var other = new Party { Code = "C2", Name = "Sara" };
        // Reza: 5 received (debit), 2 sold (credit), and a money-only price difference of 90.
        // Sara: 1 credited.
        await s.Host.Add(other,
            new GoldLedgerEntry { PartyId = s.Customer.Id, Date = Today.AddDays(-2), Kind = GoldEntryKind.Received, Debit = 5, Description = "in" },
            new GoldLedgerEntry { PartyId = s.Customer.Id, Date = Today, Kind = GoldEntryKind.Sale, Credit = 2, Description = "out" },
            new GoldLedgerEntry { PartyId = s.Customer.Id, Date = Today, Kind = GoldEntryKind.PriceDifference, Amount = 90, Description = "rate" },
            new GoldLedgerEntry { PartyId = other.Id, Date = Today, Kind = GoldEntryKind.Received, Credit = 1 });
        var draft = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Draft, 1000);

        var accounts = await s.D.Execute(new ListGoldAccounts(), s.Admin);
        // Weight balances are debit minus credit, and the 90 amount doesn't count: Reza 5 - 2 = 3,
        // Sara 0 - 1 = -1.
        Assert.Equal([("Reza", 3m), ("Sara", -1m)], accounts.Select(a => (a.Name, a.Balance)));
        var statement = await s.D.Execute(new GetGoldStatement(s.Customer.Id), s.Admin);
        // Two running balances for Reza's three entries, so the money-only row gives no line of
        // its own.
        Assert.Equal([5m, 3m], statement.Lines.Select(l => l.Balance));

        // Weight settlement of a draft invoice is refused, as is this receipt of used gold.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SettleGoldInWeight(draft.Id, 1), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ReceiveGold(s.Customer.Id, [new UsedGoldPiece("ring", 22, 1)]), s.Admin));
    }

    // ---- job 36: restaurant ----

    [Fact]
    public async Task A_table_order_is_taken_sent_to_the_kitchen_in_parts_and_shown_on_the_floor()
    {
        var s = await Open();
        await using var _h = s.Host;
        var table = new DiningTable { Name = "T 2", Seats = 4 };
        var kebab = new Item { Code = "K1", Name = "kebab", SalePrice = 500 };
        await s.Host.Add(table, kebab);

        // The note carries a trailing space, which the ticket below no longer shows.
        var id = await s.D.Execute(new SaveTableOrder(table.Id, [new OrderLineDto(kebab.Id, 2, 500, "no onion ")]), s.Admin);
        // The first send yields one ticket carrying both kebabs. Sending again with nothing new is
        // refused.
        var ticket = Assert.Single(await s.D.Execute(new SendToKitchen(id), s.Admin));
        Assert.Equal((2m, "no onion"), (ticket.Lines[0].Quantity, ticket.Lines[0].Note));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SendToKitchen(id), s.Admin));

        // Saving again for the same table returns the same order id, with the quantity raised from
        // 2 to 3.
        Assert.Equal(id, await s.D.Execute(new SaveTableOrder(table.Id, [new OrderLineDto(kebab.Id, 3, 500, "no onion")]), s.Admin));
        // The second send carries only the increase, 3 - 2 = 1.
        Assert.Equal(1m, Assert.Single(Assert.Single(await s.D.Execute(new SendToKitchen(id), s.Admin)).Lines).Quantity);
        var order = await s.D.Execute(new GetOrder(id), s.Admin);
        // Total 3 × 500 = 1500, with all 3 now sent.
        Assert.Equal((1500L, 3m), (order.Total, order.Lines[0].Sent));

        var floor = await s.D.Execute(new GetFloor(), s.Admin);
        // Three floor entries are expected though the test adds one table; the last is T 2 at
        // 1500.
        Assert.Equal((3, "T 2", 1500L), (floor.Count, floor[^1].Name, floor[^1].Total));
        // Only the kebab is on the menu, not the priced cable.
        Assert.Equal(kebab.Id, Assert.Single(await s.D.Execute(new GetRestaurantMenu(), s.Admin)).ItemId);
    }

    // ---- jobs 37–39: distribution ----

    [Fact]
    public async Task A_route_is_saved_reordered_and_its_visits_recorded()
    {
        var s = await Open();
        await using var _h = s.Host;
        var visitor = new Party { Code = "V1", Name = "Ali", Roles = PartyRole.Broker };
        var shop = new Party { Code = "S2", Name = "Bazaar", Address = "Tehran" };
        await s.Host.Add(visitor, shop);
        // A draft sale order of 800 for the customer, with no broker set.
        var order = await Invoice(s, InvoiceKind.SaleOrder, InvoiceStatus.Draft, 800);

        // A null id makes a new route whose stops are the customer, then the shop.
        var route = await s.D.Execute(new SaveRoute(null, "north", visitor.Id, "[0,2]", [s.Customer.Id, shop.Id]), s.Admin);
        // Moving the shop up 5 places from second puts it first, as the view below shows.
        await s.D.Execute(new MoveStop(route, shop.Id, -5), s.Admin);
        // The first visit records no order and a padded reason, which is stored trimmed. The
        // second records the draft order.
        await s.D.Execute(new RecordVisit(visitor.Id, shop.Id, null, " closed "), s.Admin);
        await s.D.Execute(new RecordVisit(visitor.Id, s.Customer.Id, order.Id), s.Admin);
        // A visit without an order needs a reason; a blank one is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new RecordVisit(visitor.Id, shop.Id, null, " "), s.Admin));

        var view = await s.D.Execute(new GetRoute(route), s.Admin);
        // Stops follow the new order: Bazaar, with no order and 0, then Reza, visited with the 800
        // order.
        Assert.Equal([("Bazaar", StopState.NotOrdered, 0L), ("Reza", StopState.Visited, 800L)], view.Stops.Select(x => (x.Name, x.State, x.Amount)));
        Assert.Equal("closed", view.Stops[0].Reason);
        Assert.Equal(new RouteRow(route, "north", "Ali", "[0,2]", 2, 1), Assert.Single(await s.D.Execute(new ListRoutes(), s.Admin)));
        // Recording a visit with an order writes the visitor onto that invoice as its broker.
        Assert.Equal(visitor.Id, (await s.Host.Db(db => db.Invoices.SingleAsync(i => i.Id == order.Id))).BrokerId);
    }

    [Fact]
    public async Task A_sale_order_is_approved_loaded_and_dispatched_in_turn()
    {
        var s = await Open();
        await using var _h = s.Host;
        var order = await Invoice(s, InvoiceKind.SaleOrder, InvoiceStatus.Draft, 800, "O1");
        var bare = new Item { Code = "X1", Name = "no stock" };
        // A second order already marked Queued, for an item with no stock and no warehouse set.
        var other = new Invoice { Kind = InvoiceKind.SaleOrder, Number = "O2", Date = Today, PartyId = s.Customer.Id, DispatchState = (int)DispatchState.Queued };
        await s.Host.Add(bare, other, new InvoiceLine { InvoiceId = other.Id, ItemId = bare.Id, Quantity = 1 });

        // Neither dispatching nor delivering works before the order's credit is approved.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new DispatchOrders([order.Id]), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new DeliverOrder(order.Id), s.Admin));
        // Approval works once; a second approval is refused.
        await s.D.Execute(new ApproveOrderCredit(order.Id), s.Admin);
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ApproveOrderCredit(order.Id), s.Admin));
        // The loading sheet totals items across orders: the single cable line of 2.
        var sheet = await s.D.Execute(new LoadOrders([order.Id], "truck 7", 100), s.Admin);
        Assert.Equal(("truck 7", "cable", 2m), (sheet.Vehicle, Assert.Single(sheet.Items).Item, sheet.Items[0].Quantity));
        // Loading the order whose item has no stock is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new LoadOrders([other.Id], "truck 8", 100), s.Admin));
        await s.D.Execute(new DispatchOrders([order.Id]), s.Admin);

        var rows = await s.D.Execute(new ListDispatchOrders(), s.Admin);
        Assert.Equal(DispatchState.Dispatched, rows.Single(r => r.Id == order.Id).State);
    }

    [Fact]
    public async Task An_order_within_its_credit_limit_counts_cartons_and_is_dispatched_once_loaded()
    {
        // A seeded company, whose single warehouse is looked up on the next line.
        var (host, admin) = await TestHost.Seeded();
        await using var _h = host;
        var store = await host.Db(db => db.Warehouses.SingleAsync());
        var customer = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer };
        // 24 units to a carton, so the order line of 48 counts as 48 / 24 = 2 cartons.
        var cans = new Item { Code = "K1", Name = "cans", SecondUnitFactor = 24 };
        var order = new Invoice { Kind = InvoiceKind.SaleOrder, Number = "O1", Date = Today, PartyId = customer.Id };
        await host.Add(customer, cans, order, new InvoiceLine { InvoiceId = order.Id, ItemId = cans.Id, Quantity = 48 });
        await host.AddStock(cans.Id, store.Id, 48, 480, Today);

        // Unlike the previous test, no credit approval is issued here before loading.
        Assert.Equal(2m, Assert.Single(await host.Dispatcher.Execute(new ListDispatchOrders(), admin)).Cartons);
        var sheet = await host.Dispatcher.Execute(new LoadOrders([order.Id], "van 1", 10), admin);
        // Loading leaves the order Queued, and dispatching then marks it Dispatched.
        Assert.Equal(DispatchState.Queued, Assert.Single(sheet.Orders).State);
        await host.Dispatcher.Execute(new DispatchOrders([order.Id]), admin);
        Assert.Equal(DispatchState.Dispatched, Assert.Single(await host.Dispatcher.Execute(new ListDispatchOrders(), admin)).State);
    }

    [Fact]
    public async Task Visitor_commissions_follow_the_tier_ladder_on_net_sales_or_collections()
    {
        var s = await Open();
        await using var _h = s.Host;
        // Two tiers: from 1000 upward at 5%, from 0 at 2%.
        await s.Host.SaveSettings(new GeneralSettings { CommissionTiers = "1000:5;0:2" });
        var visitor = new Party { Code = "V1", Name = "Ali", Roles = PartyRole.Broker };
        await s.Host.Add(visitor);
        // The 800 sale and the 100 return count; the cancelled 5000 sale does not.
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 800, "1", visitor.Id);
        await Invoice(s, InvoiceKind.SaleReturn, InvoiceStatus.Posted, 100, "2", visitor.Id);
        await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Cancelled, 5000, "3", visitor.Id);
        var doc = new TreasuryDoc { Kind = TreasuryKind.Receipt, Number = "R", Date = Today, Total = 500 };
        // A receipt settles 500 of the sale.
        await s.Host.Add(doc, new InvoiceSettlement { DocId = doc.Id, InvoiceId = sale.Id, Amount = 500 });

        var net = Assert.Single(await s.D.Execute(new ListCommissions(Today, Today, false), s.Admin));
        // Net sales 800 - 100 = 700 falls in the 2% tier: 700 × 2% = 14, and 1000 - 700 = 300 more
        // reaches 5%.
        Assert.Equal(("Ali", 700L, 2m, 300L, 5m, 14L), (net.Visitor, net.Base, net.Rate, net.ToNextTier, net.NextRate, net.Commission));
        // On collections the base is 400, which fits 500 collected less the 100 return.
        Assert.Equal(400, Assert.Single(await s.D.Execute(new ListCommissions(Today, Today, true), s.Admin)).Base);
        // No sales fall in a window after today, so no row appears at all.
        Assert.Empty(await s.D.Execute(new ListCommissions(Today.AddDays(1), Today.AddDays(2), false), s.Admin));
    }

    // ---- job 40: repairs ----

    [Fact]
    public async Task A_repair_ticket_is_taken_in_worked_on_and_handed_back_under_warranty()
    {
        var s = await Open();
        await using var _h = s.Host;
        // Builds a ticket with a PIN lock. One text field is padded and written in Persian digits;
        // the search on "3569" below still finds it.
        TicketDto Ticket(Guid? id, string? pin) => new(id, Today, s.Customer.Id, null, "Galaxy A5", " ۳۵۶۹ ", "charger", "no boot", "",
            null, Today.AddDays(3), true, 0, 0, 0, 0, "", [], DeviceLock.Pin, pin);

        // A two-digit PIN is refused. A PIN given in Persian digits is revealed below as "1234".
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveTicket(Ticket(null, "12")), s.Admin));
        var id = await s.D.Execute(new SaveTicket(Ticket(null, "۱۲۳۴")), s.Admin);
        // Saving with a null PIN keeps the existing lock: it is still revealed, and HasLock stays
        // true.
        await s.D.Execute(new SaveTicket(Ticket(id, null) with { Diagnosis = "board" }), s.Admin);
        Assert.Equal("1234", await s.D.Execute(new RevealDeviceLock(id), s.Admin));
        await s.D.Execute(new ChangeTicketStatus(id, TicketStatus.Ready), s.Admin);
        // Delivered can't be set through ChangeTicketStatus; DeliverTicket does it.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ChangeTicketStatus(id, TicketStatus.Delivered), s.Admin));
        var row = Assert.Single((await s.D.Execute(new ListTickets(Search: "3569"), s.Admin)).Items);
        Assert.Equal(("Reza", TicketStatus.Ready), (row.PartyName, row.Status));
        // CountTickets is keyed by status.
        Assert.Equal(1, (await s.D.Execute(new CountTickets(), s.Admin))[TicketStatus.Ready]);

        // Delivery returns null for this ticket.
        Assert.Null(await s.D.Execute(new DeliverTicket(id, Today), s.Admin));
        var view = await s.D.Execute(new GetTicket(id), s.Admin);
        Assert.Equal((TicketStatus.Delivered, Today, "board", true), (view.Status, view.DeliveredOn, view.Diagnosis, view.HasLock));
        // Once delivered, the ticket can be neither edited nor moved back into repair.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveTicket(Ticket(id, null)), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ChangeTicketStatus(id, TicketStatus.InRepair), s.Admin));
    }

    // ---- job 41: delivery and installation ----

    [Fact]
    public async Task A_handover_is_scheduled_to_a_team_finished_and_its_reminders_swept()
    {
        var s = await Open();
        await using var _h = s.Host;
        var fitter = new Party { Code = "T1", Name = "fitter", Roles = PartyRole.Technician };
        var courier = new Party { Code = "T2", Name = "courier", Roles = PartyRole.Courier };
        var sale = await Invoice(s, InvoiceKind.Sale, InvoiceStatus.Posted, 1000, "S5");
        var install = new HandoverJob { InvoiceId = sale.Id, PartyId = s.Customer.Id, Kind = HandoverKind.Install, ItemName = "cooler" };
        var delivery = new HandoverJob { InvoiceId = sale.Id, PartyId = s.Customer.Id, Kind = HandoverKind.Delivery, ItemName = "fan" };
        // One technician and one courier, plus two unscheduled jobs for the same sale.
        await s.Host.Add(fitter, courier, install, delivery);
        var day = Today.AddDays(1);

        var board = await s.D.Execute(new GetHandoverBoard(day), s.Admin);
        // Both jobs wait in the queue, and both parties show as teams.
        Assert.Equal((2, 2), (board.Queue.Count, board.Teams.Count));
        // Three refusals follow: installing with the courier, scheduling for yesterday, and
        // finishing a job that isn't scheduled.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ScheduleHandover(install.Id, day, courier.Id, 0), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ScheduleHandover(install.Id, Today.AddDays(-1), fitter.Id, 0), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new FinishHandover(install.Id), s.Admin));
        await s.D.Execute(new ScheduleHandover(install.Id, day, fitter.Id, 1), s.Admin);
        // Putting the delivery on the fitter in the slot already given to the install is refused;
        // the courier in that slot is accepted.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ScheduleHandover(delivery.Id, day, fitter.Id, 1), s.Admin));
        await s.D.Execute(new ScheduleHandover(delivery.Id, day, courier.Id, 1), s.Admin);

        // Both jobs are scheduled for `day`, and the sweep for that day is expected to report (0,
        // 2, 0).
        Assert.Equal(new ReminderRun(0, 2, 0), await s.D.Execute(new NotifyHandovers(day), s.Admin));
        await s.D.Execute(new FinishHandover(install.Id, "fitted"), s.Admin);
        // Unscheduling sends the delivery back to the queue, while the finished install stays on
        // the day's board.
        await s.D.Execute(new UnscheduleHandover(delivery.Id), s.Admin);
        board = await s.D.Execute(new GetHandoverBoard(day), s.Admin);
        Assert.Equal(("fan", "cooler", HandoverStatus.Done), (Assert.Single(board.Queue).Item, Assert.Single(board.Jobs).Item, board.Jobs[0].Status));
        Assert.Equal(("fitter", "fitted"), ((await s.D.Execute(new GetHandover(install.Id), s.Admin)).Team, board.Jobs[0].Notes));
    }

    // ---- job 42: build orders ----

    [Fact]
    public async Task A_build_order_is_placed_read_and_advanced_to_ready()
    {
        var s = await Open();
        await using var _h = s.Host;
        var suit = new Item { Code = "SU", Name = "suit", Kind = ItemKind.Service };
        await s.Host.Add(suit);
        await s.Host.SaveSettings(new GeneralSettings { BuildLeadDays = 7, BuildMinPrepay = 30 });
        // The fabric is padded with spaces and costs 200. With price 1000 this gives the 1200
        // total below.
        BuildOrderDto Order(long price) => new(s.Customer.Id, suit.Id, "", [new SpecLine("sleeve", "60")], " wool ", 200, price, false, 0, "", "", 30);
        // A non-administrator holding only invoice permissions.
        await s.Host.AddUser("clerk", "secret1", admin: false, "invoices.write", "invoices.read");
        var clerk = await s.Host.Login("clerk", "secret1");

        // A zero price is refused. The clerk alone is refused too, but with the administrator's
        // credentials passed in, the order is accepted and ApprovedBy records "admin".
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new PlaceBuildOrder(Order(0), []), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new PlaceBuildOrder(Order(1000), []), clerk));
        var id = await s.D.Execute(new PlaceBuildOrder(Order(1000), [], "admin", "secret1"), clerk);

        var view = await s.D.Execute(new GetBuildOrder(id), s.Admin);
        // The due date is today plus the BuildLeadDays of 7.
        Assert.Equal(("suit", "wool", 1200L, Today.AddDays(7), "admin"), (view.Title, view.Fabric, view.Total, view.DueDate, view.ApprovedBy));
        // The fabric choices are drawn from the saved order: wool at 200.
        Assert.Equal(new FabricChoice("wool", 200), Assert.Single((await s.D.Execute(new GetBuildTerms(), s.Admin)).Fabrics));
        // Each advance moves one stage: Workshop, Finishing, Ready. A fourth advance is refused.
        foreach (var stage in new[] { BuildStage.Workshop, BuildStage.Finishing, BuildStage.Ready })
            Assert.Equal(stage, await s.D.Execute(new AdvanceBuildOrder(id), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new AdvanceBuildOrder(id), s.Admin));
        var card = Assert.Single(await s.D.Execute(new ListBuildOrders(), s.Admin));
        Assert.Equal((BuildStage.Ready, 7), (card.Stage, card.DaysLeft));
    }

    // ---- jobs 43–45: contracts, timesheets, billing ----

    [Fact]
    public async Task A_contract_is_saved_its_milestones_moved_and_refusals_kept()
    {
        var s = await Open();
        await using var _h = s.Host;
        // Two real milestones, plus a third with a blank title and an amount of -1.
        ContractDto Contract(Guid? id, ContractKind kind, long amount) => new(id, s.Customer.Id, "site", kind, "net 30", 0, 0, 1,
            [new MilestoneDto("design", Today, 10, amount), new MilestoneDto("build", Today.AddDays(30), 40, 300), new MilestoneDto(" ", Today, 0, -1)]);

        // A negative milestone amount is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveContract(Contract(null, ContractKind.Project, -5)), s.Admin));
        var id = await s.D.Execute(new SaveContract(Contract(null, ContractKind.Project, 500)), s.Admin);
        // Changing a saved contract's kind is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveContract(Contract(id, ContractKind.Hourly, 500)), s.Admin));
        var view = await s.D.Execute(new GetContract(id), s.Admin);
        // The blank-titled row isn't kept, so 2 milestones remain, valued 500 + 300 = 800.
        Assert.Equal((2, 800L, "Reza"), (view.Milestones.Count, view.Value, view.Client));

        var design = view.Milestones.Single(m => m.Title == "design").Id;
        // Delivered is accepted, but Invoiced is then refused through this command.
        await s.D.Execute(new SetMilestoneState(design, MilestoneState.Delivered), s.Admin);
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SetMilestoneState(design, MilestoneState.Invoiced), s.Admin));
        // Delivered sums the delivered milestone, 500.
        Assert.Equal(500, (await s.D.Execute(new GetContract(id), s.Admin)).Delivered);
        var row = Assert.Single(await s.D.Execute(new ListContracts(), s.Admin));
        // Progress is expected to stay 0 here, even with one milestone delivered.
        Assert.Equal(("site", "Reza", 0m), (row.Title, row.Client, row.Progress));
    }

    [Fact]
    public async Task A_timesheet_week_is_saved_submitted_and_approved()
    {
        var s = await Open();
        await using var _h = s.Host;
        var sara = new Employee { Code = "E1", Name = "Sara" };
        var contract = new ServiceContract { Number = "K1", Title = "audit", PartyId = s.Customer.Id, Kind = ContractKind.Hourly };
        var stage = new ContractMilestone { ContractId = contract.Id, Title = "fieldwork", State = MilestoneState.InProgress };
        await s.Host.Add(sara, contract, stage);
        var week = Today;
        // One row on the contract stage with an hours value for each of six days.
        TimeRow Row(params decimal[] hours) => new(contract.Id, stage.Id, "audit", "", true, hours);

        // Two refusals before any valid save: 25 hours in one day, and submitting a week with
        // nothing saved.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveTimesheet(sara.Id, week, [Row(25, 0, 0, 0, 0, 0)]), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SubmitTimesheet(sara.Id, week), s.Admin));
        await s.D.Execute(new SaveTimesheet(sara.Id, week, [Row(8, 6, 0, 0, 0, 0)]), s.Admin);
        var sheet = await s.D.Execute(new GetTimesheet(sara.Id, week), s.Admin);
        // 8 + 6 = 14 hours on the stage.
        Assert.Equal(14m, sheet.Rows.Single(r => r.MilestoneId == stage.Id).Hours.Sum());
        // Approval needs a submitted week; once submitted, the week can't be saved again.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new ApproveTimesheet(sara.Id, week), s.Admin));
        await s.D.Execute(new SubmitTimesheet(sara.Id, week), s.Admin);
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new SaveTimesheet(sara.Id, week, [Row(1, 0, 0, 0, 0, 0)]), s.Admin));
        await s.D.Execute(new ApproveTimesheet(sara.Id, week), s.Admin);

        Assert.Equal(TimeEntryState.Approved, (await s.D.Execute(new GetTimesheet(sara.Id, week), s.Admin)).State);
    }

    [Fact]
    public async Task Billables_list_delivered_milestones_retainers_and_approved_hours()
    {
        var s = await Open();
        await using var _h = s.Host;
        await s.Host.SaveSettings(new GeneralSettings { DefaultVatPercent = 10 });
        var project = new ServiceContract { Number = "K1", Title = "site", PartyId = s.Customer.Id, Kind = ContractKind.Project };
        var hourly = new ServiceContract { Number = "K2", Title = "audit", PartyId = s.Customer.Id, Kind = ContractKind.Hourly, HourlyRate = 100 };
        var retainer = new ServiceContract { Number = "K3", Title = "care", PartyId = s.Customer.Id, Kind = ContractKind.Monthly, MonthlyFee = 900 };
        var done = new ContractMilestone { ContractId = project.Id, Title = "design", State = MilestoneState.Delivered, DueDate = Today, Amount = 500 };
        await s.Host.Add(project, hourly, retainer, done,
            new ContractMilestone { ContractId = project.Id, Title = "build", State = MilestoneState.InProgress, DueDate = Today, Amount = 300 },
            new TimeEntry { EmployeeId = Guid.NewGuid(), ContractId = hourly.Id, Date = Today, Hours = 3, State = TimeEntryState.Approved },
            new TimeEntry { EmployeeId = Guid.NewGuid(), ContractId = hourly.Id, Date = Today, Hours = 2, State = TimeEntryState.Submitted });

        // Billables as of a month ahead.
        var bills = await s.D.Execute(new ListBillables(Today.AddDays(31)), s.Admin);
        // The delivered milestone is Ready at 500 with the 10% VAT setting.
        Assert.Contains(new BillRow($"milestone:{done.Id}", "Reza", "site — design — K1", "مرحلهٔ پروژه", Today, 500, BillState.Ready, 10), bills);
        // Only approved hours bill: 3 × 100 = 300.
        Assert.Equal(300, bills.Single(b => b.Key == $"ts:{hourly.Id}").Amount);
        // Submitted hours show separately as 2 × 100 = 200, Blocked.
        Assert.Equal((200L, BillState.Blocked), (bills.Single(b => b.Key == $"ts-pending:{hourly.Id}").Amount, bills.Single(b => b.Key.StartsWith("ts-pending")).State));
        // The monthly contract contributes its 900 fee.
        Assert.Equal(900, bills.Single(b => b.Key.StartsWith("retainer:")).Amount);
        // with no service item written, IssueBills makes its own and reaches the invoice's number (a known limit)
        var stop = await Assert.ThrowsAsync<FormatException>(() => s.D.Execute(new IssueBills(Today, [$"milestone:{done.Id}"]), s.Admin));
        Assert.Contains("Numbering.Next", stop.StackTrace);
    }

    // ---- job 46: payroll ----

    [Fact]
    public async Task A_payroll_run_is_created_adjusted_and_exported()
    {
        var s = await Open();
        await using var _h = s.Host;
        // The workshop code used by the SSO disk export.
        await s.Host.SaveSettings(new GeneralSettings { SsoWorkshopCode = "1234567890" });
        // Base 22,000,000, benefits 3,000,000, income tax 10%.
        await s.Host.Add(new Employee { Code = "E1", Name = "Sara Ahmadi", BaseMonthlySalary = 22_000_000, MonthlyBenefits = 3_000_000,
            IncomeTaxPercent = 10, NationalId = "0123456789" });
        var sara = await s.Host.Db(db => db.Employees.SingleAsync());

        // A run for 1404, month 1, with inputs 30 and 10 for Sara.
        var id = await s.D.Execute(new CreatePayrollRun(1404, 1, [new PayrollInput(sara.Id, 30, 10)]), s.Admin);
        // A second run for the same period is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new CreatePayrollRun(1404, 1, null), s.Admin));
        var line = Assert.Single((await s.D.Execute(new GetPayrollRun(id), s.Admin)).Lines);
        // The overtime of 1,400,000 works out to 140,000 for each of the 10. The employee
        // insurance of 1,848,000 is 7% of 22,000,000 + 3,000,000 + 1,400,000.
        Assert.Equal((22_000_000L, 1_400_000L, 1_848_000L), (line.Base, line.Overtime, line.InsuranceEmployee));
        // With 15 days and no overtime, base is 22,000,000 × 15 / 30 = 11,000,000. Gross is
        // 11,000,000 + 3,000,000 × 15 / 30 = 12,500,000.
        await s.D.Execute(new UpdatePayrollLine(id, new PayrollInput(sara.Id, 15)), s.Admin);
        // 32 days is refused.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new UpdatePayrollLine(id, new PayrollInput(sara.Id, 32)), s.Admin));
        var run = await s.D.Execute(new GetPayrollRun(id), s.Admin);
        Assert.Equal((12_500_000L, 11_000_000L), (run.TotalGross, run.Lines[0].Base));
        Assert.Equal(run.TotalNet, Assert.Single(await s.D.Execute(new ListPayrollRuns(), s.Admin)).TotalNet);

        // Writes a workbook into the host's folder, so it is deleted when the host is disposed.
        var file = await s.D.Execute(new ExportInsuranceList(id, Path.Combine(s.Host.Folder, "exports")), s.Admin);
        Assert.True(new FileInfo(file).Length > 0);
        using (var book = new ClosedXML.Excel.XLWorkbook(file))
            Assert.Equal(run.Lines[0].InsuranceEmployee, book.Worksheet(1).Cell(2, 6).GetValue<long>());
        var disk = await s.D.Execute(new ExportSsoDisk(id), s.Admin);
        Assert.Equal(1, disk.People);
        Assert.NotEmpty(disk.Workers);
    }

    // ---- job 47: fixed assets ----

    [Fact]
    public async Task The_asset_board_and_schedule_show_booked_and_projected_depreciation()
    {
        var s = await Open();
        await using var _h = s.Host;
        // The year that Open created.
        var year = await s.Host.Db(db => db.FiscalYears.SingleAsync());
        // (1000 - 100) / 3 = 300 a year, with one year's 300 already accumulated.
        var van = new FixedAsset { Code = "A1", Name = "van", AcquiredOn = Today.AddYears(-1), Cost = 1000, SalvageValue = 100,
            UsefulLifeYears = 3, AccumulatedDepreciation = 300 };
        var desk = new FixedAsset { Code = "A2", Name = "desk", AcquiredOn = Today.AddDays(-5), Cost = 500, UsefulLifeYears = 5 };
        var sold = new FixedAsset { Code = "A3", Name = "old pc", AcquiredOn = Today.AddYears(-3), Cost = 90, IsDisposed = true };
        // The van's depreciation for the current year, dated the year's end.
        await s.Host.Add(van, desk, sold, new DepreciationEntry { AssetId = van.Id, FiscalYearId = year.Id, Date = year.EndDate, Amount = 300 });

        var board = await s.D.Execute(new GetAssetBoard(), s.Admin);
        // The estimate of 100 equals the desk's 500 / 5 yearly share, while the van's 300 for this
        // year is already entered.
        Assert.Equal((year.Id, false, 100L), (board.FiscalYearId, board.Booked, board.Estimate));
        Assert.Equal(["van", "desk", "old pc"], board.Assets.Select(a => a.Name));
        var schedule = await s.D.Execute(new GetAssetSchedule(van.Id), s.Admin);
        // The van drops 300 a year: 1000 to 700 (booked), then 400, then 100, which is its salvage
        // value.
        Assert.Equal([(300L, 700L, true), (300L, 400L, false), (300L, 100L, false)], schedule.Select(y => (y.Depreciation, y.EndValue, y.Booked)));
        Assert.True(schedule[0].Current);

        // Disposing the van on these terms is refused, and so is disposing the asset that is
        // already disposed.
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new DisposeAsset(van.Id, Today, 500, null), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => s.D.Execute(new DisposeAsset(sold.Id, Today, 0, null), s.Admin));
    }
}
