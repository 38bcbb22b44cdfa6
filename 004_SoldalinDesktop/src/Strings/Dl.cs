// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Dl
{
    public static string A() => "[Dl.A]";
    public static string B() => "[Dl.B]";
    public static string C() => "[Dl.C]";
    public static string D() => "[Dl.D]";
    public static string E() => "[Dl.E]";
    public static string F() => "[Dl.F]";
    public static string G() => "[Dl.G]";
    public static string H() => "[Dl.H]";
    public static string L() => "[Dl.L]";
    public static string M() => "[Dl.M]";
    public static string N() => "[Dl.N]";
    public static string O() => "[Dl.O]";
    public static string P() => "[Dl.P]";
    public static string Q() => "[Dl.Q]";
    public static string R() => "[Dl.R]";
    public static string S() => "[Dl.S]";
    public static string T() => "[Dl.T]";
    public static string U() => "[Dl.U]";
    public static string V() => "[Dl.V]";
    public static string W() => "[Dl.W]";
    public static string X() => "[Dl.X]";
    public static string Y() => "[Dl.Y]";
    public static string Z() => "[Dl.Z]";
}
