// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Semantic
{
    public static string Danger => "[Semantic.Danger]";
    public static string Grayish => "[Semantic.Grayish]";
    public static string Ink => "[Semantic.Ink]";
    public static string OnPrimary => "[Semantic.OnPrimary]";
    public static string Primary => "[Semantic.Primary]";
    public static string Warn => "[Semantic.Warn]";
    public static string WarnBg => "[Semantic.WarnBg]";
}
