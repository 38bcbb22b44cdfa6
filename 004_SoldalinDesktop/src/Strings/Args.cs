// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Args
{
    public static string All => "[Args.All]";
    public static string Enter => "[Args.Enter]";
    public static string Item => "[Args.Item]";
    public static string LastMoved => "[Args.LastMoved]";
    public static string List => "[Args.List]";
    public static string Of => "[Args.Of]";
    public static string Open => "[Args.Open]";
    public static string Read => "[Args.Read]";
    public static string Register => "[Args.Register]";
    public static string Search => "[Args.Search]";
    public static string Serial => "[Args.Serial]";
    public static string SerialNumber => "[Args.SerialNumber]";
    public static string State => "[Args.State]";
    public static string Total => "[Args.Total]";
    public static string Warehouse => "[Args.Warehouse]";
}
