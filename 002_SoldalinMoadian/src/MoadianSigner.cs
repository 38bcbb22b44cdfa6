/*
 * Produces a compact JWS: the header declares a critical signing time, embeds the certificate and
 * names RS256, then the key signs the joined base64url header and payload. The constructor loads
 * the PEM key and keeps the certificate bytes, Sign can run repeatedly, and Dispose releases the
 * key.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Soldalin.Moadian;

// Signs the payload as a JWS with RSA PKCS#1 v1.5 SHA-256.
public sealed class MoadianSigner : IDisposable
{
    private readonly RSA _key;
    private readonly byte[] _certificate;
    private readonly Func<DateTime> _utcNow;

    public MoadianSigner(string privateKeyPem, string certificatePem, Func<DateTime>? utcNow = null)
    {
        _key = RSA.Create();
        _key.ImportFromPem(privateKeyPem);
        using var certificate = X509Certificate2.CreateFromPem(certificatePem);
        // Only the raw DER bytes are kept, so the certificate object can be disposed at once.
        _certificate = certificate.RawData;
        _utcNow = utcNow ?? (() => DateTime.UtcNow);
    }

    public string Sign(ReadOnlySpan<byte> payload)
    {
        // Invariant culture keeps the timestamp format independent of the thread's culture
        // settings.
        var header = "{\"crit\":[\"sigT\"],\"sigT\":\""
            + _utcNow().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture)
            + "\",\"x5c\":[\"" + Convert.ToBase64String(_certificate)
            + "\"],\"alg\":\"RS256\"}";
        var signingInput = Jose.Base64Url(Encoding.UTF8.GetBytes(header)) + "." + Jose.Base64Url(payload);
        var signature = _key.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return signingInput + "." + Jose.Base64Url(signature);
    }

    public void Dispose() => _key.Dispose();
}
