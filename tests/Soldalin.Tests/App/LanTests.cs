/*
 * Runs the app's RemoteDispatcher against the RpcHost in memory. A custom message handler turns
 * each HTTP request into one RpcHost.Execute call and wraps the returned status and JSON as the
 * response. The test signs in over this channel, then saves and lists a role, and checks that a
 * server-only command and a bad token both fail with ForbiddenException.
 */
using System.Net;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Xunit;

namespace Soldalin.Tests.App;

/// <summary>App's RemoteDispatcher against RpcHost, the LAN server's transport-free endpoint.</summary>
public class LanTests
{
    /// <summary>LanServer's part and no more: the method from the route, the body, the bearer token.</summary>
    private sealed class LanHandler(RpcHost host) : HttpMessageHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            // The method name is whatever follows the "/api/" prefix, so a path of /api/Login
            // calls "Login".
            var method = request.RequestUri!.AbsolutePath["/api/".Length..];
            var body = request.Content is null ? null : await request.Content.ReadAsStringAsync(ct);
            // A token is passed only when the header's scheme is exactly "Bearer". Any other
            // scheme, or no header, passes null.
            var bearer = request.Headers.Authorization is { Scheme: "Bearer" } auth ? auth.Parameter : null;
            var (status, json) = await host.Execute(method, body, bearer, ct);
            return new HttpResponseMessage((HttpStatusCode)status) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
        }
    }

    [Fact]
    public async Task A_remote_client_signs_in_queries_commands_and_is_refused_what_stays_on_the_server()
    {
        // The open licence gate keeps the company writable, so the role save below is not refused
        // for licensing.
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        var remote = new RemoteDispatcher(new HttpClient(new LanHandler(host.Services.GetRequiredService<RpcHost>()))
        {
            BaseAddress = new Uri("http://lan.test/"),
        });

        var session = await remote.Send(new Login("admin", "secret1"));
        var roleId = await remote.Send(new SaveRole(null, "cashier", []));
        var roles = await remote.Send(new ListRoles());

        // The dispatcher keeps the token from sign-in and sends it on later calls. Replacing it
        // with a made-up value therefore gets the next query refused.
        Assert.Equal(session.Token, remote.Token);
        Assert.Contains(roles, r => r.Id == roleId && r.Name == "cashier");
        await Assert.ThrowsAsync<ForbiddenException>(() => remote.Send(new CreateBackup()));
        remote.Token = "not-a-session";
        await Assert.ThrowsAsync<ForbiddenException>(() => remote.Send(new ListRoles()));
    }
}
