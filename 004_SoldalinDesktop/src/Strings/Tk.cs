// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Tk
{
    public static string Accent => "[Tk.Accent]";
    public static string AlertSoft => "[Tk.AlertSoft]";
    public static string Bad => "[Tk.Bad]";
    public static string BgCard => "[Tk.BgCard]";
    public static string Faint => "[Tk.Faint]";
    public static string HairlineSoft => "[Tk.HairlineSoft]";
    public static string Ink => "[Tk.Ink]";
    public static string LineSoft => "[Tk.LineSoft]";
    public static string Muted => "[Tk.Muted]";
    public static string Neutral => "[Tk.Neutral]";
    public static string Ok => "[Tk.Ok]";
    public static string OkInk => "[Tk.OkInk]";
    public static string Parchment => "[Tk.Parchment]";
    public static string Primary => "[Tk.Primary]";
    public static string Rule => "[Tk.Rule]";
}
