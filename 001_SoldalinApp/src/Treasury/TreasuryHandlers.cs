using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>
/// All treasury requests share one handler. Saves and deletes go through the poster, and reads
/// query the context without tracking.
/// </summary>
public sealed class TreasuryHandlers(AppDbContext db, TreasuryPoster poster)
    : IHandler<SaveTreasuryDoc, Guid>,
      IHandler<DeleteTreasuryDoc, Done>,
      IHandler<ListTreasuryDocs, PagedResult<TreasuryRow>>,
      IHandler<GetTreasuryDoc, TreasuryDocView>,
      IHandler<GetCashBalances, IReadOnlyList<CashBalanceRow>>,
      IHandler<GetOpenInvoices, IReadOnlyList<OpenInvoiceRow>>,
      IHandler<GetPartyBalance, long>
{
    // ---- ترازِ یک طرف حساب -----------------------------------------------
    public async Task<long> Handle(GetPartyBalance r, CancellationToken ct) =>
        (await db.VoucherLines.AsNoTracking()
                .Where(x => x.PartyId == r.PartyId)
                .Select(x => new { x.Debit, x.Credit })
                .ToListAsync(ct))
            .Sum(x => x.Debit - x.Credit);

    // ---- سند ------------------------------------------------------------

    public async Task<Guid> Handle(SaveTreasuryDoc request, CancellationToken ct)
    {
        var d = await poster.Create(request.Doc, ct: ct);
        return d.Id;
    }

    public async Task<Done> Handle(DeleteTreasuryDoc request, CancellationToken ct)
    {
        await poster.Delete(request.Id, ct);
        return default;
    }

    public async Task<PagedResult<TreasuryRow>> Handle(ListTreasuryDocs r, CancellationToken ct)
    {
        var src = db.TreasuryDocs.AsNoTracking();
        if (r.Kind is TreasuryKind kind) src = src.Where(x => x.Kind == kind);
        if (r.From is DateOnly from) src = src.Where(x => x.Date >= from);
        if (r.To is DateOnly to) src = src.Where(x => x.Date <= to);
        // The count runs on the filtered query before paging, so the total covers every matching
        // document and not just the page.
        var total = await src.CountAsync(ct);
        // Number breaks ties between documents on the same date, which keeps page boundaries
        // stable. Page is zero-based, so page 2 with size 20 skips 40 rows.
        var items = await src
            .OrderByDescending(x => x.Date).ThenByDescending(x => x.Number)
            .Skip(r.Page * r.Size).Take(r.Size)
            .Select(x => new { x.Id, x.Kind, x.Number, x.Date, x.PartyName, x.Total, x.Description, x.AccountId, x.CostCenterId })
            .ToListAsync(ct);
        // Names and payment lines are fetched only for the ids on the current page, in one query
        // per table, so the work done per row stays constant and no query runs per row.
        var accountIds = items.Where(x => x.AccountId.HasValue).Select(x => x.AccountId!.Value).ToList();
        var costCenterIds = items.Where(x => x.CostCenterId.HasValue).Select(x => x.CostCenterId!.Value).ToList();
        var docIds = items.Select(x => x.Id).ToList();
        var payments = (await db.TreasuryLines.AsNoTracking()
                .Where(x => docIds.Contains(x.DocId))
                .Select(x => new { x.DocId, x.Method, x.From, x.To, x.Cheque })
                .ToListAsync(ct))
            .ToLookup(x => x.DocId);
        var accountNames = await db.Accounts.AsNoTracking()
            .Where(x => accountIds.Contains(x.Id))
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        var costCenterNames = await db.CostCenters.AsNoTracking()
            .Where(x => costCenterIds.Contains(x.Id))
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        return new PagedResult<TreasuryRow>(items.Select(x =>
        {
            // Indexing a lookup with a missing key gives an empty sequence, so a document with no
            // lines gets a count of zero instead of throwing.
            var pays = payments[x.Id].ToList();
            // A transfer with lines shows the first line's source and destination joined by a
            // separator. Expense and income show the account name followed by the cost center, and
            // a missing or unknown account falls back to the same default string. Every other
            // kind, and a transfer with no lines, shows the stored party name.
            var counterparty = x.Kind switch
            {
                TreasuryKind.Transfer when pays.Count > 0 => pays[0].From + StringTable.TransferSeparator() + pays[0].To,
                TreasuryKind.Expense or TreasuryKind.Income =>
                    (x.AccountId is Guid accountId
                        ? accountNames.GetValueOrDefault(accountId, StringTable.GetString361())
                        : StringTable.GetString361())
                    + (x.CostCenterId is Guid costCenterId && costCenterNames.TryGetValue(costCenterId, out var costCenter)
                        ? StringTable.CostCenterPrefix() + costCenter
                        : StringTable.GetString361()),
                _ => x.PartyName,
            };
            // Transfers never get a payment label, since their from and to accounts already form
            // the counterparty. Several lines show only a count, and a single line shows its
            // method, plus the cheque value for either cheque kind.
            var payment = x.Kind == TreasuryKind.Transfer || pays.Count == 0
                ? StringTable.GetString361()
                : pays.Count > 1
                    ? PersianText.Number(pays.Count) + StringTable.PaymentCountSuffix()
                    : pays[0].Method switch
                    {
                        PaymentMethod.Cash => StringTable.CashLabel(),
                        PaymentMethod.Card => StringTable.CardLabel(),
                        PaymentMethod.ReceivedCheque => StringTable.ReceivedChequeLabel() + pays[0].Cheque,
                        PaymentMethod.IssuedCheque => StringTable.IssuedChequeLabel() + pays[0].Cheque,
                        PaymentMethod.Transfer => StringTable.TransferLabel(),
                        _ => pays[0].From,
                    };
            return new TreasuryRow(x.Id, x.Kind, x.Number, x.Date, x.PartyName, x.Total, x.Description, counterparty, payment);
        }).ToList(), total);
    }

    public async Task<TreasuryDocView> Handle(GetTreasuryDoc r, CancellationToken ct)
    {
        // An unknown id raises a not-found domain error. A missing account or cost center only
        // leaves its name null.
        var d = await db.TreasuryDocs.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new DomainException("سند خزانه پیدا نشد.", ErrorCode.NotFound);
        string? accountName = d.AccountId is Guid accountId
            ? await db.Accounts.AsNoTracking().Where(x => x.Id == accountId).Select(x => x.Name).FirstOrDefaultAsync(ct)
            : null;
        string? costCenterName = d.CostCenterId is Guid costCenterId
            ? await db.CostCenters.AsNoTracking().Where(x => x.Id == costCenterId).Select(x => x.Name).FirstOrDefaultAsync(ct)
            : null;
        var lines = await db.TreasuryLines.AsNoTracking()
            .Where(x => x.DocId == d.Id)
            .Select(x => new TreasuryLineView(x.Id, x.Method, x.Amount, x.From, x.To, x.Cheque))
            .ToListAsync(ct);
        return new TreasuryDocView(d, accountName, costCenterName, lines);
    }

    // ---- گزارش‌های خزانه ---------------------------------------------------

    public async Task<IReadOnlyList<CashBalanceRow>> Handle(GetCashBalances r, CancellationToken ct)
    {
        var cashes = await db.CashAccounts.AsNoTracking()
            .Where(x => x.IsActive)
            .OrderBy(x => x.Kind).ThenBy(x => x.Name).ToListAsync(ct);
        var balances = await db.VoucherLines.AsNoTracking()
            .Where(x => x.CashAccountId != null)
            .Select(x => new { x.CashAccountId, x.Debit, x.Credit })
            .ToListAsync(ct);
        // Each cash account's balance is debit minus credit summed over all its voucher lines. An
        // account with no lines gets zero from the default. Lines for inactive accounts are loaded
        // but never shown.
        var byCash = balances.GroupBy(x => x.CashAccountId!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Debit - x.Credit));
        return cashes.Select(a => new CashBalanceRow(a.Id, a.Name, a.Kind, byCash.GetValueOrDefault(a.Id))).ToList();
    }

    public async Task<IReadOnlyList<OpenInvoiceRow>> Handle(GetOpenInvoices r, CancellationToken ct)
    {
        var kinds = r.Kinds;
        var inv = await db.Invoices.AsNoTracking()
            .Where(x => kinds.Contains(x.Kind) && x.PartyId == r.PartyId)
            .ToListAsync(ct);
        var ids = inv.Select(x => x.Id).ToList();
        var settled = (await db.InvoiceSettlements.AsNoTracking()
                .Where(x => ids.Contains(x.InvoiceId))
                .ToListAsync(ct))
            .GroupBy(x => x.InvoiceId)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Amount));
        // Settlements are summed per invoice, and an unsettled invoice counts as zero. Only
        // invoices whose settled amount is below the total are returned, so overpaid invoices are
        // dropped as well.
        return inv.Select(a => new OpenInvoiceRow(a.Id, a.Kind, a.Number, a.Date, a.Total,
                settled.GetValueOrDefault(a.Id)))
            .Where(x => x.Settled < x.Total).ToList();
    }
}
