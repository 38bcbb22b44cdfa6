// Text holders the report pieces read and no file declares; their text is not in this repository,
// so each member gives a marker that names it (shared/strings.md).
namespace Soldalin.App.Reports;

/// <summary>
/// Every member in these holders is a static get-only property that returns a fixed literal, so a
/// read keeps no state and always gives the same text; being properties rather than constants, they
/// cannot serve as attribute arguments or switch case labels.
/// </summary>
internal static class FaReport
{
    public static string kcTitle => "[FaReport.kcTitle]";
}

/// <summary>
/// Keys sorts its members into nested classes, and each marker spells the full nested path, so
/// Keys.Invoices.Editor gives "[Keys.Invoices.Editor]" rather than just "[Editor]".
/// </summary>
internal static class Keys
{
    public static string From => "[Keys.From]";
    public static string To => "[Keys.To]";
    internal static class Invoices
    {
        public static string Editor => "[Keys.Invoices.Editor]";
    }
    internal static class Parties
    {
        public static string Codes => "[Keys.Parties.Codes]";
    }
    /// <summary>
    /// Keys.Report holds eight members, more than any other Keys group, and the five Bucket members
    /// each give a distinct marker, so reports that show them side by side can still tell them
    /// apart.
    /// </summary>
    internal static class Report
    {
        public static string AsOf => "[Keys.Report.AsOf]";
        public static string BoldTotal => "[Keys.Report.BoldTotal]";
        public static string Bucket30 => "[Keys.Report.Bucket30]";
        public static string Bucket60 => "[Keys.Report.Bucket60]";
        public static string Bucket90 => "[Keys.Report.Bucket90]";
        public static string BucketCurrent => "[Keys.Report.BucketCurrent]";
        public static string BucketOver => "[Keys.Report.BucketOver]";
        public static string ReceivablesTitle => "[Keys.Report.ReceivablesTitle]";
    }
}

internal static class ReportCatalog
{
    public static string BudgetPerCostCenter => "[ReportCatalog.BudgetPerCostCenter]";
    public static string OnHandCheques => "[ReportCatalog.OnHandCheques]";
}

internal static class ReportUi
{
    public static string ItemCardTitle => "[ReportUi.ItemCardTitle]";
    public static string OpeningBalance => "[ReportUi.OpeningBalance]";
    public static string SerialNumbersTitle => "[ReportUi.SerialNumbersTitle]";
    /// <summary>
    /// Col nests one marker per column name; a member added here should follow the same pattern,
    /// "[ReportUi.Col." plus its name plus "]", to keep markers unique across holders.
    /// </summary>
    internal static class Col
    {
        public static string Date => "[ReportUi.Col.Date]";
        public static string Document => "[ReportUi.Col.Document]";
        public static string Item => "[ReportUi.Col.Item]";
        public static string QtyIn => "[ReportUi.Col.QtyIn]";
        public static string QtyOut => "[ReportUi.Col.QtyOut]";
        public static string QtyRunning => "[ReportUi.Col.QtyRunning]";
        public static string Serial => "[ReportUi.Col.Serial]";
        public static string Status => "[ReportUi.Col.Status]";
        public static string Type => "[ReportUi.Col.Type]";
        public static string ValueIn => "[ReportUi.Col.ValueIn]";
        public static string ValueOut => "[ReportUi.Col.ValueOut]";
        public static string ValueRunning => "[ReportUi.Col.ValueRunning]";
    }
}

/// <summary>
/// Each marker names its own holder, so SharedText.DInvoiceNoShort and Strings.InvoiceNumber give
/// different markers.
/// </summary>
internal static class SharedText
{
    public static string DInvoiceNoShort => "[SharedText.DInvoiceNoShort]";
    public static string DMovementDate => "[SharedText.DMovementDate]";
}

/// <summary>
/// Strings is the largest holder, with eighteen members, all reachable only inside this assembly
/// because the class is internal.
/// </summary>
internal static class Strings
{
    public static string AccountName => "[Strings.AccountName]";
    public static string CostOfSales => "[Strings.CostOfSales]";
    public static string DocumentType => "[Strings.DocumentType]";
    public static string DueDate => "[Strings.DueDate]";
    public static string Expense => "[Strings.Expense]";
    public static string GrossProfit => "[Strings.GrossProfit]";
    public static string IncomeStatementName => "[Strings.IncomeStatementName]";
    public static string InvoiceNumber => "[Strings.InvoiceNumber]";
    public static string NetProfit => "[Strings.NetProfit]";
    public static string Outstanding => "[Strings.Outstanding]";
    public static string OverdueDays => "[Strings.OverdueDays]";
    public static string OverdueIssuedName => "[Strings.OverdueIssuedName]";
    public static string Partner => "[Strings.Partner]";
    public static string PartnerCode => "[Strings.PartnerCode]";
    public static string Revenue => "[Strings.Revenue]";
    public static string SnapshotDate => "[Strings.SnapshotDate]";
    public static string TotalResult => "[Strings.TotalResult]";
    public static string UpcomingDueName => "[Strings.UpcomingDueName]";
}
