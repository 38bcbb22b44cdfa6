// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Uids
{
    public static string PosPaymentAmount => "[Uids.PosPaymentAmount]";
    public static string PosPaymentChange => "[Uids.PosPaymentChange]";
    public static string PosPaymentInput => "[Uids.PosPaymentInput]";
}
