// Generated from the desktop's call sites: these members of Shortcuts are called and no file declared them.
// Their text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

public static partial class Shortcuts
{
    public static string Accept => "[Shortcuts.Accept]";
    public static string Save => "[Shortcuts.Save]";
    public static string RefreshRecords => "[Shortcuts.RefreshRecords]";
    public static string OpenHint => "[Shortcuts.OpenHint]";
    public static string ListNewHint => "[Shortcuts.ListNewHint]";
}
