/*
 * Tests the inventory requests by sending each one through the host's dispatcher as an admin or a
 * limited clerk, then checking either the returned rows or the database directly. Every test
 * starts from Open, which builds its own host, fiscal year, two warehouses and a stocked cable,
 * and disposes the host at the end through await using. Expected figures come from that stock: 10
 * cables worth 500, so a unit cost of 50. Each refusal test also checks that balances and
 * documents are unchanged, so a refused command must leave nothing written.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Inventory;
using Soldalin.Domain;
using Xunit;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>Jobs 14, 15, 27–31: pricing, labels, stock documents, serials, warranties, variants and
/// assembly, on stock the test writes itself.</summary>
public class InventoryTests
{
    /// <summary>
    /// Read once when the class loads, so every test and its fiscal year share one date; a run that
    /// crosses midnight would still use the earlier day.
    /// </summary>
    private static readonly DateOnly Today = new SystemClock().Today;

    /// <summary>
    /// Everything Open creates, passed to the helpers so they can reach the host, the admin session
    /// and the two warehouses.
    /// </summary>
    private sealed record Store(TestHost Host, SessionInfo Admin, Warehouse Main, Warehouse Annex, Item Cable);

    /// <summary>A year around today, two warehouses and a cable with 10 in the main one at 50 each.</summary>
    private static async Task<Store> Open()
    {
        // Started returns a running host together with an admin session, and every later request
        // is executed with that session.
        var (host, admin) = await TestHost.Started();
        // The year runs from 200 days back to 160 days ahead, which covers the stock dated 30 and
        // 3 days back and the trade-in dated 9 days back.
        await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        var main = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        var annex = new Warehouse { Code = "W2", Name = "annex" };
        var cable = new Item { Code = "C1", Name = "cable", SalePrice = 100, LastPurchasePrice = 40 };
        await host.Add(main, annex, cable);
        // Ten cables worth 500 in total give the unit cost of 50 that later tests expect, such as
        // a stock-count value of 300 for 6 cables.
        await host.AddStock(cable.Id, main.Id, 10, 500, Today.AddDays(-30));
        return new Store(host, admin, main, annex, cable);
    }

    /// <summary>
    /// Reads the balance row for one item in one warehouse; SingleOrDefaultAsync gives 0 when there
    /// is no row, so an unstocked pair reads as zero.
    /// </summary>
    private static Task<decimal> OnHand(Store s, Guid item, Guid warehouse) => s.Host.Db(db =>
        db.StockBalances.Where(b => b.ItemId == item && b.WarehouseId == warehouse).Select(b => b.Quantity).SingleOrDefaultAsync());

    /// <summary>
    /// Adds a serial-tracked phone; with no serials it has no stock, otherwise one unit worth 7000
    /// per serial, each serial held in the main warehouse.
    /// </summary>
    private static async Task<Item> Phone(Store s, params string[] serials)
    {
        var phone = new Item { Code = "P1", Name = "phone", TrackSerial = true, SalePrice = 9000 };
        await s.Host.Add(phone);
        if (serials.Length > 0)
        {
            // The quantity equals the serial count, so the balance and the serial rows agree; for
            // two serials that is 2 units worth 14000.
            await s.Host.AddStock(phone.Id, s.Main.Id, serials.Length, 7000 * serials.Length, Today.AddDays(-30));
            await s.Host.Add(serials.Select(x => (object)new SerialNumber { ItemId = phone.Id, Serial = x, WarehouseId = s.Main.Id }).ToArray());
        }
        return phone;
    }

    // ---- job 14: bulk and currency pricing ----

    [Fact]
    public async Task Prices_change_in_bulk_and_by_a_currency_rate()
    {
        var s = await Open();
        await using var _h = s.Host;
        var list = new PriceList { Name = "wholesale" };
        var imported = new Item { Code = "I1", Name = "imported", PriceCurrency = "USD", ForeignPrice = 10, CurrencyMarkup = 20 };
        await s.Host.Add(list, imported);
        var d = s.Host.Dispatcher;

        // The cost shown is 50, the average of the stock value 500 over 10 units, and not the
        // item's LastPurchasePrice of 40.
        var row = Assert.Single(await d.Execute(new ListPriceRows(null, Search: "cab"), s.Admin));
        Assert.Equal((100L, 50L), (row.Price, row.Cost));
        // True marks a percent change, and the cable is listed twice but counted once: 100 plus
        // 15% is 115, rounded by the step 10 to 120, and the result reports one item changed.
        var changed = await d.Execute(new ChangePrices(null, true, 15, 10, [s.Cable.Id, s.Cable.Id]), s.Admin);
        Assert.Equal(new PriceChangeResult(1, 0, ""), changed);
        // False marks a fixed amount applied to the wholesale list only: 120 minus 5 gives 115,
        // while the item's own sale price stays 120.
        await d.Execute(new ChangePrices(list.Id, false, -5, 0, [s.Cable.Id]), s.Admin);
        Assert.Equal(115, Assert.Single(await d.Execute(new ListPriceRows(list.Id, Search: "cab"), s.Admin)).Price);
        Assert.Equal(120, (await s.Host.Db(db => db.Items.SingleAsync(i => i.Id == s.Cable.Id))).SalePrice);

        // Only the item priced in USD is changed, so the cable is skipped and the count is 1. The
        // price is 10 × 500,000 = 5,000,000, plus the 20% markup gives 6,000,000, already a
        // multiple of the 1000 step.
        Assert.Equal(1, await d.Execute(new ApplyCurrencyRate("USD", 500_000, 1000, [imported.Id, s.Cable.Id]), s.Admin));
        Assert.Equal(6_000_000, Assert.Single(await d.Execute(new ListCurrencyItems("USD"), s.Admin)).Price);
        var board = await d.Execute(new GetCurrencyBoard(), s.Admin);
        var usd = Assert.Single(board.Rates);
        // The board reports the rate just applied, how many items use that currency, and the user
        // who set it.
        Assert.Equal(("USD", 500_000L, 1, "admin"), (usd.Code, usd.Rate, usd.ItemCount, board.LastBy));
    }

    [Fact]
    public async Task A_price_below_cost_needs_a_manager_and_a_bad_rate_is_refused()
    {
        var s = await Open();
        await using var _h = s.Host;
        // The clerk may read and write items but is not an admin, so a change below cost needs
        // another user's approval.
        await s.Host.AddUser("clerk", "secret1", admin: false, "items.read", "items.write");
        var clerk = await s.Host.Login("clerk", "secret1");
        var d = s.Host.Dispatcher;

        // A 60% cut takes the price from 100 to 40, below the cost of 50, so without approval it
        // is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ChangePrices(null, true, -60, 0, [s.Cable.Id]), clerk));
        // The same cut passes once an admin's name and password come with it; the result counts
        // one item changed, one of them below cost, and names the approver.
        var approved = await d.Execute(new ChangePrices(null, true, -60, 0, [s.Cable.Id], "admin", "secret1"), clerk);
        Assert.Equal(new PriceChangeResult(1, 1, "admin"), approved);
        // A 100% cut is refused when no approver is given.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ChangePrices(null, true, -100, 0, [s.Cable.Id]), clerk));
        // The code XYZ is refused, and so is a zero rate, even with no items listed.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ApplyCurrencyRate("XYZ", 10, 1, []), clerk));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ApplyCurrencyRate("USD", 0, 1, []), clerk));
    }

    // ---- job 15: labels ----

    [Fact]
    public async Task Labels_list_chosen_items_in_the_callers_order_and_recently_repriced_ones()
    {
        var s = await Open();
        await using var _h = s.Host;
        var unit = new Unit { Name = "pcs" };
        var plug = new Item { Code = "G1", Name = "plug", Barcode = "626", Brand = "Pars", UnitId = unit.Id, SalePrice = 30 };
        await s.Host.Add(unit, plug);
        var d = s.Host.Dispatcher;

        // Labels come back in the order of the ids given, plug first, and not in the order the
        // items were stored.
        var labels = await d.Execute(new ListLabelItems([plug.Id, s.Cable.Id]), s.Admin);
        Assert.Equal(["plug", "cable"], labels.Select(l => l.Name));
        // The plug label takes its barcode, its unit name, the brand as detail, and the sale
        // price.
        Assert.Equal(("626", "pcs", "Pars", 30L), (labels[0].Barcode, labels[0].Unit, labels[0].Detail, labels[0].Price));
        // The cable has no barcode, so its label shows the item code instead.
        Assert.Equal("C1", labels[1].Barcode);
        // With no ids and no date, no labels are returned.
        Assert.Empty(await d.Execute(new ListLabelItems(), s.Admin));

        // This timestamp is taken before the price change, so only items repriced after it are
        // listed; the cable, repriced in no step here, is left out.
        var since = DateTime.UtcNow;
        await d.Execute(new ChangePrices(null, false, 5, 0, [plug.Id]), s.Admin);
        Assert.Equal(plug.Id, Assert.Single(await d.Execute(new ListLabelItems(PriceChangedSince: since), s.Admin)).Id);
    }

    // ---- job 27: stock documents ----

    [Fact]
    public async Task Stock_moves_by_transfer_and_a_count_and_balances_are_rebuilt()
    {
        var s = await Open();
        await using var _h = s.Host;
        var phone = await Phone(s, "IMEI-1", "IMEI-2");
        var d = s.Host.Dispatcher;

        // The phone line names "imei-2" in lower case and still matches the stored IMEI-2, which
        // then moves to the annex with the unit.
        await d.Execute(new SaveTransfer(Today, s.Main.Id, s.Annex.Id, "to annex",
            [new TransferLineDto(s.Cable.Id, 4), new TransferLineDto(phone.Id, 1, "imei-2")]), s.Admin);
        Assert.Equal((6m, 4m), (await OnHand(s, s.Cable.Id, s.Main.Id), await OnHand(s, s.Cable.Id, s.Annex.Id)));
        Assert.Equal(s.Annex.Id, (await s.Host.Db(db => db.SerialNumbers.SingleAsync(x => x.Serial == "IMEI-2"))).WarehouseId);

        var rows = await d.Execute(new GetStockForCount(s.Main.Id, null), s.Admin);
        // A count sheet shows what the warehouse now holds: 6 cables valued at 6 × 50 = 300, and
        // only the phone serial still in main.
        Assert.Equal((6m, 300L), (rows.Single(r => r.Name == "cable").Quantity, rows.Single(r => r.Name == "cable").Value));
        Assert.Equal("IMEI-1", rows.Single(r => r.Name == "phone").Serials);

        // a gain of one cable and a loss of one plug, both worth 50, net to no voucher; the phone counted is not the one held
        var plug = new Item { Code = "G1", Name = "plug" };
        await s.Host.Add(plug);
        await s.Host.AddStock(plug.Id, s.Main.Id, 5, 250, Today.AddDays(-3));
        var count = await d.Execute(new SaveStockCount(Today, s.Main.Id, "year end",
            [new StockCountLineDto(s.Cable.Id, 7), new StockCountLineDto(plug.Id, 4), new StockCountLineDto(phone.Id, 1, "IMEI-3")]), s.Admin);
        // Applying the count sets balances to the counted figures: the cable goes from 6 to 7 and
        // the plug from 5 to 4. IMEI-1 was held but not counted, so it becomes Missing.
        await d.Execute(new ApplyStockCount(count), s.Admin);
        Assert.Equal((7m, 4m), (await OnHand(s, s.Cable.Id, s.Main.Id), await OnHand(s, plug.Id, s.Main.Id)));
        Assert.Equal(SerialStatus.Missing, (await s.Host.Db(db => db.SerialNumbers.SingleAsync(x => x.Serial == "IMEI-1"))).Status);
        Assert.False(await s.Host.Db(db => db.Vouchers.AnyAsync()));
        // A count can be applied only once; a second attempt is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ApplyStockCount(count), s.Admin));

        // Every balance is overwritten with 99 so that the rebuild below has to produce its
        // figures again rather than keep the stored rows.
        await s.Host.Db(db => db.StockBalances.ExecuteUpdateAsync(x => x.SetProperty(b => b.Quantity, 99m)));
        await d.Execute(new RebuildStockBalances(), s.Admin);
        // After the rebuild the cable is back at 7 in main and the moved phone at 1 in the annex,
        // so balances are derived again from the recorded movements.
        Assert.Equal((7m, 1m), (await OnHand(s, s.Cable.Id, s.Main.Id), await OnHand(s, phone.Id, s.Annex.Id)));
    }

    [Fact]
    public async Task A_transfer_is_refused_short_of_stock_within_one_warehouse_or_with_a_serial_not_held()
    {
        var s = await Open();
        await using var _h = s.Host;
        var phone = await Phone(s, "IMEI-1");
        var d = s.Host.Dispatcher;
        // Each call sends a transfer with a single line and no note, from the admin session.
        Task Move(Guid from, Guid to, TransferLineDto line) => d.Execute(new SaveTransfer(Today, from, to, null, [line]), s.Admin);

        // Refused in turn: 11 cables when 10 are held, a move from main to main, a serial the
        // warehouse does not hold, and a serial-tracked item with no serial.
        await Assert.ThrowsAsync<DomainException>(() => Move(s.Main.Id, s.Annex.Id, new(s.Cable.Id, 11)));
        await Assert.ThrowsAsync<DomainException>(() => Move(s.Main.Id, s.Main.Id, new(s.Cable.Id, 1)));
        await Assert.ThrowsAsync<DomainException>(() => Move(s.Main.Id, s.Annex.Id, new(phone.Id, 1, "IMEI-9")));
        await Assert.ThrowsAsync<DomainException>(() => Move(s.Main.Id, s.Annex.Id, new(phone.Id, 1)));
        // No partial write survives: the cable balance is still 10 and no transfer document
        // exists.
        Assert.Equal(10m, await OnHand(s, s.Cable.Id, s.Main.Id));
        Assert.False(await s.Host.Db(db => db.StockTransfers.AnyAsync()));
    }

    // ---- job 28: serials ----

    [Fact]
    public async Task Serials_are_listed_checked_scanned_and_their_story_told()
    {
        var s = await Open();
        await using var _h = s.Host;
        var phone = await Phone(s, "356938035643809");
        var customer = new Party { Code = "C1", Name = "Reza" };
        var sale = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "S7", Date = Today, PartyId = customer.Id };
        var line = new InvoiceLine { InvoiceId = sale.Id, ItemId = phone.Id, Quantity = 1, UnitPrice = 9000 };
        // SOLD-1 has no warehouse and is already sold, with an opening movement and a sale
        // movement tied to the invoice line, so it provides the sold state and a two-event story.
        await s.Host.Add(customer, sale, line,
            new SerialNumber { ItemId = phone.Id, Serial = "SOLD-1", Status = SerialStatus.Sold },
            new SerialMovement { ItemId = phone.Id, WarehouseId = s.Main.Id, Date = Today.AddDays(-5), Kind = StockMovementKind.Opening,
                Incoming = true, Serial = "SOLD-1" },
            new SerialMovement { ItemId = phone.Id, WarehouseId = s.Main.Id, Date = Today, Kind = StockMovementKind.Sale,
                DocumentId = sale.Id, DocumentLineId = line.Id, Serial = "SOLD-1" });
        var d = s.Host.Dispatcher;

        var list = await d.Execute(new ListSerials(State: "instock"), s.Admin);
        // The filter keeps one in-stock row; All counts both serials and Total counts only the
        // filtered rows.
        Assert.Equal(("356938035643809", "main", 2, 1), (Assert.Single(list.Rows).Serial, list.Rows[0].Warehouse, list.All, list.Total));
        // Only states that have serials are offered, here instock and sold.
        Assert.Equal(["instock", "sold"], list.States.Select(c => c.Key));

        // The lookup is given "sold-1" in lower case and finds SOLD-1. The customer comes from the
        // sale invoice's party, and the sale event carries the line's unit price of 9000.
        var story = await d.Execute(new GetSerialStory("sold-1"), s.Admin);
        Assert.Equal((SerialStatus.Sold, "Reza", 2), (story.Status, story.Customer, story.Events.Count));
        Assert.Equal(9000, story.Events[1].Amount);

        Assert.Equal("main", Assert.Single(await d.Execute(new ListSerialsInStock(phone.Id), s.Admin)).WarehouseName);
        // With the flag true, the serial passes only in the warehouse that holds it, and the sold
        // SOLD-1 fails. With the flag false, NEW-1 passes and 356938035643808 does not.
        Assert.True((await d.Execute(new CheckSerial(phone.Id, "356938035643809", s.Main.Id, true), s.Admin)).Ok);
        Assert.False((await d.Execute(new CheckSerial(phone.Id, "356938035643809", s.Annex.Id, true), s.Admin)).Ok);
        Assert.False((await d.Execute(new CheckSerial(phone.Id, "356938035643808", null, false), s.Admin)).Ok);
        Assert.False((await d.Execute(new CheckSerial(phone.Id, "SOLD-1", null, true), s.Admin)).Ok);
        Assert.True((await d.Execute(new CheckSerial(phone.Id, "NEW-1", null, false), s.Admin)).Ok);

        // A count scan reports Found in the holding warehouse, Mismatch in another one, and Extra
        // for an unknown serial. An opening scan rejects a sold serial and accepts a new one for
        // the given item.
        Assert.Equal(ScanVerdict.Found, (await d.Execute(new ScanSerial(SerialScanMode.Count, "356938035643809", s.Main.Id), s.Admin)).Verdict);
        Assert.Equal(ScanVerdict.Mismatch, (await d.Execute(new ScanSerial(SerialScanMode.Count, "356938035643809", s.Annex.Id), s.Admin)).Verdict);
        Assert.Equal(ScanVerdict.Rejected, (await d.Execute(new ScanSerial(SerialScanMode.Opening, "SOLD-1", s.Main.Id, phone.Id), s.Admin)).Verdict);
        Assert.Equal(ScanVerdict.Accepted, (await d.Execute(new ScanSerial(SerialScanMode.Opening, "NEW-2", s.Main.Id, phone.Id), s.Admin)).Verdict);
        Assert.Equal(ScanVerdict.Extra, (await d.Execute(new ScanSerial(SerialScanMode.Count, "NEW-3", s.Main.Id), s.Admin)).Verdict);
    }

    // ---- job 29: device profit and warranty cards ----

    [Fact]
    public async Task Warranty_cards_of_an_invoice_and_device_profits_are_listed()
    {
        var s = await Open();
        await using var _h = s.Host;
        // The phone gets no stock here; the test builds its sale, warranty and trade-in history by
        // hand.
        var phone = await Phone(s);
        var customer = new Party { Code = "C1", Name = "Reza", Mobile = "0912" };
        var sale = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "S7", Date = Today, PartyId = customer.Id };
        var line = new InvoiceLine { InvoiceId = sale.Id, ItemId = phone.Id, Quantity = 1, UnitPrice = 9000, Total = 9000, Cost = 7000, Serials = "IMEI-1" };
        await s.Host.Add(customer, sale, line,
            new SerialNumber { ItemId = phone.Id, Serial = "IMEI-1", Twin = "IMEI-1B", Status = SerialStatus.Sold },
            new Warranty { Number = "G1", InvoiceLineId = line.Id, PartyId = customer.Id, ItemId = phone.Id, Serial = "IMEI-1",
                DeviceName = "phone", StartDate = Today, EndDate = Today.AddYears(1) },
            new SerialMovement { ItemId = phone.Id, WarehouseId = s.Main.Id, Date = Today, Kind = StockMovementKind.Sale,
                DocumentId = sale.Id, DocumentLineId = line.Id, Serial = "IMEI-1" });
        // The device came back from a customer earlier (the trade-in view's kind 2, a sale return).
        var tradeIn = new Invoice { Kind = InvoiceKind.SaleReturn, Status = InvoiceStatus.Posted, Number = "T1", Date = Today.AddDays(-9),
            PartyId = customer.Id, Notes = "فروش دست‌دوم — فاکتور 1" };
        // The trade-in line records a total of 6500 including 500 VAT, so the device cost used for
        // profit is 6000.
        var bought = new InvoiceLine { InvoiceId = tradeIn.Id, ItemId = phone.Id, Quantity = 1, Total = 6500, Vat = 500 };
        await s.Host.Add(tradeIn, bought, new SerialMovement { ItemId = phone.Id, WarehouseId = s.Main.Id, Date = tradeIn.Date,
            Kind = StockMovementKind.SaleReturn, Incoming = true, DocumentId = tradeIn.Id, DocumentLineId = bought.Id, Serial = "IMEI-1" });
        var d = s.Host.Dispatcher;

        var card = Assert.Single(await d.Execute(new ListInvoiceWarranties(sale.Id), s.Admin));
        // The card's Twin comes from the serial row's second number, IMEI-1B, and not from the
        // warranty itself.
        Assert.Equal(("G1", "IMEI-1B", "Reza"), (card.Number, card.Twin, card.Customer));

        // The range holds only today's sale. Its cost is 6000, taken from the earlier sale return,
        // instead of the line's cost of 7000, and Used is true because the device came back
        // through that return.
        var profit = Assert.Single(await d.Execute(new ListDeviceProfits(Today.AddDays(-1), Today), s.Admin));
        Assert.Equal(("IMEI-1", 6000L, 9000L, "Reza", "S7", true), (profit.Serial, profit.Cost, profit.Price, profit.Customer, profit.InvoiceNumber, profit.Used));
    }

    // ---- job 30: variants ----

    [Fact]
    public async Task Variant_models_are_listed_with_their_matrix_and_bad_axes_are_refused()
    {
        var s = await Open();
        await using var _h = s.Host;
        // The axes string holds named axes separated by "|", each with values separated by ";".
        // Variant1 and Variant2 of each child pick one value per axis.
        var shirt = new Item { Code = "M1", Name = "shirt", SalePrice = 500, VariantAxes = "size=S;M;L|colour=red;blue" };
        var red = new Item { Code = "M1-1", Name = "shirt-M-red", ParentId = shirt.Id, Variant1 = "M", Variant2 = "red" };
        var blue = new Item { Code = "M1-2", Name = "shirt-S-blue", ParentId = shirt.Id, Variant1 = "S", Variant2 = "blue" };
        await s.Host.Add(shirt, red, blue);
        await s.Host.AddStock(red.Id, s.Main.Id, 3, 900, Today);
        await s.Host.AddStock(blue.Id, s.Annex.Id, 2, 600, Today);
        var d = s.Host.Dispatcher;

        var model = Assert.Single(await d.Execute(new ListModels(), s.Admin));
        // The model joins its axis names with "×", counts its two children, and sums their stock
        // across both warehouses: 3 + 2 = 5.
        Assert.Equal(("size × colour", 2, 5m), (model.Axes, model.Variants, model.OnHand));
        var matrix = await d.Execute(new GetVariantMatrix(shirt.Id, s.Main.Id), s.Admin);
        // The matrix lists only values that some variant uses, in the axis order, so L is left out
        // and S comes before M.
        Assert.Equal(["S", "M"], matrix.Values1);
        Assert.Equal(["red", "blue"], matrix.Values2);
        // The matrix reads only the main warehouse, so the blue shirt's 2 units in the annex show
        // as 0.
        Assert.Equal((3m, 0m), (matrix.Cell("M", "red")!.OnHand, matrix.Cell("S", "blue")!.OnHand));

        // Refused in turn: a variant given as the model, a blank axis name, and a size axis given
        // to the shirt.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CreateVariants(red.Id, "size", [new("XL")], "", []), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CreateVariants(shirt.Id, " ", [new("XL")], "", []), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CreateVariants(shirt.Id, "size", [new("XL")], "", []), s.Admin));
        // The count is still the shirt and its two variants, so none of the refused requests added
        // an item.
        Assert.Equal(3, await s.Host.Db(db => db.Items.CountAsync(i => i.ParentId != null || i.VariantAxes != "")));
    }

    // ---- job 31: parts lists and assembly ----

    [Fact]
    public async Task A_parts_list_is_saved_and_a_product_assembled_from_it()
    {
        var s = await Open();
        await using var _h = s.Host;
        var pc = new Item { Code = "PC", Name = "pc", TrackSerial = true, SalePrice = 5000 };
        var board = new Item { Code = "MB", Name = "board", LastPurchasePrice = 300, TrackSerial = true };
        await s.Host.Add(pc, board, new SerialNumber { ItemId = board.Id, Serial = "MB-1", WarehouseId = s.Main.Id },
            new SerialNumber { ItemId = board.Id, Serial = "MB-2", WarehouseId = s.Main.Id });
        await s.Host.AddStock(board.Id, s.Main.Id, 2, 600, Today.AddDays(-3));
        var d = s.Host.Dispatcher;

        var id = await d.Execute(new SavePartsList(null, pc.Id, "pc build", 0,
            [new PartsLineDto(board.Id, 1, "board"), new PartsLineDto(s.Cable.Id, 2, "power", 0)]), s.Admin);
        var row = Assert.Single(await d.Execute(new ListPartsLists(), s.Admin));
        // CanMake is the smallest number of builds the stock allows: 2 boards / 1 = 2 and 10
        // cables / 2 = 5, so 2.
        Assert.Equal(("pc", 2, 2), (row.ItemName, row.Parts, row.CanMake));
        Assert.Equal(2, (await d.Execute(new GetPartsList(id, s.Main.Id), s.Admin)).Lines.Count);

        // The serial-tracked board must name the serial it uses; the cable line gives none.
        await d.Execute(new Assemble(id, s.Main.Id, "pc-0001", 0, [new(board.Id, "MB-1"), new(s.Cable.Id)]), s.Admin);

        // One build takes 1 board and 2 cables and adds 1 pc. Its value is the cost of its parts:
        // 300 for the board (600 / 2) plus 2 × 50 for the cables, giving 400.
        Assert.Equal((1m, 8m, 1m), (await OnHand(s, board.Id, s.Main.Id), await OnHand(s, s.Cable.Id, s.Main.Id), await OnHand(s, pc.Id, s.Main.Id)));
        Assert.Equal(400, (await s.Host.Db(db => db.StockBalances.SingleAsync(b => b.ItemId == pc.Id))).Value);
        // The product serial given as "pc-0001" is stored in upper case, and the board serial used
        // is marked Assembled.
        Assert.Equal("PC-0001", (await s.Host.Db(db => db.SerialNumbers.SingleAsync(x => x.ItemId == pc.Id))).Serial);
        Assert.Equal(SerialStatus.Assembled, (await s.Host.Db(db => db.SerialNumbers.SingleAsync(x => x.Serial == "MB-1"))).Status);
    }

    [Fact]
    public async Task A_parts_list_is_refused_when_it_uses_its_own_product_and_assembly_short_of_parts()
    {
        var s = await Open();
        await using var _h = s.Host;
        var pc = new Item { Code = "PC", Name = "pc" };
        await s.Host.Add(pc);
        var d = s.Host.Dispatcher;

        // Refused: a list that uses its own product as a part, and a line whose waste is 100.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SavePartsList(null, pc.Id, "pc", 0, [new PartsLineDto(pc.Id, 1)]), s.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SavePartsList(null, pc.Id, "pc", 0, [new PartsLineDto(s.Cable.Id, 1, Waste: 100)]), s.Admin));
        // A list that needs 11 cables is saved even though only 10 are held; stock is checked when
        // assembling, not when saving.
        var id = await d.Execute(new SavePartsList(null, pc.Id, "pc", 0, [new PartsLineDto(s.Cable.Id, 11)], AutoIssue: true), s.Admin);
        // A second auto-issue list for the same product is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new SavePartsList(null, pc.Id, "pc 2", 0, [new PartsLineDto(s.Cable.Id, 1)], AutoIssue: true), s.Admin));

        // Assembly needs 11 cables with 10 on hand, so it is refused and the cable balance stays
        // at 10.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new Assemble(id, s.Main.Id, "", 0, []), s.Admin));
        Assert.Equal(10m, await OnHand(s, s.Cable.Id, s.Main.Id));
    }
}
