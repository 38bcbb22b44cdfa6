/*
 * Handles custom build orders from placement to delivery, with all six handlers on one class
 * sharing the database context, clock and settings. Placing an order prices it, picks a due date,
 * asks for manager approval when the prepayment is below the configured minimum, and books any
 * prepayment as a treasury receipt against customer advances. Orders then move forward one stage
 * at a time until Ready. Delivery turns a Ready order into a posted cash sale invoice and offsets
 * the prepayment against it. Each stage change tries to send the customer an SMS.
 */
namespace Soldalin.App.Verticals;

using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

/// <summary>
/// Takes its dependencies through the primary constructor; the order-related handlers rely on the
/// declaration order of BuildStage for their comparisons and for stepping to the next stage.
/// </summary>
public sealed class BuildOrderHandlers(
    AppDbContext db,
    Numbering numbering,
    IDispatcherInner inner,
    TreasuryPoster treasury,
    VoucherWriter vouchers,
    CurrentUser user,
    IClock clock,
    SettingsStore settings,
    SmsGateway sms,
    SmsQuota quota)
    : IHandler<ListBuildOrders, IReadOnlyList<BuildCard>>,
      IHandler<GetBuildOrder, BuildOrderView>,
      IHandler<GetBuildTerms, BuildTerms>,
      IHandler<PlaceBuildOrder, Guid>,
      IHandler<AdvanceBuildOrder, BuildStage>,
      IHandler<DeliverBuildOrder, Guid>
{
    public async Task<IReadOnlyList<BuildCard>> Handle(ListBuildOrders r, CancellationToken ct)
    {
        // Delivered orders stay on the board for 30 days after their last stage change. Cancelled
        // orders never appear.
        var cutoff = clock.UtcNow.AddDays(-30);
        var rows = await db.BuildOrders.AsNoTracking().Where(o => o.Stage != BuildStage.Cancelled && (o.Stage != BuildStage.Delivered || o.StageChangedAt >= cutoff)).Join(db.Parties.AsNoTracking(), o => o.PartyId, p => p.Id, (o, p) => new { o, p }).OrderBy(x => x.o.DueDate).Select(x => new { x.o, Name = x.p.Name }).ToListAsync(ct);
        var today = clock.Today;
        // The days-left value goes negative once an order is overdue; for example, a due date two
        // days ago gives -2.
        return rows.Select(a => new BuildCard(a.o.Id, a.o.Number, a.o.Title, a.Name, a.o.DueDate, a.o.DueDate.DayNumber - today.DayNumber, a.o.Stage, a.o.PrepayPercent, a.o.Total, a.o.Prepaid, a.o.Rush)).ToList();
    }

    public async Task<BuildOrderView> Handle(GetBuildOrder r, CancellationToken ct)
    {
        var o = await db.BuildOrders.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("سفارش یافت نشد");
        var p = await db.Parties.AsNoTracking().FirstAsync(x => x.Id == o.PartyId, ct);
        var pattern = await db.Items.AsNoTracking().Where(i => i.Id == o.ItemId).Select(i => i.Name).FirstOrDefaultAsync(ct) ?? "";
        var invoiceNumber = "";
        if (o.InvoiceId is { } iid)
        {
            invoiceNumber = await db.Invoices.AsNoTracking().Where(i => i.Id == iid).Select(i => i.Number).FirstOrDefaultAsync(ct) ?? "";
        }
        return new BuildOrderView(o.Id, o.Number, o.Date, o.PartyId, p.Name, p.Mobile, o.ItemId, pattern, o.Title, BuildStages.Read(o.Specs), o.Fabric, o.FabricPrice, o.BasePrice, o.Rush, o.RushFee, o.LeadDays, o.DueDate, o.Workshop, o.Notes, o.Total, o.PrepayPercent, o.Prepaid, o.ApprovedBy, o.Stage, invoiceNumber);
    }

    public async Task<BuildTerms> Handle(GetBuildTerms r, CancellationToken ct)
    {
        var s = await settings.Get<GeneralSettings>(ct);
        // Reads the 200 newest orders that have a fabric, then deduplicates in memory. DistinctBy
        // keeps the first row per fabric, so each suggestion carries its most recent price, and at
        // most 8 suggestions are returned.
        var fabrics = (await db.BuildOrders.AsNoTracking().Where(o => o.Fabric != "").OrderByDescending(o => o.CreatedAt).Select(o => new { o.Fabric, o.FabricPrice }).Take(200).ToListAsync(ct)).DistinctBy(o => o.Fabric).Take(8).Select(o => new FabricChoice(o.Fabric, o.FabricPrice)).ToList();
        // Counts rush orders that have not yet reached Ready.
        var open = await db.BuildOrders.AsNoTracking().CountAsync(o => o.Rush && o.Stage < BuildStage.Ready, ct);
        return new BuildTerms(s.BuildMinPrepay, s.BuildLeadDays, s.BuildRushDays, s.BuildRushFee, fabrics, open);
    }

    public async Task<Guid> Handle(PlaceBuildOrder r, CancellationToken ct)
    {
        var o = r.Order;
        var s = await settings.Get<GeneralSettings>(ct);
        // Party and pattern existence are checked before any numbering or saving happens.
        if (await db.Parties.AnyAsync(p => p.Id == o.PartyId, ct) == false) throw new DomainException("طرف حساب یافت نشد", DomainRules.CreditLimit);
        var item = await db.Items.AsNoTracking().FirstOrDefaultAsync(i => i.Id == o.ItemId, ct) ?? throw new DomainException("الگو یافت نشد", DomainRules.CreditLimit);
        if (o.BasePrice <= 0) throw new DomainException("قیمت خدمت باید مثبت باشد", DomainRules.CreditLimit);
        if (o.FabricPrice < 0) throw new DomainException("قیمت پارچه نمی‌تواند منفی باشد", DomainRules.CreditLimit);
        // The rush fee comes from settings, not from the request, so clients cannot set it.
        var rushFee = o.Rush ? s.BuildRushFee : 0L;
        var total = o.BasePrice + o.FabricPrice + rushFee;
        var prepaid = r.Prepayment.Sum(p => p.Amount);
        // The prepayment is the sum of the submitted payment lines. It may equal the total but not
        // exceed it.
        if (prepaid > total) throw new DomainException("پیش‌دریافت از جمع کل بیشتر است", DomainRules.CreditLimit);
        // A rush order always uses the configured rush days and ignores any requested lead time.
        // Otherwise a positive requested value is used, else the default. For example, non-rush
        // with LeadDays 0 and a default of 14 gives a due date 14 days from today.
        var lead = o.Rush ? s.BuildRushDays : o.LeadDays > 0 ? o.LeadDays : s.BuildLeadDays;
        var order = new BuildOrder
        {
            Number = await numbering.Next(DocumentKind.BuildOrder, ct: ct),
            Date = clock.Today,
            PartyId = o.PartyId,
            ItemId = item.Id,
            Title = PersianText.Normalize(o.Title).Trim() is { Length: > 0 } title ? title : item.Name,
            Specs = BuildStages.Write(o.Specs),
            Fabric = PersianText.Normalize(o.Fabric).Trim(),
            FabricPrice = o.FabricPrice,
            BasePrice = o.BasePrice,
            Rush = o.Rush,
            RushFee = rushFee,
            LeadDays = lead,
            DueDate = clock.Today.AddDays(lead),
            Workshop = PersianText.Normalize(o.Workshop).Trim(),
            Notes = PersianText.Normalize(o.Notes).Trim(),
            Total = total,
            PrepayPercent = Math.Clamp(o.PrepayPercent, 0, 100),
            Prepaid = prepaid,
            StageChangedAt = clock.UtcNow
        };
        // Compares with integers instead of dividing. With a total of 2,000,000 and a minimum of
        // 30%, a prepayment of 500,000 gives 50,000,000 < 60,000,000, so a manager's credentials
        // are required. The check uses the actual prepaid sum, not the stored PrepayPercent.
        if (prepaid * 100 < total * s.BuildMinPrepay)
        {
            order.ApprovedBy = await Approvals.Manager(db, user, DocumentKind.BuildOrder, r.ManagerUsername, r.ManagerPassword, $"پیش‌دریافت کمتر از {PersianText.Number(s.BuildMinPrepay)}%", ct);
        }
        db.BuildOrders.Add(order);
        if (prepaid > 0)
        {
            var treasuryAccount = await vouchers.Account(SystemAccounts.CustomerAdvances, ct);
            // The callback returns the voucher line for the receipt's counter side: the amount the
            // treasury supplies as post goes to the customer advances account under this party.
            var doc = await treasury.Create(new TreasuryDocDto(TreasuryKind.Receipt, clock.Today, o.PartyId, null, null, "پیش‌دریافت سفارش دوخت " + order.Number, r.Prepayment, null), post => Task.FromResult<IReadOnlyList<VoucherLineInput>>([new VoucherLineInput(treasuryAccount, 0, post, o.PartyId, null, null, "پیش‌دریافت سفارش " + order.Number)]), ct);
            // Stores the receipt id so that delivery can later offset this prepayment against the
            // invoice.
            order.PrepayDocId = doc.Id;
        }
        await db.SaveChangesAsync(ct);
        return order.Id;
    }

    public async Task<BuildStage> Handle(AdvanceBuildOrder r, CancellationToken ct)
    {
        var o = await db.BuildOrders.FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("سفارش یافت نشد");
        if (o.Stage >= BuildStage.Ready) throw new DomainException(o.Stage == BuildStage.Ready ? "سفارش تحویل شده" : "سفارش لغو شده", DomainRules.CreditLimit);
        // Moves to the next enum value; only stages before Ready get here.
        o.Stage = o.Stage + 1;
        o.StageChangedAt = clock.UtcNow;
        await db.SaveChangesAsync(ct);
        // Runs after the save, so a failed SMS cannot undo the stage change.
        await NotifyStage(o, ct);
        return o.Stage;
    }

    async Task NotifyStage(BuildOrder o, CancellationToken ct)
    {
        // Skips the SMS when no quota is left or the party's mobile does not normalize to a valid
        // number.
        if (await quota.Remaining(ct) == 0) return;
        var party = await db.Parties.AsNoTracking().FirstAsync(x => x.Id == o.PartyId, ct);
        var to = IranValidators.NormalizeMobile(party.Mobile);
        if (to is null) return;
        var cfg = await settings.Get<SmsSettings>(ct);
        var comp = await settings.Get<CompanyProfile>(ct);
        var text = SmsGateway.Render(cfg.TemplateBuildStage, new Dictionary<string, string>
        {
            ["name"] = party.Name,
            ["number"] = o.Number,
            ["title"] = o.Title,
            ["stage"] = BuildStages.Name(o.Stage),
            ["shop"] = comp.Name
        });
        // Only HTTP failures are swallowed. Quota is recorded only after a send succeeds.
        try
        {
            await sms.Send(cfg, to, text, ct);
            quota.Record(to, "build");
        }
        catch (HttpRequestException) { }
    }

    public async Task<Guid> Handle(DeliverBuildOrder r, CancellationToken ct)
    {
        var o = await db.BuildOrders.FirstOrDefaultAsync(x => x.Id == r.Id, ct) ?? throw new NotFoundException("سفارش یافت نشد");
        if (o.Stage != BuildStage.Ready) throw new DomainException("فقط سفارش آماده قابل تحویل است", DomainRules.CreditLimit);
        var item = await db.Items.AsNoTracking().FirstAsync(i => i.Id == o.ItemId, ct);
        var title = o.Fabric.Length > 0 ? o.Title + "، پارچه " + o.Fabric : o.Title;
        // Builds a cash sale invoice with one line: quantity 1 at the order total, which already
        // includes fabric and rush fee, using the item's VAT and toll percents. The fabric name is
        // appended to the line title.
        var invoiceId = await inner.Run<Guid>(new SaveInvoice(new InvoiceDto(null, InvoiceKind.Sale, clock.Today, o.PartyId, null, [new InvoiceLineDto(o.ItemId, 1, o.Total, 0, item.VatPercent, item.TollPercent, title, "", "", null)], PaymentTerm.Cash, null, null, 0, 0, null, 0, 0, null, "بابت سفارش دوخت " + o.Number, null)), ct);
        var inv = await db.Invoices.AsNoTracking().FirstAsync(i => i.Id == invoiceId, ct);
        // Reads the saved invoice because its total can differ from the order total. Payments may
        // cover only what the prepayment leaves. For example, an invoice of 2,180,000 with 600,000
        // prepaid accepts up to 1,580,000.
        if (r.Payments.Sum(p => p.Amount) > inv.Total - o.Prepaid) throw new DomainException("مجموع تسویه‌ها بیشتر از مانده فاکتور است", DomainRules.CreditLimit);
        // Passes null instead of an empty list when no payments were given.
        await inner.Run<Done>(new PostInvoice(invoiceId, r.Payments.Count > 0 ? r.Payments : null, null, null), ct);
        if (o.Prepaid > 0 && o.PrepayDocId is { } preDoc)
        {
            var memo = "تهاتر پیش‌دریافت سفارش " + o.Number + " با فاکتور " + inv.Number;
            var prepayAccount = await vouchers.Account(SystemAccounts.CustomerAdvances, ct);
            var ctrl = await vouchers.PartyControl(o.PartyId, false, ct);
            // Writes two lines with the prepaid amount in opposite columns, moving it from
            // customer advances to the party's control account so the voucher balances.
            await vouchers.Write(clock.Today, VoucherSource.Treasury, o.Id, memo, [new VoucherLineInput(prepayAccount, o.Prepaid, 0, o.PartyId, null, null, memo), new VoucherLineInput(ctrl, 0, o.Prepaid, o.PartyId, null, null, memo)], ct);
            // Links the prepayment receipt to the invoice as a settlement of the prepaid amount.
            db.InvoiceSettlements.Add(new InvoiceSettlement { InvoiceId = invoiceId, DocId = preDoc, Amount = o.Prepaid });
        }
        o.Stage = BuildStage.Delivered;
        o.StageChangedAt = clock.UtcNow;
        o.InvoiceId = invoiceId;
        await db.SaveChangesAsync(ct);
        // Sends the Delivered notice only after the stage and invoice link are saved.
        await NotifyStage(o, ct);
        return invoiceId;
    }
}
