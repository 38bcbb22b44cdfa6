// Stand-in for the tax authority's e-invoice service (Moadian API v2) as Soldalin.Moadian's
// MoadianClient calls it, at /requestsmanager/api/v2/ (the path of MoadianClient.ProductionUrl plus the
// API path, so TaxSystemSettings.BaseUrl = this stand-in's Url + "/requestsmanager"):
//   GET  nonce?timeToLive=n                 → {nonce, expDate}
//   GET  server-information                 → {serverTime, publicKeys:[{key, id, algorithm, purpose}]}
//   POST invoice                            [{payload: JWE, header:{requestTraceId, fiscalId}}]
//                                           → {timestamp, result:[{uid, referenceNumber}]}
//   GET  inquiry-by-uid?fiscalId=&uidList=… → [{uid, referenceNumber, status, data:{error:[{code, message}]}}]
// Every call but nonce carries "Bearer <JWS of {nonce, clientId}>": the JWS must verify (RS256) with the
// certificate in its x5c, that certificate must be the one registered for clientId (Register), and the
// nonce one this stand-in issued, unexpired and not used before. An invoice payload is a JWE the
// stand-in decrypts with its own RSA key (RSA-OAEP-256 + A256GCM; server-information serves the public
// half), holding a JWS verified the same way. The invoice inside is checked (the taxpayer's tax id,
// line and header sums, settlement, a cancellation naming an accepted invoice held here) and kept;
// inquiries answer from what is kept: "Success", or "Failed" with the errors found.
using System.Buffers.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace Soldalin.Stubs;

public sealed class MoadianStub : Loopback
{
    public const string Root = "/requestsmanager/api/v2/";

    public sealed record Held(string Uid, string ReferenceNumber, string FiscalId, JsonObject? Invoice, List<(string Code, string Message)> Errors)
    {
        public bool Cancelled { get; set; }
        public string Status => Errors.Count == 0 ? "Success" : "Failed";
        public string TaxId => (string?)Invoice?["header"]?["taxid"] ?? "";
    }

    private readonly RSA key = RSA.Create(2048);
    private readonly string keyId = Guid.NewGuid().ToString("N");
    private readonly Dictionary<string, byte[]> taxpayers = [];   // memory id → registered certificate (DER)
    private readonly Dictionary<string, DateTime> nonces = [];
    private readonly Dictionary<string, Held> held = [];

    public IReadOnlyList<Held> Invoices { get { lock (Gate) return [.. held.Values]; } }

    /// <summary>The taxpayer's registration: the certificate its memory id signs with.</summary>
    public void Register(string memoryId, byte[] certificateDer) { lock (Gate) taxpayers[memoryId] = certificateDer; }

    protected override async Task Serve(HttpContext c)
    {
        var path = c.Request.Path.Value ?? "";
        var op = path.StartsWith(Root) ? path[Root.Length..] : "";
        var get = HttpMethods.IsGet(c.Request.Method);
        if (op == "nonce" && get)
        {
            var ttl = int.TryParse(c.Request.Query["timeToLive"], out var t) && t is > 0 and <= 200 ? t : 30;
            var nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            var expires = DateTime.UtcNow.AddSeconds(ttl);
            lock (Gate) nonces[nonce] = expires;
            await Answer(c, StatusCodes.Status200OK, new { nonce, expDate = expires });
            return;
        }
        if (op is not ("server-information" or "invoice" or "inquiry-by-uid"))
        {
            await Fail(c, StatusCodes.Status404NotFound, "route", "Unknown route " + path);
            return;
        }
        string clientId;
        try { clientId = Authorize(c.Request.Headers.Authorization.ToString()); }
        catch (Exception e) when (Refusal(e)) { await Fail(c, StatusCodes.Status401Unauthorized, "token", e.Message); return; }

        if (op == "server-information" && get)
            await Answer(c, StatusCodes.Status200OK, new
            {
                serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                publicKeys = new[] { new { key = Convert.ToBase64String(key.ExportSubjectPublicKeyInfo()), id = keyId, algorithm = "RSA", purpose = 1 } },
            });
        else if (op == "invoice" && !get)
        {
            JsonArray packets;
            try { packets = JsonNode.Parse(await Text(c)) as JsonArray ?? throw new InvalidDataException("Not a list."); }
            catch (Exception e) when (Refusal(e)) { await Fail(c, StatusCodes.Status400BadRequest, "body", "The body is not a list of packets."); return; }
            var result = new JsonArray();
            foreach (var packet in packets)
            {
                var uid = (string?)packet?["header"]?["requestTraceId"] ?? Guid.NewGuid().ToString();
                var kept = Receive(clientId, (string?)packet?["header"]?["fiscalId"] ?? "", uid, (string?)packet?["payload"] ?? "");
                result.Add(new JsonObject { ["uid"] = uid, ["referenceNumber"] = kept.ReferenceNumber });
            }
            await Answer(c, StatusCodes.Status200OK, new JsonObject { ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ["result"] = result });
        }
        else if (op == "inquiry-by-uid" && get)
        {
            var fiscalId = c.Request.Query["fiscalId"].ToString();
            var answer = new JsonArray();
            lock (Gate)
                foreach (var uid in c.Request.Query["uidList"])
                    if (fiscalId == clientId && uid is not null && held.TryGetValue(uid, out var h) && h.FiscalId == fiscalId)
                        answer.Add(new JsonObject
                        {
                            ["uid"] = h.Uid, ["referenceNumber"] = h.ReferenceNumber, ["status"] = h.Status,
                            ["data"] = new JsonObject { ["error"] = new JsonArray([.. h.Errors.Select(e => new JsonObject { ["code"] = e.Code, ["message"] = e.Message })]) },
                        });
            await Answer(c, StatusCodes.Status200OK, answer);
        }
        else
            await Fail(c, StatusCodes.Status405MethodNotAllowed, "method", c.Request.Method + " is not served at " + path);
    }

    private static bool Refusal(Exception e) =>
        e is InvalidDataException or CryptographicException or JsonException or FormatException or InvalidOperationException;

    private static Task Fail(HttpContext c, int status, string code, string message) =>
        Answer(c, status, new { errors = new[] { new { code, message } } });

    private static byte[] B64(string text) => Base64Url.DecodeFromChars(text);

    /// <summary>The token's client id, once its JWS, certificate and nonce hold.</summary>
    private string Authorize(string header)
    {
        if (!header.StartsWith("Bearer ")) throw new InvalidDataException("No bearer token.");
        var (payload, certificate) = Verify(header["Bearer ".Length..]);
        var claims = JsonNode.Parse(payload) as JsonObject ?? throw new InvalidDataException("The token's claims are not an object.");
        var nonce = (string?)claims["nonce"] ?? "";
        var clientId = (string?)claims["clientId"] ?? "";
        lock (Gate)
        {
            if (!nonces.Remove(nonce, out var expires) || expires < DateTime.UtcNow)
                throw new InvalidDataException("The nonce was not issued here, was used already or has expired.");
            Registered(clientId, certificate);
        }
        return clientId;
    }

    private void Registered(string memoryId, byte[] certificate)
    {
        if (!taxpayers.TryGetValue(memoryId, out var registered) || !registered.AsSpan().SequenceEqual(certificate))
            throw new InvalidDataException("The certificate is not the one registered for " + memoryId + ".");
    }

    /// <summary>A compact RS256 JWS checked against the certificate in its own x5c header.</summary>
    private static (byte[] Payload, byte[] Certificate) Verify(string jws)
    {
        var parts = jws.Split('.');
        if (parts.Length != 3) throw new InvalidDataException("Not a compact JWS.");
        var header = JsonNode.Parse(B64(parts[0])) as JsonObject ?? throw new InvalidDataException("The JWS header is not an object.");
        if ((string?)header["alg"] != "RS256" || header["sigT"] is null || header["crit"] is not JsonArray crit || !crit.Any(x => (string?)x == "sigT"))
            throw new InvalidDataException("The JWS header must be RS256 with a critical sigT.");
        var der = Convert.FromBase64String((string?)header["x5c"]?[0] ?? "");
        using var certificate = X509CertificateLoader.LoadCertificate(der);
        using var rsa = certificate.GetRSAPublicKey() ?? throw new InvalidDataException("The certificate holds no RSA key.");
        if (!rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), B64(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            throw new InvalidDataException("The signature does not verify with the certificate in x5c.");
        return (B64(parts[1]), der);
    }

    /// <summary>A compact JWE (RSA-OAEP-256, A256GCM) addressed to this stand-in's key.</summary>
    private byte[] Decrypt(string jwe)
    {
        var p = jwe.Split('.');
        if (p.Length != 5) throw new InvalidDataException("Not a compact JWE.");
        var header = JsonNode.Parse(B64(p[0])) as JsonObject ?? throw new InvalidDataException("The JWE header is not an object.");
        if ((string?)header["alg"] != "RSA-OAEP-256" || (string?)header["enc"] != "A256GCM" || (string?)header["kid"] != keyId)
            throw new InvalidDataException("The JWE is not addressed to this server's key.");
        var cek = key.Decrypt(B64(p[1]), RSAEncryptionPadding.OaepSHA256);
        var cipher = B64(p[3]);
        var plain = new byte[cipher.Length];
        using var gcm = new AesGcm(cek, 16);
        gcm.Decrypt(B64(p[2]), cipher, B64(p[4]), plain, Encoding.ASCII.GetBytes(p[0]));
        return plain;
    }

    private Held Receive(string clientId, string fiscalId, string uid, string payload)
    {
        var errors = new List<(string Code, string Message)>();
        JsonObject? invoice = null;
        try
        {
            if (fiscalId != clientId) throw new InvalidDataException("The packet's fiscalId is not the token's client.");
            var (signed, certificate) = Verify(Encoding.ASCII.GetString(Decrypt(payload)));
            lock (Gate) Registered(fiscalId, certificate);
            invoice = JsonNode.Parse(signed) as JsonObject ?? throw new InvalidDataException("The invoice is not an object.");
        }
        catch (Exception e) when (Refusal(e)) { errors.Add(("packet", e.Message)); }
        lock (Gate)
        {
            if (invoice is not null) errors.AddRange(Check(invoice, fiscalId));
            return held[uid] = new Held(uid, Guid.NewGuid().ToString(), fiscalId, invoice, errors);
        }
    }

    private static decimal N(JsonNode? node, string name) =>
        node?[name] is JsonValue v && v.TryGetValue<decimal>(out var d) ? d : 0m;

    /// <summary>The invoice's own checks; a valid cancellation marks the invoice it names.</summary>
    private List<(string, string)> Check(JsonObject invoice, string fiscalId)
    {
        var errors = new List<(string, string)>();
        var h = invoice["header"] as JsonObject;
        var lines = (invoice["body"] as JsonArray)?.ToList() ?? [];
        if (h is null || lines.Count == 0) return [("structure", "An invoice needs a header and at least one line.")];
        var taxId = (string?)h["taxid"] ?? "";
        if (taxId.Length != 22 || !taxId.StartsWith(fiscalId, StringComparison.Ordinal))
            errors.Add(("taxid", $"Tax id {taxId} is not one of memory id {fiscalId}."));
        foreach (var (line, row) in lines.Select((l, i) => (l, i + 1)))
        {
            if (((string?)line?["sstid"])?.Length != 13) errors.Add(("sstid", $"Line {row} has no 13-digit goods/service id."));
            if (Math.Abs(N(line, "prdis") - Math.Round(N(line, "am") * N(line, "fee"), MidpointRounding.AwayFromZero)) >= 1)
                errors.Add(("prdis", $"Line {row}: amount is not quantity × fee."));
            if (N(line, "adis") != N(line, "prdis") - N(line, "dis")) errors.Add(("adis", $"Line {row}: net is not amount − discount."));
            if (N(line, "tsstam") != N(line, "adis") + N(line, "vam") + N(line, "odam"))
                errors.Add(("tsstam", $"Line {row}: total is not net + VAT + other tax."));
        }
        foreach (var (head, part) in new[] { ("tprdis", "prdis"), ("tdis", "dis"), ("tadis", "adis"), ("tvam", "vam"), ("todam", "odam"), ("tbill", "tsstam") })
            if (N(h, head) != lines.Sum(l => N(l, part))) errors.Add((head, $"Header {head} is not the sum of the lines' {part}."));
        var paid = (int)N(h, "setm") switch { 1 => N(h, "cap"), 2 => N(h, "insp"), 3 => N(h, "cap") + N(h, "insp"), _ => -1 };
        if (paid != N(h, "tbill")) errors.Add(("setm", "The settlement does not cover the bill."));
        var subject = (int)N(h, "ins");
        if (subject is < 1 or > 4) errors.Add(("ins", "Unknown invoice subject."));
        if (subject == 3)
        {
            var irtaxid = (string?)h["irtaxid"] ?? "";
            var target = held.Values.FirstOrDefault(x => x.FiscalId == fiscalId && x.TaxId == irtaxid && x.Status == "Success" && N(x.Invoice?["header"], "ins") != 3);
            if (target is null || target.Cancelled) errors.Add(("irtaxid", $"No accepted invoice {irtaxid} to cancel."));
            else if (errors.Count == 0) target.Cancelled = true;
        }
        return errors;
    }
}
