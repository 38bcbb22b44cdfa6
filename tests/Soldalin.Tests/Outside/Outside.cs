using System.Net.Http.Json;
using Soldalin.App;
using Soldalin.App.Data;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.Outside;

/// <summary>
/// The start the outside-service tests share: a company behind OpenLicenseGate with its
/// administrator, and the device state and settings that point the program at a stand-in.
/// </summary>
internal static class Outside
{
    /// <summary>
    /// What ActivateLicense keeps on a device the cloud let in: its address and device token. The
    /// licence stand-in refuses every activation, so a test writes them as an earlier one would have.
    /// </summary>
    public static Task Activated(this TestHost host, string cloudUrl, string token) => host.Db(async db =>
    {
        var local = new LocalSettingsStore(db);
        await local.Set(LocalSettingsStore.CloudUrl, cloudUrl);
        await local.Set(LocalSettingsStore.DeviceToken, token);
        return 0;
    });

    public static Task Save<T>(this TestHost host, T section) where T : class => host.Db(async db =>
    {
        await new SettingsStore(db).Save(section);
        return await db.SaveChangesAsync();
    });

    /// <summary>The cloud stand-in's side of a sync, on its own routes, for a device's token.</summary>
    public static HttpClient Device(this CloudStub cloud, string token)
    {
        var http = new HttpClient { BaseAddress = new Uri(cloud.Url) };
        http.DefaultRequestHeaders.Authorization = new("Device", token);
        return http;
    }

    public static async Task<SyncPullResponse> Pull(this HttpClient device, long after = 0) =>
        (await device.GetFromJsonAsync<SyncPullResponse>($"/sync/pull?after={after}&take=1000&own=0", AppDbContext.SyncJson))!;
}
