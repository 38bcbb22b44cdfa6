/*
 * Classifies a scanned serial against the serial ledger and returns a verdict for opening
 * balances, transfers or, in any other mode, stock counting. Handle cleans the input and applies
 * digit-format checks that depend on the company profile. It then loads every serial row whose
 * Serial or Twin equals the input, with its item name. From those rows it picks an in-stock match
 * and a match preferring the requested item, and each mode turns them into Accepted, Rejected,
 * Found, Mismatch or Extra. LastHolderAsync writes the note for sold serials.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
namespace Soldalin.App.Inventory;
public sealed class SerialScanHandler(AppDbContext db, SettingsStore settings)
    : IHandler<ScanSerial, SerialScanResult>
{
    public async Task<SerialScanResult> Handle(ScanSerial r, CancellationToken ct)
    {
        var serial = SerialLedger.Clean(r.Serial);
        // Rejected captures the cleaned serial, so every rejection echoes what was looked up, with
        // no item or warehouse.
        SerialScanResult Rejected(string message) => new(ScanVerdict.Rejected, serial, null, "", message, "");
        if (serial.Length == 0)
            return Rejected("");
        // Only all-digit serials get the format checks below; any other character skips both.
        var digits = serial.All(char.IsAsciiDigit);
        var profile = await settings.Get<CompanyProfile>(ct);
        if (digits && profile.Industry == Company.Industries.Phones && serial.Length != 15)
            return Rejected($"برای صنعت خودرو سریال فقط می‌تواند شماره موتور ۱۵ رقمی باشد ({PersianText.Number(serial.Length)})");
        // A 15-digit serial that fails ImeiChecks is rejected before any database query runs.
        if (digits && serial.Length == 15 && !SerialQueryHandlers.ImeiChecks(serial))
            return Rejected("شماره IMEI نادرست است (رقم کنترل یا تاریخ تخصیص)");
        // Matching on Twin as well lets either number of a pair find the row; results then carry
        // the row's stored Serial rather than the scanned text.
        var name = await db.SerialNumbers.AsNoTracking()
            .Join(db.Items.AsNoTracking(), s => s.ItemId, i => i.Id,
                (s, i) => new { s, i })
            .Where(x => x.s.Serial == serial || x.s.Twin == serial)
            .Select(x => new { x.s.ItemId, x.s.Serial, x.s.Status, x.s.WarehouseId, x.i.Name })
            .ToListAsync(ct);
        var exact = name.FirstOrDefault(x => x.Status == SerialStatus.InStock);
        // Warehouse names are loaded once so WName can resolve several ids without more queries; a
        // null or unknown id becomes a dash.
        var warehouses = await db.Warehouses.AsNoTracking().ToDictionaryAsync(w => w.Id, w => w.Name, ct);
        string WName(Guid? id) => id is null ? "—" : warehouses.GetValueOrDefault(id.Value, "—");
        // With ItemId pinned, a row for that item wins, and if none exists the first row of any
        // item is used. With no rows the result is null.
        var other = name.FirstOrDefault(x => r.ItemId is not Guid pin || x.ItemId == pin)
                    ?? name.FirstOrDefault();
        switch (r.Mode)
        {
            case SerialScanMode.Opening:
            {
                if (r.ItemId is not Guid iid) return Rejected("کالا انتخاب نشده است");
                var it = await db.Items.AsNoTracking().Where(i => i.Id == iid)
                    .Select(i => new { i.Name, i.TrackSerial, i.Kind }).FirstOrDefaultAsync(ct)
                    ?? throw new NotFoundException("کالا یافت نشد");
                if (!it.TrackSerial || it.Kind != ItemKind.Goods)
                    return Rejected($"کالای «{it.Name}» تحت کنترل سریال نیست");
                if (exact is not null)
                    return Rejected($"حسابش در «{WName(exact.WarehouseId)}» برای «{exact.Name}» پیش از این باز شده است");
                // A sold serial cannot be opened again; the rejection names the invoice that sold
                // it.
                if (other is not null && other.Status == SerialStatus.Sold)
                    return Rejected(await LastHolderAsync(other.ItemId, other.Serial, ct));
                // Uses the stored serial when a row that is not sold exists, otherwise the cleaned
                // input.
                return new(ScanVerdict.Accepted, other?.Serial ?? serial, iid, it.Name, "", "");
            }
            case SerialScanMode.Transfer:
                // A transfer accepts only an in-stock serial that sits in the source warehouse
                // given by r.WarehouseId.
                if (exact is not null)
                {
                    if (exact.WarehouseId != r.WarehouseId)
                        return Rejected($"این سریال در انبار «{WName(exact.WarehouseId)}» است، نه انبار مبدأ");
                    return new SerialScanResult(ScanVerdict.Accepted, exact.Serial, exact.ItemId, exact.Name, "", WName(exact.WarehouseId));
                }
                if (other is null) return Rejected("مولفه‌ای با این شماره در حسابداری تعریف نشده است");
                if (other.Status != SerialStatus.Sold)
                    return Rejected($"مولفه «{SerialLedger.StatusName(other.Status)}» است و در هیچ انباری موجود نیست");
                return Rejected(await LastHolderAsync(other.ItemId, other.Serial, ct));
        }
        // Counting: an in-stock row gives Found in the counted warehouse and Mismatch elsewhere.
        if (exact is not null)
            return exact.WarehouseId == r.WarehouseId
                ? new SerialScanResult(ScanVerdict.Found, exact.Serial, exact.ItemId, exact.Name, "", WName(exact.WarehouseId))
                : new SerialScanResult(ScanVerdict.Mismatch, exact.Serial, exact.ItemId, exact.Name,
                    $"این سریال در انبار «{WName(exact.WarehouseId)}» است", WName(exact.WarehouseId));
        // A known serial with no in-stock row is a Mismatch whose note names the selling invoice
        // or the row's status.
        if (other is not null)
        {
            var note = other.Status == SerialStatus.Sold
                ? await LastHolderAsync(other.ItemId, other.Serial, ct)
                : $"این شماره «{SerialLedger.StatusName(other.Status)}» است و در هیچ انباری موجود نیست";
            return new SerialScanResult(ScanVerdict.Mismatch, other.Serial, other.ItemId, other.Name, note, "");
        }
        // An unknown serial is Extra; if an item is chosen it must track serials, or the scan is
        // rejected.
        if (r.ItemId is not Guid itemId)
            return new SerialScanResult(ScanVerdict.Extra, serial, null, "",
                "این شماره در هیچ اسناد این مجموعه موجود نیست و اضافه‌آمد محسوب می‌شود", "");
        var itemName = await db.Items.AsNoTracking().Where(i => i.Id == itemId && i.TrackSerial).Select(i => i.Name).FirstOrDefaultAsync(ct);
        return itemName is null
            ? Rejected("کالای انتخاب‌شده تحت کنترل سریال نیست")
            : new SerialScanResult(ScanVerdict.Extra, serial, itemId, itemName,
                "این شماره ایجاد حساب می‌شود و در شمارش وارد می‌گردد", "");
    }
    private async Task<string> LastHolderAsync(Guid item, string serial, CancellationToken ct)
    {
        // The inner join drops movements with no invoice, and the latest outgoing one by CreatedAt
        // wins; if none is found, a generic-document label is returned.
        var inv = await db.SerialMovements.AsNoTracking()
            .Join(db.Invoices.AsNoTracking(), m => m.DocumentId, i => (Guid?)i.Id,
                (m, i) => new { m, i })
            .Where(x => x.m.ItemId == item && x.m.Serial == serial && !x.m.Incoming)
            .OrderByDescending(x => x.m.CreatedAt)
            .Select(x => new { x.i.Number, x.i.Date })
            .FirstOrDefaultAsync(ct);
        return inv is null ? "سند عمومی"
            : $"سند شماره {PersianText.Digits(inv.Number)} — {PersianText.Digits(Jalali.Format(inv.Date))}";
    }
}
