using System.Security.Cryptography;
using System.Text.Json;
using Soldalin.Domain.Contracts;

namespace Soldalin.App.Company;

/// <summary>
/// The stored form of a signed licence or trial ticket, and its check against the product key.
/// A <see cref="SignedLicense"/> is kept as one JSON text; its Payload is the Base64 of the JSON
/// document that was signed, and its Signature the Base64 ECDSA P-256/SHA-256 signature over
/// those payload bytes. Nothing in the payload is read before the signature verifies.
/// </summary>
public static class LicenseCodec
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    public static string Serialize(SignedLicense license) => JsonSerializer.Serialize(license, Json);

    /// <summary>
    /// Null for null, blank or unreadable text, and for a record missing its payload or signature.
    /// </summary>
    public static SignedLicense? Deserialize(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        try
        {
            var signed = JsonSerializer.Deserialize<SignedLicense>(text.Trim(), Json);
            return signed is { Payload.Length: > 0, Signature.Length: > 0 } ? signed : null;
        }
        catch (JsonException) { return null; }
    }

    /// <summary>The licence terms, or null when the signature does not verify under the key.</summary>
    public static LicensePayload? Verify(SignedLicense signed, string publicKeyPem) =>
        Open<LicensePayload>(signed, publicKeyPem);

    /// <summary>The trial ticket, or null when there is none or it does not verify under the key.</summary>
    public static TrialTicket? VerifyTrial(SignedLicense? signed, string publicKeyPem) =>
        signed is null ? null : Open<TrialTicket>(signed, publicKeyPem);

    private static T? Open<T>(SignedLicense signed, string publicKeyPem) where T : class
    {
        try
        {
            using var key = ECDsa.Create();
            // A key that is not a valid EC public key throws, and so verifies nothing.
            key.ImportFromPem(publicKeyPem);
            var payload = Convert.FromBase64String(signed.Payload);
            if (!key.VerifyData(payload, Convert.FromBase64String(signed.Signature), HashAlgorithmName.SHA256))
                return null;
            return JsonSerializer.Deserialize<T>(payload, Json);
        }
        catch (Exception ex) when (ex is ArgumentException or CryptographicException or FormatException or JsonException)
        {
            return null;
        }
    }
}
