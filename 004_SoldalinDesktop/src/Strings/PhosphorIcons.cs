// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class PhosphorIcons
{
    public static string ArrowUUpLeftRegular => "[PhosphorIcons.ArrowUUpLeftRegular]";
    public static string ArrowUUpRightRegular => "[PhosphorIcons.ArrowUUpRightRegular]";
    public static string BarcodeRegular => "[PhosphorIcons.BarcodeRegular]";
    public static string ClipboardTextRegular => "[PhosphorIcons.ClipboardTextRegular]";
    public static string DownloadSimpleRegular => "[PhosphorIcons.DownloadSimpleRegular]";
    public static string PackageRegular => "[PhosphorIcons.PackageRegular]";
    public static string ReceiptRegular => "[PhosphorIcons.ReceiptRegular]";
    public static string WrenchRegular => "[PhosphorIcons.WrenchRegular]";
}
