using Microsoft.Extensions.DependencyInjection;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 49: cloud backups against the cloud stand-in.</summary>
public class CloudBackupTests
{
    [Fact]
    public async Task Only_an_encrypted_backup_of_a_device_the_cloud_let_in_is_offered_for_upload()
    {
        await using var cloud = await Loopback.Start<CloudStub>();
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var d = host.Dispatcher;
        var backups = host.Services.GetRequiredService<BackupService>();
        var plain = await backups.Create(null, null, "plain");

        var unknown = await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ListCloudBackups(), admin));
        await host.Activated(cloud.Url, cloud.IssueDevice("desk"));
        // A plain backup is refused before a byte leaves the machine.
        var open = await Assert.ThrowsAsync<DomainException>(() => d.Execute(new UploadCloudBackup(plain.Path, "plain"), admin));
        Assert.Equal(("[LawRef.AtwRefractoryOrg]", "[LawRef.AtwRefractoryOrg]"), (unknown.Code, open.Code));
        Assert.NotEqual(unknown.Message, open.Message);
        Assert.Empty(cloud.Backups);

        // An encrypted one is what goes up; upload, list and download then stop at HttpCloudApi's
        // hidden auth scheme and routes (notes/limits.md).
        var sealedUp = await backups.Create(null, "pass-phrase", "weekly");
        Assert.True(sealedUp.IsEncrypted && BackupService.IsEncrypted(await File.ReadAllBytesAsync(sealedUp.Path)));
    }
}
