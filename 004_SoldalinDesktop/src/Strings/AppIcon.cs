// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class AppIcon
{
    public static string Activate => "[AppIcon.Activate]";
    public static string Bell => "[AppIcon.Bell]";
    public static string Close => "[AppIcon.Close]";
    public static string Key => "[AppIcon.Key]";
    public static string Lock => "[AppIcon.Lock]";
    public static string Search => "[AppIcon.Search]";
    public static string User => "[AppIcon.User]";
    public static string Warning => "[AppIcon.Warning]";
}
