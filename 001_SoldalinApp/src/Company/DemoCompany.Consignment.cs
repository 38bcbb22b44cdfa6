/*
 * Seeds demo consignments: a party that is both customer and supplier receives two outbound
 * consignments from the store warehouse, and each is then partly invoiced and partly returned.
 * Products come from the in-memory product list, filtered against store stock read through a fresh
 * context. Requests run in date order, so each invoice and return follows the consignment it
 * settles.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    public async Task SeedConsignmentsAsync()
    {
        // The consignee both buys from and returns goods to the company, so it carries both roles.
        Guid partyId = await CreatePartyAsync("فروشگاه تست", PartyRole.Customer | PartyRole.Supplier, null);

        await using var ctx = await databaseFactory.CreateDbContextAsync(cancellation);
        var sellableIds = products.Where(p => p.Sellable && !p.Serial).Select(p => p.Id).ToList();
        // The 5-unit floor covers the 3- and 4-unit consignments below.
        var stockedIds = await ctx.StockBalances.AsNoTracking().Where(sb => sb.WarehouseId == storeId && sellableIds.Contains(sb.ItemId) && sb.Quantity >= 5m).Select(sb => sb.ItemId).ToListAsync(cancellation);
        var priciest = products.Where(p => stockedIds.Contains(p.Id)).OrderByDescending(c => c.Price).FirstOrDefault();
        // Picks the fourth-cheapest stocked product other than the priciest; with fewer than four
        // others this is null and nothing is seeded.
        var take = products.Where(p => stockedIds.Contains(p.Id) && p.Id != priciest?.Id).OrderBy(c => c.Price).Skip(3).FirstOrDefault();

        if (priciest is not null && take is not null)
        {
            // At 95% of list price, a price of 200 becomes 200 / 100 * 95 = 190.
            var seed = await ExecuteRequest(new SaveConsignment(ConsignmentDirection.Out, periodEnd.AddDays(-10), partyId, storeId, "People retail pool (seed)",
                new[] { new ConsignmentLineDto(priciest.Id, 3m, priciest.Price / 100 * 95, "") }));
            // Settlement lines reference consignment line ids, so the saved line id is read back;
            // FirstAsync throws if none exists.
            var sl1 = await ctx.ConsignmentLines.AsNoTracking().Where(l => l.ConsignmentId == seed).Select(l => l.Id).FirstAsync(cancellation);
            _ = await ExecuteRequest(new InvoiceConsignment(periodEnd.AddDays(-4), new[] { new SettleLine(sl1, 1m, "") }));
            _ = await ExecuteRequest(new ReturnConsignment(periodEnd.AddDays(-3), new[] { new SettleLine(sl1, 1m, "") }));
            // Priced at cost rather than at a discount on list price.
            var ret = await ExecuteRequest(new SaveConsignment(ConsignmentDirection.Out, periodEnd.AddDays(-6), partyId, storeId, "", new[] { new ConsignmentLineDto(take.Id, 4m, take.Cost, "") }));
            var sl2 = await ctx.ConsignmentLines.AsNoTracking().Where(l => l.ConsignmentId == ret).Select(l => l.Id).FirstAsync(cancellation);
            _ = await ExecuteRequest(new InvoiceConsignment(periodEnd.AddDays(-2), new[] { new SettleLine(sl2, 1m, "") }));
            _ = await ExecuteRequest(new ReturnConsignment(periodEnd.AddDays(-1), new[] { new SettleLine(sl2, 1m, "") }));
        }
    }
}
