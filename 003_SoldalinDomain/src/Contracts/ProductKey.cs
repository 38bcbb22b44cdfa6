using System.Security.Cryptography;

namespace Soldalin.Domain.Contracts;

/// <summary>
/// نیمه‌ی عمومی کلید محصول (ECDSA) که به‌صورت پوشانده در کد نگه داشته می‌شود.
/// </summary>
public static class ProductKey
{
    /// <summary>
    /// بایت‌های کلید عمومی، پوشانده با <see cref="Mask"/>.
    /// </summary>
    private static ReadOnlySpan<byte> Masked => "MASKED_PUBLIC_KEY_PLACEHOLDER"u8;

    /// <summary>نیمه‌ی عمومی به‌صورت PEM.</summary>
    public static string Pem() => new(PemEncoding.Write("PUBLIC KEY", Mask(Masked)));

    /// <summary>
    /// بایت‌ها را با هش SHA-256 یک عبارت ثابت XOR می‌کند؛ دوباره اجرا کردنش پوشش را برمی‌دارد.
    /// </summary>
    public static byte[] Mask(ReadOnlySpan<byte> bytes)
    {
        // The pad is only 32 bytes and repeats, so byte i and byte i+32 share the same mask byte;
        // changing this phrase breaks unmasking of the stored key.
        var g = SHA256.HashData("soldalin|key-mask|1"u8);
        var o = new byte[bytes.Length];
        // XOR with the same pad is its own inverse, so Mask(Mask(x)) == x.
        for (var i = 0; i < bytes.Length; i++) o[i] = (byte)(bytes[i] ^ g[i % g.Length]);
        return o;
    }

    /// <summary>اثر انگشت کلید: SHA-256 از SubjectPublicKeyInfo به Base64.</summary>
    public static string Fingerprint(string pem)
    {
        // ImportFromPem throws on text that is not a valid EC key, so callers get an exception
        // rather than a fingerprint.
        using var ec = ECDsa.Create();
        ec.ImportFromPem(pem);
        return Convert.ToBase64String(SHA256.HashData(ec.ExportSubjectPublicKeyInfo()));
    }
}
