// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class UiUid
{
    public static string ChqNo => "[UiUid.ChqNo]";
    public static string ChqSayad => "[UiUid.ChqSayad]";
    public static string GrtAmt => "[UiUid.GrtAmt]";
}
