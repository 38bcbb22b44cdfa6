// Stand-in for the licence and billing side of the product's cloud (ICloudApi.Activate, Trial,
// Refresh, RenewalLink as HttpCloudApi sends them). It ALWAYS refuses: every request, whatever its
// route, is answered 403 with the cloud's ApiError shape and CloudErrors.LicenseInvalid, and no
// licence, ticket, device token or renewal link is ever issued — nothing here is paid for. It keeps
// what it was sent so a test can see what the program asked. (The product's routes are hidden
// strings; a refusal does not depend on them.)
using Microsoft.AspNetCore.Http;
using Soldalin.Domain.Contracts;

namespace Soldalin.Stubs;

public sealed class LicenceStub : Loopback
{
    public sealed record Request(string Method, string Path, string Body);

    private readonly List<Request> received = [];

    public IReadOnlyList<Request> Received { get { lock (Gate) return [.. received]; } }

    protected override async Task Serve(HttpContext c)
    {
        var body = await Text(c);
        lock (Gate) received.Add(new(c.Request.Method, c.Request.Path + c.Request.QueryString, body));
        await Answer(c, StatusCodes.Status403Forbidden,
            new ApiError(CloudErrors.LicenseInvalid, "No paid licence is held for this key or device."));
    }
}
