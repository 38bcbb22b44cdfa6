// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Pal
{
    public static string AccentBright => "[Pal.AccentBright]";
    public static string Card => "[Pal.Card]";
    public static string CardTint => "[Pal.CardTint]";
    public static string Cream => "[Pal.Cream]";
    public static string Dim => "[Pal.Dim]";
    public static string Gold => "[Pal.Gold]";
    public static string GoldDeep => "[Pal.GoldDeep]";
    public static string Green => "[Pal.Green]";
    public static string Ink => "[Pal.Ink]";
    public static string Line => "[Pal.Line]";
    public static string LineStrong => "[Pal.LineStrong]";
    public static string Mint => "[Pal.Mint]";
    public static string Muted => "[Pal.Muted]";
    public static string Navy => "[Pal.Navy]";
    public static string Success => "[Pal.Success]";
    public static string Verified => "[Pal.Verified]";
    public static string Wash => "[Pal.Wash]";
}
