/*
 * Sends each request as a JSON POST to an endpoint named after the request's runtime type, with
 * the stored bearer token and this machine's name as headers. A failed response is read as an
 * ApiError and raised as an exception chosen by its code. A successful body becomes the result,
 * and a SessionInfo result replaces the stored token so later calls carry it.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App;

/// <summary>
/// The API client side of the same seam: the same interface, HTTP instead of a direct
/// command.
/// </summary>
public sealed class RemoteDispatcher(HttpClient http) : IDispatcher
{
    /// <summary>The header naming the device that sends the request.</summary>
    public const string DeviceHeader = "X-Soldalin-Device";

    /// <summary>
    /// Null until a SessionInfo result arrives; until then no Authorization header is sent.
    /// </summary>
    public string? Token { get; set; }

    private static readonly JsonSerializerOptions s_json = new(JsonSerializerDefaults.Web);

    public async Task<TResult> Send<TResult>(IRequest<TResult> request, CancellationToken ct = default)
    {
        // Serializing with the runtime type writes the concrete request's own properties, not only
        // those of IRequest<TResult>.
        using var req = new HttpRequestMessage(HttpMethod.Post, $"api/{request.GetType().Name}")
        {
            Content = new StringContent(JsonSerializer.Serialize(request, request.GetType(), s_json),
                Encoding.UTF8, "application/json"),
        };
        if (Token is not null)
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);

        req.Headers.TryAddWithoutValidation(DeviceHeader, Environment.MachineName);

        using var response = await http.SendAsync(req, ct);
        var body = await response.Content.ReadAsStringAsync(ct);
        if (!response.IsSuccessStatusCode)
        {
            var error = JsonSerializer.Deserialize<ApiError>(body, s_json);
            // Any other code, or an unreadable error, becomes a DomainException, with a fixed
            // fallback message when none came back.
            throw error?.Code switch
            {
                "forbidden" => new ForbiddenException(error.Message),
                "not_found" => new NotFoundException(error.Message),
                "license" => new LicenseException(error.Message),
                _ => new DomainException(error?.Message ?? "خطا"),
            };
        }
        var result = JsonSerializer.Deserialize<TResult>(body, s_json)!;
        if (result is SessionInfo session)
            Token = session.Token;
        return result;
    }
}
