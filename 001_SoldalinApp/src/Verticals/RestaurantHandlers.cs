/*
 * Runs a restaurant floor: it lists tables with their open orders, reads and saves an order's
 * lines, sends unsent portions to kitchen stations, suggests a menu with the portions stock
 * allows, and bills an order through a quick sale. All handlers share one database context. Saving
 * and sending work together through each line's Sent quantity: saving carries it over, and sending
 * raises it to the full quantity. Billing hands the lines to the quick-sale handler through the
 * inner dispatcher, then marks the order Billed. A later save for that table then starts a new
 * order.
 */
using System.Buffers;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

// Restaurant module application layer.
public sealed class RestaurantHandlers :
    IHandler<GetFloor, IReadOnlyList<TableView>>,
    IHandler<GetOrder, OrderView>,
    IHandler<SaveTableOrder, Guid>,
    IHandler<BillTableOrder, Guid>,
    IHandler<GetRestaurantMenu, IReadOnlyList<MenuDish>>,
    IHandler<SendToKitchen, IReadOnlyList<KitchenTicket>>
{
    public RestaurantHandlers(AppDbContext db, Numbering numbering, IDispatcherInner inner, IClock clock)
    {
        this.db = db;
        this.numbering = numbering;
        this.inner = inner;
        this.clock = clock;
    }

    private AppDbContext db;
    private Numbering numbering;
    private IDispatcherInner inner;
    private IClock clock;

    public async Task<IReadOnlyList<TableView>> Handle(GetFloor r, CancellationToken ct)
    {
        // Makes sure one table of mode 1 and one of mode 2 exist, each added with zero seats when
        // no table of that mode is found.
        foreach (var (mode, name) in new[]
        {
            (1, PersianText.ConferenceHall),
            (2, PersianText.Workbench),
        })
        {
            if (!await db.DiningTables.AnyAsync(x => x.Mode == mode, ct))
                db.DiningTables.Add(new DiningTable
                {
                    Name = name,
                    Seats = 0,
                    Mode = mode
                });
        }
        // Writes only when a table was added, so a floor read with both tables present touches
        // nothing.
        if (db.ChangeTracker.HasChanges()) await db.SaveChangesAsync(ct);

        // Tables of mode 0 come last. Numbers are compared by value so
        // that "10" follows "9" rather than "1".
        var tables = (await db.DiningTables.AsNoTracking()
                .Where(x => x.IsActive)
                .ToListAsync(ct))
            .OrderBy(x => x.Mode == 0 ? 1 : 0)
            .ThenBy(x => x.Mode)
            .ThenBy(x => PersianText.TryParseLong(
                new string(x.Name.Where(char.IsDigit).ToArray()), out var n) ? n : long.MaxValue)
            .ThenBy(x => x.Name, StringComparer.Ordinal)
            .ToList();
        // Open orders and all their lines are read in two queries and matched to tables in memory,
        // not one query per table.
        var open = await db.TableOrders.AsNoTracking()
            .Where(x => x.Status == TableOrderStatus.Open)
            .ToListAsync(ct);
        var orderIds = open.Select(x => x.Id).ToList();
        var lines = await db.TableOrderLines.AsNoTracking()
            .Where(x => orderIds.Contains(x.OrderId))
            .ToListAsync(ct);
        return tables.Select(t =>
        {
            // Only the first open order found for a table is shown. A table without one gets an
            // empty number, a zero total and a zero line count.
            var o = open.FirstOrDefault(x => x.TableId == t.Id);
            var ls = o == null ? new List<TableOrderLine>()
                : lines.Where(x => x.OrderId == o.Id).ToList();
            // Each line's quantity times unit price is rounded to whole units before summing. For
            // example, 1.5 × 333 = 499.5 rounds to 500.
            return new TableView(t.Id, t.Name, t.Seats, o?.Id, o?.Number ?? "",
                ls.Sum(x => (long)Math.Round(x.Quantity * x.UnitPrice)), ls.Count,
                o?.CreatedAt, t.Mode);
        }).ToList();
    }

    public async Task<OrderView> Handle(GetOrder r, CancellationToken ct)
    {
        var o = await db.TableOrders.AsNoTracking()
                    .FirstOrDefaultAsync(x => x.Id == r.Id, ct)
                ?? throw new NotFoundException(PersianText.TableOrderNotFound);
        // FirstAsync throws if the order's table row is gone.
        var table = await db.DiningTables.AsNoTracking()
            .Where(x => x.Id == o.TableId).Select(x => x.Name).FirstAsync(ct);
        // The inner join with Items drops any line whose item row is missing, so the total only
        // covers lines that are listed.
        var lines = await (from l in db.TableOrderLines.AsNoTracking()
                join i in db.Items.AsNoTracking() on l.ItemId equals i.Id
                where l.OrderId == o.Id
                select new OrderLineView(l.ItemId, i.Name, l.Quantity, l.UnitPrice,
                    l.Notes, l.Sent))
            .ToListAsync(ct);
        return new OrderView(o.Id, o.Number, o.TableId, table, o.Status,
            lines, lines.Sum(x => (long)Math.Round(x.Quantity * x.UnitPrice)), o.CreatedAt);
    }

    public async Task<Guid> Handle(SaveTableOrder r, CancellationToken ct)
    {
        // Reuses the table's open order or starts a new one with the next series number and
        // today's date.
        var o = await db.TableOrders.FirstOrDefaultAsync(
            x => x.TableId == r.TableId && x.Status == TableOrderStatus.Open, ct);
        if (o == null)
        {
            o = new TableOrder
            {
                Number = await numbering.Next(Schema.StringTable.TableOrderSeries(), null, ct),
                TableId = r.TableId,
                Date = clock.Today,
            };
            db.TableOrders.Add(o);
        }

        // Carry over what already reached the kitchen, per item and note, so
        // that saving the order again does not send those portions twice.
        var sentBy = new Dictionary<(Guid, string), decimal>();
        // A just-added order has no stored lines to carry over. An existing order has its lines
        // totalled by item and note, then all deleted and rebuilt from the request.
        if (db.Entry(o).State != EntityState.Added)
        {
            var old = await db.TableOrderLines.Where(x => x.OrderId == o.Id).ToListAsync(ct);
            foreach (var l in old)
                sentBy[(l.ItemId, l.Notes)] = sentBy.GetValueOrDefault((l.ItemId, l.Notes)) + l.Sent;
            db.TableOrderLines.RemoveRange(old);
        }
        o.Notes = r.Notes;
        foreach (var l in r.Lines)
        {
            // Notes are normalized and trimmed before matching, and stored in that form, so later
            // saves find the same key.
            var key = (l.ItemId, PersianText.Normalize(l.Notes).Trim());
            // Sent portions are handed out in request order. For example, item A with 3 sent,
            // requested as lines of 2 and 4, gets Sent 2 and then 1. Any sent amount beyond the
            // new quantities is dropped.
            var kept = Math.Min(l.Quantity, sentBy.GetValueOrDefault(key));
            sentBy[key] = sentBy.GetValueOrDefault(key) - kept;
            db.TableOrderLines.Add(new TableOrderLine
            {
                OrderId = o.Id,
                ItemId = l.ItemId,
                Quantity = l.Quantity,
                UnitPrice = l.UnitPrice,
                Notes = key.Item2,
                Sent = kept,
            });
        }

        // Deleting the old lines and adding the new ones happen in one save.
        await db.SaveChangesAsync(ct);
        return o.Id;
    }

    // Settling is itself a sale: the table's lines become an ordinary quick-sale
    // invoice, and the order is closed against it.
    public async Task<Guid> Handle(BillTableOrder r, CancellationToken ct)
    {
        var o = await db.TableOrders.FirstOrDefaultAsync(x => x.Id == r.OrderId, ct)
                ?? throw new NotFoundException(PersianText.TableOrderNotFound);
        if (o.Status != TableOrderStatus.Open)
            throw new DomainException(PersianText.TableOrderAlreadySettled);

        var lines = await db.TableOrderLines.AsNoTracking()
            .Where(x => x.OrderId == o.Id).ToListAsync(ct);
        if (lines.Count == 0) throw new DomainException(PersianText.TableOrderEmpty);

        // Each line becomes an invoice line with zero line discount and its notes kept. The
        // request's payments and header discount pass through unchanged.
        var invoice = await inner.Run<Guid>(new QuickSale(
            lines.Select(x => new InvoiceLineDto(x.ItemId, x.Quantity, x.UnitPrice, 0, null, null, x.Notes)).ToList(),
            r.Payments,
            HeaderDiscount: r.Discount), ct);

        // The order is only closed after the quick sale returns. If the sale throws, the order
        // stays open with no invoice.
        o.Status = TableOrderStatus.Billed;
        o.InvoiceId = invoice;
        await db.SaveChangesAsync(ct);
        return invoice;
    }

    // The most ordered dishes of the last ninety days, topped up with the dishes
    // that have an active bill of materials, each with the portions its
    // ingredients in stock allow.
    public async Task<IReadOnlyList<MenuDish>> Handle(GetRestaurantMenu r, CancellationToken ct)
    {
        // The window runs back 90 days from today, inclusive. Popularity counts order lines, not
        // quantities, and includes billed orders.
        var since = clock.Today.AddDays(-90);
        var fav = (await (from l in db.TableOrderLines.AsNoTracking()
                      join o in db.TableOrders.AsNoTracking() on l.OrderId equals o.Id
                      where o.Date >= since && o.Status != TableOrderStatus.Cancelled
                      group l by l.ItemId into g
                      select new { ItemId = g.Key, Count = g.Count() }).ToListAsync(ct))
            .OrderByDescending(x => x.Count)
            .Take(r.Take)
            .Select(x => x.ItemId)
            .ToList();

        // Dishes whose bill of materials issues itself fill up the list.
        var ideal = await db.PartsLists.AsNoTracking()
            .Where(x => x.IsActive && x.AutoIssue).Select(x => x.ItemId).ToListAsync(ct);
        // Appends dishes with an active auto-issue list that are not already in the list. Because
        // fav already holds at most r.Take items, the cap stays r.Take. For example, with Take 10,
        // seven favourites and five new dishes give ten.
        fav = fav.Concat(ideal.Where(d => !fav.Contains(d)))
            .Take(Math.Max(r.Take, fav.Count)).ToList();

        // Only dishes with an active auto-issue list get a portion count. Other dishes get null.
        var portions = await StockPortions(fav, ct);

        // Inactive or missing items are dropped, and the order from fav is kept.
        var menu = await db.Items.AsNoTracking()
            .Where(x => fav.Contains(x.Id) && x.IsActive)
            .Select(x => new { x.Id, x.Name, x.SalePrice })
            .ToListAsync(ct);
        return fav
            .Select(d => menu.FirstOrDefault(x => x.Id == d))
            .Where(x => x != null)
            .Select(x => new MenuDish(x!.Id, x.Name, x.SalePrice,
                portions.TryGetValue(x.Id, out var p) ? p : null))
            .ToList();
    }

    // How many portions of each dish the stock on hand allows, by its active
    // bill of materials and the waste of each ingredient.
    private async Task<Dictionary<Guid, int>> StockPortions(
        IReadOnlyCollection<Guid> dishes, CancellationToken ct)
    {
        // Each ingredient needs quantity × (1 + waste/100) per portion. For example, 150 with 10%
        // waste needs 165, so 1000 on hand allows 6 portions. A dish's count is the smallest count
        // across its ingredients.
        var lines = await (from l in db.PartsListLines.AsNoTracking()
                join p in db.PartsLists.AsNoTracking() on l.ListId equals p.Id
                where p.IsActive && p.AutoIssue && dishes.Contains(p.ItemId)
                select new { Dish = p.ItemId, l.ItemId, l.Quantity, l.Waste })
            .ToListAsync(ct);
        var ingredients = lines.Select(x => x.ItemId).Distinct().ToList();
        var held = await db.StockBalances.AsNoTracking()
            .Where(x => ingredients.Contains(x.ItemId))
            .Select(x => new { x.ItemId, x.Quantity })
            .ToListAsync(ct);
        // Stock is summed across every balance row of an ingredient. An ingredient with no row
        // counts as zero.
        var stock = held.GroupBy(x => x.ItemId).ToDictionary(x => x.Key, x => x.Sum(y => y.Quantity));
        // A need of zero or less is skipped through int.MaxValue. If all of a dish's needs are
        // like that, the dish reports int.MaxValue. Negative stock is clamped to zero portions.
        return lines.GroupBy(x => x.Dish).ToDictionary(g => g.Key, g => (int)Math.Max(0, g.Min(
            x => x.Quantity * (1 + x.Waste / 100) <= 0 ? int.MaxValue
                : Math.Floor(stock.GetValueOrDefault(x.ItemId) / (x.Quantity * (1 + x.Waste / 100))))));
    }

    // Sends what the kitchen has not had yet, one ticket per station, and
    // marks those lines as sent.
    public async Task<IReadOnlyList<KitchenTicket>> Handle(SendToKitchen r, CancellationToken ct)
    {
        var o = await db.TableOrders.FirstOrDefaultAsync(x => x.Id == r.OrderId, ct)
                ?? throw new NotFoundException(PersianText.TableOrderNotFound);
        if (o.Status != TableOrderStatus.Open)
            throw new DomainException(PersianText.TableOrderNotOpen);

        var table = await db.DiningTables.AsNoTracking()
            .FirstAsync(x => x.Id == o.TableId, ct);
        // Tracked, because Sent is updated on these lines. Only lines with quantity above Sent are
        // pending.
        var pending = await db.TableOrderLines
            .Where(x => x.OrderId == o.Id && x.Quantity > x.Sent).ToListAsync(ct);
        if (pending.Count == 0)
            throw new DomainException(PersianText.TableOrderSentAlready);

        // An item's station comes from its custom fields, else from its category.
        var ids = pending.Select(x => x.ItemId).ToList();
        var items = await db.Items.AsNoTracking()
            .Where(x => ids.Contains(x.Id))
            .ToDictionaryAsync(x => x.Id, ct);
        var categories = await db.ItemCategories.AsNoTracking()
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        // The send time comes from the system clock in UTC, not from the injected clock.
        var sentAt = DateTime.UtcNow;
        string? Route(Item i)
        {
            // A non-empty string "kitchen" field in the custom-fields JSON names the station. Text
            // of two characters or fewer, or malformed JSON, falls through to the category.
            if (i.CustomFields.Length > 2)
            {
                try
                {
                    var d = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(i.CustomFields);
                    if (d?.GetValueOrDefault("kitchen") is { ValueKind: JsonValueKind.String } v
                        && v.GetString() is { Length: > 0 } k)
                        return k;
                }
                catch (JsonException) { }
            }
            // A category name becomes the key with a fixed character in front. An item with no
            // category, or an unknown one, returns null and goes to the general station.
            return i.CategoryId is { } c && categories.TryGetValue(c, out var n) ? "\uE2EB" + n : null;
        }
        var groups = pending.GroupBy(x => Route(items[x.ItemId]) ?? PersianText.KitchenGeneral
            );
        // Tickets are ordered by station key. Each line carries only the unsent amount, so 5
        // ordered with 2 sent prints 3.
        var tickets = groups.OrderBy(x => x.Key).Select(g => new KitchenTicket(
            g.Key, table.Name, table.Mode, sentAt,
            g.Select(x => new KitchenLine(x.Quantity - x.Sent, items[x.ItemId].Name, x.Notes))
                .ToList()
        )).ToList();
        // Lines are marked fully sent only after the tickets are built. If the save fails, the
        // exception propagates and no tickets are returned.
        foreach (var l in pending)
            l.Sent = l.Quantity;
        await db.SaveChangesAsync(ct);
        return tickets;
    }
}
