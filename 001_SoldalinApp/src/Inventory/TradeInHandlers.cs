using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>
/// دریافت کالای دست‌دوم با سریال معلوم در برابر یک فاکتور فروش: کد ملی و مبلغ و
/// سریال بررسی می‌شود، و یک فاکتور دست‌دوم با همان سریال برای طرف فاکتور ساخته
/// و رسمی می‌شود. فهرست این فاکتورها برای هر فاکتور فروش نیز از همین‌جا می‌آید.
/// </summary>
public sealed class TradeInHandlers :
    IHandler<TakeTradeIn, Guid>,
    IHandler<ListTradeIns, IReadOnlyList<TradeInRow>>
{
    private readonly AppDbContext _db;
    private readonly IDispatcherInner _inner;
    private readonly IClock _clock;

    public TradeInHandlers(AppDbContext db, IDispatcherInner inner, IClock clock)
    { _db = db; _inner = inner; _clock = clock; }

    /// <summary>
    /// Steps run in order: sale lookup, ID, amount and serial checks, party match, then the invoice
    /// is saved and posted.
    /// </summary>
    public async Task<Guid> Handle(TakeTradeIn r, CancellationToken ct)
    {
        var sale = await _db.Invoices.AsNoTracking().FirstOrDefaultAsync(i => i.Id == r.SaleId, ct)
            ?? throw new NotFoundException("فاکتور یافت نشد.");
        if (sale.Kind != InvoiceKind.Sale || sale.Status != InvoiceStatus.Draft)
            throw new DomainException("درج فروش دست‌دوم فقط روی فاکتور رسمی فروش.", "مادهٔ ۸۶");
        // Digits are converted to Latin before validation, so the stored and compared ID always
        // uses one digit form.
        var nid = PersianText.LatinDigits(r.NationalId).Trim();
        if (!IranValidators.IsValidNationalId(nid)) throw new DomainException("کد ملی دست‌دوم‌فروش نامعتبر.", "مادهٔ ۸۶");
        if (r.Amount <= 0) throw new DomainException("مبلغ خرید دست‌دوم‌فروش نامعتبر.", "مادهٔ ۸۶");

        // کالای دست‌دوم: سریال معلوم که باید معتبر باشد
        var chk = await _inner.Run(new CheckSerial(r.ItemId, r.Serial, sale.WarehouseId, false), ct);
        if (!chk.Ok) throw new DomainException(chk.Message, "مادهٔ ۸۶");

        // دست‌دوم‌فروش: طرف همان فاکتور — کد ملی خالی پر می‌شود، وگرنه باید بخواند
        var party = await _db.Parties.FirstAsync(p => p.Id == sale.PartyId, ct);
        // An empty party ID is filled and saved right away; the command's transaction undoes it
        // if a later step throws.
        if (party.NationalId.Length == 0)
        {
            party.NationalId = nid;
            await _db.SaveChangesAsync(ct);
        }
        else if (party.NationalId != nid)
            throw new DomainException("شخص با این کد ملی نیست.", "مادهٔ ۸۶");

        // An out-of-range grade is clamped, e.g. -3 picks the first grade and 99 the last.
        var grade = TradeIns.Grades[Math.Clamp(r.Grade, 0, TradeIns.Grades.Length - 1)].Code;
        // Empty parts are dropped, so missing flaws or blank notes leave no doubled separators.
        var memo = string.Join(" — ", new[] { "فروش دست‌دوم — فاکتور " + sale.Number,
            "کیفیت: " + grade, string.Join("، ", r.Flaws), r.Notes.Trim() }.Where(s => s.Length > 0));
        // There is one line with quantity 1 at the given amount, using the serial returned by the
        // check; sale.Id links the new invoice back for listing.
        var New = await _inner.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Purchase,
            _clock.Today, sale.PartyId, sale.WarehouseId,
            [new InvoiceLineDto(r.ItemId, 1, r.Amount, 0, 0m, null, "", chk.Serial, "")],
            PaymentTerm.Cash, null, null, 0, 0, null, 0, 0, null, memo, sale.Id)), ct);
        await _inner.Run(new PostInvoice(New), ct);            // ورود رسمی
        return New;
    }

    public async Task<IReadOnlyList<TradeInRow>> Handle(ListTradeIns r, CancellationToken ct)
    {
        // The filter relies on the memo prefix built above, so changing that text hides trade-ins
        // from this list; there is one row per invoice line.
        return await _db.Invoices.AsNoTracking()
            .Where(i => i.SourceInvoiceId == r.SaleId && i.Kind == InvoiceKind.Purchase && i.Status == InvoiceStatus.Posted
                        && i.Notes.StartsWith("فروش دست‌دوم"))
            .Join(_db.InvoiceLines.AsNoTracking(), i => i.Id, l => l.InvoiceId, (i, l) => new { i, l })
            .Join(_db.Items.AsNoTracking(), x => x.l.ItemId, it => it.Id, (x, it) => new TradeInRow(
                x.i.Id, x.i.Number, it.Name, x.l.Serials, x.i.Total))
            .ToListAsync(ct);
    }
}
