using System.Security.Cryptography;
using System.Text;

namespace Soldalin.App;

/// <summary>
/// برای داده‌هایی که بین نصب‌های مختلف باید تشخیص یکسان بخورند، شناسه را از کلیدِ
/// طبیعی می‌سازیم؛ وگرنه هر نصب جدید رکوردهای خودسالاری هم‌معنا ایجاد می‌کند که
/// بعداً تشخیص و همگام‌سازی و انتقال آن‌ها ناممکن می‌شود.
/// </summary>
public static class StableId
{
    /// <summary>
    /// Parts are joined with the unit separator so ("ab","c") and ("a","bc") hash differently; the
    /// first 16 bytes of the SHA-256 digest become the Guid.
    /// </summary>
    public static Guid For(params string[] parts) =>
        new(SHA256.HashData(Encoding.UTF8.GetBytes(string.Join('\u001F', parts)))
                  .AsSpan(0, 16));

    /// <summary>
    /// The Guid is hashed in its default hyphenated text form, so the same pair always yields the
    /// same Id.
    /// </summary>
    public static Guid For(Guid id, string purpose) => For(id.ToString(), purpose);
}
