// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class GuildKeys
{
    public static string Computer => "[GuildKeys.Computer]";
    public static string ItServices => "[GuildKeys.ItServices]";
    public static string Mobile => "[GuildKeys.Mobile]";
    public static string Optics => "[GuildKeys.Optics]";
    public static string Repair => "[GuildKeys.Repair]";
    public static string Services => "[GuildKeys.Services]";
}
