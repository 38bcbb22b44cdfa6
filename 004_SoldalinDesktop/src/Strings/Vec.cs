// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Vec
{
    public static string Display => "[Vec.Display]";
    public static string Invoice => "[Vec.Invoice]";
    public static string Minus => "[Vec.Minus]";
    public static string Plus => "[Vec.Plus]";
    public static string Scan => "[Vec.Scan]";
    public static string Tools => "[Vec.Tools]";
    public static string Trash => "[Vec.Trash]";
}
