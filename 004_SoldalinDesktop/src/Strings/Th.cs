// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Th
{
    public static string Accent => "[Th.Accent]";
    public static string Border => "[Th.Border]";
    public static string BorderOnDark => "[Th.BorderOnDark]";
    public static string Ink => "[Th.Ink]";
    public static string InkFaint => "[Th.InkFaint]";
    public static string InkMuted => "[Th.InkMuted]";
    public static string InkSecond => "[Th.InkSecond]";
    public static string LineStrong => "[Th.LineStrong]";
    public static string Negative => "[Th.Negative]";
    public static string NegativeWash => "[Th.NegativeWash]";
    public static string Profit => "[Th.Profit]";
    public static string ProfitWash => "[Th.ProfitWash]";
    public static string SurfaceHover => "[Th.SurfaceHover]";
    public static string Warn => "[Th.Warn]";
}
