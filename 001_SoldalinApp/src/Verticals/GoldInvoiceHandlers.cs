/*
 * Handles two gold-sale requests. One reads the latest 18-karat rate and the gold settings into a
 * counter view. The other validates and saves a cash sale invoice for new gold pieces. When used
 * gold is traded in, it also saves and posts a purchase invoice for the scrap and passes the
 * sale's id into it. Line pricing, saving and posting are done by other handlers through the inner
 * dispatcher.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed class GoldInvoiceHandlers(AppDbContext db, IDispatcherInner inner, SettingsStore settings, IClock clock)
    : IHandler<GetGoldCounter, GoldCounter>,
      IHandler<CreateGoldInvoice, Guid>
{
    public async Task<GoldCounter> Handle(GetGoldCounter r, CancellationToken ct)
    {
        var gold = await settings.Get<GeneralSettings>(ct);
        var rate = await GoldMath.LatestRate18(db, clock.Today, ct);
        // If no rate exists for today or earlier, the counter shows a rate of 0 and a null second
        // value.
        return new GoldCounter(rate?.Item1 ?? 0, rate?.Item2, gold.GoldMeltCut18, gold.GoldMeltCut21, gold.DefaultVatPercent);
    }

    public async Task<Guid> Handle(CreateGoldInvoice r, CancellationToken ct)
    {
        if (r.Rate18 <= 0) throw new DomainException(StringTable.afhw(), StringTable.GetString485());
        if (r.Pieces.Count == 0) throw new DomainException(StringTable.afhx(), StringTable.GetString485());
        // Both lists are merged as objects so karats are checked in one pass, with each element
        // matched by its type.
        if (r.Pieces.Concat<object>(r.Used).Any(x =>
                x is GoldPiece piece && !GoldMath.Karats.Contains(piece.Karat)
                || x is UsedGoldPiece usedPiece && !GoldMath.Karats.Contains(usedPiece.Karat)))
            throw new DomainException(StringTable.afhy(), StringTable.GetString485());

        var lines = new List<InvoiceLineDto>();
        // Each piece is priced at its own karat's rate, derived from the 18-karat rate. The making
        // fee is charged as a percent of the gold value.
        foreach (var p in r.Pieces)
            lines.AddRange(await inner.Run(new GoldInvoiceLines(p.ItemId,
                new QuoteGold(
                    StringTable.GetString361(), p.Grams, p.FeePercent, p.ProfitPercent, null, GoldMakingFeeMode.PercentOfGold,
                    GoldMath.Rate(r.Rate18, p.Karat))), ct));

        var id = await inner.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, clock.Today, r.PartyId, null, lines,
            PaymentTerm.Cash, null, null, 0, 0, null, 0m, 0, null, StringTable.afhz() + PersianText.Number(r.Rate18))), ct);
        // With no trade-in, only the sale invoice is saved and its id returned.
        if (r.Used.Count == 0) return id;

        var invoice = await db.Invoices.AsNoTracking().FirstAsync(x => x.Id == id, ct);
        var party = await db.Parties.FirstAsync(x => x.Id == r.PartyId, ct);
        var nationalId = PersianText.LatinDigits(r.NationalId).Trim();
        // A national id is demanded only when the party has none stored. An existing one is kept,
        // and the input is ignored.
        if (party.NationalId.Length == 0)
        {
            if (!IranValidators.IsValidNationalId(nationalId)) throw new DomainException(StringTable.afia(), StringTable.GetString485());
            party.NationalId = nationalId;
        }
        var g = await settings.Get<GeneralSettings>(ct);
        var scrap = await GoldMath.ScrapItem(db, ct);
        // Each used piece is valued using its karat's melt cut from settings. The receipt then
        // gets one scrap line whose quantity is the sum of the Pure amounts, priced at the
        // 18-karat rate.
        var used = r.Used.Select(x => (x, m: GoldMath.Used(x.Karat, x.Grams, GoldMath.Cut(x.Karat, g), r.Rate18))).ToList();
        var text = StringTable.afib() + invoice.Number + StringTable.afic()
            + string.Join(StringTable.aeyf(), used.Select(x => x.x.Description + StringTable.acdc() + PersianText.Number(x.x.Karat) + StringTable.afhu() + PersianText.Number(x.x.Grams, 3) + StringTable.afhv()));
        var receipt = await inner.Run(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Purchase, clock.Today, r.PartyId, null,
            [new InvoiceLineDto(scrap, used.Sum(x => x.m.Pure), r.Rate18, 0, 0m, 0m, StringTable.afid(), StringTable.GetString361(), StringTable.GetString361(), null)],
            PaymentTerm.Cash, null, null, 0, 0, null, 0m, 0, null, text, id)), ct);
        await inner.Run(new PostInvoice(receipt), ct);
        return id;
    }
}
