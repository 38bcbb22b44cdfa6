// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

/// <summary>
/// Every member here is a get-only property whose body is a string literal, so nothing can assign
/// it and each read returns the same interned string. The text is "[Labels." plus the member name
/// plus "]", so BackupNow reads "[Labels.BackupNow]".
/// </summary>
internal static class Labels
{
    public static string BackupAutoCloud => "[Labels.BackupAutoCloud]";
    public static string BackupAutoOff => "[Labels.BackupAutoOff]";
    public static string BackupAutoOn => "[Labels.BackupAutoOn]";
    public static string BackupChange => "[Labels.BackupChange]";
    public static string BackupCloudColumn => "[Labels.BackupCloudColumn]";
    public static string BackupDate => "[Labels.BackupDate]";
    /// <summary>
    /// BackupDeleteFile and BackupDeleteFileTail are separate members and neither literal holds a
    /// space, so joining them directly gives
    /// "[Labels.BackupDeleteFile][Labels.BackupDeleteFileTail]".
    /// </summary>
    public static string BackupDeleteFile => "[Labels.BackupDeleteFile]";
    public static string BackupDeleteFileTail => "[Labels.BackupDeleteFileTail]";
    public static string BackupEmpty => "[Labels.BackupEmpty]";
    public static string BackupFileFilter => "[Labels.BackupFileFilter]";
    public static string BackupFolder => "[Labels.BackupFolder]";
    public static string BackupHint => "[Labels.BackupHint]";
    public static string BackupLabel => "[Labels.BackupLabel]";
    public static string BackupLastWas => "[Labels.BackupLastWas]";
    public static string BackupManual => "[Labels.BackupManual]";
    public static string BackupManualFile => "[Labels.BackupManualFile]";
    public static string BackupNav => "[Labels.BackupNav]";
    public static string BackupNone => "[Labels.BackupNone]";
    public static string BackupNotEncrypted => "[Labels.BackupNotEncrypted]";
    public static string BackupNow => "[Labels.BackupNow]";
    public static string BackupOpen => "[Labels.BackupOpen]";
    public static string BackupOpenAction => "[Labels.BackupOpenAction]";
    public static string BackupPassword => "[Labels.BackupPassword]";
    public static string BackupPasswordTitle => "[Labels.BackupPasswordTitle]";
    public static string BackupPath => "[Labels.BackupPath]";
    public static string BackupPick => "[Labels.BackupPick]";
    public static string BackupRestore => "[Labels.BackupRestore]";
    public static string BackupRestored => "[Labels.BackupRestored]";
    public static string BackupRestoreWarning => "[Labels.BackupRestoreWarning]";
    public static string BackupSecure => "[Labels.BackupSecure]";
    public static string BackupSecureToggle => "[Labels.BackupSecureToggle]";
    /// <summary>
    /// BackupSize and BackupTotal hold no number. Any size must be joined on by the caller.
    /// </summary>
    public static string BackupSize => "[Labels.BackupSize]";
    public static string BackupTotal => "[Labels.BackupTotal]";
    public static string BackupUploadAction => "[Labels.BackupUploadAction]";
    public static string BackupUploadCloud => "[Labels.BackupUploadCloud]";
    public static string BackupUsed => "[Labels.BackupUsed]";
    public static string BackupUsedTail => "[Labels.BackupUsedTail]";
    public static string CloudDevice => "[Labels.CloudDevice]";
    public static string CloudDownloadRestore => "[Labels.CloudDownloadRestore]";
    public static string CloudRestore => "[Labels.CloudRestore]";
    public static string CloudSep => "[Labels.CloudSep]";
    public static string Delete => "[Labels.Delete]";
    /// <summary>
    /// Kilobyte and Megabyte are bare unit text with no value or spacing. For example, 2 + " " +
    /// Megabyte gives "2 [Labels.Megabyte]", and without the added space the result is
    /// "2[Labels.Megabyte]".
    /// </summary>
    public static string Kilobyte => "[Labels.Kilobyte]";
    public static string Kind => "[Labels.Kind]";
    public static string Megabyte => "[Labels.Megabyte]";
    public static string No => "[Labels.No]";
    public static string Password => "[Labels.Password]";
    /// <summary>
    /// TimeSeparator is a whole multi-character string, "[Labels.TimeSeparator]", not a single
    /// char. Splitting or joining on it uses that entire literal as the delimiter.
    /// </summary>
    public static string TimeSeparator => "[Labels.TimeSeparator]";
    /// <summary>
    /// Unknown is fixed text like the rest. It is not produced from any missing value, so it reads
    /// the same wherever it is used.
    /// </summary>
    public static string Unknown => "[Labels.Unknown]";
    /// <summary>
    /// Yes and No are independent literals, so Yes never equals No. A stored answer compared with
    /// either is compared against the full bracketed text.
    /// </summary>
    public static string Yes => "[Labels.Yes]";
}
