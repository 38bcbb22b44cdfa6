// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Icons
{
    public static string Archive => "[Icons.Archive]";
    public static string ArrowD => "[Icons.ArrowD]";
    public static string ArrowU => "[Icons.ArrowU]";
    public static string Check => "[Icons.Check]";
    public static string Fingerprint => "[Icons.Fingerprint]";
    public static string Inbox => "[Icons.Inbox]";
    public static string NextDay => "[Icons.NextDay]";
    public static string Plus => "[Icons.Plus]";
    public static string PrevDay => "[Icons.PrevDay]";
    public static string Receive => "[Icons.Receive]";
    public static string Remove => "[Icons.Remove]";
    public static string Search => "[Icons.Search]";
    public static string Transfer => "[Icons.Transfer]";
}
