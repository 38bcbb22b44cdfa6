// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Icon
{
    public static string Check => "[Icon.Check]";
    public static string Clock => "[Icon.Clock]";
    public static string Dismiss => "[Icon.Dismiss]";
    public static string Download => "[Icon.Download]";
    public static string List => "[Icon.List]";
    public static string NewKey => "[Icon.NewKey]";
    public static string Plus => "[Icon.Plus]";
    public static string Print => "[Icon.Print]";
    public static string Return => "[Icon.Return]";
    public static string Settings => "[Icon.Settings]";
    public static string Shield => "[Icon.Shield]";
    public static string Sync => "[Icon.Sync]";
    public static string Versions => "[Icon.Versions]";
    public static string Warn => "[Icon.Warn]";
    public static string Warning => "[Icon.Warning]";
    public static string Web => "[Icon.Web]";
}
