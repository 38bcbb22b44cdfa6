// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class K
{
    public static string Accent => "[K.Accent]";
    public static string AccentFaint => "[K.AccentFaint]";
    public static string Cream => "[K.Cream]";
    public static string DeskSoft => "[K.DeskSoft]";
    public static string Line => "[K.Line]";
    public static string LineSoft => "[K.LineSoft]";
    public static string LineStrong => "[K.LineStrong]";
    public static string Money => "[K.Money]";
    public static string Muted => "[K.Muted]";
    public static string Ok => "[K.Ok]";
}
