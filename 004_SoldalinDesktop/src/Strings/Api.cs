// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Api
{
    public static string Accounts => "[Api.Accounts]";
    public static string Persons => "[Api.Persons]";
    public static string TransportRounds => "[Api.TransportRounds]";
    public static string Vehicles => "[Api.Vehicles]";
}
