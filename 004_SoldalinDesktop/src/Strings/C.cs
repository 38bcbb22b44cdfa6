// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class C
{
    public static string Blue => "[C.Blue]";
    public static string BlueBack => "[C.BlueBack]";
    public static string Body => "[C.Body]";
    public static string Canvas => "[C.Canvas]";
    public static string Card => "[C.Card]";
    public static string Cross => "[C.Cross]";
    public static string Divider => "[C.Divider]";
    public static string Green => "[C.Green]";
    public static string Id => "[C.Id]";
    public static string Ink => "[C.Ink]";
    public static string InkFaint => "[C.InkFaint]";
    public static string Line => "[C.Line]";
    public static string LineFaint => "[C.LineFaint]";
    public static string LineSoft => "[C.LineSoft]";
    public static string Muted => "[C.Muted]";
    public static string Orange => "[C.Orange]";
    public static string Renew => "[C.Renew]";
    public static string S(string key) => "[C.S]";
    public static string SurfaceMuted => "[C.SurfaceMuted]";
    public static string SurfaceSoft => "[C.SurfaceSoft]";
    public static string TextLight => "[C.TextLight]";
    public static string Tick => "[C.Tick]";
    public static string White => "[C.White]";
}
