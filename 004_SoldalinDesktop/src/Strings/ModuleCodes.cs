// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class ModuleCodes
{
    public static string AdvancedInventory => "[ModuleCodes.AdvancedInventory]";
    public static string Assets => "[ModuleCodes.Assets]";
    public static string Cheques => "[ModuleCodes.Cheques]";
    public static string Distribution => "[ModuleCodes.Distribution]";
    public static string Gold => "[ModuleCodes.Gold]";
    public static string Installments => "[ModuleCodes.Installments]";
    public static string Lan => "[ModuleCodes.Lan]";
    public static string MultiWarehouse => "[ModuleCodes.MultiWarehouse]";
    public static string OnlineStore => "[ModuleCodes.OnlineStore]";
    public static string Payroll => "[ModuleCodes.Payroll]";
    public static string Pharmacy => "[ModuleCodes.Pharmacy]";
    public static string Pos => "[ModuleCodes.Pos]";
    public static string Restaurant => "[ModuleCodes.Restaurant]";
    public static string Serials => "[ModuleCodes.Serials]";
    public static string Service => "[ModuleCodes.Service]";
    public static string Sync => "[ModuleCodes.Sync]";
    public static string Tax => "[ModuleCodes.Tax]";
}
