// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Palette
{
    public static string Accent => "[Palette.Accent]";
    public static string AccentHot => "[Palette.AccentHot]";
    public static string AccentSoft => "[Palette.AccentSoft]";
    public static string CheckOk => "[Palette.CheckOk]";
    public static string Danger => "[Palette.Danger]";
    public static string Field => "[Palette.Field]";
    public static string Frame => "[Palette.Frame]";
    public static string Ghost => "[Palette.Ghost]";
    public static string Ink => "[Palette.Ink]";
    public static string Line => "[Palette.Line]";
    public static string Muted => "[Palette.Muted]";
    public static string Panel => "[Palette.Panel]";
    public static string Panel2 => "[Palette.Panel2]";
    public static string PanelMuted => "[Palette.PanelMuted]";
    public static string Paper => "[Palette.Paper]";
    public static string Stroke => "[Palette.Stroke]";
    public static string Stroke2 => "[Palette.Stroke2]";
    public static string Subtle => "[Palette.Subtle]";
}
