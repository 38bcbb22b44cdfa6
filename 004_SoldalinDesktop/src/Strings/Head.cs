// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Head
{
    public static string Date => "[Head.Date]";
    public static string DeviceCost => "[Head.DeviceCost]";
    public static string DeviceMargin => "[Head.DeviceMargin]";
    public static string DevicePrice => "[Head.DevicePrice]";
    public static string Item => "[Head.Item]";
    public static string PartyColumn => "[Head.PartyColumn]";
    public static string ProductProfit => "[Head.ProductProfit]";
    public static string Profit => "[Head.Profit]";
    public static string Serial => "[Head.Serial]";
}
