/*
 * Builds two read-only views of serial-numbered stock. One is a filtered, counted and paged list
 * of every serial. The other is the full story of one serial, gathered from stock movements,
 * invoices, installment plans, transfers, assemblies, service tickets and warranties. Both
 * handlers query with no tracking and do most filtering and grouping in memory after loading whole
 * tables. A serial counts as "in repair" when any of its tickets has a status outside
 * ClosedTickets, and that flag takes priority over the stored status in the story's state name.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

// کتابچهٔ سریال — تاریخچهٔ هر سریال از همهٔ ماژول‌ها (حرکت‌ها + گارانتی + تعمیر)
public sealed class SerialBook(AppDbContext db, SettingsStore settings) :
    IHandler<ListSerials, SerialList>, IHandler<GetSerialStory, SerialStory>
{
    // ── وضعیت → کلید —
    public static string KeyOf(SerialStatus status) => status switch
    {
        SerialStatus.InStock => "instock",
        SerialStatus.Sold => "sold",
        SerialStatus.Returned => "returned",
        SerialStatus.Assembled => "installed",
        SerialStatus.InRepair => "repair",
        _ => "other",
    };

    /// <summary>
    /// Besides every key KeyOf returns, this also knows "inrepair", which is set only by the
    /// open-ticket check in the story handler. Any unknown key gets the same name as "other".
    /// </summary>
    public static string NameOf(string key) => key switch
    {
        "instock" => "در انبار",
        "sold" => "فروخته شد",
        "inrepair" => "درگیر تعمیر",
        "returned" => "بازگشت",
        "installed" => "نصب در خودرو",
        "repair" => "در تعمیرگاه",
        _ => "سایر",
    };

    /// <summary>
    /// Fixes the display order of the state counts in the list. Keys with no matching rows are
    /// skipped, so the result keeps this order but may be shorter.
    /// </summary>
    private static readonly string[] StateOrder =
        ["instock", "sold", "inrepair", "repair", "returned", "installed", "other"];

    // تعمیرهای بسته = تحویل‌شده یا لغوشده؛ بقیه باز حساب می‌شوند
    private static readonly TicketStatus[] ClosedTickets = [
        TicketStatus.Delivered, TicketStatus.Cancelled];

    // ── فهرست سریال‌ها —
    public async Task<SerialList> Handle(ListSerials r, CancellationToken ct)
    {
        // The inner join drops serial rows whose item no longer exists. All serials are loaded,
        // and searching and paging happen afterwards in memory.
        var rows = await db.SerialNumbers.AsNoTracking()
            .Join(db.Items, s => s.ItemId, i => i.Id,
                (s, i) => new { s.ItemId, i.Name, s.Serial, s.Twin, s.Status, s.WarehouseId })
            .ToListAsync(ct);
        var warehouseNames = await db.Warehouses.AsNoTracking().ToDictionaryAsync(w => w.Id, w => w.Name, ct);
        // Latest reception date per serial over all tickets, open or closed. It becomes the row's
        // LastDate and drives the list's sort order. Serials without tickets get null.
        var serialDates = (await db.ServiceTickets.AsNoTracking()
                .Where(t => t.Serial != "")
                .GroupBy(t => t.Serial)
                .Select(g => new { Serial = g.Key, Date = g.Max(x => x.ReceivedOn) })
                .ToListAsync(ct))
            .ToDictionary(x => x.Serial, x => x.Date);
        // Serials that have at least one open ticket. A row is flagged when either its serial or
        // its twin appears here.
        var knownSerials = (await db.ServiceTickets.AsNoTracking()
                .Where(t => t.Serial != "" && !ClosedTickets.Contains(t.Status))
                .Select(t => t.Serial).ToListAsync(ct))
            .ToHashSet();

        var all = rows.Select(s => new SerialRow(
            s.ItemId, s.Name, s.Serial, s.Status,
            knownSerials.Contains(s.Serial) || (s.Twin.Length > 0 && knownSerials.Contains(s.Twin)),
            // انبار فقط برای سریالِ موجود در انبار
            s.WarehouseId is { } wid && s.Status == SerialStatus.InStock
                ? warehouseNames.GetValueOrDefault(wid, "") : "",
            serialDates.TryGetValue(s.Serial, out var last) ? last : null,
            s.Twin)).ToList();

        // Search narrows `all` itself, so the state and warehouse counts and both totals below
        // reflect the search. Serial and twin are compared against the upper-cased text, while the
        // item name uses the text as typed.
        var searchText = (r.Search ?? "").Trim();
        if (searchText.Length > 0)
            all = all
                .Where(s => s.Serial.Contains(searchText.ToUpperInvariant())
                            || s.Twin.Contains(searchText.ToUpperInvariant())
                            || s.ItemName.Contains(searchText))
                .ToList();

        // Compares warehouse names, not ids, and rows not in stock carry an empty name. With a
        // warehouse filter set, only in-stock serials match, and an unknown id matches no row.
        bool MatchesWarehouse(SerialRow s) =>
            r.WarehouseId is not { } wid || s.Warehouse == warehouseNames.GetValueOrDefault(wid);
        bool MatchesState(SerialRow s) => string.IsNullOrEmpty(r.State) || s.Key == r.State;

        // State counts apply only the warehouse filter, so each state shows how many rows it would
        // hold if selected.
        var serialCounts = all.Where(MatchesWarehouse).GroupBy(s => s.Key)
            .ToDictionary(g => g.Key, g => g.Count());
        var byState = StateOrder.Where(serialCounts.ContainsKey)
            .Select(k => new SerialCount(k, NameOf(k), serialCounts[k])).ToList();
        // Warehouse counts apply only the state filter and skip rows without a warehouse. Because
        // rows are grouped by name, two warehouses sharing a name both show the combined count.
        var warehouseCounts = all.Where(MatchesState).Where(s => s.Warehouse.Length > 0).GroupBy(s => s.Warehouse)
            .ToDictionary(g => g.Key, g => g.Count());
        var byWh = warehouseNames.Where(w => warehouseCounts.ContainsKey(w.Value))
            .Select(w => new SerialCount(w.Key.ToString(), w.Value, warehouseCounts[w.Value]))
            .OrderByDescending(x => x.Count).ToList();

        // Rows with no ticket date have a null LastDate, which sorts lowest, so they come last in
        // descending order and are then ordered by item name.
        var matching = all.Where(s => MatchesState(s) && MatchesWarehouse(s))
            .OrderByDescending(s => s.LastDate).ThenBy(s => s.ItemName)
            .ToList();
        // A page below 1 is treated as 1. For example, Page 3 with PageSize 20 skips 40 rows and
        // takes the next 20.
        var pageRows = matching.Skip((Math.Max(r.Page, 1) - 1) * r.PageSize).Take(r.PageSize).ToList();

        // Totals are the searched count, the count matching both filters, and the count matching
        // the state filter alone.
        return new SerialList(pageRows, byState, byWh, all.Count, matching.Count, all.Count(MatchesState));
    }

    // ── داستان یک سریال —
    public async Task<SerialStory> Handle(GetSerialStory r, CancellationToken ct)
    {
        // A null result means "not found", both for an empty cleaned serial and when nothing
        // references the serial.
        var serial = SerialLedger.Clean(r.Serial);
        if (serial.Length == 0) return null!;

        var row = await db.SerialNumbers.AsNoTracking().FirstOrDefaultAsync(s =>
            s.Serial == serial || s.Twin == serial, ct);
        // A lookup that hits the twin switches to the primary serial, so tickets, warranties and
        // movements are all queried by that value.
        if (row is not null) serial = row.Serial;
        var tickets = await db.ServiceTickets.AsNoTracking().Where(t => t.Serial == serial)
            .OrderBy(t => t.ReceivedOn).ToListAsync(ct);
        var warranty = await db.Warranties.AsNoTracking().Where(w => w.Serial == serial)
            .OrderByDescending(w => w.StartDate).FirstOrDefaultAsync(ct);
        if (row is null && tickets.Count == 0 && warranty is null) return null!;

        // Item id falls back from the serial row to the warranty to the first ticket with an item.
        // If none exists, Guid.Empty matches no item, and the name falls back to the device names
        // further below.
        var itemId = row?.ItemId ?? warranty?.ItemId ?? tickets.FirstOrDefault(t => t.ItemId is not null)?.ItemId ?? Guid.Empty;
        var item = await db.Items.AsNoTracking().FirstOrDefaultAsync(i => i.Id == itemId, ct);
        var parties = await db.Parties.AsNoTracking().ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        var whs = await db.Warehouses.AsNoTracking().ToDictionaryAsync(w => w.Id, w => w.Name, ct);

        var events = new List<SerialEvent>();
        // Holds the party of the most recent sale. A sale return clears it again.
        string? buyer = null;
        var unit = (await settings.Get<GeneralSettings>(ct)).DisplayUnit;
        var moves = await db.SerialMovements.AsNoTracking()
            .Where(m => m.Serial == serial && m.ItemId == itemId)
            .OrderBy(m => m.CreatedAt).ToListAsync(ct);
        // The same document-id set is used to look up invoices, transfers and installment plans. A
        // movement's document id may point to any of these.
        var movementDocumentIds = moves.Where(m => m.DocumentId is not null).Select(m => m.DocumentId!.Value).Distinct().ToList();
        var docs = await db.Invoices.AsNoTracking().Where(i => movementDocumentIds.Contains(i.Id))
            .ToDictionaryAsync(i => i.Id, ct);
        var documentLineIds = moves.Where(m => m.DocumentLineId is not null).Select(m => m.DocumentLineId!.Value).ToList();
        var linePrice = await db.InvoiceLines.AsNoTracking().Where(l => documentLineIds.Contains(l.Id))
            .ToDictionaryAsync(l => l.Id, l => l.UnitPrice, ct);
        var transfers = await db.StockTransfers.AsNoTracking().Where(t => movementDocumentIds.Contains(t.Id))
            .ToDictionaryAsync(t => t.Id, ct);
        var plans = await db.InstallmentPlans.AsNoTracking().Where(p => movementDocumentIds.Contains(p.InvoiceId))
            .ToDictionaryAsync(p => p.InvoiceId, ct);

        foreach (var m in moves)
        {
            // Missing line ids or unknown lines yield a price of 0.
            var line = m.DocumentLineId is { } lid ? linePrice.GetValueOrDefault(lid) : 0;
            var wh = whs.GetValueOrDefault(m.WarehouseId, "");
            var doc = m.DocumentId is { } did ? docs.GetValueOrDefault(did) : null;
            var partName = doc is null ? "" : parties.GetValueOrDefault(doc.PartyId, "");
            var docNo = doc?.Number ?? "";
            switch (m.Kind)
            {
                case StockMovementKind.Purchase:
                    events.Add(new(m.Date, "مشخصات", "خرید",
                        "فاکتور خرید " + docNo, "طرف حساب: " + partName + "، " + wh,
                        line, doc?.Id, null, null)); break;
                case StockMovementKind.Sale:
                {
                    var plan = doc is not null ? plans.GetValueOrDefault(doc.Id) : null;
                    buyer = partName;
                    events.Add(new(m.Date, "عملکرد", plan is null ? "فروش + گارانتی" : "فروش قسطی",
                        "فاکتور فروش " + docNo, "مشتری: " + partName, line, doc?.Id, null, null));
                    if (plan is not null)
                    {
                        // Sums the total paid on the plan. The plan's installments are then walked
                        // in sequence order until the running total exceeds that sum.
                        var limit = await db.InstallmentPayments.AsNoTracking().Where(p => p.PlanId == plan.Id)
                            .SumAsync(p => p.Amount, ct);
                        var chain = await db.Installments.AsNoTracking().Where(i => i.PlanId == plan.Id)
                            .OrderBy(i => i.Sequence).Select(i => i.Amount).ToListAsync(ct);
                        long runningTotal = 0;
                        // Counts only installments fully covered in order. For example, amounts
                        // 100, 100, 100 with 250 paid give 100 and 200 within the limit, then stop
                        // at 300, so 2 are paid and 50 is due. Overpayment makes the due amount 0
                        // rather than negative.
                        var stepsPaid = chain.TakeWhile(a => (runningTotal += a) <= limit).Count();
                        var due = Math.Max(0L, chain.Sum() - limit);
                        events.Add(new(m.Date, "مالی",
                            "طرح " + PersianText.Number(plan.Count) + " قسطی",
                            "طرح تقسیط " + plan.Number,
                            $"{PersianText.Number(stepsPaid)} از {PersianText.Number(plan.Count)} قسط پرداخت شده؛ مانده {Money.Format(due, unit) + " " + Money.UnitName(unit)}",
                            0, null, null, plan.Id));
                    }
                    break;
                }
                case StockMovementKind.SaleReturn:
                    buyer = null;
                    events.Add(new(m.Date, "برگشت", "باز‌خرید",
                        "سند باز‌خرید " + docNo, "طرف حساب: " + partName + "، " + wh,
                        line, doc?.Id, null, null)); break;
                case StockMovementKind.PurchaseReturn:
                    events.Add(new(m.Date, "برگشت", "بازگشت",
                        "سند برگشت " + docNo, "مشتری: " + partName,
                        line, doc?.Id, null, null)); break;
                case StockMovementKind.TransferIn:
                    // A transfer-in produces an event only when its transfer document is found.
                    // The source warehouse name comes from that document.
                    if (m.DocumentId is { } transferId && transfers.GetValueOrDefault(transferId) is { } tr)
                        events.Add(new(m.Date, "جابجایی", "انتقال به " + wh,
                            "شمارهٔ انتقال " + tr.Number,
                            whs.GetValueOrDefault(tr.FromWarehouseId, "") + " → " + wh,
                            0, null, null, null));
                    break;
                case StockMovementKind.Opening:
                    events.Add(new(m.Date, "مشخصات", "شروع",
                        "", wh, 0, null, null, null)); break;
                case StockMovementKind.Production:
                {
                    // مونتاژ خودرو: ورودی = خودروی ساخته‌شده، خروجی = قطعهٔ مصرف‌شده
                    var assemblyJob = m.DocumentId is { } documentId
                        ? await db.Assemblies.AsNoTracking().FirstOrDefaultAsync(a => a.Id == documentId, ct)
                        : null;
                    // Without an assembly record, the production movement is shown like a plain
                    // stock in/out.
                    if (assemblyJob is null)
                    {
                        events.Add(new(m.Date, "انبار", m.Incoming ? "ورود" : "خروج",
                            "", wh, 0, null, null, null));
                    }
                    else if (m.Incoming)
                    {
                        // The incoming side is the built vehicle. Its detail lists each part's
                        // role with its serials, and its amount is parts cost plus labor.
                        var roleBits = await db.AssemblyParts.AsNoTracking()
                            .Where(p => p.AssemblyId == assemblyJob.Id && p.Serials != "")
                            .Select(p => p.Role + " " + p.Serials).ToListAsync(ct);
                        events.Add(new(m.Date, "مشخصات", "ساخت خودرو", "مونتاژ شمارهٔ " + assemblyJob.Number,
                            roleBits.Count > 0 ? string.Join("، ", roleBits) : wh,
                            assemblyJob.PartsCost + assemblyJob.Labor, null, null, null));
                    }
                    else
                    {
                        // The outgoing side is a part consumed in the build. It shows the
                        // assembly's plate when one is set, otherwise the warehouse.
                        events.Add(new(m.Date, "جابجایی", "مصرف در ساخت خودرو", "مونتاژ شمارهٔ " + assemblyJob.Number,
                            assemblyJob.Serial.Length > 0 ? "پلاک " + assemblyJob.Serial : wh,
                            0, null, null, null));
                    }
                    break;
                }
                // Adjustments add nothing to the story.
                case StockMovementKind.Adjustment:
                    break;
                default:
                    events.Add(new(m.Date, "انبار", m.Incoming ? "ورود" : "خروج",
                        "", wh, 0, null, null, null));
                    break;
            }
        }

        foreach (var t in tickets)
        {
            // The problem text and the warranty marker are joined, and empty parts are dropped.
            events.Add(new(t.ReceivedOn, "خدمت", "پذیرش تعمیر",
                "کارت تعمیر " + t.Number,
                string.Join("، ", new[] { t.Problem, t.UnderWarranty ? "زیر گارانتی" : "" }.Where(x => x.Length > 0)),
                0, null, t.Id, null));
            // Delivery adds a second event. Its amount is 0 under warranty, otherwise labor plus
            // travel minus discount.
            if (t.DeliveredOn is { } delivered)
                events.Add(new(delivered, "خدمت", "تحویل تعمیر",
                    "کارت تعمیر " + t.Number, t.Diagnosis,
                    t.UnderWarranty ? 0 : t.LaborFee + t.TravelFee - t.Discount, null, t.Id, null));
        }

        var inRepair = tickets.Any(t => !ClosedTickets.Contains(t.Status));
        // A serial known only from tickets or a warranty has no row and is reported as sold.
        var status = row?.Status ?? SerialStatus.Sold;
        // The warranty's party fills the buyer when there was no sale or the last sale was
        // returned.
        if (buyer is null && warranty is not null)
            buyer = parties.GetValueOrDefault(warranty.PartyId);
        var stateKey = inRepair ? "inrepair" : KeyOf(status);
        var warehouse = row is not null && row.Status == SerialStatus.InStock && row.WarehouseId is { } rowWh
            ? whs.GetValueOrDefault(rowWh, "") : "";
        // Events are sorted by date. The sort is stable, so movement events stay ahead of ticket
        // events that share the same date.
        return new SerialStory(itemId, item?.Code ?? "",
            item?.Name ?? warranty?.DeviceName ?? tickets.FirstOrDefault()?.DeviceName ?? "",
            serial, status, NameOf(stateKey), inRepair, warehouse,
            buyer ?? "", warranty?.StartDate, warranty?.EndDate, warranty?.Provider ?? "",
            events.OrderBy(e => e.Date).ToList());
    }
}
