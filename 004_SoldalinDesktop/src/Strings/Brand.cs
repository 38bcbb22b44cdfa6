// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Brand
{
    public static string BorderMuted => "[Brand.BorderMuted]";
    public static string BorderNeutral => "[Brand.BorderNeutral]";
    public static string GreyOchre => "[Brand.GreyOchre]";
    public static string Iron => "[Brand.Iron]";
    public static string Ochre => "[Brand.Ochre]";
    public static string Parchment => "[Brand.Parchment]";
    public static string ParchmentHazy => "[Brand.ParchmentHazy]";
    public static string Red => "[Brand.Red]";
    public static string RedInk => "[Brand.RedInk]";
    public static string RedWash => "[Brand.RedWash]";
    public static string Sage => "[Brand.Sage]";
    public static string SageWash => "[Brand.SageWash]";
    public static string Teal => "[Brand.Teal]";
    public static string ToolBackground => "[Brand.ToolBackground]";
    public static string WhiteTpl => "[Brand.WhiteTpl]";
}
