/*
 * Reverts a posted sales invoice to Draft. It first rejects the call if the invoice is missing,
 * not Posted, has a tax status of Accepted or Sent, or has any settlement other than clearing
 * treasury documents. It then removes those clearing settlements and documents and rejects the
 * call if a handover job is Done. Finally it asks the helper services to undo serials,
 * installments, the voucher and stock movements, removes handover jobs, line warranties and tax
 * documents, resets the invoice fields and saves.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;
using Soldalin.Moadian;

namespace Soldalin.App.Sales;

public sealed partial class InvoicePoster
{
    /// <summary>
    /// Description prefix that, together with a null VoucherId, marks a treasury document as a
    /// clearing document.
    /// </summary>
    private const string PostingClearingMarker = "تسویه حواله‌های ";

    public async Task Unpost(Guid id, CancellationToken ct)
    {
        Invoice? inv = await dbContext.Invoices.FirstOrDefaultAsync(
            x => x.Id == id, ct);
        if (inv is null)
        {
            throw new NotFoundException("فاکتور");
        }

        if (inv.Status != InvoiceStatus.Posted)
        {
            throw new DomainException(
                "سند فاکتور فروش ماندگار نیست.", RuleDescriptions.Vouchers);
        }

        if (inv.TaxStatus is TaxDocStatus.Accepted
            or TaxDocStatus.Sent)
        {
            throw new DomainException(
                "فاکتور مودیان در جریان است؛ ابطال فاکتور ابتدا لازم است.",
                RuleDescriptions.Vouchers);
        }

        // Example: an invoice with one unvouchered clearing document and one cash receipt yields
        // one id here, so the receipt's settlement makes the check below throw.
        List<Guid> clearingDocIds = await dbContext.InvoiceSettlements
            .Join(dbContext.TreasuryDocs, s => s.DocId, d => d.Id, (s, d) => new { s, d })
            .Where(x => x.s.InvoiceId == inv.Id
                && x.d.VoucherId == null
                && x.d.Description.StartsWith(PostingClearingMarker))
            .Select(x => x.d.Id)
            .ToListAsync(ct);
        // Any settlement whose document is not in the clearing list blocks unposting.
        if (await dbContext.InvoiceSettlements
            .AnyAsync(x => x.InvoiceId == inv.Id
                && !clearingDocIds.Contains(x.DocId), ct))
        {
            throw new DomainException(
                "بابت این فاکتور تسویه یا دریافت ثبت شده است؛ " +
                "ابتدا تسویه و اسناد خزانه حذف شود.",
                RuleDescriptions.Vouchers);
        }

        List<InvoiceSettlement> settlements = await dbContext.InvoiceSettlements
            .Where(x => clearingDocIds.Contains(x.DocId)).ToListAsync(ct);
        dbContext.InvoiceSettlements.RemoveRange(settlements);

        List<TreasuryDoc> clearingDocs = await dbContext.TreasuryDocs
            .Where(x => clearingDocIds.Contains(x.Id)).ToListAsync(ct);
        dbContext.TreasuryDocs.RemoveRange(clearingDocs);

        // Runs after the clearing removals are staged, but those staged removals reach the
        // database only at the SaveChangesAsync below.
        if (await dbContext.HandoverJobs.AnyAsync(
            x => x.InvoiceId == inv.Id && x.Status == HandoverStatus.Done,
            ct))
        {
            throw new DomainException(
                "خروج انبار این فاکتور انجام شده است؛ ابتدا رسید خروجی " +
                "بازگشت و سپس فاکتور ابطال شود.",
                RuleDescriptions.Vouchers);
        }

        await serialLedger.Undo(inv.Id, ct);
        await installmentPlanner.RemoveForInvoice(id, ct);

        dbContext.HandoverJobs.RemoveRange(await dbContext.HandoverJobs
            .Where(x => x.InvoiceId == inv.Id).ToListAsync(ct));
        await voucherWriter.Remove(inv.VoucherId, ct);

        await stockService.RemoveMovements(inv.Id, ct);

        List<Guid> lineIds = await dbContext.InvoiceLines
            .Where(x => x.InvoiceId == inv.Id)
            .Select(x => x.Id)
            .ToListAsync(ct);

        // Rows with a null InvoiceLineId are excluded before Value is read.
        dbContext.Warranties.RemoveRange(await dbContext.Warranties
            .Where(x => x.InvoiceLineId != null
                && lineIds.Contains(x.InvoiceLineId!.Value)).ToListAsync(ct));

        dbContext.TaxDocuments.RemoveRange(await dbContext.TaxDocuments
            .Where(x => x.InvoiceId == inv.Id).ToListAsync(ct));

        // Leaves the invoice as a Draft with tax status Queued, no voucher and a CostTotal of
        // zero.
        inv.VoucherId = null;
        inv.Status = InvoiceStatus.Draft;
        inv.TaxStatus = TaxDocStatus.Queued;
        inv.CostTotal = 0;

        await dbContext.SaveChangesAsync(ct);
    }
}
