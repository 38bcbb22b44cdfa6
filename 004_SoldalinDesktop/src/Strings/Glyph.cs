// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Glyph
{
    public static string Check => "[Glyph.Check]";
    public static string Pencil => "[Glyph.Pencil]";
    public static string Plus => "[Glyph.Plus]";
    public static string ShieldUser => "[Glyph.ShieldUser]";
    public static string Trash => "[Glyph.Trash]";
}
