// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Each member returns "[Operations." plus its own name plus "]". The 26 values are therefore
/// pairwise distinct and can key a HashSet&lt;string&gt; or dictionary without collisions.
/// </summary>
internal static class Operations
{
    public static string Accounting => "[Operations.Accounting]";
    public static string AccountingSetup => "[Operations.AccountingSetup]";
    /// <summary>
    /// Names shared with other holders stay separate. Operations.Assets is "[Operations.Assets]"
    /// while ModuleCodes.Assets is "[ModuleCodes.Assets]", so ordinal equality between them is
    /// false.
    /// </summary>
    public static string Assets => "[Operations.Assets]";
    public static string Backup => "[Operations.Backup]";
    public static string Branches => "[Operations.Branches]";
    public static string Cheques => "[Operations.Cheques]";
    public static string FiscalYears => "[Operations.FiscalYears]";
    public static string GoldSales => "[Operations.GoldSales]";
    public static string Hr => "[Operations.Hr]";
    public static string Import => "[Operations.Import]";
    public static string Installments => "[Operations.Installments]";
    public static string Inventory => "[Operations.Inventory]";
    public static string Parties => "[Operations.Parties]";
    public static string Pos => "[Operations.Pos]";
    public static string Prescriptions => "[Operations.Prescriptions]";
    public static string PriceEdit => "[Operations.PriceEdit]";
    public static string ReportsView => "[Operations.ReportsView]";
    public static string SalesCreate => "[Operations.SalesCreate]";
    public static string Service => "[Operations.Service]";
    /// <summary>
    /// Settings here differs from Icon.Settings, and Pos differs from ModuleCodes.Pos, because the
    /// holder name is part of each string.
    /// </summary>
    public static string Settings => "[Operations.Settings]";
    public static string StockMoves => "[Operations.StockMoves]";
    public static string SyncView => "[Operations.SyncView]";
    public static string Tax => "[Operations.Tax]";
    public static string Treasury => "[Operations.Treasury]";
    public static string Users => "[Operations.Users]";
    public static string Warehouse => "[Operations.Warehouse]";
}
