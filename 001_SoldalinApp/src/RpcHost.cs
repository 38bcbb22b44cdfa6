using System.Reflection;
using System.Text.Json;
using Soldalin.App.Company;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using System.Net;

namespace Soldalin.App;

/// <summary>
/// The server half of <see cref="RemoteDispatcher"/>, free of any transport: a request named by its
/// type name, its JSON body and the bearer token of a signed-in session go in; an HTTP status and a
/// JSON body (the result, or an <see cref="ApiError"/>) come out. Every request runs through
/// <see cref="LocalDispatcher.Execute{T}"/>, so the guards are the same as on this computer.
/// </summary>
public sealed class RpcHost(LocalDispatcher dispatcher, SessionRegistry sessions)
{
    private static readonly JsonSerializerOptions s_json = new(JsonSerializerDefaults.Web);

    /// <summary>Every request of the App, by the type name RemoteDispatcher puts in the route.</summary>
    private static readonly Lazy<Dictionary<string, Type>> s_requests =
        new(() => HandlerRegistration.RequestTypes(typeof(ServiceRegistration).Assembly));

    private static readonly MethodInfo s_execute = typeof(LocalDispatcher).GetMethod(nameof(LocalDispatcher.Execute))!;

    /// <summary>Loopback and the private and link-local ranges: the LAN, nothing beyond it.</summary>
    public static bool IsLocalNetwork(IPAddress? address)
    {
        if (address is null) return false;
        if (address.IsIPv4MappedToIPv6) address = address.MapToIPv4();
        if (IPAddress.IsLoopback(address)) return true;
        if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            return address.IsIPv6LinkLocal || address.IsIPv6SiteLocal || address.IsIPv6UniqueLocal;
        var b = address.GetAddressBytes();
        return b[0] == 10
            || (b[0] == 172 && b[1] >= 16 && b[1] <= 31)
            || (b[0] == 192 && b[1] == 168)
            || (b[0] == 169 && b[1] == 254);
    }

    /// <summary>
    /// Runs the request named <paramref name="method"/> for the session of <paramref name="bearer"/>
    /// (none when null or unknown: only anonymous requests pass then).
    /// </summary>
    public async Task<(int Status, string Json)> Execute(string method, string? body, string? bearer, CancellationToken ct)
    {
        if (!s_requests.Value.TryGetValue(method, out var type))
            return Error(404, "not_found", "unknown request: " + method);
        // The database file stays with this computer: these requests never run over the network.
        if (type.GetCustomAttribute<ThisComputerOnlyAttribute>() is not null)
            return Error(403, "forbidden", method + " runs only on the computer that holds the company file");

        object request;
        try
        {
            request = JsonSerializer.Deserialize(string.IsNullOrWhiteSpace(body) ? "{}" : body, type, s_json)
                ?? throw new JsonException("empty body");
        }
        catch (JsonException e)
        {
            return Error(400, "bad_request", e.Message);
        }

        var resultType = RequestMeta.Of(type).ResultType;
        try
        {
            var task = (Task)s_execute.MakeGenericMethod(resultType).Invoke(dispatcher,
                BindingFlags.DoNotWrapExceptions, null, [request, sessions.Find(bearer), ct], null)!;
            await task;
            var result = task.GetType().GetProperty(nameof(Task<object>.Result))!.GetValue(task);
            return (200, JsonSerializer.Serialize(result, resultType, s_json));
        }
        catch (DomainException e)
        {
            return Error(e switch
            {
                ForbiddenException => 403,
                NotFoundException => 404,
                LicenseException => 402,
                _ => 400,
            }, e.Code, e.Message);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            return Error(500, "error", e.Message);
        }
    }

    private static (int, string) Error(int status, string code, string message) =>
        (status, JsonSerializer.Serialize(new ApiError(code, message), s_json));
}
