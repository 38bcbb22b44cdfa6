// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Ico
{
    public static string Arrow => "[Ico.Arrow]";
    public static string Calendar => "[Ico.Calendar]";
    public static string Check => "[Ico.Check]";
    public static string List => "[Ico.List]";
    public static string Mirror => "[Ico.Mirror]";
    public static string Number => "[Ico.Number]";
    public static string Tag => "[Ico.Tag]";
}
