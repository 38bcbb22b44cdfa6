// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Ic
{
    public static string I => "[Ic.I]";
    public static string K => "[Ic.K]";
    public static string Minus => "[Ic.Minus]";
    public static string Plus => "[Ic.Plus]";
    public static string Receipt => "[Ic.Receipt]";
    public static string Send => "[Ic.Send]";
}
