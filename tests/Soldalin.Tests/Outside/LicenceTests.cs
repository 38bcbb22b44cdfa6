/*
 * Drives the licence commands through a started test host's dispatcher against a licence server on
 * loopback that refuses every request. Activation ends with LicenseInvalid, and exactly one
 * request reaches the server, carrying the normalised key and this device's fingerprint. Because
 * nothing is stored, refresh and renewal fail with the same code. A licence file signed with a
 * freshly generated P-256 key is then applied, reviewed and confirmed as a trial. Each resulting
 * view, and the LicenseManager singleton, still reports read-only with no modules.
 */
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using Soldalin.Stubs;
using Soldalin.Tests.App;
using Xunit;

namespace Soldalin.Tests.Outside;

/// <summary>Job 51: the licence requests against a licence server that refuses everything.</summary>
public class LicenceTests
{
    [Fact]
    public async Task Activation_and_refresh_end_refused_and_the_licence_check_stays_in_force()
    {
        await using var licence = await Loopback.Start<LicenceStub>();
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var d = host.Dispatcher;
        var manager = host.Services.GetRequiredService<LicenseManager>();
        // Before any activation the status view already reports read-only.
        Assert.True((await d.Execute(new GetLicenseStatus(), admin)).IsReadOnly);

        // The padded lower-case key " ab-12 " is checked at the next assertion to arrive trimmed
        // and upper-cased as "AB-12".
        var refused = await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ActivateLicense(" ab-12 ", licence.Url + "/cloud")));
        Assert.Equal(CloudErrors.LicenseInvalid, refused.Code);
        // Assert.Single proves the activation made exactly one call. The web serializer options
        // read the body's camel-cased properties.
        var asked = JsonSerializer.Deserialize<ActivateRequest>(Assert.Single(licence.Received).Body, JsonSerializerOptions.Web)!;
        Assert.Equal(("AB-12", "TEST-DEVICE"), (asked.LicenseKey, asked.DeviceFingerprint));
        // Nothing was kept, so refreshing and renewing are refused as for a device never activated.
        Assert.Equal("[LawRef.AtwRefractoryOrg]", (await Assert.ThrowsAsync<DomainException>(() => d.Execute(new RefreshLicense(), admin))).Code);
        Assert.Equal("[LawRef.AtwRefractoryOrg]", (await Assert.ThrowsAsync<DomainException>(() => d.Execute(new GetRenewalLink(), admin))).Code);

        // A licence file for this device, signed by a key that is not the shipped one, does not count.
        using var foreign = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        // The payload names "TEST-DEVICE", the fingerprint sent at activation, so only the signing
        // key makes this file wrong.
        var payload = JsonSerializer.SerializeToUtf8Bytes(new LicensePayload(Guid.NewGuid(), Guid.NewGuid(), "Nik", "pro", ["sync"],
            10, 2, DateTime.UtcNow.AddYears(1), DateTime.UtcNow, DateTime.UtcNow.AddDays(30), "TEST-DEVICE", Guid.NewGuid(), "", true), JsonSerializerOptions.Web);
        // Payload and signature are both Base64 text before LicenseCodec wraps them into a file
        // string.
        var file = LicenseCodec.Serialize(new(Convert.ToBase64String(payload), Convert.ToBase64String(foreign.SignData(payload, HashAlgorithmName.SHA256))));
        // Unparseable text throws, whereas the foreign-signed file below is accepted as input and
        // only comes back Invalid.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new ApplyLicenseFile("not a licence")));
        var views = new[] { await d.Execute(new ApplyLicenseFile(file)), await d.Execute(new ReviewLicense()), await d.Execute(new ConfirmTrial()) };
        Assert.All(views, v => Assert.Equal((LicenseStatus.Invalid, true, 0), (v.Status, v.IsReadOnly, v.Modules.Count)));
        // The count is still the single activation request from above.
        Assert.Single(licence.Received);                                // the trial check asked no server
        Assert.True(manager.IsReadOnly);
        Assert.False(manager.HasLicense || manager.HasModule("sync"));
    }
}
