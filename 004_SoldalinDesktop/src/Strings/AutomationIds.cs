// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class AutomationIds
{
    public static string PrescriptionLineCovered => "[AutomationIds.PrescriptionLineCovered]";
    public static string PrescriptionLineDose => "[AutomationIds.PrescriptionLineDose]";
    public static string PrescriptionLineItem => "[AutomationIds.PrescriptionLineItem]";
    public static string PrescriptionLinePrice => "[AutomationIds.PrescriptionLinePrice]";
    public static string PrescriptionLineQuantity => "[AutomationIds.PrescriptionLineQuantity]";
    public static string PrescriptionScreenDiagnosisBox => "[AutomationIds.PrescriptionScreenDiagnosisBox]";
    public static string PrescriptionScreenInsurerShareBox => "[AutomationIds.PrescriptionScreenInsurerShareBox]";
    public static string PrescriptionScreenLine => "[AutomationIds.PrescriptionScreenLine]";
    public static string PrescriptionScreenNationalIdBox => "[AutomationIds.PrescriptionScreenNationalIdBox]";
    public static string PrescriptionScreenPayable => "[AutomationIds.PrescriptionScreenPayable]";
    public static string PrescriptionScreenPrescriberLookup => "[AutomationIds.PrescriptionScreenPrescriberLookup]";
    public static string PrescriptionScreenSaveButton => "[AutomationIds.PrescriptionScreenSaveButton]";
    public static string PrescriptionScreenTreatmentBox => "[AutomationIds.PrescriptionScreenTreatmentBox]";
}
