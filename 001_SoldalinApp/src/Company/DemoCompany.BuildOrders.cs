/*
 * Seeds demo build orders: it creates a source and a target tracked item, places six build orders
 * against them, and advances five of them to different levels through AdvanceBuildOrderAsync. It
 * then sells one unit of the target item to a new customer on a posted credit invoice and delivers
 * one build order with no payment lines. Finally it opens its own database context to overwrite
 * the dates of two orders, so those date edits come after every request-based step.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    private async Task SeedBuildOrdersAsync()
    {
        // Two tracked items: the source the build orders draw on, and the target they deliver.
        var source = await CreateTrackedItemAsync(StringTable.agrs(), StringTable.agrt(), 380_000_000L,
            StringTable.agqq(), StringTable.GetString361(), StringTable.GetString361(), StringTable.agru(),
            0, 0, null, false, false, true, StringTable.GetString361(), 24, null, 10m, false);
        var target = await CreateTrackedItemAsync(StringTable.agrv(), StringTable.agrt(), 150_000_000L,
            StringTable.acvc(), StringTable.GetString361(), StringTable.GetString361(), StringTable.agru(),
            0, 0, null, false, false, true, StringTable.GetString361(), 12, null, 10m, false);

        // This order is never advanced, so it keeps the state it was placed in; only its dates are
        // changed at the end.
        var upcomingOrderId = await PlaceBuildOrderAsync(6, target, StringTable.agrw(), 150_000_000L,
            StringTable.GetString361(), 0L, false, 50, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agry()),
                new SpecLine(StringTable.agrz(), StringTable.agsa())
            });

        var firstStageOrderId = await PlaceBuildOrderAsync(1, source, StringTable.agsb(), 380_000_000L,
            StringTable.agsc(), 0L, false, 50, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agsd()),
                new SpecLine(StringTable.agrz(), StringTable.agsa()),
                new SpecLine(StringTable.aejb(), StringTable.agse())
            });
        // Advance levels differ per order: 1 here and for the overdue order, 2 for the next order,
        // and 3 for the last two.
        await AdvanceBuildOrderAsync(firstStageOrderId, 1);

        var overdueOrderId = await PlaceBuildOrderAsync(3, source, StringTable.agsf(), 470_000_000L,
            StringTable.agsg(), 25_000_000L, false, 50, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agsh()),
                new SpecLine(StringTable.aejb(), StringTable.agsi())
            });
        await AdvanceBuildOrderAsync(overdueOrderId, 1);

        // Unlike the other orders, this one passes true and 70 in place of false and 50, and a
        // nonzero 45_000_000L like the overdue order's 25_000_000L.
        var secondStageOrderId = await PlaceBuildOrderAsync(2, source, StringTable.agsj(), 620_000_000L,
            StringTable.agsk(), 45_000_000L, true, 70, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agsl()),
                new SpecLine(StringTable.agrz(), StringTable.agsm()),
                new SpecLine(StringTable.aejb(), StringTable.agsn())
            });
        await AdvanceBuildOrderAsync(secondStageOrderId, 2);

        var thirdStageOrderId = await PlaceBuildOrderAsync(4, source, StringTable.agso(), 240_000_000L,
            StringTable.agsp(), 0L, false, 50, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agsq())
            });
        await AdvanceBuildOrderAsync(thirdStageOrderId, 3);

        // This order passes 100 where most orders pass 50, and it is the only order that gets
        // delivered below.
        var deliveredOrderId = await PlaceBuildOrderAsync(5, target, StringTable.agsr(), 120_000_000L,
            StringTable.GetString361(), 0L, false, 100, new[]
            {
                new SpecLine(StringTable.agrx(), StringTable.agss())
            });
        await AdvanceBuildOrderAsync(deliveredOrderId, 3);

        // The customer gets two attribute entries, keyed and valued from the string table.
        var partner = await CreatePartyAsync(StringTable.agqx(), PartyRole.Customer,
            new Dictionary<string, string> { [StringTable.acnm()] = StringTable.aciq(),
                [StringTable.acnr()] = StringTable.agst() });

        // One line of quantity 1m for the target item, at ScaleByTen(84_000_000L), on credit terms
        // due 30 days after periodEnd.
        var invoice = await ExecuteRequest(new SaveInvoice(new InvoiceDto(null,
            InvoiceKind.Sale, periodEnd, partner, storeId,
            [
                new InvoiceLineDto(target.Id, 1m, ScaleByTen(84_000_000L), 0L, 10m, 0m,
                    StringTable.agsu(), StringTable.GetString361(), StringTable.GetString361(), null)
            ], PaymentTerm.Credit, periodEnd.AddDays(30), null, 0L, 0L, null, 0m, 0L, null,
            "DEMO", null)));
        // The invoice must exist before it can be posted, so the SaveInvoice result is passed
        // straight into PostInvoice.
        await ExecuteRequest(new PostInvoice(invoice, null, null, null));

        // An empty payment array means delivery records no payment.
        await ExecuteRequest(new DeliverBuildOrder(deliveredOrderId, Array.Empty<PaymentLineDto>()));

        // Spread two of the orders over time so the ageing views have an overdue and an upcoming entry.
        await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
        // FirstAsync throws if the order is missing, which ends the seeding instead of skipping
        // the edit.
        var overdue = await db.BuildOrders.FirstAsync(b => b.Id == overdueOrderId, cancellation);
        overdue.Date = periodEnd.AddDays(-25);
        // Example: dated 25 days before periodEnd and due 4 days before it, so at periodEnd this
        // order is 4 days past due.
        overdue.DueDate = periodEnd.AddDays(-4);

        var upcoming = await db.BuildOrders.FirstAsync(b => b.Id == upcomingOrderId, cancellation);
        upcoming.Date = periodEnd.AddDays(-2);
        // Example: dated 2 days before periodEnd and due 28 days after it, so the due date is
        // still ahead at periodEnd.
        upcoming.DueDate = periodEnd.AddDays(28);
        // One save writes both tracked entities; without it, the context would be disposed and
        // both date edits lost.
        await db.SaveChangesAsync(cancellation);
    }
}
