/*
 * Handles service tickets for devices brought in for repair: listing and counting them, loading
 * one for display, saving edits with their parts and lock, moving them through statuses, and
 * delivering them. Reads and writes go straight through the shared AppDbContext. Delivery builds a
 * sale invoice and passes it to SaveInvoice and then PostInvoice through the inner dispatcher.
 * Once a ticket is Delivered it is closed: saving, changing status and delivering again all throw.
 * A change into Ready can send a text message when the ticket asks for one and the SMS quota
 * allows it.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// خدمات: ثبت دستگاه، تشخیص، تعمیر، تحویل و صدور فاکتور تحویل.
/// دست به دفتر نمی‌زند؛ دفعات فروش را به سامانه فروش می‌سپارد؛ خودش جدا می‌ماند.
/// </summary>
public sealed class ServiceHandlers
    : IHandler<ListTickets, PagedResult<TicketRow>>,
      IHandler<GetTicket, TicketView>,
      IHandler<SaveTicket, Guid>,
      IHandler<ChangeTicketStatus, Done>,
      IHandler<DeliverTicket, Guid?>,
      IHandler<CountTickets, IReadOnlyDictionary<TicketStatus, int>>,
      IHandler<RevealDeviceLock, string>
{
    private readonly AppDbContext _db;
    private readonly Numbering _numbering;
    private readonly IDispatcherInner _inner;
    private readonly IClock _clock;
    private readonly SettingsStore _settings;
    private readonly SmsGateway _sms;
    private readonly SmsQuota _quota;

    public ServiceHandlers(AppDbContext db, Numbering numbering, IDispatcherInner inner, IClock clock, SettingsStore settings, SmsGateway sms, SmsQuota quota)
    {
        _db = db;
        _numbering = numbering;
        _inner = inner;
        _clock = clock;
        _settings = settings;
        _sms = sms;
        _quota = quota;
    }

    /// <summary>قفل ذخیره‌شده را برای نمایش در فرم ویرایش بازمی‌گرداند.</summary>
    public async Task<string> Handle(RevealDeviceLock r, CancellationToken ct)
    {
        // The secret is returned only when a lock kind is set and a secret is stored. GetTicket
        // reports only whether a secret exists, so this handler is the one path that hands back
        // the value itself.
        var t = await _db.ServiceTickets.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("برگه خدمات پیدا نشد.");
        if (t.LockKind == DeviceLock.None || t.LockSecret.Length == 0)
            throw new DomainException("برای این دستگاه چیزی ذخیره نشده است.");
        return t.LockSecret;
    }

    /// <summary>تعداد برگه به تفکیک وضعیت.</summary>
    public async Task<IReadOnlyDictionary<TicketStatus, int>> Handle(CountTickets r, CancellationToken ct)
        => await _db.ServiceTickets.AsNoTracking()
            .GroupBy(x => x.Status)
            .Select(g => new { g.Key, Count = g.Count() })
            .ToDictionaryAsync(x => x.Key, x => x.Count, ct);

    public async Task<PagedResult<TicketRow>> Handle(ListTickets r, CancellationToken ct)
    {
        var q = _db.ServiceTickets.AsNoTracking().AsQueryable();

        // An explicit status overrides AnyOf.
        if (r.Status is { } st)
            q = q.Where(x => x.Status == st);
        else if (r.AnyOf is { Count: > 0 } anyOf)
            q = q.Where(x => anyOf.Contains(x.Status));
        // The search matches the ticket's number, device or serial, or the customer's name or mobile.
        var search = PersianText.Normalize(r.Search).Trim();

        // The party join is inner, so a ticket whose PartyId matches no party is left out. The
        // technician side is a group join, so Tech is null when TechnicianId is null or matches
        // nothing. An empty search, after normalizing and trimming, keeps every row.
        var ranked = q
            .Join(_db.Parties.AsNoTracking(), t => t.PartyId, p => p.Id, (t, p) => new { t, Name = p.Name, Mobile = p.Mobile })
            .GroupJoin(_db.Parties.AsNoTracking(), x => x.t.TechnicianId, p => p.Id, (x, techs) => new
            {
                x.t, x.Name, x.Mobile,
                Tech = techs.Select(p => p.Name).FirstOrDefault()
            })
            .Where(x => search.Length == 0 || x.t.Number.Contains(search) || x.t.DeviceName.Contains(search)
                        || x.t.Serial.Contains(search) || x.Name.Contains(search) || x.Mobile.Contains(search))
            .OrderByDescending(x => x.t.ReceivedOn)
            .ThenByDescending(x => x.t.Number);

        // The total is counted on the filtered query before paging, so the caller gets the full
        // match count. A Page below 1 is treated as 1. For example, Page 3 with PageSize 20 skips
        // 40 rows and takes the next 20.
        var total = await ranked.CountAsync(ct);
        var rows = await ranked
            .Skip((Math.Max(r.Page, 1) - 1) * r.PageSize).Take(r.PageSize)
            .Select(x => new TicketRow(
                x.t.Id, x.t.Number, x.t.ReceivedOn, x.Name, x.Mobile,
                x.t.DeviceName, x.t.Serial, x.t.Status, x.Tech, x.t.PromisedOn, x.t.UnderWarranty))
            .ToListAsync(ct);

        return new PagedResult<TicketRow>(rows, total);
    }

    public async Task<TicketView> Handle(GetTicket r, CancellationToken ct)
    {
        var t = await _db.ServiceTickets.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("برگه خدمات پیدا نشد.");

        // FirstAsync throws if the ticket's party is missing, unlike the not-found message used
        // for the ticket itself. A technician that is unset or missing gives an empty name in the
        // view.
        var party = await _db.Parties.AsNoTracking().FirstAsync(p => p.Id == t.PartyId, ct);
        string? techName = t.TechnicianId is { } tid
            ? await _db.Parties.AsNoTracking().Where(p => p.Id == tid).Select(p => p.Name).FirstOrDefaultAsync(ct)
            : null;

        var parts = await _db.ServiceTicketParts.AsNoTracking()
            .Join(_db.Items.AsNoTracking(), p => p.ItemId, i => i.Id, (p, i) => new { p, i })
            .Where(x => x.p.TicketId == t.Id)
            .Select(x => new TicketPartView(x.p.ItemId, x.i.Name, x.p.Quantity, x.p.UnitPrice))
            .ToListAsync(ct);

        // The warranty is looked up by exact serial, taking the record with the latest EndDate.
        // SaveTicket stores serials with Latin digits and trimmed, so matching records need that
        // same form. An EndDate equal to today still counts as running. No serial, or no record,
        // gives an empty line.
        Warranty? w = t.Serial.Length == 0 ? null
            : await _db.Warranties.AsNoTracking().Where(x => x.Serial == t.Serial).OrderByDescending(x => x.EndDate).FirstOrDefaultAsync(ct);
        var warrantyLine = w is null ? ""
            : w.EndDate >= _clock.Today ? "تا " + PersianText.Digits(Jalali.Format(w.EndDate))
            : "منقضی ‎" + PersianText.Digits(Jalali.Format(w.EndDate)) + "‎";

        // Only whether a lock secret exists is returned here, never the secret itself.
        return new TicketView(
            t.Id, t.Number, t.ReceivedOn, t.PartyId, party.Name, party.Mobile,
            t.ItemId, t.DeviceName, t.Serial, t.Accessories, t.Problem, t.Diagnosis,
            t.TechnicianId, techName ?? "", t.Status, t.PromisedOn, t.DeliveredOn, t.UnderWarranty,
            t.LaborFee, t.TravelFee, t.Discount, t.TechnicianPercent, t.InvoiceId, t.Notes, parts, warrantyLine, t.LockKind, t.LockSecret.Length > 0, t.Condition, t.SmsWhenReady);
    }

    public async Task<Guid> Handle(SaveTicket r, CancellationToken ct)
    {
        var d = r.Ticket;

        ServiceTicket t;
        if (d.Id is { } id)
        {
            t = await _db.ServiceTickets.FirstOrDefaultAsync(x => x.Id == id, ct)
                ?? throw new NotFoundException("برگه خدمات پیدا نشد.");
            // Delivered tickets cannot be edited, matching the same guard in ChangeTicketStatus
            // and DeliverTicket.
            if (t.Status == TicketStatus.Delivered)
                throw new DomainException("دستگاهی که تحویل داده شده، دیگر قابل ویرایش نیست.");

            // Existing parts are removed, and the full list from the request is added back below.
            // The saved parts therefore always equal d.Parts, and an empty list clears them.
            var old = await _db.ServiceTicketParts.Where(x => x.TicketId == t.Id).ToListAsync(ct);
            _db.ServiceTicketParts.RemoveRange(old);
        }
        else
        {
            // A new ticket takes the next number from the service ticket series.
            t = new ServiceTicket { Number = await _numbering.Next(Schema.StringTable.ServiceTicketSeries(), null, ct) };
            _db.ServiceTickets.Add(t);
        }

        t.ReceivedOn = d.ReceivedOn;
        t.PartyId = d.PartyId;
        t.ItemId = d.ItemId;
        t.DeviceName = PersianText.Normalize(d.DeviceName);
        t.Serial = PersianText.LatinDigits(d.Serial).Trim();
        t.Accessories = PersianText.Normalize(d.Accessories);
        t.Problem = PersianText.Normalize(d.Problem);
        t.Diagnosis = PersianText.Normalize(d.Diagnosis);
        t.TechnicianId = d.TechnicianId;
        t.PromisedOn = d.PromisedOn;
        t.UnderWarranty = d.UnderWarranty;
        t.LaborFee = d.LaborFee;
        t.TravelFee = d.TravelFee;
        t.Discount = d.Discount;
        t.TechnicianPercent = d.TechnicianPercent;
        t.Notes = PersianText.Normalize(d.Notes);
        t.Condition = PersianText.Normalize(d.Condition);
        t.SmsWhenReady = d.SmsWhenReady;
        t.LockKind = d.LockKind;
        // Lock rules: None clears the secret. A supplied secret is validated and replaces the
        // stored one. No supplied secret keeps the stored one, and fails only when nothing is
        // stored yet. An edit form can therefore leave the field blank without losing the lock.
        if (d.LockKind == DeviceLock.None)
            t.LockSecret = "";
        else if (d.LockSecret is { } raw)
        {
            var s = PersianText.LatinDigits(raw).Trim();
            // A Pin must be 4 to 16 ASCII digits after Persian digits become Latin, so 1234 passes
            // and 123 fails. A Pattern needs at least four dash-separated single digits from 0 to
            // 8, so 0-4-8-5 passes and 0-9-1-2 fails on the 9.
            if ((d.LockKind == DeviceLock.Pin && (s.Length is < 4 or > 16 || !s.All(char.IsAsciiDigit)))
                || (d.LockKind == DeviceLock.Pattern && (s.Split('-').Length < 4 || s.Split('-').Any(n => n.Length != 1 || n[0] is < '0' or > '8'))))
                throw new DomainException("فرمت قفل درست نیست.");
            t.LockSecret = s;
        }
        else if (t.LockSecret.Length == 0)
            throw new DomainException("برای این نوع قفل، مقدار آن را وارد کنید.");

        foreach (var p in d.Parts)
            _db.ServiceTicketParts.Add(new ServiceTicketPart { TicketId = t.Id, ItemId = p.ItemId, Quantity = p.Quantity, UnitPrice = p.UnitPrice });

        // One SaveChangesAsync commits the ticket fields, the removed old parts and the new parts
        // together.
        await _db.SaveChangesAsync(ct);
        return t.Id;
    }

    public async Task<Done> Handle(ChangeTicketStatus r, CancellationToken ct)
    {
        var t = await _db.ServiceTickets.FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("برگه خدمات پیدا نشد.");

        if (t.Status == TicketStatus.Delivered)
            throw new DomainException("این دستگاه تحویل داده شده و دیگر از این راه تغییر نمی‌کند.");
        if (r.Status == TicketStatus.Delivered)
            throw new DomainException("تحویل از دکمه «تحویل دستگاه» ثبت می‌شود تا فاکتور ساخته شود.");

        // بدون این بررسی، هر بار که همین وضعیت دوباره روی همان برگه ثبت می‌شد
        // پیامک دوباره فرستاده می‌شد
        bool becameReady = r.Status == TicketStatus.Ready && t.Status != TicketStatus.Ready;
        t.Status = r.Status;
        // A message goes out only on entry into Ready, when the ticket asks for it and the quota
        // is not exactly 0. A mobile that NormalizeMobile rejects skips the message without error.
        if (becameReady && t.SmsWhenReady && await _quota.Remaining(ct) is not 0)
        {
            var logged = await _db.Parties.AsNoTracking().FirstAsync(p => p.Id == t.PartyId, ct);
            if (IranValidators.NormalizeMobile(logged.Mobile) is { } to)
            {
                var cfg = await _settings.Get<SmsSettings>(ct);
                var co = await _settings.Get<CompanyProfile>(ct);
                var msg = SmsGateway.Render(cfg.TemplateTicketReady, new()
                {
                    ["نام مشتری"] = logged.Name,
                    ["نام دستگاه"] = t.DeviceName,
                    ["نام مجموعه"] = co.Name
                });
                // The quota is recorded only after Send returns. An HttpRequestException is
                // swallowed so the status still saves. Any other exception escapes before
                // SaveChangesAsync, and the status change is then not saved.
                try { await _sms.Send(cfg, to, msg, ct); _quota.Record(to, "پیامی برای دستگاهی که آماده تعمیر است"); }
                catch (HttpRequestException)
                {
                    // نرفتن پیامک نباید جلوی ثبت وضعیت را بگیرد.
                }
            }
        }
        await _db.SaveChangesAsync(ct);
        return new Done();
    }

    public async Task<Guid?> Handle(DeliverTicket r, CancellationToken ct)
    {
        var t = await _db.ServiceTickets.FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("برگه خدمات پیدا نشد.");
        if (t.Status == TicketStatus.Delivered)
            throw new DomainException("این دستگاه قبلاً تحویل داده شده است.");

        var parts = await _db.ServiceTicketParts.AsNoTracking().Where(x => x.TicketId == t.Id).ToListAsync(ct);
        // Under warranty every part line is priced at zero, and the labor and travel lines below
        // are left out.
        var lines = parts.Select(p => new InvoiceLineDto(
            p.ItemId, p.Quantity, t.UnderWarranty ? 0 : p.UnitPrice, 0, default, default, "", "", "", null)).ToList();
        if (!t.UnderWarranty && t.LaborFee > 0)
        {
            // Labor and travel become single-quantity invoice lines against service items found or
            // created by code.
            var fixItem = await EnsureItemAsync("SVC-LABOR", "دستمزد تعمیر", ct);
            lines.Add(new InvoiceLineDto(fixItem, 1, t.LaborFee, 0, 0, 0, "", "", "", null));
        }
        if (!t.UnderWarranty && t.TravelFee > 0)
        {
            var travel = await EnsureItemAsync("SVC-TRAVEL", "هزینه مأموریت و سرویس", ct);
            lines.Add(new InvoiceLineDto(travel, 1, t.TravelFee, 0, 0, 0, "", "", "", null));
        }

        Guid? invoice = null;
        // With no lines at all, no invoice is created and null is returned, but the ticket is
        // still marked delivered. If payments are present the invoice is Cash, otherwise Credit.
        // The discount drops to zero under warranty.
        if (lines.Count > 0)
        {
            invoice = await _inner.Run(new SaveInvoice(new InvoiceDto(
                null, InvoiceKind.Sale, r.Date, t.PartyId, null, lines,
                r.Payments is { Count: > 0 } ? PaymentTerm.Cash : PaymentTerm.Credit,
                null, null, t.UnderWarranty ? 0 : t.Discount, 0, null,
                0, 0, null, $"تحویل خدمات {t.Number}", null)), ct);
            // The invoice is first saved, then posted with the payments. Its id is then linked to
            // the ticket before the final save.
            await _inner.Run(new PostInvoice(invoice.Value, r.Payments), ct);
            t.InvoiceId = invoice;
        }

        t.Status = TicketStatus.Delivered;
        t.DeliveredOn = r.Date;
        await _db.SaveChangesAsync(ct);
        return invoice;
    }

    private async Task<Guid> EnsureItemAsync(string code, string name, CancellationToken ct)
    {
        // Finds a service item by code, or creates one with the given name and saves it at once
        // before returning its id. On later calls the stored item is reused and the name argument
        // is ignored.
        var have = await _db.Items.AsNoTracking().Where(x => x.Code == code).Select(x => (Guid?)x.Id).FirstOrDefaultAsync(ct);
        if (have is { } existing) return existing;

        var item = new Item { Code = code, Name = name, Kind = ItemKind.Service };
        _db.Items.Add(item);
        await _db.SaveChangesAsync(ct);
        return item.Id;
    }
}
