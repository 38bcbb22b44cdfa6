// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Ml
{
    public static string Amount => "[Ml.Amount]";
    public static string Date => "[Ml.Date]";
    public static string FromAccount => "[Ml.FromAccount]";
    public static string Memo => "[Ml.Memo]";
    public static string No => "[Ml.No]";
    public static string Remaining => "[Ml.Remaining]";
    public static string Save => "[Ml.Save]";
    public static string SettleInvoices => "[Ml.SettleInvoices]";
    public static string ToAccount => "[Ml.ToAccount]";
}
