// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class A
{
    public static string Check => "[A.Check]";
    public static string CircleCheck => "[A.CircleCheck]";
    public static string ScanBarcode => "[A.ScanBarcode]";
    public static string TriangleWarn => "[A.TriangleWarn]";
    public static string X => "[A.X]";
}
