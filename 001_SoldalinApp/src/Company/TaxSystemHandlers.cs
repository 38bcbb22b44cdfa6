/*
 * Manages the tax-system document queue: it lists and counts documents, sends queued or failed
 * ones, polls their status by uid, and queues cancellations. Sending and inquiry both start with
 * Bind, which checks the settings and builds a signer and client, and they dispose the signer in a
 * finally block. Sending builds each payload from the invoice's party, lines and items, and saves
 * the assigned serial and TaxId before submitting. It then stores the returned uid in LastMessage,
 * and inquiry uses that uid to match results and move documents to Accepted, Rejected or
 * Cancelled. A cancellation is a new queued subject-3 document that follows the same send and
 * inquiry path.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Moadian;

namespace Soldalin.App.Company;

/// <summary>
/// هندلرهای سیستم‌مودیان: فهرست، ارسال دسته‌ای، استعلام، و ابطال.
/// </summary>
public sealed class TaxSystemHandlers(
    AppDbContext db, SettingsStore settings, OutboundHttp http,
    IClock clock, Numbering numbering, LicenseManager manager)
    : IHandler<ListTaxDocuments, PagedResult<TaxDocRow>>, IHandler<SendTaxDocuments, TaxRunResult>,
        IHandler<InquireTaxDocuments, int>, IHandler<CancelTaxInvoice, Guid>,
        IHandler<GetTaxQueueCounts, TaxQueueCounts>
{
    public async Task<PagedResult<TaxDocRow>> Handle(ListTaxDocuments r, CancellationToken ct)
    {
        var q = db.TaxDocuments.AsNoTracking()
            .Join(db.Invoices.AsNoTracking(), t => t.InvoiceId, i => i.Id, (t, i) => new { t, i })
            .Join(db.Parties.AsNoTracking(), x => x.i.PartyId, p => p.Id, (x, p) => new { x.t, x.i.Number, x.i.Date, x.i.Total, p.Name });
        // A null Status lists every status; otherwise only rows with that status are kept.
        if (r.Status is { } only) q = q.Where(x => x.t.Status == only);
        // Total is counted before paging so it covers all matching rows, not just the page
        // returned.
        var total = await q.CountAsync(ct);
        // Page is one-based: Page 3 with PageSize 20 skips 40 rows and returns rows 41 to 60,
        // newest first.
        var page = await q.OrderByDescending(x => x.t.CreatedAt).Skip((r.Page - 1) * r.PageSize)
            .Take(r.PageSize).ToListAsync(ct);
        return new(page.Select(x => new TaxDocRow(x.t.Id, x.t.InvoiceId, x.Number, x.Date, x.Name, x.Total,
            x.t.TaxId, x.t.Status, x.t.Subject, x.t.Attempts, x.t.LastMessage, x.t.ReferenceNumber)).ToList(), total);
    }
    public async Task<TaxQueueCounts> Handle(GetTaxQueueCounts r, CancellationToken ct)
    {
        var by = await db.TaxDocuments.AsNoTracking()
            .GroupBy(t => t.Status).Select(g => new { g.Key, N = g.Count() }).ToDictionaryAsync(x => x.Key, x => x.N, ct);
        // A status with no documents is missing from the dictionary and reads as 0.
        int n(TaxDocStatus s) => by.GetValueOrDefault(s);
        // The total sums every group, including any status not broken out in the separate counts.
        return new(by.Values.Sum(), n(TaxDocStatus.Queued), n(TaxDocStatus.Sent), n(TaxDocStatus.Accepted),
            n(TaxDocStatus.Failed), n(TaxDocStatus.Rejected), n(TaxDocStatus.Cancelled));
    }

    /// <summary>
    /// Checks run in this order and the first failure throws a DomainException. The caller owns the
    /// returned signer and must dispose it; both callers do so in finally.
    /// </summary>
    private async Task<(MoadianClient Client, MoadianSigner Signer, TaxSystemSettings S)> Bind(CancellationToken ct)
    {
        if (!manager.IsPrimaryDevice)
            throw new DomainException("در رأیانه ثانویه،sین فرمان به رأیانه اصلی فرستاده شد.", StringTable.GetString485());
        var s = await settings.Get<TaxSystemSettings>(ct);
        if (!s.Enabled) throw new DomainException("سیستم مؤدیان در تنظیمات روشن نشده است.", StringTable.GetString485());
        if (s.MemoryId.Length != 6) throw new DomainException("شناسه حافظه فعال شده در بازه «000001» ـ «999999» نیست.", StringTable.GetString485());
        if (s.SellerEconomicCode.Length == 0) throw new DomainException("کد اقتصادی فروشنده مشخص نشده است.", StringTable.GetString485());
        if (s.PrivateKeyPem.Length == 0 || s.CertificatePem.Length == 0)
            throw new DomainException("کلید خصوصی یا گواهی مؤدیان نصب نشده است.", StringTable.GetString485());
        var signer = new MoadianSigner(s.PrivateKeyPem, s.CertificatePem);
        return (new MoadianClient(http.Client, s.BaseUrl, s.MemoryId, signer), signer, s);
    }

    public async Task<TaxRunResult> Handle(SendTaxDocuments r, CancellationToken ct)
    {
        var (client, signer, s) = await Bind(ct);
        try
        {
        // Rejected documents are retried only when a specific Only id is requested; the next line
        // then narrows the query to that single id.
        var q = db.TaxDocuments.Where(t => t.Status == TaxDocStatus.Queued || t.Status == TaxDocStatus.Failed
            || (r.Only != null && t.Id == r.Only && t.Status == TaxDocStatus.Rejected));
        if (r.Only is { } one) q = q.Where(t => t.Id == one);
        // Processes at most 200 documents per run, oldest first, so a large backlog takes several
        // runs.
        var docs = await q.OrderBy(t => t.CreatedAt).Take(200).ToListAsync(ct);
        var ok = 0; var failed = 0; var lines = new List<string>();
        foreach (var doc in docs)
        {
            var invoice = await db.Invoices.FirstAsync(i => i.Id == doc.InvoiceId, ct);
            try
            {
                var tax = await BuildTax(doc, invoice, s, ct);
                // Saving here keeps a newly assigned Serial and TaxId even if Submit fails, so a
                // retry reuses the same TaxId.
                await db.SaveChangesAsync(ct);
                var result = (await client.Submit([tax], ct))[0];
                // The uid goes into LastMessage, where the inquiry handler later reads it to match
                // results.
                doc.ReferenceNumber = result.ReferenceNumber; doc.LastMessage = result.Uid;
                doc.Status = TaxDocStatus.Sent; doc.SentAt = clock.UtcNow;
                invoice.TaxStatus = TaxDocStatus.Sent; invoice.TaxId = doc.TaxId;
                ok++;
            }
            catch (Exception ex) when (ex is MoadianException or DomainException or HttpRequestException or TaskCanceledException)
            {
                // Messages are cut to their first 500 characters.
                doc.Status = TaxDocStatus.Failed; doc.LastMessage = ex.Message.Length > 500 ? ex.Message[..500] : ex.Message;
                invoice.TaxStatus = TaxDocStatus.Failed;
                lines.Add($"{invoice.Number}: {ex.Message}"); failed++;
            }
            // Attempts is counted on both success and failure, and each document is saved on its
            // own so earlier progress survives later failures.
            doc.Attempts++;
            await db.SaveChangesAsync(ct);
        }
        return new(ok, failed, lines);
        }
        finally { signer.Dispose(); }
    }

    /// <summary>ساخت محموله مالیاتی یک سند از روی فاکتور و تخصیص TaxId در صورت نبودن.</summary>
    private async Task<TaxInvoice> BuildTax(TaxDocument doc, Invoice inv, TaxSystemSettings s, CancellationToken ct)
    {
        var party = await db.Parties.AsNoTracking().FirstAsync(p => p.Id == inv.PartyId, ct);
        var lines = await db.InvoiceLines.AsNoTracking().Where(l => l.InvoiceId == inv.Id).OrderBy(l => l.Row).ToListAsync(ct);
        var itemIds = lines.Select(l => l.ItemId).ToList();
        var items = await db.Items.AsNoTracking().Where(i => itemIds.Contains(i.Id)).ToDictionaryAsync(i => i.Id, ct);
        var tlines = new List<TaxLine>();
        foreach (var l in lines)
        {
            var it = items[l.ItemId];
            // Every item must carry a 13-character tax item code; one bad line fails the whole
            // document.
            if (it.TaxItemCode.Length != 13)
                throw new DomainException($"کالای «{it.Name}» دارای شناسه کالا و خدمت سامانه مؤدیان نیست.", StringTable.GetString485());
            // Rounds away from zero, so a quantity of 3 at 2.5 gives 7.5, which becomes 8.
            var principal = (long)Math.Round(l.Quantity * l.UnitPrice, MidpointRounding.AwayFromZero);
            // Line and allocated discounts are added together, and the net amount is principal
            // minus that sum.
            var discount = l.Discount + l.AllocatedDiscount;
            tlines.Add(new(it.TaxItemCode, it.Name, l.Quantity, StringTable.GetString361(), l.UnitPrice, principal, discount,
                principal - discount, l.VatPercent, l.Vat, l.Toll, l.Total));
        }
        if (doc.Serial == 0)
        {
            var next = await numbering.Next(TaxId.CounterKey, ct: ct);
            // Keeps only the ASCII digits of the counter value, so "TX-000123" becomes 123.
            doc.Serial = long.Parse(new string(next.Where(char.IsAsciiDigit).ToArray()));
        }
        _ = clock.Today;
        // The issue time is noon on the invoice date at a fixed +03:30 offset, which is 08:30 UTC.
        // It is capped at the current time when that would be in the future.
        var asOf = new DateTimeOffset(inv.Date.ToDateTime(new TimeOnly(12, 0)), TimeSpan.FromMinutes(210));
        if (asOf > DateTimeOffset.UtcNow) asOf = DateTimeOffset.UtcNow;
        if (doc.TaxId.Length == 0) doc.TaxId = TaxId.Generate(s.MemoryId, doc.Serial, asOf);


        string? refNum = null;
        // For subject 4, the reference is the TaxId of a tax document for the source invoice that
        // has left the Queued status.
        if (doc.Subject == 4 && inv.SourceInvoiceId is { } src)
            refNum = await db.TaxDocuments.AsNoTracking()
                .Where(t => t.InvoiceId == src && t.Status != TaxDocStatus.Queued)
                .Select(t => t.TaxId).FirstOrDefaultAsync(ct);
        // For a cancellation, the reference is the TaxId of another non-cancellation document for
        // the same invoice.
        if (doc.Subject == 3)
            refNum = await db.TaxDocuments.AsNoTracking()
                .Where(t => t.InvoiceId == inv.Id && t.Id != doc.Id && t.Subject != 3)
                .Select(t => t.TaxId).FirstOrDefaultAsync(ct);

        // Type 2 applies to a natural party and type 1 to any other party, as long as it has an
        // economic code or national id; with neither, the type is 5.
        var type = party.EconomicCode.Length > 0 || party.NationalId.Length > 0
            ? (party.PartyType == PartyType.Natural ? 2 : 1) : 5;
        var linesTotal = tlines.Sum(l => l.Total);
        var cash = inv.Term == PaymentTerm.Cash;
        // Cash invoices use settlement 1 and put the full line total in the cash amount. All other
        // invoices use settlement 2 and put it in the credit amount.
        return new(doc.TaxId, doc.Serial, asOf, doc.Subject, refNum,
            s.SellerEconomicCode, type, party.NationalId, party.EconomicCode, party.PostalCode,
            cash ? 1 : 2, cash ? linesTotal : 0, cash ? 0 : linesTotal, tlines);
    }

    public async Task<int> Handle(InquireTaxDocuments r, CancellationToken ct)
    {
        var (client, signer, _) = await Bind(ct);
        try
        {
        // فقط اسنادی که «شماره پیگیری/uid» دارند و نهایی نشده‌اند.
        // 100 سند در هر اجرا.
        var docs = await db.TaxDocuments
            .Where(t => t.Status == TaxDocStatus.Sent && t.LastMessage != StringTable.GetString361()).OrderBy(t => t.SentAt).Take(100).ToListAsync(ct);
        // Returns without calling the service when nothing is pending; the finally block still
        // disposes the signer.
        if (docs.Count == 0) return 0;

        var inquiry = await client.InquireByUid(docs.Select(d => d.LastMessage).ToList(), ct);
        var moved = 0;
        foreach (var item in inquiry)
        {
            var doc = docs.FirstOrDefault(d => d.LastMessage == item.Uid);
            // Results that match no loaded document, or that have a still-pending status, are
            // skipped and checked again on the next run.
            if (doc is null || item.Status == StringTable.GetString4768() || item.Status == StringTable.GetString4769()
                || item.Status == "") continue; // هنوز در صف سامانه‌مودیان
            var invoice = await db.Invoices.FirstAsync(i => i.Id == doc.InvoiceId, ct);
            // Any other status apart from "Success" counts as a rejection, and the error texts
            // then replace the uid in LastMessage.
            doc.Status = item.Status == "Success" ? TaxDocStatus.Accepted : TaxDocStatus.Rejected;
            if (doc.Status == TaxDocStatus.Rejected)
                doc.LastMessage = string.Join("؛ ", item.Errors);
            invoice.TaxStatus = doc.Status;
            // An accepted cancellation (subject 3) cancels the invoice's accepted original, and the invoice with it.
            if (doc.Subject == 3 && doc.Status == TaxDocStatus.Accepted)
            {
                // The original documents are tracked here so their Cancelled status is written by
                // the single save after the loop.
                foreach (var original in await db.TaxDocuments.Where(t => t.InvoiceId == doc.InvoiceId && t.Subject != 3
                    && t.Status == TaxDocStatus.Accepted).ToListAsync(ct))
                    original.Status = TaxDocStatus.Cancelled;
                invoice.TaxStatus = TaxDocStatus.Cancelled;
            }
            moved++;
        }
        // One save commits every status change, so an exception earlier in the loop leaves none of
        // them saved.
        await db.SaveChangesAsync(ct);
        return moved;
        }
        finally { signer.Dispose(); }
    }

    /// <summary>ابطال: ثبت سند ابطال جدید برای فاکتور تأییدشده در صف ارسال.</summary>
    public async Task<Guid> Handle(CancelTaxInvoice r, CancellationToken ct)
    {
        // A cancellation needs an accepted original document, one that is not itself a
        // cancellation.
        if (!await db.TaxDocuments.AnyAsync(t => t.InvoiceId == r.InvoiceId && t.Status == TaxDocStatus.Accepted
            && t.Subject != 3, ct))
            throw new DomainException("ابطال سند ارسال‌نشده باید برای همان شماره مالیاتی انجام شود، نه با سند جدید.", StringTable.GetString485());
        // Serial and TaxId are not set here; BuildTax assigns them at send time when they are
        // unset.
        var doc = new TaxDocument { InvoiceId = r.InvoiceId, Status = TaxDocStatus.Queued, Subject = 3 };
        db.TaxDocuments.Add(doc);
        await db.SaveChangesAsync(ct);
        return doc.Id;
    }
}
