/*
 * Prices a gold sale and turns the price into invoice lines. The quote handler checks the input,
 * takes the rate per gram from the request or from the latest stored daily rate, then builds the
 * material, making fee, profit and tax amounts in rial. The invoice handler runs the quote again
 * and splits the result into a metal line and a making-fee line, which is booked against a service
 * item found by a fixed code.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

public sealed class GoldHandlers(AppDbContext db, IClock clock, SettingsStore settings)
    : IHandler<QuoteGold, GoldQuote>,
      IHandler<GoldInvoiceLines, IReadOnlyList<InvoiceLineDto>>
{
    /// <summary>
    /// The item lookup and the first-use creation both use this code, so they always refer to the
    /// same item.
    /// </summary>
    public const string FeeItemCode = "GOLD-FEE";

    public async Task<GoldQuote> Handle(QuoteGold r, CancellationToken ct)
    {
        if (r.Grams <= 0)
            throw new DomainException("تعداد گرم باید بزرگ‌تر از صفر باشد.");
        if (r.Fee < 0 || r.ProfitPercent < 0 || (r.TaxPercent ?? 0m) < 0)
            throw new DomainException("مبالغ اجرت و سود و درصدها نمی‌توانند منفی باشند.");

        var asOf = clock.Today;
        long ratePerGram;
        DateOnly rateDate;
        // Stays null for a manual rate, because only a stored rate has a creation time.
        DateTime? rateAt = null;
        if (r.RatePerGram is { } manual)
        {
            if (manual <= 0)
                throw new DomainException("نرخ هر گرم باید بزرگ‌تر از صفر باشد.");
            ratePerGram = manual;
            rateDate    = asOf;
        }
        else
        {
            // Takes the newest rate dated today or earlier, and among rates with the same date,
            // the one created last.
            var dr = await db.DailyRates.AsNoTracking()
                .Where(x => x.RateKey == r.RateKey && x.Date <= asOf)
                .OrderByDescending(x => x.Date).ThenByDescending(x => x.CreatedAt)
                .Select(x => new { Price = x.PricePerUnit, x.Date, x.CreatedAt })
                .FirstOrDefaultAsync(ct)
                ?? throw new DomainException($"برای کلید قیمت «{r.RateKey}» نرخ روزانه‌ای ثبت نشده است.");
            ratePerGram = dr.Price; rateDate = dr.Date; rateAt = dr.CreatedAt;
        }

        var tax = r.TaxPercent ?? (await settings.Get<GeneralSettings>(ct)).DefaultVatPercent;

        // Rounds half away from zero, so 2.5 g at 3,000,001 per gram gives 7,500,002.5, which
        // becomes 7,500,003.
        var material   = (long)Math.Round(r.Grams * ratePerGram, MidpointRounding.AwayFromZero);
        // Any mode other than per-gram or fixed treats Fee as a percentage of the material amount.
        var feeRial = r.FeeMode switch
        {
            GoldMakingFeeMode.PerGram => (long)Math.Round(r.Grams * r.Fee, MidpointRounding.AwayFromZero),
            GoldMakingFeeMode.Fixed   => (long)Math.Round(r.Fee,            MidpointRounding.AwayFromZero),
            _                              => Money.Percent(material, r.Fee),
        };
        var baseAmount = material + feeRial;            // capital base: material + making
        var profit     = Money.Percent(baseAmount, r.ProfitPercent);
        // The material amount is left out, so only the making fee and the profit are taxed.
        var taxAmount  = Money.Percent(feeRial + profit, tax);
        return new GoldQuote(ratePerGram, rateDate, rateAt, material, feeRial, profit, taxAmount,
            material + feeRial + profit + taxAmount, tax);
    }

    public async Task<IReadOnlyList<InvoiceLineDto>> Handle(GoldInvoiceLines r, CancellationToken ct)
    {
        // Running the full quote again applies the same checks and rate lookup as a direct quote.
        var quote = await Handle(r.Quote, ct);
        var item = await EnsureItemId(ct);
        return
        [
            // The metal carries no VAT; the making fee and the profit carry the quote's tax percent.
            new InvoiceLineDto(r.ItemId, r.Quote.Grams, quote.RatePerGram, 0, 0m, null, $"طلا ({r.Quote.Grams} گرم به نرخ {quote.RatePerGram})"),
            new InvoiceLineDto(item, 1, quote.MakingFee + quote.Profit, 0, quote.TaxPercent, null, $"اجرت ساخت ({r.Quote.Fee})"),
        ];
    }

    private async Task<Guid> EnsureItemId(CancellationToken ct)
    {
        // The cast to a nullable Guid makes a missing row come back as null rather than as an
        // empty Guid.
        var item = await db.Items.AsNoTracking().Where(x => x.Code == FeeItemCode).Select(x => (Guid?)x.Id).FirstOrDefaultAsync(ct);
        if (item is { } id)
            return id;
        // Saves the new item at once, so its Id can be returned to the fee line.
        var it = new Item { Code = FeeItemCode, Name = "اجرت ساخت طلا", Kind = ItemKind.Service };
        db.Items.Add(it); await db.SaveChangesAsync(ct);
        return it.Id;
    }
}
