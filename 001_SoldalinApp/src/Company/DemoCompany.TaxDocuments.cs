/*
 * Stamps tax documents that pass the backdating check, in invoice-date order, with sequential
 * serials and tax ids. Each document's status is set from its position near the end of the list,
 * and its status and tax id are copied onto its invoice. The shared document counter is then
 * advanced, and everything is saved together.
 */
using System.Security.Cryptography;
using App.Records2;
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    /// <summary>Stamps a tax identity and a lifecycle state on both the invoice and the tax document that mirrors it.</summary>
    public async Task StampTaxDocumentsAsync()
    {
        await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
        // Pairs are loaded in order, first by invoice date and then by creation time. Filtering
        // happens after loading, so IsTaxDocumentBackdated runs in memory on each pair.
        var rows = (await db.TaxDocuments.Join(db.Invoices, d => d.InvoiceId, i => i.Id, (d, i) => new { d, i })
            .OrderBy(_ => _.i.Date).ThenBy(_ => _.d.CreatedAt).Select(_ => new DocumentInvoicePair<Soldalin.Domain.TaxDocument, Invoice>(_.d, _.i)).ToListAsync(cancellation))
            .Where(IsTaxDocumentBackdated).ToList();
        // Serials restart at 1 on each run; after the loop, serial equals the number of stamped
        // rows.
        long serial = 0;
        for (var index = 0; index < rows.Count; index++)
        {
            Soldalin.Domain.TaxDocument document = rows[index].Document; Invoice invoice = rows[index].Invoice;
            document.Serial = ++serial;
            document.TaxId = Soldalin.Moadian.TaxId.Generate(StringTable.GetString4656(), document.Serial, new DateTimeOffset(invoice.Date.ToDateTime(new TimeOnly(12, 0)), TimeSpan.FromMinutes(210)));
            document.SentAt = DateTime.SpecifyKind(invoice.Date.ToDateTime(new TimeOnly(15, 30)), DateTimeKind.Utc);
            (document.Status, document.LastMessage, document.Attempts) = (rows.Count - index) switch
            {
                <= 2 => (TaxDocStatus.Queued, StringTable.GetString361(), 1),
                3 => (TaxDocStatus.Rejected, StringTable.GetString4657(), 2),
                6 => (TaxDocStatus.Failed, StringTable.GetString4658(), 1),
                _ => (TaxDocStatus.Accepted, StringTable.GetString361(), 1),
            };
            // The switch keys on the rows left, counting this one. With 7 rows, index 1 gives 6
            // (Failed), index 4 gives 3 (Rejected), indexes 5 and 6 give Queued, and the rest are
            // Accepted. Rejected documents get no new reference number.
            if (document.Status != TaxDocStatus.Rejected)
            {
                var bytes = new byte[16];
                random.NextBytes(bytes);
                document.ReferenceNumber = new Guid(bytes).ToString();
            }
            invoice.TaxStatus = document.Status; invoice.TaxId = document.TaxId;
        }
        // The counter is only ever raised, so a larger value stored earlier survives this run.
        var counter = await db.DocumentCounters.FindAsync([Soldalin.Moadian.TaxId.CounterKey], cancellation);
        if (counter is null) db.DocumentCounters.Add(new DocumentCounter { Key = Soldalin.Moadian.TaxId.CounterKey, LastValue = serial });
        else counter.LastValue = Math.Max(counter.LastValue, serial);
        await db.SaveChangesAsync(cancellation);
    }
}
