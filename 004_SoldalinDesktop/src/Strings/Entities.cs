// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Entities
{
    public static string BankAccount => "[Entities.BankAccount]";
    public static string Branch => "[Entities.Branch]";
    public static string Brand => "[Entities.Brand]";
    public static string Bundle => "[Entities.Bundle]";
    public static string Category => "[Entities.Category]";
    public static string ChequeBook => "[Entities.ChequeBook]";
    public static string CostCenter => "[Entities.CostCenter]";
    public static string Employee => "[Entities.Employee]";
    public static string GoldItem => "[Entities.GoldItem]";
    public static string KindColumn => "[Entities.KindColumn]";
    public static string Party => "[Entities.Party]";
    public static string Product => "[Entities.Product]";
    public static string SupplierKind => "[Entities.SupplierKind]";
    public static string Table => "[Entities.Table]";
    public static string Technician => "[Entities.Technician]";
    public static string Unit => "[Entities.Unit]";
    public static string Vehicle => "[Entities.Vehicle]";
    public static string Warehouse => "[Entities.Warehouse]";
}
