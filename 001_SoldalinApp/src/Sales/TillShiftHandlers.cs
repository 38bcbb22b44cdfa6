/*
 * Handles a register's till shift: it builds a live summary of expected cash, closes the shift
 * against a note count, and reads closed shifts back. The summary covers posted sale and return
 * invoices created after midnight today or after the register's last close, whichever is later. It
 * follows each invoice's settlements to treasury documents and their lines to total net cash and
 * card flow. Closing recomputes that summary and totals the counted notes. It asks for manager
 * approval when a shortage exceeds tolerance, posts a voucher for any difference and saves once at
 * the end.
 */
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Sales;

public sealed class TillShiftHandlers(AppDbContext db, SettingsStore settings, CurrentUser user, VoucherWriter vouchers, IClock clock)
    : IHandler<GetShiftSummary, ShiftSummary>, IHandler<CloseShift, System.Guid>
    , IHandler<GetShift, ShiftView>, IHandler<ListShifts, IReadOnlyList<ShiftRow>>
{
    // What the expected cash is made of. Card sales never enter this.
    public async Task<ShiftSummary> Handle(GetShiftSummary r, CancellationToken ct)
    {
        // An unknown register id fails here, before any other query runs.
        var register = await db.CashAccounts.AsNoTracking().FirstOrDefaultAsync(c => c.Id == r.RegisterId, ct)
            ?? throw new NotFoundException("این صندوق وجود ندارد.");

        var cfg = await settings.Get<GeneralSettings>(ct);
        // Today's local midnight is converted to UTC so it can be compared with stored timestamps
        // such as ClosedAt, which CloseShift writes from DateTime.UtcNow.
        var today = clock.Today.ToDateTime(TimeOnly.MinValue, DateTimeKind.Local).ToUniversalTime();

        // This is null when the register has never been closed; otherwise it is the latest close
        // time.
        var since = await db.TillShifts.AsNoTracking()
            .Where(s => s.RegisterId == r.RegisterId)
            .OrderByDescending(s => s.ClosedAt)
            .Select(s => (DateTime?)s.ClosedAt)
            .FirstOrDefaultAsync(ct);

        // Receipts start at midnight or right after the last close; this is what lets two shifts
        // on the same day not count each other's sales twice.
        var start = since is { } last && last > today ? last : today;

        // The comparison is strict, so an invoice stamped exactly at start is left out. Only
        // posted sales and sale returns count.
        var invoices = await db.Invoices.AsNoTracking()
            .Where(i => i.RegisterId == r.RegisterId && i.Status == InvoiceStatus.Posted
                        && (i.Kind == InvoiceKind.Sale || i.Kind == InvoiceKind.SaleReturn)
                        && i.CreatedAt > start)
            .Select(i => new { i.Id, i.Kind })
            .ToListAsync(ct);
        // Ids are materialized so the settlement filter can use Contains. In the join below,
        // Distinct collapses a document reached through several settlements, while LineId keeps
        // two equal-amount lines on one document apart.
        var ids = invoices.Select(x => x.Id).ToList();

        // Settlement -> the sale document -> its cash/POS lines.
        var moneyFlow = await db.InvoiceSettlements.AsNoTracking().Where(s => ids.Contains(s.InvoiceId))
            .Join(db.TreasuryDocs.AsNoTracking(), s => s.DocId, d => d.Id, (s, d) => new { s, d })
            .Join(db.TreasuryLines.AsNoTracking(), sd => sd.d.Id, l => l.DocId,
                (sd, l) => new { sd.d.Id, LineId = l.Id, sd.d.Kind, l.Method, l.Amount })
            .Distinct()
            .ToListAsync(ct);

        // Flow sums the line amounts for one payment method and one treasury kind across every
        // matched line.
        long Flow(PaymentMethod m, TreasuryKind k) => moneyFlow.Where(x => x.Method == m && x.Kind == k).Sum(x => x.Amount);

        // Net cash is receipts minus payments: 500,000 received and an 80,000 cash refund give
        // 420,000.
        var cashIn = Flow(PaymentMethod.Cash, TreasuryKind.Receipt) - Flow(PaymentMethod.Cash, TreasuryKind.Payment);
        var cardIn = Flow(PaymentMethod.CardPos, TreasuryKind.Receipt) - Flow(PaymentMethod.CardPos, TreasuryKind.Payment);

        // Expected is the float plus net cash; card flow is reported but never added to it. The
        // cashier name falls back to Username when there is no session.
        return new ShiftSummary(register.Id, register.Name, user.Session?.DisplayName ?? user.Username, start,
            invoices.Count(x => x.Kind == InvoiceKind.Sale), invoices.Count(x => x.Kind == InvoiceKind.SaleReturn),
            cfg.TillFloat, cashIn, cardIn, cfg.TillFloat + cashIn, cfg.TillShortageTolerance);
    }

    public async Task<Guid> Handle(CloseShift r, CancellationToken ct)
    {
        // Counts must hold one non-negative entry per denomination, in TillNotes.All order,
        // because the lines below pair them by index.
        if (r.Counts.Count != TillNotes.All.Length || r.Counts.Any(c => c < 0))
            throw new DomainException("تعداد هر فئه باید عدد صفر یا بیشتر باشد.", StringTable.GetString485());

        // The summary this shift is closing against; recomputed fresh rather than cached on the page.
        var summary = await Handle(new GetShiftSummary(r.RegisterId), ct);
        // For example, 3 × 100,000 plus 2 × 50,000 counts as 400,000.
        var counted = TillNotes.All.Select((n, i) => n.Value * r.Counts[i]).Sum();
        // A negative difference is a shortage and a positive one is an overage.
        var difference = counted - summary.Expected;

        var approvedBy = StringTable.GetString361();
        // Only a shortage beyond tolerance needs a manager. With a tolerance of 10,000, a
        // difference of −15,000 requires approval, −5,000 does not, and no overage ever does.
        if (-difference > summary.Tolerance)
            approvedBy = await Approvals.Manager(db, user, StringTable.GetString333(), r.ManagerUsername, r.ManagerPassword,
                StringTable.ToleranceReasonPrefix() + PersianText.Number(summary.Tolerance) + StringTable.ToleranceReasonSuffix(), ct);

        // OpenedAt is the summary's start, and this ClosedAt becomes the start of the next
        // summary. Counts is stored as "value×count" pairs joined by '|', the format GetShift
        // parses.
        var shift = new TillShift
        {
            RegisterId = r.RegisterId,
            UserId = user.Id,
            Cashier = summary.Cashier,
            OpenedAt = summary.Start,
            ClosedAt = DateTime.UtcNow,
            Float = summary.Float,
            Receipts = summary.Receipts,
            Returns = summary.Returns,
            CashSales = summary.CashSales,
            CardSales = summary.CardSales,
            ExpectedCash = summary.Expected,
            CountedCash = counted,
            Difference = difference,
            ApprovedBy = approvedBy,
            Notes = PersianText.Normalize(r.Notes),
            Counts = string.Join("|", TillNotes.All.Select((n, i) => $"{n.Value}×{r.Counts[i]}")),
        };

        // The shift is only tracked here and is written by the SaveChangesAsync at the end.
        db.TillShifts.Add(shift);

        if (difference != 0)
        {
            // The register is known to exist because the summary already loaded it.
            var register = await db.CashAccounts.AsNoTracking().FirstAsync(c => c.Id == r.RegisterId, ct);
            var cashAccount = await vouchers.Account(AccountResolver.CashKey(register.Kind), ct);
            var description = (difference < 0 ? StringTable.ShortageLabel() : StringTable.OverageLabel())
                + StringTable.LabelSeparator() + TillNotes.Till(register.Name);

            // A shortage is the till paying out (Cr assets); an overage is the reverse.
            var voucher = await vouchers.Write(clock.Today, VoucherSource.Treasury, shift.Id, description,
                difference < 0
                    ? [
                        new VoucherLineInput(await vouchers.Account(StringTable.ShortageAccountKey(), ct), -difference, 0, null, null, null, description),
                        new VoucherLineInput(cashAccount, 0, -difference, null, register.Id, null, description),
                    ]
                    : [
                        new VoucherLineInput(cashAccount, difference, 0, null, register.Id, null, description),
                        new VoucherLineInput(await vouchers.Account(StringTable.OverageAccountKey(), ct), 0, difference, null, null, null, description),
                    ],
                ct);
            // This links the shift to the voucher that records its difference.
            shift.VoucherId = voucher.Id;
        }

        await db.SaveChangesAsync(ct);
        return shift.Id;
    }

    public async Task<ShiftView> Handle(GetShift r, CancellationToken ct)
    {
        // A missing shift fails here, before the register lookup.
        var shift = await db.TillShifts.AsNoTracking().FirstOrDefaultAsync(s => s.Id == r.Id, ct)
            ?? throw new NotFoundException("این شیفت وجود ندارد.");

        // A deleted register does not fail the view; its name falls back to a fixed label.
        var register = await db.CashAccounts.AsNoTracking().Where(c => c.Id == shift.RegisterId)
            .Select(c => c.Name).FirstOrDefaultAsync(ct) ?? StringTable.GetString361();
        // Pieces without exactly one '×' are skipped, but a non-numeric value in a well-formed
        // piece makes Parse throw.
        var notes = shift.Counts.Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(x => x.Split('×')).Where(x => x.Length == 2)
            .Select(x => new NoteCount(long.Parse(x[0], CultureInfo.InvariantCulture),
                int.Parse(x[1], CultureInfo.InvariantCulture))).ToList();

        return new ShiftView(shift.Id, register, shift.Cashier, shift.OpenedAt, shift.ClosedAt,
            shift.Receipts, shift.Returns, shift.Float, shift.CashSales, shift.CardSales,
            shift.ExpectedCash, shift.CountedCash, shift.Difference, notes, shift.ApprovedBy, shift.Notes);
    }

    public async Task<IReadOnlyList<ShiftRow>> Handle(ListShifts r, CancellationToken ct)
    {
        // The inner join drops shifts whose register no longer exists. Rows are ordered newest
        // close first and limited to r.Take.
        return await db.TillShifts.AsNoTracking()
            .Join(db.CashAccounts.AsNoTracking(), s => s.RegisterId, c => c.Id, (s, c) => new { s, c })
            .OrderByDescending(x => x.s.ClosedAt)
            .Select(x => new ShiftRow(x.s.Id, x.c.Name, x.s.Cashier, x.s.OpenedAt, x.s.ClosedAt,
                x.s.ExpectedCash, x.s.CountedCash, x.s.Difference, x.s.ApprovedBy))
            .Take(r.Take)
            .ToListAsync(ct);
    }
}
