/*
 * Builds a read-only risk picture of one party and lists a plan's collateral. Assess loads the
 * party and sums its voucher lines into a balance. It then replays each installment plan not
 * marked Settled through InstallmentLedger against the clock's today, scores the totals with
 * CreditScore, and counts the party's bounced cheques. Collaterals loads a plan's collateral rows
 * in creation order and attaches cheque numbers and guarantor names from two lookup queries. Every
 * query is no-tracking and nothing is saved.
 */
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Sales;


public sealed class RiskService
{
    private readonly AppDbContext _db;
    private readonly IClock _clock;

    public RiskService(AppDbContext db, IClock clock) { _db = db; _clock = clock; }

    /// <summary>گزارش ریسک یک طرف حساب: ترازِ تسویه، سررسیدهای دیرکردِ بدون پرداخت،
    /// مانده، و چک‌های در جریان. فقط-خواندنی.</summary>
    public async Task<PartyRisk> Assess(Guid partyId, CancellationToken ct = default)
    {
        var party = await _db.Parties.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == partyId, ct)
            ?? throw new NotFoundException("طرف حساب");

        // تراز = مجموع (بدهکار − بستانکار) حساب طرف حساب.
        var debit = await _db.VoucherLines.AsNoTracking()
            .Where(l => l.PartyId == partyId)
            .Select(l => new { l.Debit, l.Credit })
            .ToListAsync(ct);
        // Summed in memory after loading every line of the party; positive means debits exceed
        // credits, e.g. lines (500, 0) and (0, 200) give 300.
        var balance = debit.Sum(x => x.Debit - x.Credit);

        // تقسیط: هر برنامهٔ فعال (non-completed) به همراه اقساط و پرداخت‌هایش.
        var plans = await _db.InstallmentPlans.AsNoTracking()
            .Where(p => p.PartyId == partyId && p.Status != Soldalin.Domain.PlanStatus.Settled)
            .Select(p => p.Id)
            .ToListAsync(ct);
        // Installments and payments of all selected plans come in two queries and are split per
        // plan in the loop below; reversed payments are left out.
        var ins = await _db.Installments.AsNoTracking()
            .Where(x => plans.Contains(x.PlanId))
            .ToListAsync(ct);
        var payments = await _db.InstallmentPayments.AsNoTracking()
            .Where(p => plans.Contains(p.PlanId) && !p.IsReversed)
            .ToListAsync(ct);

        int lateCount = 0, overdueCount = 0;
        long remaining = 0;
        foreach (var planId in plans)
        {
            var positions = InstallmentLedger.Compute(
                ins.Where(i => i.PlanId == planId)
                   .Select(i => new Soldalin.Domain.Rules.InstallmentDue(i.Id, i.Sequence, i.DueDate, i.Amount)),
                payments.Where(p => p.PlanId == planId)
                   .Select(p => new Soldalin.Domain.Rules.PaymentFact(p.Id, p.Date, p.Amount)),
                _clock.Today);
            lateCount += positions.LateCount;
            overdueCount += positions.OverdueCount;
            // Only installments the ledger marks Overdue add to remaining; late-but-paid and
            // not-yet-due ones add nothing here.
            remaining += positions.Items.Where(p => p.State == Soldalin.Domain.Rules.InstallmentState.Overdue)
                                        .Sum(p => p.Remaining);
        }

        // The installment count spans every selected plan, whatever state each installment is in.
        var score = CreditScore.Compute(ins.Count, lateCount, overdueCount);
        // Counts this party's cheques whose status is Bounced.
        var postdatedCount = await _db.Cheques.AsNoTracking()
            .CountAsync(c => c.PartyId == partyId && c.Status == Soldalin.Domain.ChequeStatus.Bounced, ct);

        // The over-limit flag needs a positive limit; with limit 1000 and balance 1200 it is true,
        // and a limit of zero never flags.
        return new PartyRisk(
            partyId, party.Name, party.IsBlacklisted, party.BlacklistReason,
            balance, party.CreditLimit,
            party.CreditLimit > 0 && balance > party.CreditLimit,
            score, CreditScore.BandName(CreditScore.Band(score)),
            overdueCount, remaining, postdatedCount);
    }

    /// <summary>What a plan holds as collateral: each with its cheque's number or its guarantor's
    /// name, when it has one.</summary>
    public async Task<IReadOnlyList<CollateralView>> Collaterals(Guid planId, CancellationToken ct = default)
    {
        var rows = await _db.Collaterals.AsNoTracking().Where(c => c.PlanId == planId).OrderBy(c => c.CreatedAt).ToListAsync(ct);
        var chequeIds = rows.Where(c => c.ChequeId != null).Select(c => c.ChequeId!.Value).ToList();
        var cheques = await _db.Cheques.AsNoTracking().Where(c => chequeIds.Contains(c.Id))
            .ToDictionaryAsync(c => c.Id, c => c.Number, ct);
        var partyIds = rows.Where(c => c.GuarantorPartyId != null).Select(c => c.GuarantorPartyId!.Value).ToList();
        var guarantors = await _db.Parties.AsNoTracking().Where(p => partyIds.Contains(p.Id))
            .ToDictionaryAsync(p => p.Id, p => p.Name, ct);
        // A cheque or guarantor id with no matching row gives null through GetValueOrDefault
        // rather than throwing.
        return rows.Select(c => new CollateralView(c.Kind, c.Amount, c.Description,
            c.ChequeId is { } cheque ? cheques.GetValueOrDefault(cheque) : null,
            c.GuarantorPartyId is { } guarantor ? guarantors.GetValueOrDefault(guarantor) : null)).ToList();
    }
}
