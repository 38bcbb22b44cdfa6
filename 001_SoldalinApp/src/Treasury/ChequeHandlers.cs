/*
 * Handles the read and write requests for cheques. These cover guarantee and ordinary cheques,
 * both received and issued. Reads use untracked queries and project the results into rows and
 * views. A status change is checked against ChequeRules.CanMove first. Then LinesFor builds a
 * two-line balanced entry for that exact (from, to) pair, VoucherWriter posts it, and a
 * ChequeEvent records the move with the voucher's id. The preview handler runs the same LinesFor
 * without writing anything and turns the lines into account names. Guarantee cheques skip vouchers
 * altogether and only log events.
 */
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Treasury;

public sealed partial class ChequeHandlers :
    IHandler<ListCheques, PagedResult<ChequeRow>>,
    IHandler<GetChequeHistory, IReadOnlyList<ChequeEventRow>>,
    IHandler<ChangeChequeStatus, Done>,
    IHandler<SaveGuaranteeCheque, Guid>,
    IHandler<GetChequeBoard, ChequeBoard>,
    IHandler<GetCheque, ChequeView>,
    IHandler<PreviewChequeStep, string>
{
    // وضعیت‌های «روی میز» برای گیرنده و پرداخت‌کننده
    private static readonly ChequeStatus[] InHand = [ChequeStatus.InHand, ChequeStatus.Deposited, ChequeStatus.Bounced];
    private static readonly ChequeStatus[] GivenOut = [ChequeStatus.Issued, ChequeStatus.IssuedBounced];

    /// <summary>
    /// Shared by every handler. Reads mostly use AsNoTracking, so only the cheque loaded in
    /// ChangeChequeStatus and the rows added here are saved by SaveChangesAsync.
    /// </summary>
    private AppDbContext db;
    /// <summary>
    /// Used both to post vouchers and to resolve ledger account ids, by key or by party control
    /// account, while LinesFor builds lines.
    /// </summary>
    private VoucherWriter vouchers;
    private IClock clock;

    public ChequeHandlers(AppDbContext db, VoucherWriter vouchers, IClock clock)
    {
        this.db = db;
        this.vouchers = vouchers;
        this.clock = clock;
    }

    /// <summary>
    /// Fetches the cheque and then fetches the party and cash account names separately, so a
    /// missing party or an unset or unknown cash account shows as "—" instead of failing. Only a
    /// missing cheque throws NotFoundException.
    /// </summary>
    public async Task<ChequeView> Handle(GetCheque r, CancellationToken ct)
    {
        var cheque = await db.Cheques.AsNoTracking().FirstOrDefaultAsync(c => c.Id == r.Id, ct)
            ?? throw new NotFoundException("چک یافت نشد.");

        // نام طرف حساب برای نمایش.
        var partyName = await db.Parties.AsNoTracking().Where(p => p.Id == cheque.PartyId)
            .Select(p => p.Name).FirstOrDefaultAsync(ct) ?? "—";

        string account = "—";
        if (cheque.CashAccountId is Guid accId)
        {
            account = await db.CashAccounts.AsNoTracking().Where(a => a.Id == accId)
                .Select(a => a.Name).FirstOrDefaultAsync(ct) ?? "—";
        }

        return new ChequeView(cheque.Id, cheque.Instrument, cheque.Direction, cheque.Status,
            cheque.Number, cheque.BankName, cheque.SayadId, cheque.DrawerName, cheque.Amount,
            cheque.IssueDate, cheque.DueDate, cheque.PartyId, partyName, cheque.IsGuarantee,
            cheque.CashAccountId, account, cheque.Description);
    }

    /// <summary>
    /// Returns null when the move is not allowed, or when LinesFor rejects it for missing input
    /// such as a cash account or target party. Otherwise it returns a message or a "debit accounts,
    /// credit accounts" summary without writing a voucher or event.
    /// </summary>
    public async Task<string?> Handle(PreviewChequeStep r, CancellationToken ct)
    {
        var cheque = await db.Cheques.AsNoTracking().FirstOrDefaultAsync(c => c.Id == r.Id, ct)
            ?? throw new NotFoundException("چک یافت نشد.");
        if (!ChequeRules.CanMove(cheque.Status, r.To))
        {
            return null;
        }

        // Guarantee cheques never get voucher lines in ChangeChequeStatus, so the preview says so
        // instead of calling LinesFor.
        if (cheque.IsGuarantee)
        {
            return "چک ضمانتی. نقل‌وانتقال سند ندارد، رویداد تاریخچه ثبت می‌شود.";
        }

        List<VoucherLineInput> preview;
        try
        {
            // Builds the same request ChangeChequeStatus would get, dated clock.Today and with a
            // placeholder description, so the preview matches what a real change of the same
            // (status, To) pair would post.
            preview = await LinesFor(cheque,
                new ChangeChequeStatus(cheque.Id, r.To, clock.Today, r.CashAccountId, r.ToPartyId, "—"),
                ct);
            if (preview.Count == 0)
            {
                return "این تغییر وضعیت سندی تولید نمی‌کند.";
            }
        }
        catch (DomainException)
        {
            return null;  // اطلاعات جانبی هنوز کامل نیست
        }

        // فقط حساب‌های لازم و یک‌بار برای نمایش
        var ids = preview.Select(l => l.AccountId).Distinct().ToList();
        // Loads only the accounts referenced by the preview lines, in one query, instead of one
        // lookup per line.
        var names = await db.Accounts.AsNoTracking().Where(a => ids.Contains(a.Id))
            .ToDictionaryAsync(a => a.Id, a => a.Name, ct);

        // بدهکار یا بستانکار هر خط را جدا نشان بده تا جهت سند مشخص باشد.
        string Lines(IEnumerable<VoucherLineInput> lines, string sign) =>
            string.Join("، ", lines.Select(l => names.GetValueOrDefault(l.AccountId, "—")).Distinct())
            + " " + sign;

        // Splits lines by which side holds the amount. Example: InHand→Deposited gives
        // ChequesInCollection debited and ReceiveCheques credited, so the text is "<collection
        // account> بدهکار، <receivable cheques account> بستانکار". For IssuedBounced→Voided both
        // lines use the same party control account, so its name appears on both sides.
        return Lines(preview.Where(l => l.Debit > 0), "بدهکار")
            + "، " + Lines(preview.Where(l => l.Credit > 0), "بستانکار");
    }

    /// <summary>
    /// Inner join with Parties, so a cheque whose PartyId matches no party is not listed and is not
    /// counted. Each optional filter adds one more Where only when its value is present, and null
    /// filters are ignored.
    /// </summary>
    public async Task<PagedResult<ChequeRow>> Handle(ListCheques r, CancellationToken ct)
    {
        var query = from c in db.Cheques.AsNoTracking()
                    join p in db.Parties.AsNoTracking() on c.PartyId equals p.Id
                    select new { c, PartyName = p.Name };

        if (r.Direction is ChequeDirection d)
        {
            query = query.Where(x => x.c.Direction == d);
        }

        if (r.Status is ChequeStatus s)
        {
            query = query.Where(x => x.c.Status == s);
        }

        if (r.DueFrom is DateOnly from)
        {
            query = query.Where(x => x.c.DueDate >= from);
        }

        if (r.DueTo is DateOnly to)
        {
            query = query.Where(x => x.c.DueDate <= to);
        }

        if (r.Guarantee is bool g)
        {
            query = query.Where(x => x.c.IsGuarantee == g);
        }

        // Search matches cheque number, party name, bank name or Sayad id as substrings. Digits
        // typed in Persian are converted to Latin first, because numbers are stored with Latin
        // digits (see SaveGuaranteeCheque).
        if (!string.IsNullOrWhiteSpace(r.Search))
        {
            // اعداد فارسی را قبل از جست‌وجو تبدیل کن تا با ذخیره‌سازی لاتین سازگار شود.
            var q = PersianText.LatinDigits(PersianText.Normalize(r.Search));
            query = query.Where(x => x.c.Number.Contains(q) || x.PartyName.Contains(q) || x.c.BankName.Contains(q)
                || x.c.SayadId.Contains(q));
        }

        // The total is counted on the filtered query before paging, so it reflects every matching
        // cheque, not just the page returned.
        var total = await query.CountAsync(ct);
        // Pages are 1-based. Page 1 skips 0 rows, and Page 3 with PageSize 20 skips 40 and takes
        // rows 41–60 by due date.
        var page = await query
            .OrderBy(x => x.c.DueDate)
            .Skip((r.Page - 1) * r.PageSize)
            .Take(r.PageSize)
            .ToListAsync(ct);

        return new PagedResult<ChequeRow>(
            page.Select(x => new ChequeRow(x.c.Id, x.c.Instrument, x.c.Direction, x.c.Status,
                ChequeRules.Name(x.c.Status), x.c.Number, x.c.BankName, x.c.Amount, x.c.DueDate,
                x.PartyName, x.c.IsGuarantee)).ToList(),
            total);
    }

    /// <summary>
    /// Events are ordered by CreatedAt, the time they were recorded, not by their business Date.
    /// </summary>
    public async Task<IReadOnlyList<ChequeEventRow>> Handle(GetChequeHistory r, CancellationToken ct)
    {
        var events = await db.ChequeEvents.AsNoTracking()
            .Where(e => e.ChequeId == r.Id)
            .OrderBy(e => e.CreatedAt)
            .ToListAsync(ct);

        // Collects the voucher ids of all events and loads their numbers in one query. Events
        // without a voucher, such as guarantee events, or whose voucher is not found, show "—".
        var voucherIds = events.Where(e => e.VoucherId != null).Select(e => e.VoucherId!.Value).ToList();
        var numbers = await db.Vouchers.AsNoTracking().Where(v => voucherIds.Contains(v.Id))
            .ToDictionaryAsync(v => v.Id, v => v.Number, ct);

        return events.Select(e => new ChequeEventRow(e.Date, ChequeRules.Name(e.FromStatus),
            ChequeRules.Name(e.ToStatus), e.Description,
            e.VoucherId is Guid id ? numbers.GetValueOrDefault(id, "—") : "—")).ToList();
    }

    /// <summary>
    /// Registers a guarantee cheque in the GuaranteeHeld status with no accounting entry. Only a
    /// positive amount is accepted, and zero or negative throws DomainException.
    /// </summary>
    public async Task<Guid> Handle(SaveGuaranteeCheque r, CancellationToken ct)
    {
        if (r.Amount <= 0)
        {
            throw new DomainException("مبلغ چک ضمانتی باید بیشتر از صفر باشد.");
        }

        // چک ضمانتی سند حسابداری ندارد و فقط اطلاعات آن ذخیره می‌شود.
        var cheque = new Cheque
        {
            Instrument = r.Cheque.Instrument,
            Direction = r.Direction,
            Status = ChequeStatus.GuaranteeHeld,
            IsGuarantee = true,
            Number = PersianText.LatinDigits(r.Cheque.Number),
            BankName = r.Cheque.BankName,
            Branch = r.Cheque.Branch,
            DrawerName = r.Cheque.DrawerName,
            Amount = r.Amount,
            IssueDate = r.Cheque.IssueDate ?? r.Cheque.DueDate,
            DueDate = r.Cheque.DueDate,
            PartyId = r.PartyId,
            Description = r.Description,
            SayadId = ChequeRules.Sayad(r.Cheque.SayadId),
        };
        // The opening event uses cheque.Id after the cheque is added. Both rows are committed by
        // the single SaveChangesAsync below, so neither is saved without the other.
        db.Cheques.Add(cheque);
        // FromStatus and ToStatus are both GuaranteeHeld, which marks registration rather than a
        // transition. The event date is IssueDate, which falls back to DueDate when no issue date
        // was given.
        db.ChequeEvents.Add(new ChequeEvent
        {
            ChequeId = cheque.Id, Date = cheque.IssueDate,
            FromStatus = cheque.Status, ToStatus = cheque.Status,
            PartyId = r.PartyId, Description = "ثبت به‌عنوان چک ضمانتی"
        });
        await db.SaveChangesAsync(ct);
        return cheque.Id;
    }

    /// <summary>
    /// Loads the cheque with tracking so the status and cash account assigned below are saved.
    /// </summary>
    public async Task<Done> Handle(ChangeChequeStatus r, CancellationToken ct)
    {
        var cheque = await db.Cheques.FirstOrDefaultAsync(c => c.Id == r.Id, ct)
            ?? throw new NotFoundException("چک یافت نشد.");

        if (!ChequeRules.CanMove(cheque.Status, r.To))
        {
            throw new DomainException($"تبدیل «{ChequeRules.Name(cheque.Status)}» به «{ChequeRules.Name(r.To)}» مجاز نیست.");
        }

        Guid? voucherId = null;
        // Ordinary cheques post a voucher first. If LinesFor or Write throws, nothing is added
        // here and the status stays unchanged.
        if (!cheque.IsGuarantee)
        {
            var reference = $"{ChequeRules.Name(r.To)} چک {cheque.Number}";
            var lines = await LinesFor(cheque, r, ct);
            var voucher = await vouchers.Write(r.Date, VoucherSource.Cheque, cheque.Id, reference, lines, ct);
            voucherId = voucher.Id;
        }

        // The event must be built before cheque.Status is overwritten below, because FromStatus
        // reads the old status.
        db.ChequeEvents.Add(new ChequeEvent
        {
            ChequeId = cheque.Id,
            Date = r.Date,
            FromStatus = cheque.Status,
            ToStatus = r.To,
            PartyId = r.ToPartyId,
            CashAccountId = r.CashAccountId,
            VoucherId = voucherId,
            Description = PersianText.Normalize(r.Description),
        });

        cheque.Status = r.To;
        // The cash account is only replaced when one is given. InHand→Deposited requires one, so a
        // later Deposited→Cleared can omit it and CashLine falls back to the stored account.
        if (r.CashAccountId is Guid c)
        {
            cheque.CashAccountId = c;
        }

        await db.SaveChangesAsync(ct);
        return default;
    }

    /// <summary>
    /// Maps each supported (current status, target status) pair to exactly two lines for the full
    /// cheque amount, one debited and one credited, so every voucher balances. A pair that CanMove
    /// allows but has no case here throws DomainException in the default branch, which makes the
    /// preview return null. Lines carry a "چک &lt;number&gt;" reference, with a prefix on some
    /// party lines.
    /// </summary>
    private async Task<List<VoucherLineInput>> LinesFor(Cheque cheque, ChangeChequeStatus r, CancellationToken ct)
    {
        string Reference() => "چک " + cheque.Number;

        Task<Guid> Account(string key) => vouchers.Account(key, ct);

        // حساب صندوق/بانکی که چک به آن وصول می‌شود
        async Task<VoucherLineInput> CashLine()
        {
            // Uses the request's cash account if given, otherwise the cheque's stored one. If both
            // are null or the id is unknown, it throws DomainException. The ledger account is
            // chosen from the cash account's Kind, and the cash account id is attached to the
            // debit line.
            var account = await db.CashAccounts.AsNoTracking()
                .FirstOrDefaultAsync(a => a.Id == (r.CashAccountId ?? cheque.CashAccountId), ct)
                ?? throw new DomainException("حساب صندوق یا بانک نامعتبر است.");

            return new VoucherLineInput(await Account(AccountResolver.CashKey(account.Kind)),
                cheque.Amount, 0, null, account.Id, null, Reference());
        }

        var lines = new List<VoucherLineInput>();
        switch (cheque.Status, r.To)
        {
            // چک‌های دریافتی
            case (ChequeStatus.InHand, ChequeStatus.Deposited):
            {
                // Requires a cash account even though no line uses it, because ChangeChequeStatus
                // stores it on the cheque for the later clearing step.
                if (r.CashAccountId is null)
                {
                    throw new DomainException("حساب صندوق یا بانک نامعتبر است.");
                }

                lines.Add(new VoucherLineInput(await Account(AccountResolver.ChequesInCollection),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.Deposited, ChequeStatus.Cleared):
            {
                lines.Add(await CashLine());
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ChequesInCollection),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            // Clearing straight from InHand debits cash and credits received cheques, skipping the
            // in-collection account used by the deposit path.
            case (ChequeStatus.InHand, ChequeStatus.Cleared):
            {
                lines.Add(await CashLine());
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            // Endorsing passes the cheque to another party. That party's control account is
            // debited, and it is attached as the line's party, so the target party is mandatory.
            case (ChequeStatus.InHand, ChequeStatus.Endorsed):
            {
                if (r.ToPartyId is not Guid toParty)
                {
                    throw new DomainException("طرف حساب مقصد الزامی است.");
                }

                lines.Add(new VoucherLineInput(await vouchers.PartyControl(toParty, true, ct),
                    cheque.Amount, 0, toParty, null, null, "دریافت " + Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.Endorsed, ChequeStatus.InHand):
            {
                // Reverses an endorsement by finding the party from the most recent event that
                // moved this cheque into Endorsed. FirstAsync throws if there is no such event.
                var endorsed = await db.ChequeEvents.AsNoTracking()
                    .Where(e => e.ChequeId == cheque.Id && e.ToStatus == ChequeStatus.Endorsed)
                    .OrderByDescending(e => e.CreatedAt)
                    .FirstAsync(ct);

                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(endorsed.PartyId!.Value, true, ct),
                    0, cheque.Amount, endorsed.PartyId, null, null, "بازگشت " + Reference()));
                break;
            }

            // A bounce moves the amount into the bounced-cheques account tagged with the cheque's
            // party, crediting whichever account held it before: in collection here, received
            // cheques in the InHand case.
            case (ChequeStatus.Deposited, ChequeStatus.Bounced):
            {
                lines.Add(new VoucherLineInput(await Account(AccountResolver.BouncedCheques),
                    cheque.Amount, 0, cheque.PartyId, null, null, "برگشت " + Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ChequesInCollection),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.InHand, ChequeStatus.Bounced):
            {
                lines.Add(new VoucherLineInput(await Account(AccountResolver.BouncedCheques),
                    cheque.Amount, 0, cheque.PartyId, null, null, "برگشت " + Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.Deposited, ChequeStatus.InHand):
            {
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ChequesInCollection),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.Bounced, ChequeStatus.InHand):
            {
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.BouncedCheques),
                    0, cheque.Amount, cheque.PartyId, null, null, Reference()));
                break;
            }

            // Redepositing a bounced cheque needs a cash account for the same reason as
            // InHand→Deposited. The entry debits in-collection and clears the bounced-cheques
            // balance.
            case (ChequeStatus.Bounced, ChequeStatus.Deposited):
            {
                if (r.CashAccountId is null)
                {
                    throw new DomainException("حساب صندوق یا بانک نامعتبر است.");
                }

                lines.Add(new VoucherLineInput(await Account(AccountResolver.ChequesInCollection),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.BouncedCheques),
                    0, cheque.Amount, cheque.PartyId, null, null, Reference()));
                break;
            }

            // Returning a cheque to its drawer debits the party control account resolved with
            // false, while the endorsement and issued-cheque cases pass true.
            case (ChequeStatus.Bounced, ChequeStatus.ReturnedToDrawer):
            {
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, false, ct),
                    cheque.Amount, 0, cheque.PartyId, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.BouncedCheques),
                    0, cheque.Amount, cheque.PartyId, null, null, Reference()));
                break;
            }

            case (ChequeStatus.InHand, ChequeStatus.ReturnedToDrawer):
            {
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, false, ct),
                    cheque.Amount, 0, cheque.PartyId, null, null, "عودت " + Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.ReceiveCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            // چک‌های صادره
            case (ChequeStatus.Issued, ChequeStatus.IssuedCleared):
            {
                // Paying an issued cheque debits issued cheques and credits the cash account,
                // resolved the same way as CashLine but with its own not-found message.
                var cash = await db.CashAccounts.AsNoTracking()
                    .FirstOrDefaultAsync(a => a.Id == (r.CashAccountId ?? cheque.CashAccountId), ct)
                    ?? throw new DomainException("حساب صندوق یا بانک یافت نشد.");

                lines.Add(new VoucherLineInput(await Account(AccountResolver.IssuedCheques),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.CashKey(cash.Kind)),
                    0, cheque.Amount, null, cash.Id, null, Reference()));
                break;
            }

            // Both a bounce and a void of an issued cheque move the amount from issued cheques
            // back onto the party's control account.
            case (ChequeStatus.Issued, ChequeStatus.IssuedBounced)
                or (ChequeStatus.Issued, ChequeStatus.Voided):
            {
                lines.Add(new VoucherLineInput(await Account(AccountResolver.IssuedCheques),
                    cheque.Amount, 0, null, null, null, Reference()));
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, true, ct),
                    0, cheque.Amount, cheque.PartyId, null, null, "برگشت " + Reference()));
                break;
            }

            // Restoring a bounced issued cheque is the exact reverse of the lines in the
            // Issued→IssuedBounced case.
            case (ChequeStatus.IssuedBounced, ChequeStatus.Issued):
            {
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, true, ct),
                    cheque.Amount, 0, cheque.PartyId, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.IssuedCheques),
                    0, cheque.Amount, null, null, null, Reference()));
                break;
            }

            case (ChequeStatus.IssuedBounced, ChequeStatus.IssuedCleared):
            {
                var cash = await db.CashAccounts.AsNoTracking()
                    .FirstOrDefaultAsync(a => a.Id == (r.CashAccountId ?? cheque.CashAccountId), ct)
                    ?? throw new DomainException("حساب صندوق یا بانک یافت نشد.");

                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, true, ct),
                    cheque.Amount, 0, cheque.PartyId, null, null, Reference()));
                lines.Add(new VoucherLineInput(await Account(AccountResolver.CashKey(cash.Kind)),
                    0, cheque.Amount, null, cash.Id, null, Reference()));
                break;
            }

            // Both lines use the same party control account with equal amounts, so the voucher
            // nets to zero on that account but still records the move.
            case (ChequeStatus.IssuedBounced, ChequeStatus.Voided):
            {
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, true, ct),
                    cheque.Amount, 0, cheque.PartyId, null, null, Reference()));
                lines.Add(new VoucherLineInput(await vouchers.PartyControl(cheque.PartyId, true, ct),
                    0, cheque.Amount, cheque.PartyId, null, null, Reference()));
                break;
            }

            default:
                throw new DomainException("این تغییر وضعیت پشتیبانی نمی‌شود.");
        }

        return lines;
    }
}
