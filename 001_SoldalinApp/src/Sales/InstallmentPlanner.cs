/*
 * Manages installment plans on posted sale invoices. It builds the schedule and the opening
 * voucher, records manual and gateway payments as treasury receipts, reverses payments, cancels
 * plans, and reports daily collections and unpaid due rows. It also records a warranty for each
 * serial of a warranted invoice line. A plan's state is not kept per installment: every check
 * rebuilds a position from the installments and the non-reversed payments through Position. Each
 * payment's receipt also moves part of the markup from deferred to earned income, in proportion to
 * the amount paid. After any payment change, Resettle reloads the rows and sets the plan to
 * Settled or Active.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.Domain.Rules;
using Soldalin.App.Data;
using Soldalin.App.Accounting;
using Soldalin.App.Inventory;
using Soldalin.App.Treasury;

namespace Soldalin.App.Sales;

// برنامه‌ی اقساط: ایجاد، ثبت پرداخت (دستی و درگاه)، برگشت و لغو، و تولید ردیف سررسیدها.
public sealed class InstallmentPlanner(AppDbContext db, VoucherWriter vouchers, SettingsStore settings,
    TreasuryPoster treasury, Numbering numbering, IClock clock, ILicenseGate license)
{
    // وضعیت یک برنامه از روی اقساط و پرداخت‌های برگشت‌نخورده
    public PlanPosition Position(IReadOnlyList<Installment> installments, IReadOnlyList<InstallmentPayment> payments)
        => InstallmentLedger.Compute(
            installments.Select(i => new InstallmentDue(i.Id, i.Sequence, i.DueDate, i.Amount)),
            payments.Where(p => !p.IsReversed).Select(p => new PaymentFact(p.Id, p.Date, p.Amount)),
            clock.Today);

    // ایجاد برنامه‌ی اقساط روی یک فاکتور فروش.
    public async Task<Guid> Create(Invoice invoice, InstallmentPlanDto dto, CancellationToken ct)
    {
        // Only a posted invoice of kind Sale can take a plan; returns, drafts and other kinds are
        // rejected before anything is written.
        if (invoice.Status != InvoiceStatus.Posted || invoice.Kind != InvoiceKind.Sale)
            throw new DomainException("فقط فاکتور فروش ثبت‌شده، برنامه‌ی اقساط می‌گیرد");
        // At most one non-cancelled plan may exist per invoice, but a cancelled plan does not
        // block creating a new one.
        if (await db.InstallmentPlans.AnyAsync(p => p.InvoiceId == invoice.Id && p.Status != PlanStatus.Cancelled, ct))
            throw new DomainException("برای این فاکتور برنامه‌ی اقساط فعال هست");

        // The rounding unit from settings goes into the calculator. The resulting Markup,
        // PayableTotal, Financed and Items feed the plan, its installment rows and the voucher
        // below.
        var cfg = await settings.Get<InstallmentSettings>(ct);
        var schedule = InstallmentCalculator.Build(new InstallmentTerms(
            invoice.Total, dto.DownPayment, dto.MarkupMode, dto.MarkupRate, dto.Count,
            dto.FirstDueDate, dto.IntervalMonths, cfg.RoundingUnit));

        // پیش‌پرداخت با یک سند دریافت خزانه ثبت می‌شود
        if (dto.DownPayment > 0)
        {
            // A positive down payment needs payment lines that sum to it exactly. For example,
            // 5,000,000 split as 3,000,000 and 2,000,000 passes, while a single 4,000,000 line
            // throws. The down payment is posted as its own treasury receipt, with no custom
            // voucher splitter, and stays outside the plan voucher.
            var lines = dto.DownPaymentLines ?? throw new DomainException("پیش‌پرداخت خریر لازم است");
            if (lines.Sum(l => l.Amount) != dto.DownPayment) throw new DomainException("جمع پرداخت‌های خریر با مبلغ پیش‌پرداخت برابر نیست");
            await treasury.Create(new TreasuryDocDto(TreasuryKind.Receipt, invoice.Date,
                invoice.PartyId, null, null, $"پیش‌پرداخت {invoice.Number}", lines),
                null, ct);
        }

        // plan.Id is read by the installments, the collaterals and the voucher before any save, so
        // the code relies on the Id being available as soon as the entity exists.
        var plan = new InstallmentPlan
        {
            Number = await numbering.Next(StringTable.InstallmentPlanSeries(), ct: ct),
            InvoiceId = invoice.Id, PartyId = invoice.PartyId,
            InvoiceTotal = invoice.Total, DownPayment = dto.DownPayment,
            MarkupMode = dto.MarkupMode, MarkupRate = dto.MarkupRate, MarkupAmount = schedule.Markup,
            PayableTotal = schedule.PayableTotal, Count = dto.Count,
            FirstDueDate = dto.FirstDueDate, IntervalMonths = dto.IntervalMonths, Notes = PersianText.Normalize(dto.Notes),
        };
        // The plan and schedule rows are only staged here and are saved together with the voucher
        // and the invoice change at the end of Create.
        db.InstallmentPlans.Add(plan);
        foreach (var s in schedule.Items)
            db.Installments.Add(new Installment { PlanId = plan.Id, Sequence = s.Sequence, DueDate = s.DueDate, Amount = s.Amount });

        // A null collateral list is treated as empty.
        foreach (var c in dto.Collaterals ?? [])
        {
            Guid? chequeId = null;
            // چک ضامن سند حسابداری نمی‌سازد
            if (c.Cheque is { } guarantee)
            {
                // A guarantee cheque or promissory note needs the Cheques module, and without it
                // the whole Create throws before the final save.
                if (!license.HasModule(Modules.Cheques))
                    throw new LicenseException("چک ضامن حق واگذاری به برنامه‌های حرفه‌ای را می‌دهد");
                // A guarantee is held with status GuaranteeHeld and flagged IsGuarantee. The
                // PromissoryNote collateral kind maps to the PromissoryNote instrument and every
                // other kind to Cheque. The issue date falls back to the invoice date.
                var cheque = new Cheque
                {
                    Instrument = c.Kind == CollateralKind.PromissoryNote ? InstrumentType.PromissoryNote : InstrumentType.Cheque,
                    Direction = ChequeDirection.Received, Status = ChequeStatus.GuaranteeHeld, IsGuarantee = true,
                    Number = PersianText.LatinDigits(guarantee.Number), BankName = guarantee.BankName, Branch = guarantee.Branch,
                    DrawerName = guarantee.DrawerName, Amount = c.Amount,
                    IssueDate = guarantee.IssueDate ?? invoice.Date, DueDate = guarantee.DueDate,
                    PartyId = invoice.PartyId, Description = $"ضمانت برنامه‌ی اقساط {plan.Number}",
                    SayadId = ChequeRules.Sayad(guarantee.SayadId),
                };
                db.Cheques.Add(cheque);
                // The opening event has the same from and to status, so it records registration
                // rather than a transition.
                db.ChequeEvents.Add(new ChequeEvent { ChequeId = cheque.Id, Date = invoice.Date,
                    FromStatus = cheque.Status, ToStatus = cheque.Status, PartyId = invoice.PartyId, Description = "چک ضامن برنامه‌ی اقساط" });
                chequeId = cheque.Id;
            }
            // A collateral without cheque details keeps a null ChequeId.
            db.Collaterals.Add(new Collateral { PlanId = plan.Id, Kind = c.Kind, Amount = c.Amount, Description = c.Description, ChequeId = chequeId, GuarantorPartyId = c.GuarantorPartyId });
        }

        var reference = $"برنامه‌ی اقساط {plan.Number} روی فاکتور {invoice.Number}";
        // The plan voucher debits installment receivable with PayableTotal, credits the party
        // control with Financed and credits deferred income with Markup. It balances when
        // PayableTotal equals Financed plus Markup. For example, 10,000,000 financed plus
        // 2,000,000 markup gives a 12,000,000 receivable debit.
        var voucher = await vouchers.Write(invoice.Date, VoucherSource.Installment, plan.Id, reference,
        [
            new VoucherLineInput(await vouchers.Account(SystemAccounts.InstallmentReceivable, ct), schedule.PayableTotal, 0, invoice.PartyId, Description: reference),
            new VoucherLineInput(await vouchers.PartyControl(invoice.PartyId, false, ct), 0, schedule.Financed, invoice.PartyId, Description: reference),
            // سود آینده، بی‌طرف‌حساب
            new VoucherLineInput(await vouchers.Account(SystemAccounts.DeferredInstallmentIncome, ct), 0, schedule.Markup, Description: reference),
        ], ct);
        plan.VoucherId = voucher.Id;

        // Marks the invoice as sold on installments; Cancel sets it back to Cash.
        invoice.Term = PaymentTerm.Installment;
        await db.SaveChangesAsync(ct);
        return plan.Id;
    }

    // ثبت پرداخت یک قسط.
    public async Task<Guid> RecordPayment(RecordInstallmentPayment r, CancellationToken ct)
    {
        // The amount must be positive and the penalty non-negative. The lines must total Amount
        // plus Penalty, so 2,000,000 with a 50,000 penalty needs lines summing to 2,050,000.
        if (r.Amount <= 0) throw new DomainException("مبلغ پرداخت باید بیشتر از صفر باشد");
        if (r.Penalty < 0) throw new DomainException("جریمهٔ دیرکرد منفی نمی‌شود");
        var plan = await db.InstallmentPlans.FirstOrDefaultAsync(p => p.Id == r.PlanId, ct)
            ?? throw new NotFoundException("رکورد یافت نشد");
        if (plan.Status == PlanStatus.Cancelled) throw new DomainException("برنامهٔ لغوشده پرداخت نمی‌گیرد");
        if (r.Lines.Sum(l => l.Amount) != r.Amount + r.Penalty) throw new DomainException("ترکیب پرداخت با مبلغ پرداخت برابر نیست");

        // The position is taken before this payment. Only Amount, not Penalty, is compared with
        // Remaining, and paying exactly the remainder is allowed.
        var (so, pays) = await Load(plan.Id, ct);
        var was = Position(so, pays);
        if (r.Amount > was.Remaining)
            throw new DomainException($"پرداخت بیشتر از ماندهٔ برنامه ({Money.Format(was.Remaining, CurrencyUnit.Rial)}) است");
        // The payment's Method and ExternalReference are copied from the first line only, even
        // when several lines are given.
        var payment = new InstallmentPayment
        {
            PlanId = plan.Id, PartyId = plan.PartyId, Date = r.Date, Amount = r.Amount, Penalty = r.Penalty,
            Method = r.Lines[0].Method,
            ExternalReference = r.Lines[0].Reference,
        };
        db.InstallmentPayments.Add(payment);
        // was.TotalPaid is the amount already paid, which WriteDocument uses to work out how much
        // markup this payment earns.
        var doc = await WriteDocument(plan, payment, was.TotalPaid, r.Lines, ct);
        payment.TreasuryDocId = doc.Id;
        payment.VoucherId = doc.VoucherId;
        await db.SaveChangesAsync(ct);

        // Resettle runs after the save because it reloads payments from the database and must see
        // this one.
        await Resettle(plan, ct);
        return payment.Id;
    }

    // سند دریافت یک پرداخت قسط؛ مشترک میان پرداخت دستی و پرداخت درگاه.
    private async Task<TreasuryDoc> WriteDocument(InstallmentPlan plan, InstallmentPayment payment, long alreadyPaid,
        IReadOnlyList<PaymentLineDto> lines, CancellationToken ct)
    {
        var term = $"اقساط {plan.Number}";
        var reference = $"پرداخت قسط بابت {term}";
        // markupDelta is the markup recognized after this payment minus the markup recognized
        // before it. With PayableTotal 12,000,000, Markup 2,000,000, 3,000,000 already paid and a
        // 3,000,000 payment, this is 1,000,000 minus 500,000, which equals 500,000.
        var markupDelta = RecognizedMarkup(plan, alreadyPaid + payment.Amount) - RecognizedMarkup(plan, alreadyPaid);
        // treasury.Create calls this splitter to get the voucher lines. It credits receivable with
        // Amount and penalty income with Penalty, then adds a debit and credit pair of markupDelta
        // that nets to zero across the two income accounts.
        async Task<IReadOnlyList<VoucherLineInput>> Split(long amount)
        {
            var parts = new List<VoucherLineInput>();
            parts.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.InstallmentReceivable, ct), 0, payment.Amount, plan.PartyId,
                Description: reference));
            parts.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.PenaltyIncome, ct), 0, payment.Penalty,
                Description: "جریمهٔ دیرکرد " + reference));
            parts.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.DeferredInstallmentIncome, ct), markupDelta, 0, Description: reference));
            parts.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.InstallmentIncome, ct), 0, markupDelta, Description: reference));
            return parts;
        }
        return await treasury.Create(new TreasuryDocDto(TreasuryKind.Receipt, payment.Date, plan.PartyId, null, null, reference, lines), Split, ct);
    }

    // سهم سود تحقق‌یافته به نسبت مبلغ پرداخت‌شده از کل قابل پرداخت
    private static long RecognizedMarkup(InstallmentPlan plan, long paid)
        => plan.PayableTotal != 0
            ? (long)Math.Round((decimal)plan.MarkupAmount * Math.Min(paid, plan.PayableTotal) / plan.PayableTotal, MidpointRounding.AwayFromZero)
            : 0;

    // ثبت پرداخت‌های درگاه که هنوز سند نخورده‌اند.
    public async Task<int> BookOnlinePayments(CancellationToken ct)
    {
        // Pending gateway payments are the online ones that have no voucher yet and are not
        // reversed, booked oldest first by date and then by creation time.
        var pending = await db.InstallmentPayments
            .Where(p => p.IsOnline && p.VoucherId == null && !p.IsReversed)
            .OrderBy(p => p.Date).ThenBy(p => p.CreatedAt)
            .ToListAsync(ct);
        if (pending.Count == 0) return 0;

        // The cash account comes from the configured online account, otherwise from a bank account
        // with the default one preferred, otherwise the method throws before booking anything.
        var cashAccountId = (await settings.Get<InstallmentSettings>(ct)).OnlineCashAccountId
            ?? await db.CashAccounts.AsNoTracking().Where(a => a.Kind == CashAccountKind.Bank)
                .OrderByDescending(a => a.IsDefault).Select(a => (Guid?)a.Id).FirstOrDefaultAsync(ct)
            ?? throw new DomainException("برای ثبت پرداخت‌های درگاه، حساب بانکی تعریف نشده است");

        foreach (var payment in pending)
        {
            // One online line carries Amount plus Penalty into the chosen bank account.
            var line = new PaymentLineDto(PaymentMethod.Online, payment.Amount + payment.Penalty, cashAccountId,
                payment.ExternalReference, null, null, null);
            // IgnoreQueryFilters lets soft-deleted plans load so that the check below can route
            // them explicitly.
            var plan = await db.InstallmentPlans.IgnoreQueryFilters().FirstOrDefaultAsync(p => p.Id == payment.PlanId, ct);
            // If the plan is missing, deleted or cancelled, the money is booked as a plain receipt
            // from the party, with no markup movement and no Resettle.
            if (plan is null || plan.IsDeleted || plan.Status == PlanStatus.Cancelled)
            {
                // برنامه دیگر نیست: پول رسیده به‌عنوان دریافت از طرف حساب ثبت می‌شود
                var receipt = await treasury.Create(new TreasuryDocDto(TreasuryKind.Receipt, payment.Date, payment.PartyId, null, null,
                    $"پرداخت درگاه {payment.ExternalReference} بدون برنامهٔ اقساط", [line]), null, ct);
                payment.TreasuryDocId = receipt.Id;
                payment.VoucherId = receipt.VoucherId;
                Notify(NotificationLevel.Warning, "پرداخت درگاه بدون برنامه",
                    "برنامهٔ اقساط این پرداخت لغو یا حذف شده و مبلغ به‌عنوان دریافت از طرف حساب ثبت شد", payment.PartyId);
                continue;
            }

            var (installments, payments) = await Load(plan.Id, ct);
            // The stored list already contains this payment, so it is excluded to get the position
            // before it.
            var before = Position(installments, payments.Where(p => p.Id != payment.Id).ToList());
            var doc = await WriteDocument(plan, payment, before.TotalPaid, [line], ct);
            payment.TreasuryDocId = doc.Id;
            payment.VoucherId = doc.VoucherId;
            // Each payment is saved before the next one is processed, so the next Load sees the
            // earlier vouchers.
            await db.SaveChangesAsync(ct);

            // If the overpaid amount grew, a warning shows how much is over the remaining balance;
            // otherwise a success notice is raised.
            var after = Position(installments, payments);
            if (after.Overpaid > before.Overpaid)
                Notify(NotificationLevel.Warning, "پرداخت بیش از مانده",
                    $"برنامهٔ اقساط {plan.Number}: {Money.Format(after.Overpaid - before.Overpaid, CurrencyUnit.Toman)} بیش از مانده پرداخت شده است",
                    plan.PartyId);
            else
                Notify(NotificationLevel.Success, "پرداخت قسط",
                    $"پرداخت {Money.Format(payment.Amount, CurrencyUnit.Toman)} برای برنامهٔ اقساط {plan.Number} ثبت شد",
                    plan.PartyId);
            await Resettle(plan, ct);
        }
        // The final save persists notifications and orphan receipts that were staged after the
        // last per-payment save.
        await db.SaveChangesAsync(ct);
        return pending.Count;
    }

    // اقساط و پرداخت‌های یک برنامه
    private async Task<(List<Installment>, List<InstallmentPayment>)> Load(Guid planId, CancellationToken ct)
    {
        // AsNoTracking snapshots are read only and are used just for computing positions.
        var installments = await db.Installments.AsNoTracking().Where(i => i.PlanId == planId).ToListAsync(ct);
        var payments = await db.InstallmentPayments.AsNoTracking().Where(p => p.PlanId == planId).ToListAsync(ct);
        return (installments, payments);
    }

    // تسویه برنامه‌ی اقساط از روی پرداخت‌ها
    private async Task Resettle(InstallmentPlan plan, CancellationToken ct)
    {
        var (installments, payments) = await Load(plan.Id, ct);
        var position = Position(installments, payments);
        // Status comes only from IsSettled, so a reversal can reopen a settled plan to Active.
        plan.Status = position.IsSettled ? PlanStatus.Settled : PlanStatus.Active;
        await db.SaveChangesAsync(ct);
    }

    // برگرداندن یک پرداخت.
    public async Task Reverse(Guid paymentId, CancellationToken ct)
    {
        // Gateway payments cannot be reversed here. For manual ones, the treasury document is
        // deleted, and the payment is flagged reversed rather than removed, so Position ignores it
        // from then on.
        var p = await db.InstallmentPayments.FirstOrDefaultAsync(x => x.Id == paymentId, ct)
            ?? throw new NotFoundException("رکورد یافت نشد");
        if (p.IsReversed) throw new DomainException("این پرداخت پیش‌تر برگشت خورده");
        if (p.IsOnline) throw new DomainException("خزانه‌داری پرداخت‌های درگاه را نمی‌گرداند (isr-۱۶ §۷)");
        if (p.TreasuryDocId is { } doc)
            await treasury.Delete(doc, ct);
        p.IsReversed = true;

        var plan = await db.InstallmentPlans.FirstAsync(x => x.Id == p.PlanId, ct);
        await db.SaveChangesAsync(ct);
        await Resettle(plan, ct);
    }

    // لغو برنامه‌ی اقساط.
    public async Task Cancel(Guid planId, CancellationToken ct)
    {
        var plan = await db.InstallmentPlans.FirstOrDefaultAsync(p => p.Id == planId, ct)
            ?? throw new NotFoundException("رکورد یافت نشد");
        // A plan can only be cancelled once all its payments are reversed. Cancelling then removes
        // the plan voucher and sets the invoice back to Cash when the invoice still exists.
        if (await db.InstallmentPayments.AnyAsync(p => p.PlanId == planId && !p.IsReversed, ct))
            throw new DomainException("برنامه‌ای که پرداخت داشته، نخست پرداخت‌هایش باید برگردند");
        await vouchers.Remove(plan.VoucherId, ct);
        plan.VoucherId = null;
        plan.Status = PlanStatus.Cancelled;
        var invoice = await db.Invoices.FirstOrDefaultAsync(i => i.Id == plan.InvoiceId, ct);
        if (invoice != null) invoice.Term = PaymentTerm.Cash;
        await db.SaveChangesAsync(ct);
    }

    // لغو برنامه‌ی اقساط فعال یک فاکتور، اگر باشد.
    public async Task RemoveForInvoice(Guid invoiceId, CancellationToken ct)
    {
        // Looks up the invoice's non-cancelled plan and does nothing if there is none.
        var plan = await db.InstallmentPlans.FirstOrDefaultAsync(p => p.InvoiceId == invoiceId && p.Status != PlanStatus.Cancelled, ct);
        if (plan is null) return;
        await Cancel(plan.Id, ct);
    }

    // اعلان مربوط به برنامه‌ی اقساط
    private void Notify(NotificationLevel level, string title, string message, Guid? refId)
    {
        // The notification is only staged, and the caller's next SaveChangesAsync writes it.
        db.Notifications.Add(new Notification { Level = level, Title = title, Message = message, RefType = nameof(InstallmentPlan), RefId = refId });
    }

    // وصول‌های یک روز: هر پرداخت برگشت‌نخورده یک ردیف، به ترتیب ثبت
    public async Task<IReadOnlyList<CollectedRow>> Collected(DateOnly date, CancellationToken ct)
        => await db.InstallmentPayments.AsNoTracking().Where(p => p.Date == date && !p.IsReversed)
            .Join(db.InstallmentPlans.AsNoTracking(), p => p.PlanId, plan => plan.Id, (p, plan) => new { p, plan })
            .Join(db.Parties.AsNoTracking(), x => x.plan.PartyId, c => c.Id, (x, c) => new { x.p, x.plan, c.Name })
            .OrderBy(x => x.p.CreatedAt)
            .Select(x => new CollectedRow(x.plan.Id, x.plan.Number, x.Name, x.p.Amount, x.p.IsOnline))
            .ToListAsync(ct);

    // آوردن ردیف سررسیدهای پرداخت‌نشدهٔ برنامه‌های فعال
    public async Task<List<DueRow>> AllDueRows(CancellationToken ct)
    {
        // Only Active plans are reported. Installments and payments for all of them are loaded in
        // two queries and grouped into lookups, so there is no query per plan.
        var plans = await db.InstallmentPlans.AsNoTracking().Join(db.Parties.AsNoTracking(), p => p.PartyId, c => c.Id,
            (p, c) => new { p, c }).Where(x => x.p.Status == PlanStatus.Active)
            .Select(x => new { x.p.Id, x.p.Number, x.p.PartyId, x.c.Name, x.c.Mobile, x.p.Count }).ToListAsync(ct);
        var ids = plans.Select(p => p.Id).ToList();
        var schedules = (await db.Installments.AsNoTracking().Where(i => ids.Contains(i.PlanId)).ToListAsync(ct)).ToLookup(i => i.PlanId);
        var payments = (await db.InstallmentPayments.AsNoTracking().Where(p => ids.Contains(p.PlanId)).ToListAsync(ct)).ToLookup(p => p.PlanId);
        var rows = new List<DueRow>();
        foreach (var p in plans)
        {
            // Position drops reversed payments, and only schedule items with a positive Remaining
            // become due rows.
            var position = Position([.. schedules[p.Id]], [.. payments[p.Id]]);
            rows.AddRange(position.Items.Where(i => i.Remaining > 0).Select(i => new DueRow(p.Id, p.Number, p.PartyId, p.Name, p.Mobile,
                i.Sequence, i.DueDate, i.Remaining, i.State, i.DaysLate, p.Count)));
        }
        return rows;
    }

    // ثبت گارانتی هر سریال اقلام گارانتی‌دار یک فاکتور
    public async Task AddWarranties(Invoice invoice, List<InvoiceLine> lines, Dictionary<Guid, Item> items, CancellationToken ct)
    {
        // items must contain every line's ItemId, because the dictionary indexer throws for a
        // missing key. Lines whose item has no warranty months are skipped.
        foreach (var l in lines)
        {
            var item = items[l.ItemId];
            if (item.WarrantyMonths <= 0) continue;
            // هر سریال گارانتی مستقل خود را دارد
            var serials = l.Serials.Split(new[] { ',', '،', '\n', ' ' },
                StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            // A line with no serials still gets one warranty, under a dash placeholder.
            if (serials.Length == 0) serials = ["—"];
            foreach (var one in serials)
            {
                // The first element of SerialLedger.Pair is matched against the stored Twin to
                // recover the stored Serial, falling back to the value itself. An empty value
                // becomes a dash.
                var serial = SerialLedger.Pair(one).Item1;
                var raw = serial.Length == 0 ? "—" : await db.SerialNumbers.AsNoTracking()
                    .Where(s => s.ItemId == item.Id && s.Twin == serial)
                    .Select(s => s.Serial).FirstOrDefaultAsync(ct) ?? serial;
                // Each serial draws its own warranty number, and its end date is the invoice date
                // plus WarrantyMonths in the Jalali calendar. The warranties are only staged, and
                // the caller saves them.
                db.Warranties.Add(new Warranty
                {
                    Number = await numbering.Next(StringTable.WarrantySeries(), ct: ct),
                    PartyId = invoice.PartyId, ItemId = item.Id, DeviceName = item.Name,
                    Serial = raw, InvoiceLineId = l.Id, StartDate = invoice.Date,
                    EndDate = Jalali.AddMonths(invoice.Date, item.WarrantyMonths),
                });
            }
        }
    }
}
