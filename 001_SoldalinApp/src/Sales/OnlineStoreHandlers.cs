/*
 * Serves the admin panel for the online store: it reads store settings, local settings, lookup
 * names and per-status order counts into one view, pages and details incoming store orders, issues
 * a new store key, and requeues or dismisses orders. List and detail views share `Rows`, which
 * adds each order's invoice number and a single error message. An error can come from the order
 * itself or from its unhandled events. Retry and dismiss change the order and its open events
 * together in one `SaveChangesAsync`.
 */
using Soldalin.App.Company;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Sales;

/// <summary>
/// پنل مدیریت فروشگاه آنلاین: پیکربندی، صف سفارش‌های ورودی و خطاهای ثبت.
/// </summary>
public sealed class OnlineStoreHandlers(
    AppDbContext db,
    SettingsStore settings,
    LocalSettingsStore local,
    LicenseManager license,
    IClock clock)
    : IHandler<GetOnlineStore, OnlineStoreView>,
        IHandler<ListStoreOrders, PagedResult<StoreOrderRow>>,
        IHandler<GetStoreOrder, StoreOrderView>,
        IHandler<NewStoreKey, string>,
        IHandler<RetryStoreOrder, Done>,
        IHandler<DismissStoreOrder, Done>
{
    /// <summary>مسیر بستهٔ پلاگین فروشگاه، نسبت به ریشهٔ وب.</summary>
    public const string PluginPath = "/store/plugin.zip";

    /// <summary>
    /// Names are looked up from the configured ids. Any id that is unset or not found gives an
    /// empty name, except the warehouse, which falls back to another warehouse.
    /// </summary>
    public async Task<OnlineStoreView> Handle(GetOnlineStore r, CancellationToken ct)
    {
        var cfg = await settings.Get<OnlineStoreSettings>(ct);
        // The trailing slash is trimmed so the appended path gets exactly one separator. An unset
        // host gives an empty plugin URL.
        var host = ((await local.Get("store-listing-host", ct)) ?? "").TrimEnd('/');
        var warehouse = cfg.WarehouseId is { } wid
            ? await db.Warehouses.Where(w => w.Id == wid).Select(w => w.Name).FirstOrDefaultAsync(ct)
            : null;
        // Sorting `IsDefault` descending puts the default warehouse first, so it is used when no
        // warehouse is configured or the configured one no longer exists. The name is empty only
        // when there are no warehouses at all.
        warehouse ??= await db.Warehouses.OrderByDescending(w => w.IsDefault).Select(w => w.Name).FirstOrDefaultAsync(ct) ?? "";
        var priceList = cfg.PriceListId is { } pid
            ? await db.PriceLists.Where(p => p.Id == pid).Select(p => p.Name).FirstOrDefaultAsync(ct) ?? "" : "";
        var cash = cfg.CashAccountId is { } cid
            ? await db.CashAccounts.Where(a => a.Id == cid).Select(a => a.Name).FirstOrDefaultAsync(ct) ?? "" : "";

        var byStatus = await db.StoreOrders.GroupBy(o => o.Status)
            .Select(g => new { g.Key, Count = g.Count() }).ToListAsync(ct);
        // A status with no orders has no group and counts as 0. The total is the sum of all
        // groups.
        int Cnt(StoreOrderStatus st) => byStatus.FirstOrDefault(x => x.Key == st)?.Count ?? 0;
        var counts = new StoreOrderCounts(
            byStatus.Sum(x => x.Count), Cnt(StoreOrderStatus.Waiting), Cnt(StoreOrderStatus.Booked),
            Cnt(StoreOrderStatus.Refused), Cnt(StoreOrderStatus.Cancelled));

        // فعال بودن ماژول در لایسنس
        var licensed = license.HasModule(Modules.OnlineStore);

        // زمان آخرین همگام‌سازی فهرست کالاها
        var lastSyncRaw = await local.Get("store-listing-last-sync", ct);
        // A missing or unparsable timestamp gives null. `RoundtripKind` keeps the stored UTC or
        // local kind instead of converting it.
        var lastListingSync = DateTime.TryParse(lastSyncRaw, null, System.Globalization.DateTimeStyles.RoundtripKind, out var ls) ? ls : (DateTime?)null;
        var listed = await db.StoreListings.CountAsync(l => l.Listed, ct);

        return new OnlineStoreView(
            licensed,
            cfg.Enabled,
            cfg.KeyHint,
            cfg.KeyCreatedAt,
            host,
            host == "" ? "" : host + PluginPath,
            cfg.SkuField,
            warehouse,
            priceList,
            cash,
            listed,
            lastListingSync,
            counts);
    }

    /// <summary>
    /// The total is counted on the filtered query before paging, so it is the number of matching
    /// orders, not the page size.
    /// </summary>
    public async Task<PagedResult<StoreOrderRow>> Handle(ListStoreOrders r, CancellationToken ct)
    {
        var q = db.StoreOrders.AsNoTracking();
        if (r.Status is { } st) q = q.Where(o => o.Status == st);

        var total = await q.CountAsync(ct);
        // A page below 1 is treated as 1. For example, page 3 with a page size of 20 skips 40
        // rows. `SiteOrderId` breaks ties between orders with equal dates, so page boundaries stay
        // stable.
        var page = await q.OrderByDescending(o => o.Date).ThenByDescending(o => o.SiteOrderId)
            .Skip((Math.Max(1, r.Page) - 1) * r.PageSize).Take(r.PageSize).ToListAsync(ct);

        return new PagedResult<StoreOrderRow>(await Rows(page, ct), total);
    }

    /// <summary>
    /// Two batched queries serve the whole page: one fetches invoice numbers and one fetches open
    /// event errors. This avoids querying per order.
    /// </summary>
    private async Task<List<StoreOrderRow>> Rows(IReadOnlyList<StoreOrder> page, CancellationToken ct)
    {
        var invoiceIds = page.Where(o => o.InvoiceId != null).Select(o => o.InvoiceId!.Value).ToList();
        var invoices = await db.Invoices.AsNoTracking().Where(i => invoiceIds.Contains(i.Id))
            .ToDictionaryAsync(i => i.Id, i => i.Number, ct);

        var ids = page.Select(o => o.Id).ToList();
        var events = await db.StoreOrderEvents.AsNoTracking()
            .Where(e => ids.Contains(e.OrderId) && !e.Handled && e.Error != "")
            .ToListAsync(ct);
        // Keeps one error per order, taken from the first matching event the query returned.
        var lastError = events.GroupBy(e => e.OrderId).ToDictionary(g => g.Key, g => g.First().Error);

        return page.Select(o => new StoreOrderRow(
                o.Id, o.Number, o.Date, o.CustomerName, o.Mobile, o.Total, o.Paid, o.Status,
                o.InvoiceId is { } iid ? invoices.GetValueOrDefault(iid, "") : "",
                o.InvoiceId,
                o.Error != "" ? o.Error : lastError.GetValueOrDefault(o.Id, "")))
            .ToList();
    }

    public async Task<StoreOrderView> Handle(GetStoreOrder r, CancellationToken ct)
    {
        var order = await db.StoreOrders.AsNoTracking().FirstOrDefaultAsync(o => o.Id == r.Id, ct)
            ?? throw new NotFoundException();

        var cfg = await settings.Get<OnlineStoreSettings>(ct);
        var lines = StoreOrderBooker.Lines(order);

        // نگاشت کد کالاها برای نمایش بازرسی
        var items = await db.Items.AsNoTracking()
            .Where(i => i.Kind == ItemKind.Goods)
            .Select(i => new { i.Name, i.Code, i.Barcode })
            .ToListAsync(ct);
        // Keys are the canonical form of the field picked by `SkuField`. Items whose key is empty
        // are left out, and when several items share a key, the first item's name is used.
        var nameByCode = items.Where(i =>
            StoreCatalog.Canon(cfg.SkuField == "code" ? i.Barcode : i.Code) != "")
            .GroupBy(i => StoreCatalog.Canon(cfg.SkuField == "code" ? i.Barcode : i.Code))
            .ToDictionary(g => g.Key, g => g.First().Name);

        string invoiceNumber = order.ReturnInvoiceId is { } inv
            ? await db.Invoices.AsNoTracking().Where(i => i.Id == inv).Select(i => i.Number).FirstOrDefaultAsync(ct) ?? ""
            : "";

        var events = await db.StoreOrderEvents.AsNoTracking()
            .Where(e => e.OrderId == order.Id && !e.Handled && e.Error != "")
            .Select(e => e.Error).ToListAsync(ct);
        // The order's own error goes first, ahead of the event errors.
        if (order.Error != "") events.Insert(0, order.Error);

        // Reuses `Rows` with a one-order list, so the detail header shows the same invoice number
        // and error as the list row.
        var row = (await Rows([order], ct))[0];
        return new StoreOrderView(
            row, order.Email, order.Address, order.PostalCode, order.PaymentMethod, order.Reference,
            order.Note, order.Shipping,
            lines.Select(l => new StoreOrderLineView(
                l.Sku, l.Name, l.Quantity, l.UnitPrice, l.Discount, l.Tax,
                nameByCode.GetValueOrDefault(StoreCatalog.Canon(l.Sku), ""))).ToList(),
            invoiceNumber, order.ReturnInvoiceId, events);
    }

    public async Task<string> Handle(NewStoreKey r, CancellationToken ct)
    {
        // Without a tenant id nothing is generated or saved.
        var tenant = license.TenantId
            ?? throw new DomainException("شناسهٔ شرکت مشخص نیست — یک بار همگام‌سازی کنید.", "no-tenant");
        var (raw, hash, hint) = StoreKey.New(tenant);

        var cfg = await settings.Get<OnlineStoreSettings>(ct);
        // Issuing a key also switches the store on and replaces any earlier hash, hint and
        // creation time.
        cfg.Enabled = true;
        cfg.KeyHash = hash;
        cfg.KeyHint = hint;
        cfg.KeyCreatedAt = clock.UtcNow;
        await settings.Save(cfg, ct);
        await db.SaveChangesAsync(ct);
        // Only the hash and hint are kept in settings. The raw key exists only in this return
        // value.
        return raw;
    }

    public async Task<Done> Handle(RetryStoreOrder r, CancellationToken ct)
    {
        var order = await db.StoreOrders.FirstOrDefaultAsync(o => o.Id == r.Id, ct)
            ?? throw new NotFoundException();
        // سفارش ناموفق به صف برمی‌گردد و خطای رویدادهای باز پاک می‌شود
        if (order.Status == StoreOrderStatus.Refused)
        {
            // Only refused orders go back to waiting. For orders in any other status, the status
            // is left unchanged, but event errors are still cleared.
            order.Status = StoreOrderStatus.Waiting;
            order.Error = "";
        }
        var events = await db.StoreOrderEvents
            .Where(e => e.OrderId == order.Id && !e.Handled && e.Error != "").ToListAsync(ct);
        // The events stay unhandled. Only their error text is emptied, so they no longer show up
        // as errors.
        foreach (var e in events) e.Error = "";
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Done> Handle(DismissStoreOrder r, CancellationToken ct)
    {
        var order = await db.StoreOrders.FirstOrDefaultAsync(o => o.Id == r.Id, ct)
            ?? throw new NotFoundException();
        // Booked or already cancelled orders keep their status, but their open events are still
        // closed below.
        if (order.Status is StoreOrderStatus.Waiting or StoreOrderStatus.Refused)
        {
            order.Status = StoreOrderStatus.Cancelled;
            order.Error = "سفارش بدون ثبت رها شد.";
        }
        var events = await db.StoreOrderEvents
            .Where(e => e.OrderId == order.Id && !e.Handled).ToListAsync(ct);
        // Unlike retry, every unhandled event is marked handled, including events that have no
        // error.
        foreach (var e in events) { e.Handled = true; e.Error = ""; }
        await db.SaveChangesAsync(ct);
        return default;
    }
}
