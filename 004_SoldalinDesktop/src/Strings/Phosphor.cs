// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Phosphor
{
    public static string ArrowsClockwise => "[Phosphor.ArrowsClockwise]";
    public static string ArrowSquareOut => "[Phosphor.ArrowSquareOut]";
    public static string Bell => "[Phosphor.Bell]";
    public static string ChatText => "[Phosphor.ChatText]";
    public static string CheckCircle => "[Phosphor.CheckCircle]";
    public static string Clock => "[Phosphor.Clock]";
    public static string Copy => "[Phosphor.Copy]";
    public static string Database => "[Phosphor.Database]";
    public static string FileArrowUp => "[Phosphor.FileArrowUp]";
    public static string Gift => "[Phosphor.Gift]";
    public static string Heart => "[Phosphor.Heart]";
    public static string Key => "[Phosphor.Key]";
    public static string LockSimple => "[Phosphor.LockSimple]";
    public static string Money => "[Phosphor.Money]";
    public static string Network => "[Phosphor.Network]";
    public static string Package => "[Phosphor.Package]";
    public static string PlugsConnected => "[Phosphor.PlugsConnected]";
    public static string Receipt => "[Phosphor.Receipt]";
    public static string SquaresFour => "[Phosphor.SquaresFour]";
    public static string Storefront => "[Phosphor.Storefront]";
    public static string Users => "[Phosphor.Users]";
    public static string Wallet => "[Phosphor.Wallet]";
    public static string WarningCircle => "[Phosphor.WarningCircle]";
    public static string X => "[Phosphor.X]";
}
