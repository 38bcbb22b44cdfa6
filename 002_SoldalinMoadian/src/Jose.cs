/*
 * Converts between bytes and unpadded base64url text, the URL-safe alphabet used in JOSE compact
 * tokens.
 */
namespace Soldalin.Moadian;

public static class Jose
{
    public static string Base64Url(ReadOnlySpan<byte> data)
    {
        return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }

    public static byte[] FromBase64Url(string text)
    {
        var value = text.Replace('-', '+').Replace('_', '/');
        // Restores the stripped '=' padding to a multiple of four, e.g. length 6 gets two, length
        // 8 none.
        return Convert.FromBase64String(value.PadRight(value.Length + (4 - value.Length % 4) % 4, '='));
    }
}
