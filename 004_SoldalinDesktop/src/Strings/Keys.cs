// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Keys
{
    public static string Ctrl => "[Keys.Ctrl]";
    public static string Delete => "[Keys.Delete]";
    public static string DeleteFa => "[Keys.DeleteFa]";
    public static string New => "[Keys.New]";
    public static string Save => "[Keys.Save]";
}
