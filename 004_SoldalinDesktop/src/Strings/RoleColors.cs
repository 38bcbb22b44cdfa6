// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class RoleColors
{
    public static string Accent => "[RoleColors.Accent]";
    public static string Bad => "[RoleColors.Bad]";
    public static string Ok => "[RoleColors.Ok]";
    public static string Warn => "[RoleColors.Warn]";
}
