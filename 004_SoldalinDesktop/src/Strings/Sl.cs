// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Sl
{
    public static string Chosen => "[Sl.Chosen]";
    public static class DeviceProfit
    {
        public static class Col
        {
            public static string Cost => "[Sl.DeviceProfit.Col.Cost]";
            public static string Price => "[Sl.DeviceProfit.Col.Price]";
            public static string Profit => "[Sl.DeviceProfit.Col.Profit]";
            public static string Serial => "[Sl.DeviceProfit.Col.Serial]";
            public static string UnitEnd => "[Sl.DeviceProfit.Col.UnitEnd]";
        }
        public static string Unsold => "[Sl.DeviceProfit.Unsold]";
        public static string Used => "[Sl.DeviceProfit.Used]";
        public static string UsedBadge => "[Sl.DeviceProfit.UsedBadge]";
    }
    public static string OpenRow => "[Sl.OpenRow]";
    public static string Row => "[Sl.Row]";
}
