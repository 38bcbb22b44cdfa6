/*
 * Commands and queries for the accounting ledger: manual voucher editing, reversal and copying,
 * voucher listing, chart balances, cash-account reconciliation, and locking, closing and reopening
 * fiscal years. New vouchers are created through VoucherWriter.Write, and most removals go through
 * VoucherWriter.Remove. Dates of edited or restatused vouchers are checked against
 * FiscalGuard.EnsureOpen, and system accounts are looked up through AccountResolver. Each writing
 * handler stages its changes and finishes with SaveChangesAsync. SourceId links vouchers: a
 * reversal holds the id of the voucher it cancels, and a year's closing and carried-forward
 * opening vouchers hold that year's id, which listing, editing and reopening rely on.
 */
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Accounting;

/// <summary>Vouchers, chart and fiscal-year handlers.</summary>
public sealed class VoucherHandlers(
    AppDbContext db, VoucherWriter writer, FiscalGuard fiscal, Numbering numbering, AccountResolver accounts) :
    IHandler<SaveVoucher, Guid>, IHandler<DeleteVoucher, Done>, IHandler<SetVoucherStatus, int>,
    IHandler<ReverseVoucher, Guid>, IHandler<CopyVoucher, Guid>, IHandler<GetVoucher, VoucherView>,
    IHandler<ListVouchers, PagedResult<VoucherRow>>, IHandler<GetChart, IReadOnlyList<ChartNode>>,
    IHandler<GetReconciliation, ReconciliationView>, IHandler<SetReconciled, int>,
    IHandler<ListFiscalYears, IReadOnlyList<FiscalYearRow>>, IHandler<SetFiscalLock, Done>,
    IHandler<CloseFiscalYear, Guid>, IHandler<ReopenFiscalYear, Done>, IHandler<SaveOpeningVoucher, Guid>
{
    /// <summary>
    /// Maps incoming DTO lines to VoucherLineInput, normalizing each description. It returns a list
    /// so callers can enumerate it several times.
    /// </summary>
    private static List<VoucherLineInput> Input(IEnumerable<VoucherLineDto> a) =>
        a.Select(l => new VoucherLineInput(l.AccountId, l.Debit, l.Credit, l.PartyId, l.CashAccountId,
            l.CostCenterId, PersianText.Normalize(l.Description))).ToList();

    public async Task<Guid> Handle(SaveVoucher r, CancellationToken ct)
    {
        var v = r.Voucher;
        var lines = Input(v.Lines);
        // Distinct is needed because several lines may share an account; for example, lines on A,
        // A and B give ids [A, B], so exactly two rows must come back.
        var ids = lines.Select(l => l.AccountId).Distinct().ToList();
        var levels = await db.Accounts.AsNoTracking().Where(a => ids.Contains(a.Id)).Select(a => a.Level)
            .ToListAsync(ct);
        // A lookup returning fewer rows than distinct ids means at least one id matched no
        // account.
        if (levels.Count != ids.Count)
            throw new DomainException("یکی از حساب های انتخاب شده وجود ندارد یا بسته است.", "account");
        if (levels.Any(l => l != AccountLevel.Subsidiary))
            throw new DomainException("فقط حساب های تفصیلی قابل استفاده هستند.", "account");

        Voucher voucher;
        // With no Id, a new Manual voucher is written with no SourceId; otherwise the existing
        // voucher is edited in place and keeps its number.
        if (v.Id is not { } id) voucher = await writer.Write(v.Date, VoucherSource.Manual, null, PersianText.Normalize(v.Description), lines, ct);
        else
        {
            voucher = await db.Vouchers.FirstOrDefaultAsync(x => x.Id == id, ct) ?? throw new NotFoundException("سند یافت نشد.");
            // Vouchers produced by other sources (reversal, closing, opening and so on) cannot be
            // edited here.
            if (voucher.Source != VoucherSource.Manual) throw new DomainException("فقط سند های دستی قابل ویرایش هستند.", "source");
            // A voucher that a reversal points to through SourceId is frozen, because changing it
            // would desynchronize the reversal.
            if (await db.Vouchers.AnyAsync(x => x.Source == VoucherSource.Reversal && x.SourceId == id, ct)) throw new DomainException("سند ابطال شده قابل ویرایش نیست.", "status");
            // Both the old date and the new date must be in an open period, so a voucher can be
            // moved neither out of nor into a locked range.
            await fiscal.EnsureOpen(voucher.Date, ct);
            // Lines are validated before anything is removed, so invalid input leaves the stored
            // voucher untouched.
            VoucherRules.Validate(lines);
            // The fiscal year is taken from the new date, so a date change can move the voucher to
            // another year.
            var fy = await fiscal.EnsureOpen(v.Date, ct);
            var old = await db.VoucherLines.Where(l => l.VoucherId == id).ToListAsync(ct);
            db.VoucherLines.RemoveRange(old);
            voucher.Date = v.Date;
            voucher.FiscalYearId = fy.Id;
            voucher.Description = PersianText.Normalize(v.Description);
            // TotalDebit is recomputed from the replacement lines, so list rows show the edited
            // amount.
            voucher.TotalDebit = lines.Sum(l => l.Debit);
            var row = 1;
            // Rows are renumbered from 1 in input order; Lines() later returns them ordered by
            // this Row.
            foreach (var l in lines) db.VoucherLines.Add(VoucherWriter.ToEntity(id, row++, l));
            await db.SaveChangesAsync(ct);
            return voucher.Id;
        }
        await db.SaveChangesAsync(ct);
        return voucher.Id;
    }

    public async Task<Done> Handle(DeleteVoucher r, CancellationToken ct)
    {
        var voucher = await db.Vouchers.FirstOrDefaultAsync(v => v.Id == r.Id, ct) ?? throw new NotFoundException("سند یافت نشد.");
        // Only Manual and Reversal vouchers may be deleted; closing, opening and other generated
        // vouchers are rejected.
        if (voucher.Source is not (VoucherSource.Manual or VoucherSource.Reversal))
            throw new DomainException("فقط سند های دستی و ابطال قابل حذف هستند.", "source");
        await writer.Remove(r.Id, ct);
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<int> Handle(SetVoucherStatus r, CancellationToken ct)
    {
        // Ids that match no voucher are skipped, and the returned count reflects only the vouchers
        // found.
        var list = await db.Vouchers.Where(v => r.Ids.Contains(v.Id)).ToListAsync(ct);
        foreach (var v in list)
        {
            // If any voucher falls in a closed or locked period, the exception aborts before
            // SaveChangesAsync, so no status changes are stored.
            await fiscal.EnsureOpen(v.Date, ct);
            v.Status = r.Status;
        }
        await db.SaveChangesAsync(ct);
        return list.Count;
    }

    /// <summary>
    /// Untracked read of a voucher's lines in Row order, shared by the reverse, copy and view
    /// handlers.
    /// </summary>
    private async Task<List<VoucherLine>> Lines(Guid id, CancellationToken ct) =>
        await db.VoucherLines.AsNoTracking().Where(l => l.VoucherId == id).OrderBy(l => l.Row).ToListAsync(ct);

    public async Task<Guid> Handle(ReverseVoucher r, CancellationToken ct)
    {
        var v = await db.Vouchers.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
                ?? throw new NotFoundException("سند یافت نشد.");
        // Each voucher can be reversed only once, detected by an existing Reversal whose SourceId
        // is this voucher.
        if (await db.Vouchers.AnyAsync(x => x.Source == VoucherSource.Reversal && x.SourceId == r.Id, ct))
            throw new DomainException($"سند شماره {v.Number} پیش تر ابطال شده است.", "reverse");
        // Debit and credit are swapped, so a line with debit 500 and credit 0 becomes debit 0 and
        // credit 500, cancelling the original when both are summed.
        var lines = (await Lines(r.Id, ct)).Select(l => new VoucherLineInput(
            l.AccountId, l.Credit, l.Debit, l.PartyId, l.CashAccountId, l.CostCenterId, l.Description)).ToList();
        // The reversal is dated by the request rather than by the original and keeps the
        // original's id in SourceId.
        var voucher = await writer.Write(r.Date, VoucherSource.Reversal, v.Id,
            $"ابطال سند شماره {v.Number} - {v.Description}", lines, ct);
        await db.SaveChangesAsync(ct);
        return voucher.Id;
    }

    public async Task<Guid> Handle(CopyVoucher r, CancellationToken ct)
    {
        var v = await db.Vouchers.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
                ?? throw new NotFoundException("سند یافت نشد.");
        // Amounts are copied unchanged. The copy is a new Manual voucher with no SourceId, so it
        // is independent of the original.
        var lines = (await Lines(r.Id, ct)).Select(l => new VoucherLineInput(
            l.AccountId, l.Debit, l.Credit, l.PartyId, l.CashAccountId, l.CostCenterId, l.Description)).ToList();
        var voucher = await writer.Write(r.Date, VoucherSource.Manual, null, v.Description, lines, ct);
        await db.SaveChangesAsync(ct);
        return voucher.Id;
    }

    public async Task<VoucherView> Handle(GetVoucher r, CancellationToken ct)
    {
        var v = await db.Vouchers.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("سند یافت نشد.");
        var lines = await Lines(r.Id, ct);
        // A single id list gathers account, party, cash-account and cost-center ids. Each table
        // below is queried with the whole list and returns only the ids it holds.
        var ids = lines.Select(l => l.AccountId)
            .Concat(lines.Where(l => l.PartyId != null).Select(l => l.PartyId!.Value))
            .Concat(lines.Where(l => l.CashAccountId != null).Select(l => l.CashAccountId!.Value))
            .Concat(lines.Where(l => l.CostCenterId != null).Select(l => l.CostCenterId!.Value)).Distinct().ToList();
        var names = await db.Accounts.AsNoTracking().Where(a => ids.Contains(a.Id))
            .ToDictionaryAsync(a => a.Id, a => (a.Code, a.Name), ct);
        var parties = await db.Parties.AsNoTracking().Where(p => ids.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        var cashNames = await db.CashAccounts.AsNoTracking().Where(c => ids.Contains(c.Id))
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);
        var centers = await db.CostCenters.AsNoTracking().Where(c => ids.Contains(c.Id))
            .ToDictionaryAsync(c => c.Id, c => c.Name, ct);
        // Any id missing from its lookup shows as a dash instead of failing the view.
        return new VoucherView(v.Id, v.Number, v.Date, v.Status, v.Source, v.Description, v.TotalDebit,
            lines.Select(l => new VoucherLineView(l.Id, l.Row, l.AccountId,
                names.GetValueOrDefault(l.AccountId, (Code: "—", Name: "—")).Code, names.GetValueOrDefault(l.AccountId, (Code: "—", Name: "—")).Name,
                l.PartyId, l.PartyId is { } p ? parties.GetValueOrDefault(p, "—") : "—",
                l.CashAccountId, l.CashAccountId is { } c ? cashNames.GetValueOrDefault(c, "—") : "—",
                l.CostCenterId, l.CostCenterId is { } cc ? centers.GetValueOrDefault(cc, "—") : "—",
                l.Debit, l.Credit, l.Description)).ToList());
    }

    public async Task<PagedResult<VoucherRow>> Handle(ListVouchers r, CancellationToken ct)
    {
        var q = db.Vouchers.AsNoTracking().AsQueryable();
        if (r.From is { } f) q = q.Where(v => v.Date >= f);
        if (r.To is { } t) q = q.Where(v => v.Date <= t);
        if (r.Source is { } src) q = q.Where(v => (int)v.Source == (int)src);
        if (r.Status is { } st) q = q.Where(v => (int)v.Status == (int)st);
        // a reversal carries its original's id in SourceId
        var paired = db.Vouchers.AsNoTracking().Where(x => x.Source == VoucherSource.Reversal && x.SourceId != null)
            .Select(x => x.SourceId);
        // Reversed=true keeps only vouchers that have a reversal pointing at them, and false keeps
        // only those without one. The paired subquery is composed into the database query rather
        // than loaded separately.
        if (r.Reversed is { } onlyRev) q = onlyRev
            ? q.Where(v => paired.Contains((Guid?)v.Id))
            : q.Where(v => !paired.Contains((Guid?)v.Id));
        if (!string.IsNullOrWhiteSpace(r.Search))
        {
            // Search text is normalized and its digits converted to Latin, so a voucher number
            // typed with Persian digits still matches.
            var s = PersianText.LatinDigits(PersianText.Normalize(r.Search));
            q = q.Where(v => v.Number.Contains(s) || v.Description.Contains(s));
        }
        // The total is counted after filtering but before paging, so it reports every matching
        // voucher.
        var totals = await q.CountAsync(ct);
        // Page is 1-based: Page 2 with PageSize 20 skips 20 rows. CreatedAt breaks ties between
        // vouchers on the same date.
        var page = await q.OrderByDescending(v => v.Date).ThenByDescending(v => v.CreatedAt)
            .Skip((r.Page - 1) * r.PageSize).Take(r.PageSize)
            .Select(v => new VoucherRow(v.Id, v.Number, v.Date, v.Status, v.Source, v.Description, v.TotalDebit,
                paired.Contains((Guid?)v.Id)))
            .ToListAsync(ct);
        return new PagedResult<VoucherRow>(page, totals);
    }

    public async Task<IReadOnlyList<ChartNode>> Handle(GetChart r, CancellationToken ct)
    {
        var accounts = await db.Accounts.AsNoTracking().OrderBy(a => a.Code).ToListAsync(ct);
        // All voucher lines are loaded and summed in memory per account; an account with no lines
        // gets (0, 0) in agg.
        var sums = await db.VoucherLines.AsNoTracking().Select(l => new { l.AccountId, l.Debit, l.Credit }).ToListAsync(ct);
        var own = sums.GroupBy(l => l.AccountId).ToDictionary(g => g.Key, g => (g.Sum(x => x.Debit), g.Sum(x => x.Credit)));
        var agg = accounts.ToDictionary(a => a.Id, a => own.GetValueOrDefault(a.Id));
        // Deepest levels are processed first, so a child's total already includes its own children
        // before it is added to its parent. For example, 100 debited on a subsidiary reaches its
        // parent and then its grandparent. This relies on deeper levels having larger Level values
        // and on every ParentId naming a loaded account.
        foreach (var a in accounts.OrderByDescending(a => a.Level).Where(a => a.ParentId != null))
        {
            var (d, c) = agg[a.ParentId!.Value];
            agg[a.ParentId.Value] = (d + agg[a.Id].Item1, c + agg[a.Id].Item2);
        }
        // Balance is accumulated debit minus credit, so a positive value means a debit balance.
        return accounts.Select(a => new ChartNode(a.Id, a.ParentId, a.Code, a.Name, a.Level, a.Nature, a.Type,
            a.IsSystem, a.IsActive, agg[a.Id].Item1 - agg[a.Id].Item2, agg[a.Id].Item1, agg[a.Id].Item2)).ToList();
    }

    public async Task<ReconciliationView> Handle(GetReconciliation r, CancellationToken ct)
    {
        var rows = await db.VoucherLines.AsNoTracking()
            .Join(db.Vouchers.AsNoTracking(), l => l.VoucherId, v => v.Id, (l, v) => new { l, v })
            .Where(x => x.l.CashAccountId == r.CashAccountId)
            .Select(x => new { x.l, x.v.Date, x.v.Number }).OrderBy(x => x.Date).ToListAsync(ct);
        // Both balances include every line up to To, with no lower bound, so they are cumulative
        // as of To.
        var filtered = rows.Where(x => r.To == null || x.Date <= r.To).ToList();
        var bookBalance = filtered.Sum(x => x.l.Debit - x.l.Credit);
        var reconciled = filtered.Where(x => x.l.IsReconciled).Sum(x => x.l.Debit - x.l.Credit);
        // The listed lines are further limited to From..To. With From on the 10th and To on the
        // 20th, the balances include earlier lines but the list shows only the 10th to the 20th.
        var lines = rows.Where(x => (r.From == null || x.Date >= r.From) && (r.To == null || x.Date <= r.To))
            .Select(x => new ReconciliationLine(x.l.Id, x.Date, x.Number, x.l.Description,
                x.l.Debit, x.l.Credit, x.l.IsReconciled, x.l.ReconciledOn)).ToList();
        return new ReconciliationView(bookBalance, reconciled, lines);
    }

    public async Task<int> Handle(SetReconciled r, CancellationToken ct)
    {
        var lines = await db.VoucherLines.Where(l => r.LineIds.Contains(l.Id)).ToListAsync(ct);
        foreach (var l in lines)
        {
            l.IsReconciled = r.Reconciled;
            // Unreconciling also clears the reconciliation date, so a date exists only while the
            // line is reconciled.
            l.ReconciledOn = r.Reconciled ? r.On : null;
        }
        await db.SaveChangesAsync(ct);
        return lines.Count;
    }

    public async Task<IReadOnlyList<FiscalYearRow>> Handle(ListFiscalYears r, CancellationToken ct) =>
        await db.FiscalYears.AsNoTracking().OrderByDescending(x => x.StartDate)
            .Select(x => new FiscalYearRow(x.Id, x.Title, x.StartDate, x.EndDate, x.IsClosed, x.LockedThrough))
            .ToListAsync(ct);

    public async Task<Done> Handle(SetFiscalLock r, CancellationToken ct)
    {
        var y = await db.FiscalYears.FirstOrDefaultAsync(x => x.Id == r.YearId, ct) ?? throw new NotFoundException("سال مالی یافت نشد.");
        // A null LockedThrough removes the lock; otherwise the date must fall within the year's
        // start and end dates, inclusive.
        if (r.LockedThrough is { } d && (d < y.StartDate || d > y.EndDate))
            throw new DomainException("تاریخ قفل باید درون سال مالی باشد.", "locked-through");
        y.LockedThrough = r.LockedThrough;
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Guid> Handle(CloseFiscalYear r, CancellationToken ct)
    {
        var year = await db.FiscalYears.FirstOrDefaultAsync(y => y.Id == r.YearId, ct) ?? throw new NotFoundException("سال مالی یافت نشد.");
        // A closed year must be reopened through ReopenFiscalYear before it can be closed again.
        if (year.IsClosed) throw new DomainException("این سال مالی پیش تر بسته شده و بازبسته نخواهد شد.", "closed");

        // 1. Revenue and expense balances are closed into retained earnings (3010).
        var retained = await accounts.Id(SystemAccounts.RetainedEarnings, ct);
        // Sums per account are taken in the database, and accounts whose debits equal their
        // credits are then dropped in memory.
        var resultLines = (await YearLines(year.Id)
            .Where(x => x.Type == AccountType.Revenue || x.Type == AccountType.CostOfSales || x.Type == AccountType.Expense)
            .GroupBy(x => new { x.Line.AccountId })
            .Select(g => new { g.Key.AccountId, Debit = g.Sum(x => x.Line.Debit), Credit = g.Sum(x => x.Line.Credit) })
            .ToListAsync(ct)).Where(x => x.Debit != x.Credit).ToList();
        if (resultLines.Count > 0)
        {
            var lines = new List<VoucherLineInput>();
            long net = 0;
            foreach (var x in resultLines)
            {
                // Debit the surplus, credit the deficit: zero both sides.
                var diff = x.Debit - x.Credit;
                // Each account receives the opposite of its net. For example, revenue with credit
                // 1000 gives diff −1000 and is debited 1000, and an expense with debit 600 is
                // credited 600.
                lines.Add(new VoucherLineInput(x.AccountId, diff < 0 ? -diff : 0, diff > 0 ? diff : 0, null, null, null,
                    "بستن حساب سود و زیان"));
                net += diff;
            }
            // Retained earnings takes the remaining net so the voucher balances: in that example
            // net is −400, so retained earnings is credited 400 (debits 1000, credits 600 + 400).
            lines.Add(new VoucherLineInput(retained, net > 0 ? net : 0, net < 0 ? -net : 0));
            // The closing voucher is dated on the year's last day, and SourceId carries the year
            // id so that reopening can find it.
            await writer.Write(year.EndDate, VoucherSource.Closing, year.Id, "بستن سال مالی در حساب سود و زیان", lines, ct);
            // Saved now, so the balances below carry the year's result in retained earnings.
            await db.SaveChangesAsync(ct);
        }

        // 2. Balance-sheet balances are carried into the next year's opening entry.
        var next = year.EndDate.AddDays(1);
        // Grouping by account, party and cash account keeps per-party and per-cash balances in the
        // carry-forward; cost centers are not carried.
        var bs = (await YearLines(year.Id)
            .Where(x => x.Type == AccountType.Asset || x.Type == AccountType.Liability || x.Type == AccountType.Equity)
            .GroupBy(x => new { x.Line.AccountId, x.Line.PartyId, x.Line.CashAccountId })
            .Select(g => new { g.Key.AccountId, g.Key.PartyId, g.Key.CashAccountId, Net = g.Sum(x => x.Line.Debit - x.Line.Credit) })
            .Where(x => x.Net != 0).ToListAsync(ct))
            .Select(x => new VoucherLineInput(x.AccountId, x.Net > 0 ? x.Net : 0, x.Net < 0 ? -x.Net : 0, x.PartyId, x.CashAccountId,
                null, "مانده انتقالی از سال قبل"))
            .ToList();
        if (bs.Count > 0)
        {
            // The opening entry is dated the day after the year ends and is tied to this year by
            // SourceId.
            var write = () => writer.Write(next, VoucherSource.Opening, year.Id,
                "اختتامیه سال مالی (سامانه حسابداری)", bs, ct);
            await write();
        }

        // The closed flag and the opening voucher are stored in the same save. The handler returns
        // Guid.Empty rather than either voucher's id.
        year.IsClosed = true;
        await db.SaveChangesAsync(ct);
        return Guid.Empty;
    }

    /// <summary>The lines of the year's own vouchers with their account's type; the year's opening
    /// entry already carries what came before it.</summary>
    private IQueryable<YearLine> YearLines(Guid yearId) =>
        db.VoucherLines.AsNoTracking()
            .Join(db.Vouchers.AsNoTracking(), l => l.VoucherId, v => v.Id, (l, v) => new { l, v.FiscalYearId })
            .Where(x => x.FiscalYearId == yearId)
            .Join(db.Accounts.AsNoTracking(), x => x.l.AccountId, a => a.Id, (x, a) => new YearLine { Line = x.l, Type = a.Type });

    /// <summary>
    /// A named class instead of an anonymous type lets YearLines return a typed IQueryable that
    /// callers can keep composing.
    /// </summary>
    private sealed class YearLine
    {
        /// <summary>
        /// Always set by the projection in YearLines, hence the null-forgiving initializer.
        /// </summary>
        public VoucherLine Line { get; init; } = null!;
        public AccountType Type { get; init; }
    }

    public async Task<Done> Handle(ReopenFiscalYear r, CancellationToken ct)
    {
        var year = await db.FiscalYears.FirstOrDefaultAsync(y => y.Id == r.YearId, ct) ?? throw new NotFoundException("سال مالی یافت نشد.");
        if (!year.IsClosed) throw new DomainException("این سال مالی باز است.", "reopen");

        var next = year.EndDate.AddDays(1);
        // The next year is the one that starts the day after this year ends; if none exists,
        // reopening proceeds without the check below.
        var nextYear = await db.FiscalYears.FirstOrDefaultAsync(y => y.StartDate == next, ct);
        // Reopening is refused once the next year holds any voucher other than an opening entry.
        if (nextYear != null && await db.Vouchers.AnyAsync(v => v.FiscalYearId == nextYear.Id &&
                v.Source != VoucherSource.Opening, ct))
            throw new DomainException(
                "سال مالی بعدی تراکنش واقعی دارد و بازگرداندن حسابهای موقت مخل تراز می شود.", "blocked");

        // This removes both the closing voucher and the carried-forward opening voucher, which are
        // found by SourceId equal to the year id.
        var temp = await db.Vouchers.Where(v =>
                (v.Source == VoucherSource.Opening || v.Source == VoucherSource.Closing) && v.SourceId == year.Id)
            .ToListAsync(ct);
        var tempIds = temp.Select(v => v.Id).ToList();
        // Lines are loaded and removed explicitly alongside their vouchers in the same save.
        var tempLines = await db.VoucherLines.Where(l => tempIds.Contains(l.VoucherId)).ToListAsync(ct);
        db.VoucherLines.RemoveRange(tempLines);
        db.Vouchers.RemoveRange(temp);
        year.IsClosed = false;
        await db.SaveChangesAsync(ct);
        return default;
    }

    public async Task<Guid> Handle(SaveOpeningVoucher r, CancellationToken ct)
    {
        // the previous opening voucher is removed first
        var existing = await db.Vouchers.Where(v => v.Source == VoucherSource.Opening && v.SourceId == null).ToListAsync(ct);
        foreach (var old in existing) await writer.Remove(old.Id, ct);

        // Totals are taken from the raw request lines before any balancing line is added.
        var debit = r.Lines.Sum(l => l.Debit);
        var credit = r.Lines.Sum(l => l.Credit);
        // Every line gets the same fixed description and no cost center, whatever the request
        // held.
        var lines = r.Lines.Select(l => new VoucherLineInput(l.AccountId, l.Debit, l.Credit, l.PartyId, l.CashAccountId,
            null, "مانده ابتدای دوره")).ToList();
        if (debit != credit)
        {
            var account = await accounts.Id(SystemAccounts.OpeningBalance, ct);
            // The imbalance goes to the opening-balance system account on the side that evens the
            // voucher: debits 1000 against credits 700 add a 300 credit.
            lines.Add(new VoucherLineInput(account, credit > debit ? credit - debit : 0, debit > credit ? debit - credit : 0,
                null, null, null, "تفاوت تراز افتتاحیه"));
        }
        // The removals above and the new voucher are committed together by the following save.
        var v = await writer.Write(r.Date, VoucherSource.Opening, null, "تراز ابتدای سال مالی", lines, ct);
        await db.SaveChangesAsync(ct);
        return v.Id;
    }
}
