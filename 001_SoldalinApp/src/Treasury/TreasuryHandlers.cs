/*
 * Handles treasury requests over the EF Core context. Saving and deleting a document are passed to
 * TreasuryPoster. Listing, single-document views and the cash and open-invoice reports read tables
 * directly with no-tracking queries and resolve display names from related tables. Balances are
 * voucher-line debit minus credit, summed in memory after loading. The handlers share only the
 * injected context and poster and need no call order.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Treasury;

/// <summary>
/// One class implements every treasury handler interface. Dispatch picks the Handle overload by
/// request type, and all overloads share one AppDbContext.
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
        // Creation is left to the poster, with null passed as its second argument. Only the new
        // document's id is returned to the caller.
        var d = await poster.Create(request.Doc, null, ct);
        return d.Id;
    }

    public async Task<Done> Handle(DeleteTreasuryDoc request, CancellationToken ct)
    {
        await poster.Delete(request.Id, ct);
        // Done carries no data, so its default value just signals that the delete finished.
        return default;
    }

    public async Task<PagedResult<TreasuryRow>> Handle(ListTreasuryDocs r, CancellationToken ct)
    {
        var src = db.TreasuryDocs.AsNoTracking();
        // Each filter applies only when its field is set. From and To are both inclusive, so
        // setting From equal to To returns that single day.
        if (r.Kind is TreasuryKind kind) src = src.Where(x => x.Kind == kind);
        if (r.From is DateOnly from) src = src.Where(x => x.Date >= from);
        if (r.To is DateOnly to) src = src.Where(x => x.Date <= to);
        if (!string.IsNullOrWhiteSpace(r.Search))
        {
            // Digits are matched in Latin form, as numbers are stored.
            var search = PersianText.LatinDigits(PersianText.Normalize(r.Search));
            src = src.Where(x => x.Number.Contains(search) || x.Description.Contains(search));
        }
        // The count is taken before paging, so total covers every filtered row and not just the
        // returned page.
        var total = await src.CountAsync(ct);
        // Number breaks ties between documents on the same date, which keeps page boundaries
        // stable. Page is counted from 1, so page 3 with size 20 skips 40 rows.
        var items = await src
            .OrderByDescending(x => x.Date).ThenByDescending(x => x.Number)
            .Skip((r.Page - 1) * r.PageSize).Take(r.PageSize)
            .Select(x => new { x.Id, x.Kind, x.Number, x.Date,
                PartyName = db.Parties.Where(p => p.Id == x.PartyId).Select(p => p.Name).FirstOrDefault() ?? "",
                x.Total, x.Description, x.AccountId, x.CostCenterId })
            .ToListAsync(ct);
        // Account, cost-center and document ids come from the current page only, which keeps the
        // follow-up lookups bounded by the page size.
        var accountIds = items.Where(x => x.AccountId.HasValue).Select(x => x.AccountId!.Value).ToList();
        var costCenterIds = items.Where(x => x.CostCenterId.HasValue).Select(x => x.CostCenterId!.Value).ToList();
        var docIds = items.Select(x => x.Id).ToList();
        // The results are grouped into a lookup by document. Indexing a lookup with a missing key
        // yields an empty sequence, so a document with no lines gets pays.Count of 0 below. A cash
        // account or cheque name that cannot be resolved becomes an empty string.
        var payments = (await db.TreasuryLines.AsNoTracking()
                .Where(x => docIds.Contains(x.DocId))
                .Select(x => new { x.DocId, x.Method,
                    From = db.CashAccounts.Where(c => c.Id == x.CashAccountId).Select(c => c.Name).FirstOrDefault() ?? "",
                    To = db.CashAccounts.Where(c => c.Id == x.ToCashAccountId).Select(c => c.Name).FirstOrDefault() ?? "",
                    Cheque = db.Cheques.Where(c => c.Id == x.ChequeId).Select(c => c.Number).FirstOrDefault() ?? "" })
                .ToListAsync(ct))
            .ToLookup(x => x.DocId);
        // Account and cost-center names are fetched in one query each and keyed by id for the
        // in-memory projection.
        var accountNames = await db.Accounts.AsNoTracking()
            .Where(x => accountIds.Contains(x.Id))
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        var costCenterNames = await db.CostCenters.AsNoTracking()
            .Where(x => costCenterIds.Contains(x.Id))
            .ToDictionaryAsync(x => x.Id, x => x.Name, ct);
        return new PagedResult<TreasuryRow>(items.Select(x =>
        {
            var pays = payments[x.Id].ToList();
            // For a transfer with lines, the counterparty is the first line's source and
            // destination cash account names joined by the separator. For expense and income it is
            // the account name, or the fallback string, followed by the cost-center part. Every
            // other kind, and a transfer with no lines, shows the party name.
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
            // Transfers and documents with no lines get the same fallback string. Several lines
            // show their count plus a suffix, so three lines give the number 3 with it. A single
            // line is labelled by its method, and cheque and promissory-note lines append the
            // cheque number. An unlisted method shows the source cash account name.
            var payment = x.Kind == TreasuryKind.Transfer || pays.Count == 0
                ? StringTable.GetString361()
                : pays.Count > 1
                    ? PersianText.Number(pays.Count) + StringTable.PaymentCountSuffix()
                    : pays[0].Method switch
                    {
                        PaymentMethod.Cash => StringTable.CashLabel(),
                        PaymentMethod.CardPos => StringTable.CardLabel(),
                        PaymentMethod.Cheque => StringTable.ReceivedChequeLabel() + pays[0].Cheque,
                        PaymentMethod.PromissoryNote => StringTable.IssuedChequeLabel() + pays[0].Cheque,
                        PaymentMethod.BankTransfer => StringTable.TransferLabel(),
                        _ => pays[0].From,
                    };
            // The party name is kept in the row alongside the derived counterparty text.
            return new TreasuryRow(x.Id, x.Kind, x.Number, x.Date, x.PartyName, x.Total, x.Description, counterparty, payment);
        }).ToList(), total);
    }

    public async Task<TreasuryDocView> Handle(GetTreasuryDoc r, CancellationToken ct)
    {
        // An unknown id throws NotFoundException instead of returning null.
        var d = await db.TreasuryDocs.AsNoTracking().FirstOrDefaultAsync(x => x.Id == r.Id, ct)
            ?? throw new NotFoundException("سند خزانه پیدا نشد.");
        // Each name lookup runs only when its reference id is set. A missing account or cost
        // center stays null, and a missing party becomes an empty string.
        string? accountName = d.AccountId is Guid accountId
            ? await db.Accounts.AsNoTracking().Where(x => x.Id == accountId).Select(x => x.Name).FirstOrDefaultAsync(ct)
            : null;
        string? costCenterName = d.CostCenterId is Guid costCenterId
            ? await db.CostCenters.AsNoTracking().Where(x => x.Id == costCenterId).Select(x => x.Name).FirstOrDefaultAsync(ct)
            : null;
        string partyName = d.PartyId is Guid partyId
            ? await db.Parties.AsNoTracking().Where(x => x.Id == partyId).Select(x => x.Name).FirstOrDefaultAsync(ct) ?? ""
            : "";
        // The cheque number here may be null, because no empty-string fallback is applied as in
        // the list view.
        var lines = await db.TreasuryLines.AsNoTracking()
            .Where(x => x.DocId == d.Id)
            .Select(x => new TreasuryLineView(x.Method,
                db.CashAccounts.Where(c => c.Id == x.CashAccountId).Select(c => c.Name).FirstOrDefault() ?? "",
                x.Amount, x.Reference,
                db.Cheques.Where(c => c.Id == x.ChequeId).Select(c => c.Number).FirstOrDefault()))
            .ToListAsync(ct);
        // The label is the account name, or empty, followed by the prefix and cost-center name
        // when one exists. With neither present, the label is empty.
        return new TreasuryDocView(d.Id, d.Kind, d.Number, d.Date, d.PartyId, partyName,
            (accountName ?? "") + (costCenterName is { } costCenter ? StringTable.CostCenterPrefix() + costCenter : ""),
            d.Total, d.Description, lines);
    }

    // ---- گزارش‌های خزانه ---------------------------------------------------

    public async Task<IReadOnlyList<CashBalanceRow>> Handle(GetCashBalances r, CancellationToken ct)
    {
        // Only active cash accounts are listed, ordered by kind and then by name.
        var cashes = await db.CashAccounts.AsNoTracking()
            .Where(x => x.IsActive)
            .OrderBy(x => x.Kind).ThenBy(x => x.Name).ToListAsync(ct);
        var balances = await db.VoucherLines.AsNoTracking()
            .Where(x => x.CashAccountId != null)
            .Select(x => new { x.CashAccountId, x.Debit, x.Credit })
            .ToListAsync(ct);
        // The balance is debit minus credit per cash account. Debit 500 and credit 200 give 300.
        // Lines of inactive accounts are summed too but dropped at the next step.
        var byCash = balances.GroupBy(x => x.CashAccountId!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Debit - x.Credit));
        // An account with no voucher lines gets a balance of 0 from GetValueOrDefault.
        return cashes.Select(a => new CashBalanceRow(a.Id, a.Name, a.Kind, byCash.GetValueOrDefault(a.Id))).ToList();
    }

    public async Task<IReadOnlyList<OpenInvoiceRow>> Handle(GetOpenInvoices r, CancellationToken ct)
    {
        // The receipt side is what the party owes: its sales and purchase returns; the payment side
        // is what it is owed: its purchases and sale returns. Only posted invoices are owed.
        var kinds = r.Receivable
            ? new[] { InvoiceKind.Sale, InvoiceKind.PurchaseReturn }
            : new[] { InvoiceKind.Purchase, InvoiceKind.SaleReturn };
        var inv = await db.Invoices.AsNoTracking()
            .Where(x => kinds.Contains(x.Kind) && x.PartyId == r.PartyId && x.Status == InvoiceStatus.Posted)
            .ToListAsync(ct);
        var ids = inv.Select(x => x.Id).ToList();
        // Settlement amounts are loaded for these invoices only and summed per invoice in memory.
        var settled = (await db.InvoiceSettlements.AsNoTracking()
                .Where(x => ids.Contains(x.InvoiceId))
                .ToListAsync(ct))
            .GroupBy(x => x.InvoiceId)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Amount));
        // Only invoices with settled below total are kept. A total of 1000 with settlements of 400
        // and 600 is excluded, as is an overpaid one, while an invoice with no settlements counts
        // as 0 settled.
        return inv.Select(a => new OpenInvoiceRow(a.Id, a.Kind, a.Number, a.Date, a.Total,
                settled.GetValueOrDefault(a.Id)))
            .Where(x => x.Settled < x.Total).ToList();
    }
}
