/*
 * Seeds a broker party with a route that visits the secondary and primary parties, then stores two
 * remote orders for that broker near the period end and books them. The orders are saved and their
 * context disposed before a fresh service scope runs the booker under the demo session.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Verticals;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class DemoCompany
{
    public async Task SeedVisitorOrdersAsync()
    {
        var sam = await CreatePartyAsync(StringTable.GetString4668(), PartyRole.Broker, new()
        {
            [StringTable.Phone()] = StringTable.GetString4669()
        });
        await ExecuteRequest<Guid>(new SaveRoute(null, StringTable.GetString4670(),sam,
            StringTable.GetString4671(),
            new[]
            {
                secondaryPartyId,
                primaryPartyId
            }));

        // Ordinal name order keeps the choice stable: this takes the third sellable non-serial
        // product, and First throws if fewer than three qualify.
        var carton = products.Where(x=>x.Sellable&&!x.Serial).OrderBy(x=>x.Name, StringComparer.Ordinal).Skip(2).First();

        {
            await using var db = await   databaseFactory.CreateDbContextAsync(cancellation);
            db.RemoteOrders.Add(new RemoteOrder
                {
                    VisitorId = sam, PartyId = secondaryPartyId,
                    Date = periodEnd.AddDays(-1),
                    Lines = CartonPricing.Join([(carton.Id, 6m)])
                });

            // This order carries only a reason and no lines, unlike the six-carton order above.
            db.RemoteOrders.Add(new RemoteOrder
                {
                    VisitorId = sam, PartyId = primaryPartyId,
                    Date = periodEnd,
                    Reason = StringTable.GetString4672()
                });
            await db.SaveChangesAsync(cancellation);
        }

        {
            await using var scope = scopeFactory.CreateAsyncScope();
            // The session is set on the scope's CurrentUser before the booker is resolved, so
            // booking runs as that session.
            scope.ServiceProvider.GetRequiredService<CurrentUser>().Session = session;
            await scope.ServiceProvider.GetRequiredService<RemoteOrderBooker>()
                .Book(cancellation);
        }
    }
}
