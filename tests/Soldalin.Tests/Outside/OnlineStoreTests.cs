/*
 * Follows one online-store order from the cloud through booking, refusal, retry and dismissal. The
 * host is activated against a loopback CloudStub, and the test checks the store settings before
 * and after a listing host is set. An order whose only line has an unknown SKU is then queued in
 * the cloud, pulled by a device, saved as a local StoreOrder and booked by calling
 * StoreOrderBooker.Book directly. The rest reads the refusal through the dispatcher, retries the
 * order and dismisses it.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 12: online-store orders, held by the cloud stand-in and arriving through sync.</summary>
public class OnlineStoreTests
{
    [Fact]
    public async Task A_store_order_from_the_cloud_is_booked_refused_retried_and_dismissed()
    {
        await using var cloud = await Loopback.Start<CloudStub>();
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var d = host.Dispatcher;
        var token = cloud.IssueDevice("shop");
        await host.Activated(cloud.Url, token);
        var store = await d.Execute(new GetOnlineStore(), admin);
        Assert.Equal((false, 0), (store.Licensed, store.Counts.All));   // the licence carries no online store
        Assert.Equal("no-tenant", (await Assert.ThrowsAsync<DomainException>(() => d.Execute(new NewStoreKey(), admin))).Code);
        // Stores the listing host with a trailing slash; the server URL comes back without it, and
        // the plugin URL is the server URL plus PluginPath.
        await host.Db(async db => { await new LocalSettingsStore(db).Set("store-listing-host", "https://shop.example/"); return 0; });
        store = await d.Execute(new GetOnlineStore(), admin);
        Assert.Equal(("https://shop.example", "https://shop.example" + OnlineStoreHandlers.PluginPath), (store.ServerUrl, store.PluginUrl));

        // The website's order is held by the cloud; RunSync's pull stops at HttpCloudApi's hidden auth
        // scheme (notes/limits.md), so the feed is read on the stand-in's own route and applied as
        // SyncEngine.Apply applies a pulled row, then booked as RunSync books (StoreOrderBooker).
        var today = host.Services.GetRequiredService<IClock>().Today;
        cloud.TakeOrder(new StoreOrder
        {
            SiteOrderId = 501, Number = "W-501", Date = today, CustomerName = "Ali", Mobile = "09121112233", Total = 250_000,
            Lines = JsonSerializer.Serialize(new[] { new StoreOrderLineInput("NO-SUCH-SKU", "Phone case", 1, 250_000, 0, 0) }, StoreOrderBooker.LineJson),
        });
        using var device = cloud.Device(token);
        var change = Assert.Single((await device.Pull()).Changes);
        await host.Db(db =>
        {
            // The pulled change's JSON is read with the sync serializer options and saved as a
            // local store order before booking.
            db.StoreOrders.Add(JsonSerializer.Deserialize<StoreOrder>(change.Json, AppDbContext.SyncJson)!);
            return db.SaveChangesAsync();
        });
        await using (var scope = host.Services.CreateAsyncScope())
            Assert.Equal(1, await scope.ServiceProvider.GetRequiredService<StoreOrderBooker>().Book(default));

        var row = Assert.Single((await d.Execute(new ListStoreOrders(StoreOrderStatus.Refused), admin)).Items);
        Assert.Equal(("W-501", "Ali"), (row.Number, row.Customer));
        // The refusal names the unknown SKU in the row's error and in the view's problems, the
        // line has an empty item name because no item matched, and one notification points at the
        // order.
        Assert.Contains("NO-SUCH-SKU", row.Error);
        var view = await d.Execute(new GetStoreOrder(row.Id), admin);
        Assert.Equal(("NO-SUCH-SKU", ""), (Assert.Single(view.Lines).Sku, view.Lines[0].ItemName));
        Assert.Contains(view.Problems, p => p.Contains("NO-SUCH-SKU"));
        Assert.Equal(1, await host.Db(db => db.Notifications.CountAsync(n => n.RefId == row.Id)));

        await d.Execute(new RetryStoreOrder(row.Id), admin);
        var retried = (await d.Execute(new GetStoreOrder(row.Id), admin)).Row;
        // A retry puts the order back to Waiting and clears its error.
        Assert.Equal((StoreOrderStatus.Waiting, ""), (retried.Status, retried.Error));
        await d.Execute(new DismissStoreOrder(row.Id), admin);
        var counts = (await d.Execute(new GetOnlineStore(), admin)).Counts;
        // After dismissal the order is counted as cancelled and no longer as refused.
        Assert.Equal((1, 0, 1), (counts.All, counts.Refused, counts.Cancelled));
    }
}
