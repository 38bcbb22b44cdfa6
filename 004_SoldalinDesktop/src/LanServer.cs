using System.Collections.Concurrent;
using System.IO;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.Domain.Contracts;

namespace Soldalin.Desktop;

/// <summary>
/// A client the LAN server has served at least once. Aggregated per (address,
/// device) and marked as not connected after a quiet spell, so the list is a
/// live picture, not a history.
/// </summary>
public sealed record LanClient(string Address, string Device, string User, DateTime FirstUtc, DateTime LastUtc)
{
    /// <summary>Still heard from recently enough that it is "in" right now.</summary>
    public bool Connected => DateTime.UtcNow - LastUtc < TimeSpan.FromMinutes(5);
}

/// <summary>
/// Exposes the same transport-free <see cref="RpcHost"/> the sidecar uses over
/// plain HTTP on the local network. Off by default; turned on from settings,
/// which is the whole point of keeping it in the desktop host (no console).
///
/// Two things far from localhost, so neither is decorative. It has to be turned
/// on, and a request is only served if it comes from a local-network address;
/// what a call may do after that rests on the session token it carries.
/// </summary>
public static class LanServer
{
    public const int DefaultPort = 48290;

    public const string EnabledKey = "lan.enabled";

    public const string PortKey = "lan.port";

    static WebApplication? app;

    /// <summary>
    /// Who is on the other end. Keyed per address and device, so two tabs on one
    /// phone count once; the name shown is the one from the last request that
    /// carried a signed-in session.
    /// </summary>
    static readonly ConcurrentDictionary<string, LanClient> clients = new();

    /// <summary>
    /// Connected clients first, then most recently heard; this is a copy, so callers do not see
    /// later updates.
    /// </summary>
    public static IReadOnlyList<LanClient> Clients =>
        clients.Values.OrderByDescending(c => c.Connected).ThenByDescending(c => c.LastUtc).ToList();

    public static bool IsRunning => app is not null;

    public static async Task Start(int port)
    {
        // Restarting on a new port first shuts down any running server and clears the client list.
        await Stop();

        var builder = WebApplication.CreateSlimBuilder();

        // This is in the release build, where the sidecar's console is disabled
        // (OutputType WinExe), so the builder's console logger would write into
        // nothing and the host would complain that stdout is closed. It then
        // trips its startup watchdog and kills itself a few seconds in, which
        // looked like a deployment problem until someone looked at the exe.
        builder.Logging.ClearProviders();

        // Binds every interface, not just loopback; the address check below is what narrows who
        // gets served.
        builder.WebHost.ConfigureKestrel(options => options.ListenAnyIP(port));

        var web = builder.Build();

        var host = Host.Services.GetRequiredService<RpcHost>();

        web.MapPost("/api/{method}", async (string method, HttpRequest request, CancellationToken cancel) =>
        {
            // Checked before the body is read or the client recorded, so outside addresses leave
            // no entry in the list and cost no body read.
            if (!RpcHost.IsLocalNetwork(request.HttpContext.Connection.RemoteIpAddress))
                return Results.Content(
                    System.Text.Json.JsonSerializer.Serialize(new ApiError("forbidden", "not reachable from this address")),
                    "application/json", System.Text.Encoding.UTF8, 403);

            using var reader = new StreamReader(request.Body);
            var body = await reader.ReadToEndAsync(cancel);

            var token = request.Headers.Authorization.ToString();
            // The scheme match is case-sensitive and exact, so "bearer x" or a missing header
            // yields no token and the call runs unauthenticated; token[7..] drops the "Bearer "
            // prefix.
            var bearer = token.StartsWith("Bearer ", StringComparison.Ordinal) ? token[7..]! : null;

            Seen(request, bearer);

            var (status, json) = await host.Execute(method, body, bearer, cancel);

            return Results.Content(json, "application/json", System.Text.Encoding.UTF8, status);
        });

        await web.StartAsync();

        // Set only after StartAsync succeeds, so a failed bind leaves IsRunning false.
        app = web;
    }

    static void Seen(HttpRequest request, string? token)
    {
        var address = request.HttpContext.Connection.RemoteIpAddress is { } remote
            ? (remote.IsIPv4MappedToIPv6 ? remote.MapToIPv4() : remote).ToString()
            : "?";

        var device = request.Headers["X-Soldalin-Device"].ToString();

        // The name comes from the session, read on demand: it appears once
        // someone signs in, which is exactly when "who is this" becomes answerable.
        var user = Host.Services.GetRequiredService<SessionRegistry>().Find(token)?.DisplayName ?? "";

        var now = DateTime.UtcNow;

        // Keyed as address|device, so a request without the device header still counts once per
        // address under an empty device.
        clients.AddOrUpdate(address + "|" + device,
            _ => new LanClient(address, device, user, now, now),
            (_, current) => current with
            {
                User = user.Length > 0 ? user : current.User,
                LastUtc = now,
                FirstUtc = current.Connected ? current.FirstUtc : now
            });
    }

    public static async Task Stop()
    {
        // Cleared even when nothing is running, so the list never outlives the server that filled
        // it.
        clients.Clear();

        if (app is null) return;

        await app.StopAsync();
        await app.DisposeAsync();
        app = null;
    }

    /// <summary>
    /// The addresses a phone can type: IPv4 addresses of interfaces that are up,
    /// not loopback.
    /// </summary>
    public static IEnumerable<string> Addresses() =>
        System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                && n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Where(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            .Select(a => a.Address.ToString());
}
