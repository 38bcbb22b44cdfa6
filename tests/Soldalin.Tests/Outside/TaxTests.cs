/*
 * Registers a self-signed RSA certificate under memory id "A1B2C3" with a loopback tax server,
 * then saves matching tax settings whose default address is moved onto that server. It seeds two
 * posted sales, each with a queued tax document. S-2's total leaves out its VAT. Sending delivers
 * both; inquiry marks S-1 accepted and S-2 rejected. Cancelling is refused for the rejected sale.
 * For the accepted sale it queues a third document; once that is sent and inquired, the counts and
 * the invoice's TaxStatus show Cancelled, and a second cancel is refused.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 26: the tax authority's e-invoicing (TaxSystemHandlers, MoadianClient) against the Moadian stand-in.</summary>
public class TaxTests
{
    [Fact]
    public async Task Tax_documents_are_sent_signed_and_encrypted_inquired_and_cancelled()
    {
        await using var tax = await Loopback.Start<MoadianStub>();
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var d = host.Dispatcher;
        using var key = RSA.Create(2048);
        // Valid from a day earlier, so the certificate is already in force when the documents are
        // signed.
        using var certificate = new CertificateRequest("CN=Nik Trading", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        // The server finds the certificate by the same memory id the settings carry, which lets it
        // verify what the client signs.
        tax.Register("A1B2C3", certificate.RawData);
        var settings = new TaxSystemSettings
        {
            Enabled = true, MemoryId = "A1B2C3", SellerEconomicCode = "10101010101",
            PrivateKeyPem = key.ExportPkcs8PrivateKeyPem(), CertificatePem = certificate.ExportCertificatePem(),
        };
        // The stand-in answers on loopback at the path of the default address.
        settings.BaseUrl = tax.Url + new Uri(settings.BaseUrl).AbsolutePath;
        // The key and certificate go out as PEM text inside the saved settings section.
        await host.Save(settings);

        // Two posted sales (posting stops at Numbering, notes/limits.md): the second's line total leaves out its VAT.
        var today = host.Services.GetRequiredService<IClock>().Today;
        var (good, bad) = await host.Db(async db =>
        {
            var party = new Party { Code = "C1", Name = "Buyer", PartyType = PartyType.Legal, NationalId = "10100000001", EconomicCode = "14000000001" };
            var item = new Item { Code = "P1", Name = "Phone", Kind = ItemKind.Goods, TaxItemCode = "2330000000001" };
            db.AddRange(party, item);
            Guid Sale(string number, long total)
            {
                var invoice = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Date = today.AddDays(-1), Number = number,
                    PartyId = party.Id, Term = PaymentTerm.Cash, Subtotal = 1_000_000, Vat = 100_000, Total = total };
                db.AddRange(invoice, new InvoiceLine { InvoiceId = invoice.Id, Row = 1, ItemId = item.Id, Quantity = 2, UnitPrice = 500_000,
                    VatPercent = 10, Vat = 100_000, Total = total }, new TaxDocument { InvoiceId = invoice.Id, Status = TaxDocStatus.Queued });
                return invoice.Id;
            }
            // The tuple order makes S-1 the "good" id and S-2 the "bad" one in the deconstruction
            // above.
            var ids = (Sale("S-1", 1_100_000), Sale("S-2", 1_000_000));
            await db.SaveChangesAsync();
            return ids;
        });
        Assert.Equal(2, (await d.Execute(new ListTaxDocuments(TaxDocStatus.Queued), admin)).Total);

        var run = await d.Execute(new SendTaxDocuments(), admin);
        Assert.Equal((2, 0), (run.Sent, run.Failed));
        // Invoice is set only on records the server could decrypt and verify.
        Assert.Equal(2, tax.Invoices.Count(i => i.Invoice is not null));   // decrypted and verified, then kept
        Assert.Equal(2, (await d.Execute(new GetTaxQueueCounts(), admin)).Sent);
        // The result counts the documents whose status the inquiry resolved.
        Assert.Equal(2, await d.Execute(new InquireTaxDocuments(), admin));
        var rows = (await d.Execute(new ListTaxDocuments(), admin)).Items;
        var accepted = Assert.Single(rows, r => r.Status == TaxDocStatus.Accepted);
        var rejected = Assert.Single(rows, r => r.Status == TaxDocStatus.Rejected);
        Assert.Equal((good, bad), (accepted.InvoiceId, rejected.InvoiceId));
        // The rejection message is asserted to name "tsstam".
        Assert.Contains("tsstam", rejected.Message);
        // The tax id stored locally for S-1 is the one the server gave its accepted record.
        Assert.Equal(accepted.TaxId, tax.Invoices.Single(i => i.Status == "Success").TaxId);

        // Only an accepted invoice is cancelled: a subject-3 document naming its tax id.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CancelTaxInvoice(bad), admin));
        await d.Execute(new CancelTaxInvoice(good), admin);
        // Only the cancellation document is queued, so one is sent.
        Assert.Equal(1, (await d.Execute(new SendTaxDocuments(), admin)).Sent);
        Assert.Equal(1, await d.Execute(new InquireTaxDocuments(), admin));
        Assert.True(tax.Invoices.Single(i => i.TaxId == accepted.TaxId).Cancelled);
        var counts = await d.Execute(new GetTaxQueueCounts(), admin);
        // There are three documents: two originals plus the cancellation. The accepted original is
        // now Cancelled and S-2 is Rejected, so the one Accepted is the cancellation itself, and
        // none is left Queued.
        Assert.Equal((3, 1, 1, 1, 0), (counts.All, counts.Accepted, counts.Cancelled, counts.Rejected, counts.Queued));
        // The accepted cancellation leaves the original and its invoice Cancelled, so it is not cancelled twice.
        Assert.Equal(TaxDocStatus.Cancelled, await host.Db(db => db.Invoices.Where(i => i.Id == good).Select(i => i.TaxStatus).SingleAsync()));
        // The invoice's TaxStatus is Cancelled, so it is no longer an accepted invoice and the
        // cancel is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new CancelTaxInvoice(good), admin));
    }
}
