/*
 * Sends requests to a cloud service over HTTP and turns the replies into typed results or domain
 * errors. Each public call builds its address with Endpoint, builds a message with Request, and
 * then either passes it to Send for a JSON reply or sends it directly for raw bytes. Every path
 * calls Ensure before reading a reply, so a failed status never reaches deserialization. All calls
 * share one set of web-style JSON options and the client held by the injected OutboundHttp.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Schema;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// پیادهٔ HTTP رابط ابر: درخواست‌ها با توکن و بدنهٔ JSON فرستاده می‌شوند
/// و پاسخ ناموفق به خطای دامنه تبدیل می‌شود.
/// </summary>
public sealed class HttpCloudApi : ICloudApi
{
    /// <summary>
    /// Web defaults give camel-case names and case-insensitive reading, so request bodies, replies
    /// and error payloads all follow one naming rule.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
    private OutboundHttp http;

    public HttpCloudApi(OutboundHttp http) { this.http = http; }

    /// <summary>
    /// The checked base address is joined to the path by plain concatenation, so any separator
    /// between them must come from one of the two strings.
    /// </summary>
    static string Endpoint(string baseUrl, string path) => CloudAddress.Check(baseUrl) + path;

    private static HttpRequestMessage Request(HttpMethod method, string uri, string? token, object? body = null)
    {
        var req = new HttpRequestMessage(method, uri);
        // A null token leaves the Authorization header out, which is how Activate and Trial call
        // without credentials.
        if (token is not null) req.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(StringTable.AuthScheme(), token);
        // The runtime type of the body is serialized, not the declared object type, so all
        // properties of the concrete request record are written.
        if (body is not null) req.Content = JsonContent.Create(body, body.GetType(), options: Json);
        return req;
    }

    /// <summary>
    /// Only an unsuccessful status is handled. The JSON error body is read when it can be parsed.
    /// </summary>
    private static async Task Ensure(HttpResponseMessage res, CancellationToken ct)
    {
        if (res.IsSuccessStatusCode) return;
        ApiError? err = null;
        try { err = await res.Content.ReadFromJsonAsync<ApiError>(Json, ct); }
        catch (Exception ex) when (ex is JsonException or NotSupportedException) { }
        // For example, a 503 with a body that cannot be parsed yields a message containing 503 and
        // the default error code.
        throw new DomainException(err?.Message ?? $"{StringTable.GetString4809()}{(int)res.StatusCode}{StringTable.HttpErrorSuffix()}", err?.Code ?? StringTable.DefaultErrorCode());
    }

    private async Task<T> Send<T>(HttpRequestMessage req, CancellationToken ct)
    {
        // Taking ownership of the request here disposes it together with the response once the
        // reply has been read.
        using var request = req;
        using var res = await http.Client.SendAsync(req, ct);
        await Ensure(res, ct);
        return (await res.Content.ReadFromJsonAsync<T>(Json, ct))!;
    }

    public Task<ActivateResponse> Activate(string baseUrl, ActivateRequest r, CancellationToken ct)
        => Send<ActivateResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4733()), null, r), ct);

    public Task<TrialResponse> Trial(string baseUrl, TrialRequest r, CancellationToken ct)
        => Send<TrialResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4734()), null, r), ct);

    public Task<RefreshResponse> Refresh(string baseUrl, string token, RefreshRequest r, CancellationToken ct)
        => Send<RefreshResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4735()), token, r), ct);

    public Task<ErrorReportResponse> ReportErrors(string baseUrl, string token, ErrorReportRequest r, CancellationToken ct)
        => Send<ErrorReportResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4736()), token, r), ct);

    public Task<RenewalLinkResponse> RenewalLink(string baseUrl, string token, CancellationToken ct)
        => Send<RenewalLinkResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4737()), token), ct);

    public Task<SyncPushResponse> Push(string baseUrl, string token, SyncPushRequest r, CancellationToken ct)
        => Send<SyncPushResponse>(Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4738()), token, r), ct);

    public Task<SyncPullResponse> Pull(string baseUrl, string token, long after, int take, bool includeOwn, CancellationToken ct)
        => Send<SyncPullResponse>(
            Request(HttpMethod.Get, Endpoint(baseUrl, $"{StringTable.GetString4739()}{after}{StringTable.GetString4740()}{take}{StringTable.GetString4741()}{(includeOwn ? 1 : 0)}"), token), ct);

    public Task<IReadOnlyList<CloudBackupInfo>> ListBackups(string baseUrl, string token, CancellationToken ct)
        => Send<IReadOnlyList<CloudBackupInfo>>(Request(HttpMethod.Get, Endpoint(baseUrl, StringTable.GetString4742()), token), ct);

    public async Task UploadBackup(string baseUrl, string token, byte[] file, string label, string deviceName, CancellationToken ct)
    {
        // Label and device name are escaped so spaces or reserved characters cannot split the
        // query.
        using var req = Request(HttpMethod.Post, Endpoint(baseUrl, StringTable.GetString4810() + Uri.EscapeDataString(label) + StringTable.GetString4811() + Uri.EscapeDataString(deviceName)), token);
        // The backup is sent as raw bytes rather than JSON, so Send is not used and no reply body
        // is read.
        req.Content = new ByteArrayContent(file);
        using var res = await http.Client.SendAsync(req, ct);
        await Ensure(res, ct);
    }

    public async Task<byte[]> DownloadBackup(string baseUrl, string token, Guid id, CancellationToken ct)
    {
        using var req = Request(HttpMethod.Get, Endpoint(baseUrl, $"{StringTable.GetString4808()}{id}"), token);
        using var res = await http.Client.SendAsync(req, ct);
        await Ensure(res, ct);
        // The whole reply is buffered in memory as a byte array.
        return await res.Content.ReadAsByteArrayAsync(ct);
    }
}

/// <summary>خلاصهٔ وضعیت همگام‌سازی.</summary>
public sealed record SyncStatusView(
    bool Enabled,
    bool Licensed,
    DateTime? LastSyncUtc,
    int PendingChanges,
    string? LastError,
    int ClockSkewSeconds,
    long Cursor,
    string CloudUrl);
