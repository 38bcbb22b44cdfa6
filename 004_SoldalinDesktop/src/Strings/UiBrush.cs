// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class UiBrush
{
    public static string Accent => "[UiBrush.Accent]";
    public static string AccentWash => "[UiBrush.AccentWash]";
    public static string Alarm => "[UiBrush.Alarm]";
    public static string AlarmWash => "[UiBrush.AlarmWash]";
    public static string Control => "[UiBrush.Control]";
    public static string Divider => "[UiBrush.Divider]";
    public static string Due => "[UiBrush.Due]";
    public static string DueWash => "[UiBrush.DueWash]";
    public static string Indigo => "[UiBrush.Indigo]";
    public static string IndigoWash => "[UiBrush.IndigoWash]";
    public static string Ink => "[UiBrush.Ink]";
    public static string Inset => "[UiBrush.Inset]";
    public static string Keycap => "[UiBrush.Keycap]";
    public static string Mint => "[UiBrush.Mint]";
    public static string Muted => "[UiBrush.Muted]";
    public static string Surface => "[UiBrush.Surface]";
    public static string Track => "[UiBrush.Track]";
}
