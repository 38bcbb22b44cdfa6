// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Product
{
    public static class Actions
    {
        public static string Done => "[Product.Actions.Done]";
        public static string Log => "[Product.Actions.Log]";
        public static string Record => "[Product.Actions.Record]";
        public static string Save => "[Product.Actions.Save]";
        public static string Sell => "[Product.Actions.Sell]";
        public static string Skip => "[Product.Actions.Skip]";
    }
    public static class Modules
    {
        public static string Routes => "[Product.Modules.Routes]";
    }
}
