// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Inv
{
    public static string AutoBackup => "[Inv.AutoBackup]";
    public static string BackupAutoCloud => "[Inv.BackupAutoCloud]";
    public const string BackupAutoLabel = "[Inv.BackupAutoLabel]";
    public static string BackupFolder => "[Inv.BackupFolder]";
    public static string BackupFolderName => "[Inv.BackupFolderName]";
    public const string BackupManualLabel = "[Inv.BackupManualLabel]";
    public static string Clock => "[Inv.Clock]";
    public static string DatabaseSize => "[Inv.DatabaseSize]";
    public static string False => "[Inv.False]";
    public static string Key => "[Inv.Key]";
    public static string LegacyBackupFolder => "[Inv.LegacyBackupFolder]";
    public static string Row => "[Inv.Row]";
    public static string Success => "[Inv.Success]";
    public static string True => "[Inv.True]";
}
