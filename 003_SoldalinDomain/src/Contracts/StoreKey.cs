using System.Security.Cryptography;
using System.Text;

namespace Soldalin.Domain.Contracts;

/// <summary>
/// کلید واسط فروشگاه با فرمت tzs1.&lt;tenant:N&gt;.&lt;رمز base64url&gt;. متن کامل کلید
/// فقط هنگام ساخت برگردانده می‌شود؛ برای نگه‌داری هَش آن به کار می‌رود.
/// </summary>
public static class StoreKey
{
    public const string Prefix = "tzs1";

    /// <summary>کلید تازه: متن کامل + هَش + چهار نویسه‌ی پایانی برای نمایش.</summary>
    public static (string Plain, string Hash, string Last4) New(Guid tenant)
    {
        // 32 random bytes give 43 base64url characters after trimming the single '=' pad, above
        // the 32-character minimum TryParse requires.
        var raw = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32))
            .TrimEnd('=').Replace('+', '-').Replace('/', '_');
        var plain = $"{Prefix}.{tenant:N}.{raw}";
        // Only the secret part is hashed, not the prefix or tenant, so Matches must be given the
        // part TryParse extracts.
        return (plain, Hash(raw), plain[^4..]);
    }

    public static bool TryParse(string key, out Guid tenant, out string secret)
    {
        tenant = default;
        secret = "";
        var p = (key ?? "").Trim().Split('.');
        // Exactly three dot-separated parts are required; base64url never contains '.', so a valid
        // secret cannot split further.
        if (p.Length != 3 || p[0] != Prefix || !Guid.TryParseExact(p[1], "N", out tenant) || p[2].Length < 32)
            return false;
        secret = p[2];
        return true;
    }

    public static string Hash(string secret) => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(secret)));

    /// <summary>
    /// Hash output is always 64 lowercase hex characters; the length check keeps FixedTimeEquals on
    /// equal-length inputs, and stored hashes in uppercase never match.
    /// </summary>
    public static bool Matches(string secret, string hash) =>
        hash.Length == 64 && CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(Hash(secret)), Encoding.ASCII.GetBytes(hash));
}
