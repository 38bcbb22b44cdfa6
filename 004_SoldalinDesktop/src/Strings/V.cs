// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class V
{
    public static string OperationalBigTotal => "[V.OperationalBigTotal]";
    public static string OperationalPrintGoldLabel => "[V.OperationalPrintGoldLabel]";
    public static string OperationalPrintGoldTip => "[V.OperationalPrintGoldTip]";
    public static string OperationalSendToInvoice => "[V.OperationalSendToInvoice]";
}
