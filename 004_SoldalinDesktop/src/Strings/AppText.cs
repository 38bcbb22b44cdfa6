// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class AppText
{
    public const string ChequeNotifyActionOpenCheques = "[AppText.ChequeNotifyActionOpenCheques]";
    public static string ChequeNotifyCategoryNotReadable => "[AppText.ChequeNotifyCategoryNotReadable]";
    public static string InvoiceInvoicesListAllRows => "[AppText.InvoiceInvoicesListAllRows]";
    public static string MsgsEmpty => "[AppText.MsgsEmpty]";
    public const string PeriodNotificationMessagePaymentPromised = "[AppText.PeriodNotificationMessagePaymentPromised]";
    public const string PettyCashTransactionFormTitleEdit = "[AppText.PettyCashTransactionFormTitleEdit]";
    public const string ProductTypeProduct = "[AppText.ProductTypeProduct]";
    public const string ReceptionFinancialTitleCreate = "[AppText.ReceptionFinancialTitleCreate]";
    public const string SaleTransferTaxExemptionCloud = "[AppText.SaleTransferTaxExemptionCloud]";
    public const string SidebarTaxTooltip = "[AppText.SidebarTaxTooltip]";
    public static string TextChequesNotificationsMarkAllAsRead => "[AppText.TextChequesNotificationsMarkAllAsRead]";
    public static string TextChequesNotOpened => "[AppText.TextChequesNotOpened]";
    public const string TextGiftCertificateAdd = "[AppText.TextGiftCertificateAdd]";
    public static string TextNumberedCancel => "[AppText.TextNumberedCancel]";
    public static string TextNumberedReFollowUp => "[AppText.TextNumberedReFollowUp]";
    public const string TextPaymentPromised = "[AppText.TextPaymentPromised]";
}
