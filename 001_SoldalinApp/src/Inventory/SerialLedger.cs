/*
 * Keeps serial numbers and their movement journal in line with stock documents through the
 * database context passed to the constructor. The static helpers normalize, split and check serial
 * text from document lines before In, Out and Move touch the database. Those three map a twin
 * serial to its main serial, check where the serial currently sits, update its SerialNumber row
 * and add SerialMovement rows through Record, but never call SaveChanges, so the caller must save.
 * Undo deletes a document's movements and saves, then Rebuild recomputes each affected
 * SerialNumber from the movements that remain.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>
/// شماره سریال‌ها و دفتر حرکت آنها.
/// </summary>
public sealed class SerialLedger(AppDbContext db)
{
    /// <summary>
    /// Latin and Arabic-script commas and semicolons plus whitespace all separate serials, so a
    /// single serial can never contain a space.
    /// </summary>
    private static readonly char[] separators = [',', '،', ';', '؛', '\n', '\r', '\t', ' '];

    /// <summary>شکل استاندارد برای مقایسه و ذخیره.</summary>
    public static string Normalize(string serial) => PersianText.LatinDigits(serial).Trim().ToUpperInvariant();

    /// <summary>
    /// اگر سریال پس از پاکسازی فقط رقم باشد همان رقم‌ها، وگرنه شکل نیمه‌پاکسازی‌شده را برمی‌گرداند.
    /// </summary>
    public static string Clean(string serial)
    {
        // The Arabic-Indic zero is stripped first; the Persian zero is stripped only for the
        // all-digits test, so a mixed serial keeps its Persian zeros.
        var cleaned = Normalize(serial).Replace("٠", "");
        var digits = cleaned.Replace("۰", "");
        return digits.Length > 0 && digits.All(char.IsAsciiDigit) ? digits : cleaned;
    }

    /// <summary>
    /// Splits at the first slash only: "A1/B2" gives ("A1", "B2"), "A1" gives ("A1", ""), and
    /// "A/B/C" gives ("A", "B/C").
    /// </summary>
    public static (string Body, string Side) Pair(string token)
    {
        var parts = token.Split('/', 2, StringSplitOptions.TrimEntries);
        return (parts[0], parts.Length > 1 ? parts[1] : "");
    }

    /// <summary>
    /// Empty pieces are dropped both after splitting and after Normalize, so text made only of
    /// separators yields an empty list.
    /// </summary>
    public static List<string> Parse(string text) =>
        [.. text.Split(separators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(Normalize).Where(s => s.Length > 0)];

    /// <summary>
    /// The joiner is an Arabic comma plus a space, and both are separators, so Parse reads the
    /// joined text back into the same list.
    /// </summary>
    public static string Join(IEnumerable<string> serials) => string.Join("، ", serials);

    /// <summary>
    /// تعداد سریال‌های هر ردیف باید با مقدار آن برابر باشد و هر سریال یک‌بار بیاید.
    /// </summary>
    public static List<string> ForLine(string itemName, string text, decimal quantity)
    {
        var serials = Parse(text);
        // All three conditions must hold. Quantity 2.5 fails the integer test, and "X1 X1" against
        // quantity 2 fails the distinct test.
        if (quantity != decimal.Truncate(quantity) || serials.Count != quantity || serials.Distinct().Count() != serials.Count)
            throw new DomainException($"کالای «{itemName}» در این سند {PersianText.Number(quantity, 3)} عدد است و سریالی که فهرست شده باید به همین تعداد و هر کدام یک‌بار باشد", LogEvents.Domain);
        return serials;
    }

    /// <summary>
    /// یک سند نباید شماره‌ای را دوبار پیشنهاد دهد. ردیف‌های یک سند را با هم می‌سنجد، نه با وضعیت دفتر کل.
    /// </summary>
    public static void NoRepeats(IEnumerable<string> serials)
    {
        // Grouping is ordinal and case-sensitive, so callers should pass normalized serials. Only
        // the first repeated value found is reported.
        var repeated = serials.GroupBy(s => s).FirstOrDefault(g => g.Count() > 1);
        if (repeated != null)
            throw new DomainException($"شماره سریال «{repeated.Key}» در این سند بیش از یکبار فهرست شده", LogEvents.Domain);
    }

    /// <summary>
    /// The fallback label covers every status not listed, including Assembled and Missing, which
    /// StatusAfter can produce.
    /// </summary>
    public static string StatusName(SerialStatus status) => status switch
    {
        SerialStatus.InStock => "در انبار",
        SerialStatus.Sold => "فروخته شده",
        SerialStatus.InRepair => "در حال تعمیر",
        SerialStatus.Defective => "خسارت دیده",
        SerialStatus.Returned => "تعویض شده",
        _ => "معیوب",
    };

    /// <summary>
    /// ورود سریال به انبار: اگر همین سریال یا جفتش هم‌اکنون در موجودی باشد رد می‌شود؛ سریالی که
    /// پیش از این دیده نشده ساخته می‌شود و همان که دوباره دیده شده زنده می‌شود.
    /// </summary>
    public async Task In(Guid itemId, string serial, Guid warehouseId, DateOnly date, StockMovementKind kind, Guid? documentId, Guid? lineId, CancellationToken ct)
    {
        // A "body/twin" token carries both halves of a pair. Resolving the body lets either
        // scanned half reach the row stored under the main serial.
        var (body, twin) = Pair(serial);
        serial = await ResolveSerial(itemId, body, ct);
        // The lookup covers every item, and either the serial or the twin may match either stored
        // field. A hit on another item is reported with that item's name.
        var holder = await db.SerialNumbers.AsNoTracking()
            .Where(s => (s.Serial == serial || s.Twin == serial || (twin != "" && (s.Serial == twin || s.Twin == twin))) && s.Status == SerialStatus.InStock)
            .Select(s => new { s.ItemId, s.WarehouseId }).FirstOrDefaultAsync(ct);
        if (holder != null)
        {
            var warehouse = await WarehouseName(holder.WarehouseId, ct);
            if (holder.ItemId == itemId)
                throw new DomainException($"شماره سریال «{serial}» هم‌اکنون در انبار «{warehouse}» موجود است", LogEvents.Domain);
            throw new DomainException($"شماره سریال «{serial}» برای کالای «{await ItemName(holder.ItemId, ct)}» در انبار «{warehouse}» موجود است", LogEvents.Domain);
        }

        // The row is found by item and main serial whatever its status, so a serial that was sold
        // and comes back reuses its row instead of duplicating it.
        var existing = await db.SerialNumbers.FirstOrDefaultAsync(s => s.ItemId == itemId && s.Serial == serial, ct);
        existing ??= db.SerialNumbers.Add(new SerialNumber { ItemId = itemId, Serial = serial }).Entity;
        existing.Status = SerialStatus.InStock;
        existing.WarehouseId = warehouseId;
        // An empty twin leaves any previously stored twin in place.
        if (twin.Length > 0) existing.Twin = twin;
        if (kind == StockMovementKind.Purchase) existing.PurchaseLineId = lineId;
        Record(itemId, serial, warehouseId, date, kind, true, documentId, lineId);
    }

    /// <summary>
    /// خروج سریال از انبار؛ سریال باید برای همین کالا در همین انبار موجود باشد.
    /// </summary>
    public async Task Out(Guid itemId, string itemName, string serial, Guid warehouseId, DateOnly date, StockMovementKind kind, Guid? documentId, Guid? lineId, CancellationToken ct)
    {
        // Any twin half after the slash is ignored on the way out.
        serial = await ResolveSerial(itemId, Pair(serial).Body, ct);
        var existing = await LoadSerialNumber(itemId, itemName, serial, warehouseId, ct);
        // The serial leaves stock entirely, so its warehouse is cleared. The outgoing movement
        // still records the source warehouse.
        existing.Status = StatusAfter(kind);
        existing.WarehouseId = null;
        if (kind == StockMovementKind.Sale) existing.SaleLineId = lineId;
        Record(itemId, serial, warehouseId, date, kind, false, documentId, lineId);
    }

    /// <summary>
    /// The status stays InStock and only the warehouse changes. The out movement is recorded before
    /// the in movement, and Rebuild's Incoming tiebreak keeps the incoming one last.
    /// </summary>
    public async Task Move(Guid itemId, string itemName, string serial, Guid from, Guid to, DateOnly date, Guid documentId, Guid? lineId, CancellationToken ct)
    {
        serial = await ResolveSerial(itemId, Pair(serial).Body, ct);
        var existing = await LoadSerialNumber(itemId, itemName, serial, from, ct);
        existing.WarehouseId = to;
        Record(itemId, serial, from, date, StockMovementKind.TransferOut, false, documentId, lineId);
        Record(itemId, serial, to, date, StockMovementKind.TransferIn, true, documentId, lineId);
    }

    /// <summary>
    /// برگرداندن همهٔ حرکت‌های یک سند. اگر سریالی پس از آن در سند دیگری به کار رفته باشد رد می‌شود.
    /// </summary>
    public async Task Undo(Guid documentId, CancellationToken ct)
    {
        // These movements are loaded tracked so RemoveRange can delete them. A document with no
        // serial movements returns without saving.
        var movements = await db.SerialMovements.Where(m => m.DocumentId == documentId).ToListAsync(ct);
        if (movements.Count == 0) return;
        var serials = movements.Select(m => m.Serial).Distinct().ToList();
        // The check matches by serial text alone, across all items.
        var later = await db.SerialMovements.AsNoTracking().Where(m => serials.Contains(m.Serial) && m.DocumentId != documentId).ToListAsync(ct);
        foreach (var serial in serials)
        {
            // The cutoff is this document's earliest movement for the serial. Any other document's
            // movement created after it blocks the undo, and the first blocked serial throws
            // before anything is removed.
            var created = movements.Where(m => m.Serial == serial).Min(m => m.CreatedAt);
            var next = later.Where(m => m.Serial == serial && m.CreatedAt > created).OrderBy(m => m.CreatedAt).FirstOrDefault();
            if (next is null) continue;
            throw new DomainException($"شماره سریال «{serial}» پس از این سند در «{await DescribeMovement(next, ct)}» به کار رفته و برگرداندن این سند ممکن نیست", LogEvents.Domain);
        }

        db.SerialMovements.RemoveRange(movements);
        // The deletions are saved before rebuilding so that Rebuild's queries no longer see them.
        // The Rebuild changes themselves are left for the caller to save.
        await db.SaveChangesAsync(ct);
        foreach (var (itemId, serial) in movements.Select(m => (m.ItemId, m.Serial)).Distinct())
            await Rebuild(itemId, serial, ct);
    }

    /// <summary>
    /// وضعیت و انبار جاری هر سریال را از روی خود حرکت‌هایش بازسازی می‌کند؛ دیگر چیزی
    /// به سند آخر وابسته نمی‌ماند و اثر یک سند برگشته کاملاً پاکسازی می‌شود.
    /// </summary>
    private async Task Rebuild(Guid itemId, string serial, CancellationToken ct)
    {
        // Sorting by CreatedAt, then Incoming, puts false before true on a tie, so a transfer's
        // incoming half counts as the latest movement.
        var movements = (await db.SerialMovements.AsNoTracking()
            .Where(m => m.ItemId == itemId && m.Serial == serial).ToListAsync(ct))
            .OrderBy(m => m.CreatedAt).ThenBy(m => m.Incoming).ToList();
        var existing = await db.SerialNumbers.FirstOrDefaultAsync(s => s.ItemId == itemId && s.Serial == serial, ct);
        if (movements.Count == 0)
        {
            // With no movements left, the serial row itself is deleted.
            if (existing != null) db.SerialNumbers.Remove(existing);
            return;
        }

        existing ??= db.SerialNumbers.Add(new SerialNumber { ItemId = itemId, Serial = serial }).Entity;
        var last = movements[^1];
        // Example: Purchase into W1, then Sale gives Sold with no warehouse. Undoing the sale
        // leaves only the purchase, which gives InStock in W1 with SaleLineId null. The stored
        // twin is not touched.
        existing.Status = last.Incoming ? SerialStatus.InStock : StatusAfter(last.Kind);
        existing.WarehouseId = last.Incoming ? last.WarehouseId : null;
        existing.PurchaseLineId = movements.LastOrDefault(m => m.Incoming && m.Kind == StockMovementKind.Purchase)?.DocumentLineId;
        existing.SaleLineId = movements.LastOrDefault(m => !m.Incoming && m.Kind == StockMovementKind.Sale)?.DocumentLineId;
    }

    private async Task<SerialNumber> LoadSerialNumber(Guid itemId, string itemName, string serial, Guid warehouseId, CancellationToken ct)
    {
        var existing = await db.SerialNumbers.FirstOrDefaultAsync(s => s.ItemId == itemId && s.Serial == serial && s.Status == SerialStatus.InStock, ct);
        if (existing == null)
        {
            // Rows are ordered by the Status enum's underlying value. An in-stock match here must
            // belong to another item, because the query above already covers this item.
            var other = await db.SerialNumbers.AsNoTracking().Where(s => s.Serial == serial).OrderBy(s => s.Status).FirstOrDefaultAsync(ct);
            if (other != null && other.Status == SerialStatus.InStock)
                throw new DomainException($"شماره سریال «{serial}» برای کالای «{await ItemName(other.ItemId, ct)}» ثبت شده نه کالای «{itemName}»", LogEvents.Domain);
            // A row of another item that is not in stock falls through to the not-found message.
            if (other != null && other.ItemId == itemId)
                throw new DomainException($"شماره سریال «{serial}» در وضعیت «{StatusName(other.Status)}» است و نمی‌توان آن را جزو موجودی قابل فروش به‌حساب آورد", LogEvents.Domain);
            throw new DomainException($"شماره سریال «{serial}» در دفتر کل موجودی هیچ کالایی یافت نشد", LogEvents.Domain);
        }

        // A serial in stock for this item but held in a different warehouse is rejected with that
        // warehouse's name.
        if (existing.WarehouseId != warehouseId)
            throw new DomainException($"شماره سریال «{serial}» برای انبار «{await WarehouseName(existing.WarehouseId, ct)}» ثبت شده", LogEvents.Domain);
        return existing;
    }

    private async Task<string> DescribeMovement(SerialMovement movement, CancellationToken ct)
    {
        // The document id is tried as an invoice, then a transfer, then a stock count. Opening
        // balances usually have no matching document.
        if (movement.DocumentId is not Guid documentId) return "سند نامشخص";
        var invoice = await db.Invoices.AsNoTracking().Where(i => i.Id == documentId).Select(i => new { i.Kind, i.Number }).FirstOrDefaultAsync(ct);
        if (invoice != null) return InvoiceKinds.Title(invoice.Kind) + " " + invoice.Number;
        var transfer = await db.StockTransfers.AsNoTracking().Where(t => t.Id == documentId).Select(t => t.Number).FirstOrDefaultAsync(ct);
        if (transfer != null) return "انتقال " + transfer;
        var count = await db.StockCounts.AsNoTracking().Where(c => c.Id == documentId).Select(c => c.Number).FirstOrDefaultAsync(ct);
        if (count != null) return "انبارگردانی " + count;
        return movement.Kind == StockMovementKind.Opening ? "موجودی اول دوره" : "سند نامشخص";
    }

    /// <summary>
    /// Returns an empty string when the item is missing.
    /// </summary>
    private async Task<string> ItemName(Guid id, CancellationToken ct) =>
        await db.Items.AsNoTracking().Where(i => i.Id == id).Select(i => i.Name).FirstOrDefaultAsync(ct) ?? "";

    /// <summary>
    /// If any row of this item stores the value as its Twin, that row's main Serial is returned;
    /// otherwise the value comes back unchanged.
    /// </summary>
    private async Task<string> ResolveSerial(Guid itemId, string twinSerial, CancellationToken ct)
    {
        var twin = await db.SerialNumbers.AsNoTracking()
            .Where(s => s.ItemId == itemId && s.Twin == twinSerial)
            .Select(s => s.Serial).FirstOrDefaultAsync(ct);
        return twin ?? twinSerial;
    }

    /// <summary>
    /// A null id or a missing warehouse both show as a dash.
    /// </summary>
    private async Task<string> WarehouseName(Guid? id, CancellationToken ct) =>
        id is null ? "—" : await db.Warehouses.AsNoTracking().Where(w => w.Id == id).Select(w => w.Name).FirstOrDefaultAsync(ct) ?? "—";

    /// <summary>
    /// Any outgoing kind not listed, for example a transfer, maps to Defective.
    /// </summary>
    private static SerialStatus StatusAfter(StockMovementKind kind) => kind switch
    {
        StockMovementKind.Sale => SerialStatus.Sold,
        StockMovementKind.Service => SerialStatus.InRepair,
        StockMovementKind.Waste => SerialStatus.Defective,
        StockMovementKind.PurchaseReturn => SerialStatus.Returned,
        StockMovementKind.Production => SerialStatus.Assembled,
        StockMovementKind.Adjustment => SerialStatus.Missing,
        _ => SerialStatus.Defective,
    };

    /// <summary>
    /// Adds the movement only as pending; nothing is saved here. Undo and Rebuild order movements
    /// by CreatedAt, not by this business Date.
    /// </summary>
    private void Record(Guid itemId, string serial, Guid warehouseId, DateOnly date, StockMovementKind kind, bool incoming, Guid? documentId, Guid? documentLineId) =>
        db.SerialMovements.Add(new SerialMovement { ItemId = itemId, Serial = serial, WarehouseId = warehouseId, Date = date, Kind = kind, Incoming = incoming, DocumentId = documentId, DocumentLineId = documentLineId });
}
