/*
 * Talks to the tax system's HTTP API: every authenticated call first fetches a nonce, signs it
 * together with the memory id into a bearer token, then sends the request and parses the JSON
 * reply. Submit signs each invoice, encrypts it with the server's public key (fetched once and
 * cached in _key), and posts them all in one batch. InquireByUid later asks for the status of
 * those batches by the trace ids Submit generated. Non-success replies become a MoadianException
 * carrying the server's error codes when present.
 */
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Soldalin.Moadian;


/// <summary>
/// Moadian (tax.gov.ir) API 2.0 client: nonce→token→encrypt→submit/inquiry.
/// </summary>
public sealed class MoadianClient
{
    private readonly HttpClient _http;
    private readonly string _base;
    private readonly string _memoryId;
    private readonly MoadianSigner _signer;

    public const string ProductionUrl = "https://tp.tax.gov.ir/requestsmanager";
    public const string SandboxUrl = "https://sandboxrc.tax.gov.ir/requestsmanager";

    public MoadianClient(HttpClient http, string baseUrl, string memoryId, MoadianSigner signer)
    {
        _http = http;
        _base = baseUrl;
        _memoryId = memoryId;
        _signer = signer;
    }

    private string Url(string path) => _base.TrimEnd('/') + "/api/v2/" + path;

    /// <summary>
    /// The nonce request itself carries no bearer token; the signed canonical JSON of nonce and
    /// clientId is returned as the token.
    /// </summary>
    private async Task<string> Token(CancellationToken ct)
    {
        using var nonceResp = await _http.GetAsync(Url("nonce?timeToLive=30"), ct);
        JsonNode? nonceNode = await Read(nonceResp, ct);
        var nonce = nonceNode?["nonce"]?.GetValue<string>()
            ?? throw new MoadianException("پاسخ سامانه مودیان نامعتبر است (nonce).");
        var claims = new JsonObject { ["nonce"] = nonce, ["clientId"] = _memoryId };
        return _signer.Sign(TaxInvoiceBuilder.Canonical(claims));
    }

    private async Task<JsonNode?> Send(HttpMethod method, string path, byte[]? content, CancellationToken ct)
    {
        using var req = new HttpRequestMessage(method, Url(path));
        // Token is awaited on each Send, so every request costs one extra nonce round trip.
        req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await Token(ct));
        req.Headers.Accept.ParseAdd("application/json");
        if (content != null)
        {
            req.Content = new ByteArrayContent(content);
            req.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
        }
        using var resp = await _http.SendAsync(req, ct);
        return await Read(resp, ct);
    }

    private static async Task<JsonNode?> Read(HttpResponseMessage response, CancellationToken ct)
    {
        var text = await response.Content.ReadAsStringAsync(ct);
        JsonNode? node = null;
        // Empty or non-JSON bodies leave node null rather than failing, so the status check below
        // still decides the outcome.
        try { if (text.Length > 0) node = JsonNode.Parse(text); } catch (System.Text.Json.JsonException) { /* not json */ }
        if (!response.IsSuccessStatusCode)
        {
            // Collects each error's code and message, with missing fields as empty strings; with
            // no errors array the message falls back to the numeric HTTP status.
            var errs = (node?["errors"]?.AsArray()
                .Select(e => (Code: e?["code"]?.GetValue<string>() ?? "", Message: e?["message"]?.GetValue<string>() ?? ""))
                .ToList()) ?? new List<(string, string)>();
            throw new MoadianException(errs.Count > 0 ? string.Join(" | ", errs.Select(e => e.Code + ": " + e.Message))
                                                      : $"خطای سامانه مودیان ({(int)response.StatusCode})", errs);
        }
        return node;
    }

    public async Task<ServerKey> GetServerKey(CancellationToken ct = default)
    {
        // Only the first key in publicKeys is kept, and it is reused for the life of this client.
        if (_key != null) return _key;
        JsonNode? node = await Send(HttpMethod.Get, "server-information", null, ct);
        JsonNode? key = node?["publicKeys"]?.AsArray().FirstOrDefault();
        if (key == null) throw new MoadianException("کلید عمومی سامانه مودیان دریافت نشد.");
        return _key = new ServerKey(key["id"]!.GetValue<string>(), key["key"]!.GetValue<string>());
    }

    private ServerKey? _key;

    public async Task<IReadOnlyList<SubmitResult>> Submit(IReadOnlyList<TaxInvoice> invoices, CancellationToken ct = default)
    {
        var key = await GetServerKey(ct);
        var packets = new JsonArray();
        var uids = new List<string>();
        foreach (var inv in invoices)
        {
            // Each invoice is canonicalised and signed first; the signed text is then encrypted
            // for the server key.
            var payload = _signer.Sign(TaxInvoiceBuilder.Canonical(TaxInvoiceBuilder.Build(inv)));
            // A fresh GUID becomes the requestTraceId, which is the uid later passed to
            // InquireByUid.
            var uid = Guid.NewGuid().ToString();
            uids.Add(uid);
            packets.Add(new JsonObject
            {
                ["payload"] = MoadianEncryptor.Encrypt(payload, key),
                ["header"] = new JsonObject { ["requestTraceId"] = uid, ["fiscalId"] = _memoryId },
            });
        }
        var body = TaxInvoiceBuilder.Canonical(packets);
        JsonNode? node = await Send(HttpMethod.Post, "invoice", body, ct);
        var results = node?["result"]?.AsArray() ?? throw new MoadianException("پاسخ ارسال صورتحساب نامعتبر است.");
        // Results are paired with the generated uids by position, so a result without a uid takes
        // the uid of the invoice at the same index.
        return results.Select((r, i) => new SubmitResult(
            r?["uid"]?.GetValue<string>() ?? uids[i],
            r?["referenceNumber"]?.GetValue<string>() ?? "")).ToList();
    }

    public async Task<IReadOnlyList<InquiryResult>> InquireByUid(IReadOnlyList<string> uids, CancellationToken ct = default)
    {
        // For memory id "A1" and uids "u1","u2" this builds "fiscalId=A1&uidList=u1&uidList=u2".
        var query = "fiscalId=" + Uri.EscapeDataString(_memoryId)
            + string.Concat(uids.Select(u => "&uidList=" + Uri.EscapeDataString(u)));
        JsonNode? node = await Send(HttpMethod.Get, "inquiry-by-uid?" + query, null, ct);
        // An empty or missing reply yields an empty list instead of an exception.
        JsonArray results = node?.AsArray() ?? new JsonArray();
        return results.Select(r =>
        {
            var errors = r?["data"]?["error"]?.AsArray().Select(e => $"{e?["code"]}: {e?["message"]}").ToList()
                         ?? new List<string>();
            return new InquiryResult(
                r?["uid"]?.GetValue<string>() ?? "",
                r?["referenceNumber"]?.GetValue<string>() ?? "",
                r?["status"]?.GetValue<string>() ?? "",
                errors);
        }).ToList();
    }
}
