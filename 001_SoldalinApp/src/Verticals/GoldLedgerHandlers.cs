using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Verticals;

/// <summary>Receive, settle and report on a party's gold held against us.</summary>
public sealed class GoldLedgerHandlers(
    AppDbContext db, VoucherWriter vouchers, StockService stock, Numbering numbering, SettingsStore settings,
    IClock clock) :
    IHandler<ListGoldAccounts, IReadOnlyList<GoldAccountRow>>,
    IHandler<GetGoldStatement, GoldStatement>,
    IHandler<SettleGoldInWeight, Guid>,
    IHandler<ReceiveGold, Guid>
{
    /// <summary>The parties we currently hold gold against, largest balance first.</summary>
    /// <remarks>The movements are read joined to their party and added up in memory. The account's
    /// debit rows measure gold given in, the credit rows gold given back, and what is still held is
    /// the difference.</remarks>
    public async Task<IReadOnlyList<GoldAccountRow>> Handle(ListGoldAccounts r, CancellationToken ct)
    {
        // (id, name, debit, credit, date) per movement
        var per = await db.GoldLedger.AsNoTracking()
            .Join(db.Parties.AsNoTracking(),
                e => e.PartyId, p => p.Id,
                (e, p) => new { PartyId = e.PartyId, p.Name, e.Debit, e.Credit, e.Date })
            .ToListAsync(ct);

        // Balance is debit minus credit. Sorting by its absolute value ranks large negative
        // balances with large positive ones, and parties whose balance is zero are still listed.
        return per
            .GroupBy(a => (a.PartyId, a.Name))
            .Select(g => new GoldAccountRow(
                g.Key.PartyId, g.Key.Name, g.Sum(a => a.Debit - a.Credit), g.Max(a => a.Date)))
            .OrderByDescending(a => Math.Abs(a.Balance))
            .ThenBy(a => a.Name)
            .ToList();
    }

    public async Task<GoldStatement> Handle(GetGoldStatement r, CancellationToken ct)
    {
        var name = await db.Parties.AsNoTracking()
                       .Where(p => p.Id == r.PartyId)
                       .Select(p => p.Name)
                       .FirstOrDefaultAsync(ct)
                   ?? throw new NotFoundException("طرف پیدا نشد.");

        // rate-difference entries carry money only, no gold
        var entries = await db.GoldLedger.AsNoTracking()
            .Where(e => e.PartyId == r.PartyId && e.Kind != GoldEntryKind.PriceDifference)
            .OrderBy(e => e.Date).ThenBy(e => e.CreatedAt)
            .ToListAsync(ct);

        // The running balance is changed inside Select. ToList runs the projection once, in date
        // order, so run ends as the party's gold balance.
        var run = 0m;
        var lines = entries.Select(e => new GoldStatementLine(
                e.Date, e.Description, e.Debit, e.Credit, run += e.Debit - e.Credit))
            .ToList();

        // the rate you settle the balance at is the most recent one, not the party's own
        var rate = (await GoldMath.LatestRate18(db, clock.Today, ct))?.Item1 ?? 0L;

        // When no rate is recorded the rate falls back to zero and the value becomes zero; it does
        // not throw the way settling and receiving do. The value uses the balance's size only, not
        // its sign.
        return new GoldStatement(
            r.PartyId, name, run, rate, (long)Math.Round(Math.Abs(run) * rate, MidpointRounding.AwayFromZero), lines);
    }

    /// <summary>Settles part of a sale in gold by weight: the grams are valued at the latest rate,
    /// booked to the gold account against the party and recorded as a receipt against the sale.</summary>
    public async Task<Guid> Handle(SettleGoldInWeight r, CancellationToken ct)
    {
        var sale = await db.Invoices.FirstOrDefaultAsync(x => x.Id == r.SaleId, ct)
                   ?? throw new NotFoundException("طرف پیدا نشد.");
        // Only issued sales can be settled in gold; other invoice kinds and statuses are refused.
        if (sale.Kind != InvoiceKind.Sale || sale.Status != InvoiceStatus.Posted)
            throw new DomainException("این فرمان مال فروش نیست.", StringTable.GetString485());
        if (r.Grams <= 0) throw new DomainException("وزن باید مثبت باشد.", StringTable.GetString485());

        var rate = await DefaultGoldRate(ct);

        // gold equals cash in tomans here, so the cap is an amount comparison only
        var grams = Math.Round(r.Grams, 3, MidpointRounding.AwayFromZero);
        // Grams are rounded before pricing so the booked amount matches the weight shown in the
        // note. For example, 2.3456 g becomes 2.346 g, and at 3,000,000 that gives 7,038,000.
        var amount = (long)Math.Round(grams * rate, MidpointRounding.AwayFromZero);

        var applied = await db.InvoiceSettlements.Where(x => x.InvoiceId == sale.Id).SumAsync(x => x.Amount, ct);
        // The cap is the sale total minus what earlier settlements have already applied, so
        // repeated gold settlements can never exceed the invoice.
        if (amount > sale.Total - applied)
            throw new DomainException("بیش از مانده فاکتور فروش نمی‌توانید تسویه کنید.", StringTable.GetString485());

        var note = $"تسویه فاکتور {sale.Number} به وزن {PersianText.Number(grams, 3)} گرم";

        var goldAccount = await EnsureGoldAccount(ct);
        var voucher = await vouchers.Write(clock.Today, VoucherSource.SalesInvoice, sale.Id, note, [
            new(goldAccount, amount, 0, sale.PartyId, null, null, note),
            new(await vouchers.PartyControl(sale.PartyId, false, ct), 0, amount, sale.PartyId, null, null, note)
        ], ct);

        var doc = new TreasuryDoc
        {
            Kind = TreasuryKind.Receipt, Date = clock.Today, PartyId = sale.PartyId, Total = amount,
            Description = StringTable.afin() + PersianText.Number(grams, 3) + " گرم",
            VoucherId = voucher.Id,
            Number = "رسید-" + await numbering.Next(StringTable.afio(), null, ct)
        };
        db.TreasuryDocs.Add(doc);

        db.InvoiceSettlements.Add(new() { InvoiceId = sale.Id, DocId = doc.Id, Amount = amount });

        var entry = new GoldLedgerEntry
        {
            PartyId = sale.PartyId, Date = clock.Today, Kind = GoldEntryKind.Sale,
            Description = $"تسویه فاکتور {sale.Number}{StringTable.afir()}",
            Debit = grams, Rate18 = rate, Amount = amount, SourceId = sale.Id, VoucherId = voucher.Id
        };
        db.GoldLedger.Add(entry);
        // The receipt, the settlement link and the ledger entry are all saved in this one call.
        await db.SaveChangesAsync(ct);
        return entry.Id;
    }

    /// <summary>Gold handed to us by a party: valued at the latest rate, taken into stock and credited
    /// to the party on the gold account. Once the party's gold is square, whatever money is left on
    /// that account for them is booked as a rate difference.</summary>
    public async Task<Guid> Handle(ReceiveGold r, CancellationToken ct)
    {
        // Every piece must have positive weight, and at least one piece is required, before
        // anything is written.
        if (r.Pieces.Count == 0 || r.Pieces.Any(p => p.Grams <= 0))
            throw new DomainException("قطعه خالص مثبت لازم است.", StringTable.GetString485());
        // Only karats listed in GoldMath.Karats are accepted, since the cut and pure weight depend
        // on the karat.
        if (r.Pieces.Any(p => !GoldMath.Karats.Contains(p.Karat)))
            throw new DomainException("عیار طلا مشخص نیست. عیار یکی از عدد ۱۸، ۲۱ یا ۲۴ باشد.", StringTable.GetString485());

        if (!await db.Parties.AnyAsync(p => p.Id == r.PartyId, ct))
            throw new NotFoundException("طرف پیدا نشد.");

        var general = await settings.Get<GeneralSettings>(ct);
        var rate = await DefaultGoldRate(ct);

        var used = r.Pieces.Select(p => GoldMath.Used(p.Karat, p.Grams, GoldMath.Cut(p.Karat, general), rate)).ToList();
        var pure = used.Sum(x => x.Pure);
        // Valued on the total pure weight, not per piece. For example, 10.5 pure grams at a rate
        // of 3,000,000 gives 31,500,000.
        var equals = (long)Math.Round(pure * rate, MidpointRounding.AwayFromZero);
        var description = PersianText.Normalize(r.Description).Trim();
        var note = string.IsNullOrEmpty(description)
            ? $"دریافت طلا: {string.Join("، ", r.Pieces.Select(p => PersianText.Number(p.Grams, 3) + " گرم " + PersianText.Number((long)p.Karat) + " عیار"))}"
            : description;

        var goldAccount = await EnsureGoldAccount(ct);

        var party = r.PartyId;
        var entry = new GoldLedgerEntry
        {
            PartyId = party, Date = clock.Today, Kind = GoldEntryKind.Received,
            Description = note, Credit = pure, Rate18 = rate, Amount = equals
        };
        db.GoldLedger.Add(entry);

        // the gold itself becomes stock at the value credited to the party
        var wageFree = await GoldMath.ScrapItem(db, ct);
        var warehouse = await SystemParties.DefaultWarehouse(db, ct);
        // Stock takes the same value that is credited to the party, so stock and the gold account
        // move by equal amounts.
        await stock.Receive(wageFree, warehouse, pure, equals, clock.Today, StockMovementKind.Purchase,
            entry.Id, null, note, StringTable.GetString361(), null, ct);

        var gold = await vouchers.Account(StringTable.aclg(), ct);

        // The entry's Id is the source for both this voucher and the stock movement, and the
        // voucher Id is written back to the entry below.
        var voucher = await vouchers.Write(clock.Today, VoucherSource.Stock, entry.Id, note, [
            new(gold, equals, 0, null, null, null, note),
            new(goldAccount, 0, equals, party, null, null, note)
        ], ct);

        entry.VoucherId = voucher.Id;

        // Saved before the balance query because SumAsync reads the database and would not see the
        // entry still pending in the context.
        await db.SaveChangesAsync(ct);

        // once the party's gold is square, the money left on their gold account is the rate difference
        var balance = await db.GoldLedger.Where(e => e.PartyId == r.PartyId).SumAsync(e => e.Debit - e.Credit, ct);
        // Grams are kept to three decimals, so anything under half a milligram counts as a square
        // gold balance; a zero test could miss residue left by earlier rounding.
        if (Math.Abs(balance) < 0.0005m)
        {
            // Once the grams net to zero, whatever money the party still has on the gold account
            // comes from grams being valued at different rates over time.
            var moves = await db.VoucherLines
                .Where(l => l.AccountId == goldAccount && l.PartyId == r.PartyId)
                .Select(l => new { l.Debit, l.Credit })
                .ToListAsync(ct);
            // A positive result is a debit left over and is cleared by crediting the gold account;
            // a negative one is cleared by debiting it. Either way the party's money on the gold
            // account ends at zero.
            var difference = moves.Sum(l => l.Debit - l.Credit);
            if (difference != 0)
            {
                var memo = difference > 0 ? StringTable.afiv() : StringTable.afiu();
                List<VoucherLineInput> lines = difference > 0
                    ? [
                        new(await vouchers.Account(StringTable.aeue(), ct), difference, 0, null, null, null, memo),
                        new(goldAccount, 0, difference, r.PartyId, null, null, memo)
                    ]
                    : [
                        new(goldAccount, -difference, 0, r.PartyId, null, null, memo),
                        new(await vouchers.Account(StringTable.aesu(), ct), 0, -difference, null, null, null, memo)
                    ];

                var adjustment = await vouchers.Write(clock.Today, VoucherSource.Stock, entry.Id, memo, lines, ct);

                // This entry carries Amount but no Debit or Credit, so it leaves the gold balance
                // square. The statement leaves these entries out.
                db.GoldLedger.Add(new GoldLedgerEntry
                {
                    PartyId = r.PartyId, Date = clock.Today, Kind = GoldEntryKind.PriceDifference,
                    Description = memo, Amount = difference, Rate18 = rate, VoucherId = adjustment.Id
                });
                await db.SaveChangesAsync(ct);
            }
        }

        return entry.Id;
    }

    /// <summary>The system account that carries the parties' gold in money, created under its parent
    /// the first time it is needed.</summary>
    private async Task<Guid> EnsureGoldAccount(CancellationToken ct)
    {
        var existing = await db.Accounts
            .Where(a => a.SystemKey == StringTable.aepo())
            .Select(a => (Guid?)a.Id)
            .FirstOrDefaultAsync(ct);
        // The account is found by its system key rather than its code, so renaming or recoding it
        // does not create a second one.
        if (existing is { } id) return id;

        var parentId = await db.Accounts
            .Where(a => a.Code == StringTable.aeov())
            .Select(a => (Guid?)a.Id)
            .FirstOrDefaultAsync(ct);

        // If the preferred code is already used by another account, the alternate code is used
        // instead. parentId stays null when no parent with that code exists.
        var account = new Account
        {
            Code = await db.Accounts.AnyAsync(a => a.Code == StringTable.aepm(), ct) ? StringTable.afig() : StringTable.aepm(),
            Name = StringTable.aepn(),
            ParentId = parentId,
            Level = AccountLevel.Subsidiary,
            Nature = AccountNature.Either,
            Type = AccountType.Asset,
            SystemKey = StringTable.aepo(),
            IsSystem = true
        };
        db.Accounts.Add(account);
        await db.SaveChangesAsync(ct);
        return account.Id;
    }

    /// <summary>The latest 18-karat rate; without one there is nothing to value gold at.</summary>
    private async Task<long> DefaultGoldRate(CancellationToken ct)
        => (await GoldMath.LatestRate18(db, clock.Today, ct))?.Item1
           ?? throw new DomainException("نرخ روز طلا ثبت نشده است. یک تسویه با قیمت جاری طلا ثبت کنید.", StringTable.GetString485());
}
