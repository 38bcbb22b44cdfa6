// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Tokens
{
    public static string AccentTintBorder => "[Tokens.AccentTintBorder]";
    public static string ControlFill => "[Tokens.ControlFill]";
    public static string Hairline => "[Tokens.Hairline]";
    public static string Ink => "[Tokens.Ink]";
    public static string Ink2 => "[Tokens.Ink2]";
    public static string Ink3 => "[Tokens.Ink3]";
    public static string Label => "[Tokens.Label]";
    public static string Surface => "[Tokens.Surface]";
}
