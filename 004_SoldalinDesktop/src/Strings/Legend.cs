// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Legend
{
    public static string Alt_F4 => "[Legend.Alt_F4]";
    public static string Escape => "[Legend.Escape]";
    public static string F4 => "[Legend.F4]";
    public static string Mod_Separator => "[Legend.Mod_Separator]";
    public static string Not_set => "[Legend.Not_set]";
    public static string Word(string part) => "[Legend.Word]";
}
