/*
 * Cheque status changes are governed by one lookup table, Allowed, which both CanMove and
 * NextStates read. Name gives the Persian label for a status, and Sayad normalizes a Sayad
 * identifier. Received cheques, issued cheques and guarantee cheques form three separate chains,
 * with no permitted move from one chain to another.
 */
using Soldalin.Domain;

namespace Soldalin.Domain.Rules;

/// <summary>
/// گذارهای مجاز وضعیت چک.
/// </summary>
public static class ChequeRules
{
    /// <summary>
    /// A status missing from Allowed gives false instead of throwing. For example,
    /// CanMove(Deposited, InHand) is true, while CanMove(Cleared, Bounced) is false because Cleared
    /// maps to an empty array.
    /// </summary>
    public static bool CanMove(ChequeStatus from, ChequeStatus to)
        => Allowed.TryGetValue(from, out var next) && next.Contains(to);

    /// <summary>
    /// وضعیت‌های مجاز بعدی.
    /// </summary>
    public static IReadOnlyList<ChequeStatus> NextStates(ChequeStatus from)
        => Allowed.TryGetValue(from, out var next) ? next : [];

    /// <summary>
    /// Any status without its own case falls back to the enum member name.
    /// </summary>
    public static string Name(ChequeStatus s) => s switch
    {
        ChequeStatus.InHand => "در جریان (نزد صندوق)",
        ChequeStatus.Deposited => "واگذار شده به بانک",
        ChequeStatus.Cleared => "وصول شده",
        ChequeStatus.Bounced => "برگشتی",
        ChequeStatus.Endorsed => "خرج شده",
        ChequeStatus.ReturnedToDrawer => "عودت به صادرکننده",
        ChequeStatus.Issued => "صادر شده",
        ChequeStatus.IssuedCleared => "پاس شده",
        ChequeStatus.IssuedBounced => "برگشت خورده",
        ChequeStatus.Voided => "باطل شده",
        ChequeStatus.GuaranteeHeld => "ضمانتی نزد ما",
        ChequeStatus.GuaranteeReturned => "ضمانتی عودت شده",
        _ => s.ToString()
    };

    /// <summary>
    /// Cleared, ReturnedToDrawer, IssuedCleared, Voided and GuaranteeReturned map to empty arrays,
    /// so they are end states. Deposited, Bounced and Endorsed can all move back to InHand.
    /// </summary>
    private static readonly Dictionary<ChequeStatus, ChequeStatus[]> Allowed = new()
    {
        [ChequeStatus.InHand] =
        [
            ChequeStatus.Deposited,
            ChequeStatus.Cleared,
            ChequeStatus.Endorsed,
            ChequeStatus.Bounced,
            ChequeStatus.ReturnedToDrawer
        ],
        [ChequeStatus.Deposited] =
        [
            ChequeStatus.Cleared,
            ChequeStatus.Bounced,
            ChequeStatus.InHand
        ],
        [ChequeStatus.Bounced] =
        [
            ChequeStatus.InHand,
            ChequeStatus.ReturnedToDrawer,
            ChequeStatus.Deposited
        ],
        [ChequeStatus.Cleared] = [],
        [ChequeStatus.Endorsed] =
        [
            ChequeStatus.InHand
        ],
        [ChequeStatus.ReturnedToDrawer] = [],
        [ChequeStatus.Issued] =
        [
            ChequeStatus.IssuedCleared,
            ChequeStatus.IssuedBounced,
            ChequeStatus.Voided
        ],
        [ChequeStatus.IssuedBounced] =
        [
            ChequeStatus.Issued,
            ChequeStatus.IssuedCleared,
            ChequeStatus.Voided
        ],
        [ChequeStatus.IssuedCleared] = [],
        [ChequeStatus.Voided] = [],
        [ChequeStatus.GuaranteeHeld] =
        [
            ChequeStatus.GuaranteeReturned
        ],
        [ChequeStatus.GuaranteeReturned] = []
    };

    /// <summary>
    /// شناسه صیادی فقط اعداد؛ خالی پذیرفته می‌شود.
    /// </summary>
    public static string Sayad(string text)
    {
        // Digits are converted to Latin first, then spaces and hyphens are removed. A null input
        // is treated as empty text.
        var clean = PersianText.LatinDigits(text ?? "").Replace(" ", "").Replace("-", "").Trim();
        // Input that is empty, or only spaces and hyphens, yields an empty string instead of an
        // error.
        if (clean.Length == 0) return "";
        // After cleaning, the value must be exactly 16 ASCII digits. Any other length or character
        // throws.
        if (clean.Length != 16 || !clean.All(char.IsAsciiDigit))
            throw new DomainException("شناسه صیادی باید ۱۶ رقم باشد.", "domain");
        return clean;
    }
}
