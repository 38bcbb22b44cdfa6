/*
 * Validates a serial entered for an item and lists an item's in-stock serials, both as read-only
 * database queries. CheckSerial cleans the input, applies IMEI length and Luhn checks to all-digit
 * serials, then finds the item's row by either its serial or its twin. Incoming requests (Leaving
 * false) pass only when the serial is not already in stock. Outgoing requests need a registered,
 * in-stock row, in the given warehouse if there is one. Rejections carry a Persian message, and
 * outgoing successes also return the warehouse name and twin.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>خواندنی‌های سریال: جست‌وجوی لحظه‌ای موجودی برای انتخاب سرشماره در فروش.</summary>
public sealed class SerialQueryHandlers(AppDbContext db, SettingsStore settings) :
    IHandler<ListSerialsInStock, IReadOnlyList<SerialInStock>>,
    IHandler<CheckSerial, SerialCheck>
{
    public async Task<SerialCheck> Handle(CheckSerial r, CancellationToken ct)
    {
        string serial = SerialLedger.Clean(r.Serial);
        if (serial.Length == 0)
            return new SerialCheck(false, serial, "سریال خالی است.", null, null);

        // تلفن همراه (غیرصنفی): IMEI باید دقیقاً ۱۵ رقم باشد
        bool digitsOnly = serial.All(char.IsAsciiDigit);
        var profile = await settings.Get<CompanyProfile>(ct);
        // The 15-digit rule applies only to phone companies, and serials with any non-digit
        // character skip both IMEI checks.
        if (digitsOnly && profile.Industry == Company.Industries.Phones && serial.Length != 15)
            return new SerialCheck(false, serial,
                $"IMEI باید ۱۵ رقم باشد ({PersianText.Number(serial.Length)} رقم وارد شده).", null, null);

        // بررسی رقم کنترل الگوریتم Luhn برای IMEI
        if (digitsOnly && serial.Length == 15 && !ImeiChecks(serial))
            return new SerialCheck(false, serial, "IMEI نامعتبر است (رقم کنترل غلط).", null, null);

        // Matches only this item's rows, against either the stored serial or its twin.
        var row = await db.SerialNumbers.AsNoTracking()
            .FirstOrDefaultAsync(s => s.ItemId == r.ItemId && (s.Serial == serial || s.Twin == serial), ct);

        // خروج: سریال اصلی ثبت‌شده به‌جای همتا
        if (r.Leaving && row is not null) serial = row.Serial;

        // ورود: سریال نباید برای کالای دیگری در انبار موجود باشد
        bool taken = !r.Leaving && row is null;
        // Checked only when entering a serial this item has no row for; the search spans all items
        // and counts only in-stock rows.
        if (taken)
            taken = await db.SerialNumbers.AsNoTracking()
                .AnyAsync(s => (s.Serial == serial || s.Twin == serial) && s.Status == SerialStatus.InStock, ct);
        if (taken)
            return new SerialCheck(false, serial, "این سریال برای کالای دیگری در انبار موجود است.", null, null);
        // On entry, an existing row for this item is rejected only while in stock; a sold or
        // otherwise moved serial may come back in.
        if (!r.Leaving)
            return row is not null && row.Status == SerialStatus.InStock
                ? new SerialCheck(false, serial, $"این سریال هم‌اکنون در انبار «{GetWarehouseName(row.WarehouseId)}» است.", null, null)
                : new SerialCheck(true, serial, null, null, null);

        // ======= خروج ================================
        if (row is null)
            return new SerialCheck(false, serial, "این سریال ثبت نشده است.", null, null);
        // فروخته‌شده: آخرین فاکتور خروج
        if (row.Status == SerialStatus.Sold)
        {
            // Takes the newest outgoing movement by CreatedAt that joins to an invoice. Movements
            // whose DocumentId is null or not an invoice id drop out of the join, which gives the
            // "no outgoing invoice" message.
            var inv = await (from m in db.SerialMovements.AsNoTracking()
                             join i in db.Invoices.AsNoTracking() on m.DocumentId equals (Guid?)i.Id
                             where m.ItemId == r.ItemId && m.Serial == serial && !m.Incoming
                             orderby m.CreatedAt descending select new { i.Number, i.Date })
                .FirstOrDefaultAsync(ct);
            string where = inv is not null
                ? $"؛ آخرین فاکتور: {PersianText.Digits(inv.Number)} به تاریخ {PersianText.Digits(Jalali.Format(inv.Date))}"
                : "؛ فاکتور خروج ثبت‌شده ندارد";
            return new SerialCheck(false, serial, $"این سریال قبلاً فروخته شده{where}.", null, null);
        }
        if (row.Status != SerialStatus.InStock)
            return new SerialCheck(false, serial, $"این سریال در وضعیت «{SerialLedger.StatusName(row.Status)}» است.", null, null);
        // فروش: سریال باید در همان انبار فاکتور باشد (اگر انبار پر باشد)
        if (r.WarehouseId is { } wh && row.WarehouseId != wh)
            return new SerialCheck(false, serial,
                $"این سریال در انبار «{GetWarehouseName(row.WarehouseId)}» است، نه در فاکتور.", null, null);
        // Success returns the warehouse name and twin, and the serial is the stored main one even
        // if the twin was typed.
        return new SerialCheck(true, serial, null, GetWarehouseName(row.WarehouseId), row.Twin);
    }

    private string? GetWarehouseName(Guid? warehouseId)
    {
        if (warehouseId is not { } id)
            return null;
        return db.Warehouses.AsNoTracking()
            .Where(w => w.Id == id)
            .Select(w => w.Name)
            .FirstOrDefault();
    }

    /// <summary>بررسی رقم کنترل IMEI به روش Luhn.</summary>
    public static bool ImeiChecks(string imei)
    {
        int sum = 0;
        for (int k = 0; k < imei.Length; k++)
        {
            // k counts from the rightmost digit, so the check digit (k = 0) is added as is.
            int d = imei[^(k + 1)] - '0';
            // Every second digit from the right is doubled and reduced by 9 when over 9; for
            // example, 7 becomes 14, then 5.
            if (k % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
            sum += d;
        }
        return sum % 10 == 0;
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyList<SerialInStock>> Handle(ListSerialsInStock r, CancellationToken ct)
    {
        // Rows without a warehouse are excluded, so each remaining row can match the warehouse
        // join below.
        var q = db.SerialNumbers.AsNoTracking()
            .Where(s => s.ItemId == r.ItemId && s.Status == SerialStatus.InStock && s.WarehouseId != null);
        if (r.WarehouseId is { } wh)
            q = q.Where(s => s.WarehouseId == wh);
        return await (from s in q
                      join w in db.Warehouses.AsNoTracking() on s.WarehouseId equals (Guid?)w.Id
                      orderby s.Serial
                      select new SerialInStock(s.Serial, w.Id, w.Name))
            .ToListAsync(ct);
    }
}
