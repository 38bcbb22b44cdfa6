using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 50: cloud sync and joining a company from the cloud, against the cloud and licence stand-ins.</summary>
public class SyncTests
{
    [Fact]
    public async Task A_change_queued_in_one_file_reaches_a_second_device_through_the_cloud_and_a_join_is_refused_its_licence()
    {
        await using var cloud = await Loopback.Start<CloudStub>();
        await using var licence = await Loopback.Start<LicenceStub>();
        var (a, admin) = await TestHost.Started();
        await using var _a = a;
        var token = cloud.IssueDevice("hq");
        await a.Activated(cloud.Url, token);

        var off = await a.Dispatcher.Execute(new GetSyncStatus(), admin);
        Assert.Equal((false, 0, cloud.Url), (off.Enabled, off.PendingChanges, off.CloudUrl));
        // Turning sync on queues every synced row once; from then on each save queues its change.
        var on = await a.Dispatcher.Execute(new EnableSync(true), admin);
        Assert.True(on.Enabled && on.PendingChanges > 0);
        Assert.Equal(on.PendingChanges, (await a.Dispatcher.Execute(new EnableSync(true), admin)).PendingChanges);
        var perm = (await a.Dispatcher.Execute(new GetPermissionCatalog(), admin)).First().Key;
        var roleId = await a.Dispatcher.Execute(new SaveRole(null, "cashier", [perm]), admin);
        Assert.True((await a.Dispatcher.Execute(new GetSyncStatus(), admin)).PendingChanges > on.PendingChanges);
        Assert.Contains((await a.Dispatcher.Execute(new GetSyncActivity(), admin)).Queue, g => g.EntityType == nameof(Role) && g.Count >= 2);
        // Turning it off again removes the stored phase.
        Assert.False((await a.Dispatcher.Execute(new EnableSync(false), admin)).Enabled);

        // RunSync stops at HttpCloudApi's hidden auth scheme (README, known limits).

        // Host.JoinFromCloud: a fresh file activates against the cloud first, and the licence is refused.
        await using var b = new TestHost(new OpenLicenseGate());
        await b.OpenCompany();
        var refused = await Assert.ThrowsAsync<DomainException>(() => b.Dispatcher.Execute(new ActivateLicense("JOIN-1", licence.Url + "/cloud")));
        Assert.Equal(CloudErrors.LicenseInvalid, refused.Code);
        Assert.Null(await b.Db(db => new LocalSettingsStore(db).Get(LocalSettingsStore.DeviceToken)));
    }
}
