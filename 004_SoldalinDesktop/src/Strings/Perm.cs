// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Perm
{
    public static string ChartEdit => "[Perm.ChartEdit]";
    public static string EditCatalog => "[Perm.EditCatalog]";
    public static string Hints => "[Perm.Hints]";
    public static string PaymentRecord => "[Perm.PaymentRecord]";
    public static string PlanRemind => "[Perm.PlanRemind]";
    public static string ReportsRun => "[Perm.ReportsRun]";
    public static string SettingsManage => "[Perm.SettingsManage]";
    public static string TeamManage => "[Perm.TeamManage]";
}
