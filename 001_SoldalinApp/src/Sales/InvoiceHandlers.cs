/*
 * Handles invoice commands and queries against the EF Core context. It saves drafts with
 * recomputed totals and posts, unposts, cancels, deletes and converts invoices. It also builds
 * read models for one invoice, paged lists, item batches, scanned or selected sale items and party
 * risk. SaveInvoice is the hub: ConvertInvoice and QuickSale build an InvoiceDto and pass it
 * through that handler, and QuickSale then posts the new id. Barcode, scale PLU and serial lookups
 * all end in BuildInfo, which assembles price, stock, last cost and last-sale data.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

/// <summary>فاکتور: ذخیره، ثبت، برداشت از ثبت، باطل کردن، تبدیل و حذف</summary>
public sealed class InvoiceHandlers(
    AppDbContext db, InvoicePoster poster, Numbering numbering,
    SettingsStore settings, FiscalGuard fiscal,
    CurrentUser user, IClock clock, RiskService risk) :
    IHandler<SaveInvoice, Guid>, IHandler<PostInvoice, Done>, IHandler<UnpostInvoice, Done>,
    IHandler<CancelInvoice, Done>, IHandler<DeleteInvoice, Done>,
    IHandler<ConvertInvoice, Guid>, IHandler<QuickSale, Guid>,
    IHandler<GetInvoice, InvoiceView>, IHandler<ListInvoices, PagedResult<InvoiceRow>>,
    IHandler<GetSaleItemInfo, SaleItemInfo>, IHandler<FindSaleItem, SaleItemInfo>,
    IHandler<GetPartyRisk, PartyRisk>, IHandler<GetItemBatches, IReadOnlyList<ItemBatch>>
{
    /// <summary>
    /// Validates before writing: a draft needs at least one line, and when PartyId is null only a
    /// sale falls back to the walk-in party; any other kind throws. The fiscal check runs before
    /// loading or creating, so a date in a closed year blocks both new invoices and edits.
    /// </summary>
    public async Task<Guid> Handle(SaveInvoice request, CancellationToken ct)
    {
        var dto = request.Invoice;
        if (dto.Lines.Count == 0) throw new DomainException("ردیف‌های فاکتور خالی است.");
        var partyId = dto.PartyId ?? (dto.Kind == InvoiceKind.Sale
            ? await SystemParties.WalkIn(db, ct)
            : throw new DomainException("طرف حساب برای فاکتور فروش باید مشخص باشد."));

        // فاکتور با تاریخ در سال مالی بسته قابل ثبت نیست
        var year = await fiscal.EnsureOpen(dto.Date, ct);

        Invoice invoice;
        // An edit loads the tracked invoice, accepts only a Draft, and deletes all its old lines.
        // The lines in the request therefore replace the previous set wholesale, renumbered from
        // row 1.
        if (dto.Id is { } id)
        {
            // بارگذاری ردیابی‌شده برای ویرایش
            invoice = await db.Invoices.FirstOrDefaultAsync(x => x.Id == id, ct)
                      ?? throw new NotFoundException("فاکتور یافت نشد.");
            if (invoice.Status != InvoiceStatus.Draft)
                throw new DomainException("فقط فاکتور پیش‌نویس قابل ویرایش است.");
            db.InvoiceLines.RemoveRange(await db.InvoiceLines.Where(x => x.InvoiceId == id).ToListAsync(ct));
        }
        else
        {
            // The number comes from a counter keyed by the kind cast to int and the fiscal year
            // id, so each kind has its own sequence per year. The number is assigned only here, so
            // an edit keeps it even though Kind and Date are overwritten below.
            invoice = new Invoice { Kind = dto.Kind, Number = await numbering.Next($"invoice:{(int)dto.Kind}", year.Id, ct), CreatedByUserId = user.Id };
            db.Invoices.Add(invoice);
        }

        var gs = await settings.Get<GeneralSettings>(ct);
        // Item ids are de-duplicated before the lookup, so the count check means every distinct
        // item exists. For example, lines for items A, A, B give two ids and need two dictionary
        // entries.
        var itemIds = dto.Lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        if (items.Count != itemIds.Count) throw new DomainException("یک یا چند کالای ردیف‌های فاکتور یافت نشد.");

        // A line's VAT and toll percentages fall back to the item's own rates when the request
        // leaves them null. The inputs list stays in request order, so index i here matches
        // totals.Lines[i] and dto.Lines[i] in the loop below.
        var inputs = dto.Lines.Select(l => new InvoiceLineInput(l.Quantity, l.UnitPrice, l.Discount,
            l.VatPercent ?? items[l.ItemId].VatPercent, l.TollPercent ?? items[l.ItemId].TollPercent)).ToList();
        // All header amounts are recomputed from the lines, header discount and shipping with the
        // configured rounding unit. Totals sent by a client are never stored.
        var totals = InvoiceCalculator.Compute(inputs, dto.HeaderDiscount, dto.Shipping, gs.RoundingUnit);

        invoice.Kind = dto.Kind;
        invoice.Date = dto.Date;
        invoice.PartyId = partyId;
        // If no warehouse is given, the system default warehouse is used.
        invoice.WarehouseId = dto.WarehouseId ?? await SystemParties.DefaultWarehouse(db, ct);
        invoice.PriceListId = dto.PriceListId;
        invoice.Term = dto.Term;
        invoice.DueDate = dto.DueDate;
        invoice.Subtotal = totals.Subtotal;
        invoice.LineDiscounts = totals.LineDiscounts;
        invoice.HeaderDiscount = totals.HeaderDiscount;
        invoice.Vat = totals.Vat;
        invoice.Toll = totals.Toll;
        invoice.Shipping = totals.Shipping;
        invoice.Rounding = totals.Rounding;
        invoice.Total = totals.Total;
        invoice.BrokerId = dto.BrokerId;
        // پورسانت: درصدی از خالص ردیف‌ها، یا خود مبلغ (ورود دستی)
        invoice.BrokerPercent = dto.BrokerPercent;
        // A positive BrokerPercent wins: the amount is that percent of the summed line Net values,
        // and any manual BrokerAmount is ignored. With a zero or negative percent, the manual
        // amount is stored as sent.
        invoice.BrokerAmount = dto.BrokerPercent > 0
            ? Money.Percent(totals.Lines.Sum(l => l.Net), dto.BrokerPercent)
            : dto.BrokerAmount;
        invoice.CourierId = dto.CourierId;
        invoice.SourceInvoiceId = dto.SourceInvoiceId;
        invoice.Notes = PersianText.Normalize(dto.Notes);

        // Lines are written with the rates actually used, which may come from the item, and the
        // per-line amounts come from the calculator. Serials are parsed and re-joined, so they are
        // stored in the ledger's own joined form.
        for (var i = 0; i < dto.Lines.Count; i++)
        {
            var l = dto.Lines[i];
            var t = totals.Lines[i];
            db.InvoiceLines.Add(new InvoiceLine
            {
                InvoiceId = invoice.Id, Row = i + 1, ItemId = l.ItemId, Description = PersianText.Normalize(l.Description),
                Quantity = l.Quantity, UnitPrice = l.UnitPrice, Discount = l.Discount,
                VatPercent = inputs[i].VatPercent, TollPercent = inputs[i].TollPercent,
                AllocatedDiscount = t.AllocatedDiscount, Vat = t.Vat, Toll = t.Toll, Total = t.Total,
                Serials = Inventory.SerialLedger.Join(Inventory.SerialLedger.Parse(l.Serials)),
                BatchNumber = l.BatchNumber, ExpiryDate = l.ExpiryDate,
            });
        }
        // One SaveChanges writes the header, the removal of the old lines and the new lines
        // together.
        await db.SaveChangesAsync(ct);
        return invoice.Id;
    }

    /// <summary>ثبت فاکتور</summary>
    public async Task<Done> Handle(PostInvoice request, CancellationToken ct)
    {
        // Posting, including payments and an installment plan, is done entirely by the poster;
        // this handler adds no checks of its own.
        await poster.Post(request.Id, request.Payments, request.Plan, ct, request.DueDate);
        return default;
    }

    /// <summary>برداشت از ثبت — فاکتور به پیش‌نویس برمی‌گردد و قابل اصلاح می‌شود</summary>
    public async Task<Done> Handle(UnpostInvoice request, CancellationToken ct)
    {
        // Unposting is delegated in the same way.
        await poster.Unpost(request.Id, ct);
        return default;
    }

    /// <summary>باطل کردن — فاکتور ثبت‌شده ابتدا از ثبت برداشته می‌شود</summary>
    public async Task<Done> Handle(CancelInvoice request, CancellationToken ct)
    {
        // Only a Posted invoice is unposted first, through the poster. A Draft or an already
        // cancelled invoice just has its status set. The status change is saved after any
        // unposting.
        var invoice = await db.Invoices.FirstOrDefaultAsync(x => x.Id == request.Id, ct)
                      ?? throw new NotFoundException("فاکتور یافت نشد.");
        if (invoice.Status == InvoiceStatus.Posted) await poster.Unpost(request.Id, ct);
        invoice.Status = InvoiceStatus.Cancelled;
        await db.SaveChangesAsync(ct);
        return default;
    }

    /// <summary>حذف پیش‌نویس — برای فاکتور ثبت‌شده فقط باطل کردن ممکن است</summary>
    public async Task<Done> Handle(DeleteInvoice request, CancellationToken ct)
    {
        // Posted invoices are refused here. Drafts and cancelled invoices are removed together
        // with all their lines in one save.
        var invoice = await db.Invoices.FirstOrDefaultAsync(x => x.Id == request.Id, ct)
                      ?? throw new NotFoundException("فاکتور یافت نشد.");
        if (invoice.Status == InvoiceStatus.Posted) throw new DomainException("فاکتور ثبت‌شده حذف نمی‌شود — آن را باطل کنید.");
        var lines = await db.InvoiceLines.Where(x => x.InvoiceId == request.Id).ToListAsync(ct);
        db.InvoiceLines.RemoveRange(lines);
        db.Invoices.Remove(invoice);
        await db.SaveChangesAsync(ct);
        return default;
    }

    /// <summary>تبدیل سند — ساخت پیش‌نویس تازه از روی سند مبدأ</summary>
    public async Task<Guid> Handle(ConvertInvoice request, CancellationToken ct)
    {
        // The source is read untracked, and its lines are ordered by Row so the copy keeps their
        // order. The new document takes the target kind from request.To and today's date, and the
        // source id becomes SourceInvoiceId. The source's status is not checked.
        var source = await db.Invoices.AsNoTracking().FirstOrDefaultAsync(x => x.Id == request.Id, ct)
                     ?? throw new NotFoundException("سند مبدأ یافت نشد.");
        var lines = await db.InvoiceLines.AsNoTracking().Where(x => x.InvoiceId == source.Id).OrderBy(x => x.Row).ToListAsync(ct);
        var dto = new InvoiceDto(null, request.To, clock.Today, source.PartyId, source.WarehouseId,
            lines.Select(l => new InvoiceLineDto(l.ItemId, l.Quantity, l.UnitPrice, l.Discount, l.VatPercent, l.TollPercent, l.Description, l.Serials, l.BatchNumber, l.ExpiryDate)).ToList(),
            source.Term, source.DueDate, source.PriceListId, source.HeaderDiscount, source.Shipping,
            source.BrokerId, source.BrokerPercent, source.BrokerAmount, source.CourierId, source.Notes, source.Id);
        // Going through SaveInvoice applies the same checks, including the fiscal year of today's
        // date and item existence. Because Id is null, a fresh number is allocated for the target
        // kind, and totals are recomputed with the current rounding unit.
        return await Handle(new SaveInvoice(dto), ct);
    }

    /// <summary>فروش سریع — ساخت فاکتور فروش + ثبت فوری در یک مرحله؛ مشتری nullable ⇒ مخاطب عام</summary>
    public async Task<Guid> Handle(QuickSale request, CancellationToken ct)
    {
        // The walk-in fallback is resolved here, so the saved sale always carries a party. The
        // sale is Cash, with zero shipping, no broker, no courier and empty notes.
        var partyId = request.PartyId ?? await SystemParties.WalkIn(db, ct);
        var id = await Handle(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, clock.Today, partyId, null,
            request.Lines, PaymentTerm.Cash, null, null, request.HeaderDiscount, 0L,
            null, 0m, 0L, null, "", null)), ct);
        // The register is set with a second save after the draft exists and before posting, so the
        // poster sees it on the invoice.
        if (request.RegisterId is { } reg)
        {
            var inv = await db.Invoices.FirstAsync(x => x.Id == id, ct);
            inv.RegisterId = reg;
            await db.SaveChangesAsync(ct);
        }
        // Posting runs without an installment plan, because the sale is cash.
        await poster.Post(id, request.Payments, null, ct);
        return id;
    }

    /// <summary>
    /// Builds an untracked read model. A missing party or item yields empty strings, false tracking
    /// flags and a factor of 0 rather than an error.
    /// </summary>
    public async Task<InvoiceView> Handle(GetInvoice request, CancellationToken ct)
    {
        var invoice = await db.Invoices.AsNoTracking().FirstOrDefaultAsync(x => x.Id == request.Id, ct)
                      ?? throw new NotFoundException("فاکتور یافت نشد.");
        var lines = await db.InvoiceLines.AsNoTracking().Where(x => x.InvoiceId == request.Id).OrderBy(x => x.Row).ToListAsync(ct);
        var party = await db.Parties.AsNoTracking().FirstOrDefaultAsync(p => p.Id == invoice.PartyId, ct);
        var itemIds = lines.Select(l => l.ItemId).Distinct().ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        // Both the main and second unit ids of each item are collected. OfType<Guid>() drops the
        // null ones before the unit lookup.
        var unitIds = items.Values.SelectMany(i => new[] { i.UnitId, i.SecondUnitId }).OfType<Guid>().Distinct().ToList();
        var units = await db.Units.AsNoTracking().Where(u => unitIds.Contains(u.Id)).ToDictionaryAsync(u => u.Id, u => u.Name, ct);
        string UnitName(Guid? unitId) => unitId is { } u ? units.GetValueOrDefault(u, "") : "";
        // The settled amount is the sum of the invoice's settlement rows, and 0 when there are
        // none.
        var settled = await db.InvoiceSettlements.AsNoTracking().Where(t => t.InvoiceId == invoice.Id).SumAsync(t => t.Amount, ct);
        // Only a plan that is not cancelled is reported; when there is none, planId is null.
        var planId = await db.InstallmentPlans.AsNoTracking()
            .Where(p => p.InvoiceId == invoice.Id && p.Status != PlanStatus.Cancelled).Select(p => (Guid?)p.Id).FirstOrDefaultAsync(ct);
        return new InvoiceView(invoice.Id, invoice.Kind, invoice.Status, invoice.Number, invoice.Date, invoice.PartyId,
            party?.Name ?? "", party?.Mobile ?? "", party?.Address ?? "", party?.EconomicCode ?? "", party?.NationalId ?? "",
            invoice.WarehouseId, invoice.PriceListId, invoice.Term, invoice.DueDate, invoice.Subtotal, invoice.LineDiscounts,
            invoice.HeaderDiscount, invoice.Vat, invoice.Toll, invoice.Shipping, invoice.Rounding, invoice.Total, invoice.CostTotal,
            settled, invoice.BrokerId, invoice.BrokerPercent, invoice.BrokerAmount, invoice.CourierId, invoice.VoucherId,
            invoice.Notes, invoice.TaxStatus, invoice.TaxId, planId,
            lines.Select(l =>
            {
                var item = items.GetValueOrDefault(l.ItemId);
                return new InvoiceLineView(l.Id, l.Row, l.ItemId, item?.Name ?? "", UnitName(item?.UnitId), l.Quantity,
                    l.UnitPrice, l.Discount, l.VatPercent, l.TollPercent, l.Vat, l.Toll, l.Total, l.Cost, l.Description,
                    l.Serials, l.BatchNumber, l.ExpiryDate, item?.TrackSerial ?? false, item?.TrackBatch ?? false,
                    UnitName(item?.SecondUnitId), item?.SecondUnitFactor ?? 0m);
            }).ToList());
    }

    /// <summary>
    /// Invoices are inner-joined to parties, so an invoice whose party row is missing never
    /// appears. The filters that follow are combined with AND. From and To are inclusive, and
    /// OnlyUnsettled keeps invoices whose settled sum, treated as 0 when absent, is below Total.
    /// </summary>
    public async Task<PagedResult<InvoiceRow>> Handle(ListInvoices request, CancellationToken ct)
    {
        var f = request.Filter;
        var query = from s in db.Invoices.AsNoTracking()
                    join p in db.Parties.AsNoTracking() on s.PartyId equals p.Id
                    select new { i = s, PartyName = p.Name };
        if (f.Kind is { } kind) query = query.Where(x => x.i.Kind == kind);
        if (f.Status is { } status) query = query.Where(x => x.i.Status == status);
        if (f.PartyId is { } partyId) query = query.Where(x => x.i.PartyId == partyId);
        if (f.From is { } from) query = query.Where(x => x.i.Date >= from);
        if (f.To is { } to) query = query.Where(x => x.i.Date <= to);
        // فقط فاکتورهایی که کامل تسویه نشده‌اند
        if (f.OnlyUnsettled) query = query.Where(x => (db.InvoiceSettlements.Where(t => t.InvoiceId == x.i.Id).Sum(t => (long?)t.Amount) ?? 0L) < x.i.Total);
        if (!string.IsNullOrWhiteSpace(f.Search))
        {
            // The search text is normalized and its digits are converted to Latin, so a number
            // typed in Persian digits still matches Number. It matches as a substring of either
            // the party name or the invoice number.
            var search = PersianText.LatinDigits(PersianText.Normalize(f.Search));
            query = query.Where(x => x.PartyName.Contains(search) || x.i.Number.Contains(search));
        }

        // The count is taken before paging, so it reports all matches. Page is 1-based: Page 3
        // with PageSize 20 skips 40 rows.
        var total = await query.CountAsync(ct);
        var rows = await query.OrderByDescending(x => x.i.Date).ThenByDescending(x => x.i.CreatedAt)
            .Skip((f.Page - 1) * f.PageSize).Take(f.PageSize).ToListAsync(ct);

        // تسویهٔ ردیف‌های این صفحه یک‌جا (از InvoiceSettlements)
        var ids = rows.Select(r => r.i.Id).ToList();
        // Settlements for the rows on this page are fetched in one query and summed in memory.
        // Invoices without settlements report 0 through GetValueOrDefault.
        var settled = await db.InvoiceSettlements.AsNoTracking().Where(t => ids.Contains(t.InvoiceId)).ToListAsync(ct);
        var byId = settled.GroupBy(t => t.InvoiceId).ToDictionary(g => g.Key, g => g.Sum(t => t.Amount));
        return new PagedResult<InvoiceRow>(rows.Select(x => new InvoiceRow(x.i.Id, x.i.Kind, x.i.Status, x.i.Number, x.i.Date,
            x.PartyName, x.i.Total, byId.GetValueOrDefault(x.i.Id), x.i.Term, x.i.TaxStatus)).ToList(), total);
    }

    /// <summary>بچ‌های موجود کالا — به ترتیب نزدیک‌ترین تاریخ انقضا</summary>
    public async Task<IReadOnlyList<ItemBatch>> Handle(GetItemBatches request, CancellationToken ct)
    {
        // Every movement of the item with a non-empty batch number is loaded, inbound and outbound
        // alike. The warehouse filter applies only when WarehouseId is given.
        var moves = await db.StockMovements.AsNoTracking()
            .Where(m => m.ItemId == request.ItemId && m.BatchNumber != ""
                        && (request.WarehouseId == null || m.WarehouseId == request.WarehouseId))
            .Select(m => new { m.BatchNumber, m.ExpiryDate, m.Quantity, m.Date })
            .ToListAsync(ct);
        // For each batch, OnHand is the net quantity, the expiry is the latest one recorded, and
        // the first-receipt date is the earliest date with a positive quantity. For example, +10
        // then -4 leaves 6 on hand. Batches at zero or below are dropped, batches without an
        // expiry sort last, and ties sort by batch number.
        return moves.GroupBy(m => m.BatchNumber)
            .Select(g => new ItemBatch(g.Key, g.Max(m => m.ExpiryDate), g.Sum(m => m.Quantity),
                g.Where(m => m.Quantity > 0).Select(m => (DateOnly?)m.Date).Min()))
            .Where(b => b.OnHand > 0)
            .OrderBy(b => b.Expiry ?? DateOnly.MaxValue)
            .ThenBy(b => b.Batch)
            .ToList();
    }

    // ---- اطلاعات کالا برای فروش ----

    /// <summary>اطلاعات فروش یک کالا — قیمت فروش/حداقل/حداکثر (از فهرست قیمت یا قیمت مرجع)، نرخ‌ها، موجودی</summary>
    public async Task<SaleItemInfo> Handle(GetSaleItemInfo request, CancellationToken ct)
    {
        var item = await db.Items.AsNoTracking().FirstOrDefaultAsync(x => x.Id == request.ItemId, ct)
                   ?? throw new NotFoundException("کالا یافت نشد.");
        return await BuildInfo(item, request.PriceListId, request.WarehouseId, request.PartyId, ct);
    }

    /// <summary>یافتن کالا با اسکن: بارکد/کد → PLU ترازو → شماره سریال</summary>
    public async Task<SaleItemInfo?> Handle(FindSaleItem request, CancellationToken ct)
    {
        // Digits are converted to Latin and the text is trimmed, and empty input returns null.
        // Matching is tried in this order: exact barcode or item code, then the scale barcode,
        // then the serial number, and null is returned when none matches.
        var barcode = PersianText.LatinDigits(request.Barcode).Trim();
        if (barcode.Length == 0) return null;

        // کالای معمولی: بارکد یا کد کالا
        var item = await db.Items.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Barcode == barcode || x.Code == barcode, ct);
        if (item is not null)
            return await BuildInfo(item, request.PriceListId, request.WarehouseId, request.PartyId, ct);

        // بارکد ترازو: کد PLU کالا و وزن
        var gs = await settings.Get<GeneralSettings>(ct);
        // The scale barcode is parsed with the configured prefix. Items that have a scale code are
        // loaded into memory and compared after stripping leading zeros, so ScaleCode "00123"
        // matches PLU 123, and the parsed weight is copied into the result.
        var scale = ScaleBarcode.Parse(barcode, gs.ScalePrefix);
        if (scale is not null)
        {
            // The invariant culture keeps the PLU digits in Latin form, to match the stored scale
            // codes.
            var plu = scale.Plu.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var candidates = await db.Items.AsNoTracking().Where(x => x.ScaleCode != "").ToListAsync(ct);
            var byPlu = candidates.FirstOrDefault(x => x.ScaleCode.TrimStart('0') == plu);
            if (byPlu is not null)
                return await BuildInfo(byPlu, request.PriceListId, request.WarehouseId, request.PartyId, ct) with { Weight = scale.Kilograms };
        }

        // شماره سریال → خود کالا (وضعیت سریال درج می‌شود)
        var serial = Inventory.SerialLedger.Normalize(barcode);
        // The normalized scan may match either a serial or its twin. When several rows match, the
        // lowest status value is taken, and that serial and status are reported in the result.
        var tracker = await db.SerialNumbers.AsNoTracking().Where(x => x.Serial == serial || x.Twin == serial)
            .OrderBy(x => x.Status).FirstOrDefaultAsync(ct);
        if (tracker is null) return null;
        // A serial whose item row is missing yields null instead of an error.
        item = await db.Items.AsNoTracking().FirstOrDefaultAsync(x => x.Id == tracker.ItemId, ct);
        if (item is null) return null;
        return await BuildInfo(item, request.PriceListId, request.WarehouseId, request.PartyId, ct) with
        {
            MatchedSerial = tracker.Serial,
            MatchedSerialStatus = tracker.Status,
        };
    }

    /// <summary>
    /// A price-list price replaces SalePrice only when a row exists for that list and item.
    /// </summary>
    private async Task<SaleItemInfo> BuildInfo(Item item, Guid? priceListId, Guid? warehouseId, Guid? partyId, CancellationToken ct)
    {
        var price = item.SalePrice;
        if (priceListId is { } listId)
        {
            var fromList = await db.ItemPrices.AsNoTracking().Where(x => x.PriceListId == listId && x.ItemId == item.Id)
                .Select(x => (long?)x.Price).FirstOrDefaultAsync(ct);
            if (fromList is { } p) price = p;
        }

        var secondUnitName = item.SecondUnitId is { } su
            ? await db.Units.AsNoTracking().Where(x => x.Id == su).Select(x => x.Name).FirstOrDefaultAsync(ct) ?? ""
            : "";
        var unitName = item.UnitId is { } uid
            ? await db.Units.AsNoTracking().Where(x => x.Id == uid).Select(x => x.Name).FirstOrDefaultAsync(ct)
            : null;

        var balances = await db.StockBalances.AsNoTracking().Where(x => x.ItemId == item.Id).ToListAsync(ct);
        // A null warehouseId sums the balances of all warehouses.
        var onHand = balances.Where(x => warehouseId is not { } w || x.WarehouseId == w).Sum(x => x.Quantity);
        // The last cost is the highest LastUnitCost across the balance rows, and LastPurchasePrice
        // is used only when there are none. For example, rows with 500 and 520 give 520.
        var lastCost = balances.Select(x => x.LastUnitCost).DefaultIfEmpty(item.LastPurchasePrice).Max();

        // آخرین قیمت فروش ثبت‌شده به همین طرف حساب
        long? partyLastSale = null;
        // The party's last price comes from its most recent posted sale containing the item,
        // ordered by invoice date. The query sets no order among sales on the same date.
        if (partyId is { } pid)
            partyLastSale = await (from l in db.InvoiceLines.AsNoTracking()
                                   join s in db.Invoices.AsNoTracking() on l.InvoiceId equals s.Id
                                   where l.ItemId == item.Id && s.PartyId == pid && s.Kind == InvoiceKind.Sale
                                         && s.Status == InvoiceStatus.Posted
                                   orderby s.Date descending
                                   select (long?)l.UnitPrice).FirstOrDefaultAsync(ct);

        // Several fields are filled with fixed values (an empty string, null and 0m). The scale
        // and variant flags come from a non-empty ScaleCode and VariantAxes, and campaign offers
        // are evaluated for today's date.
        return new SaleItemInfo(item.Id, item.Code, item.Name, item.Kind, unitName ?? "", item.TrackSerial, item.TrackBatch,
            price, lastCost, item.MinSalePrice, item.MaxSalePrice, onHand, item.VatPercent, item.TollPercent,
            partyLastSale, secondUnitName, item.SecondUnitFactor, "",
            null, item.ScaleCode.Length > 0,
            0m, item.VariantAxes.Length > 0,
            await CampaignMath.Offers(db, item, clock.Today, ct));
    }

    /// <summary>ریسک طرف حساب</summary>
    public Task<PartyRisk> Handle(GetPartyRisk request, CancellationToken ct) => risk.Assess(request.PartyId, ct);
}
