// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Factory
{
    public static class Icons
    {
        public static string CloudDownload => "[Factory.Icons.CloudDownload]";
        public static string CloudUpload => "[Factory.Icons.CloudUpload]";
        public static string Delete => "[Factory.Icons.Delete]";
        public static string FileCheck => "[Factory.Icons.FileCheck]";
        public static string FilePlus => "[Factory.Icons.FilePlus]";
        public static string FileUp => "[Factory.Icons.FileUp]";
        public static string FileX => "[Factory.Icons.FileX]";
        public static string FolderOpen => "[Factory.Icons.FolderOpen]";
        public static string Lock => "[Factory.Icons.Lock]";
        public static string Pencil => "[Factory.Icons.Pencil]";
        public static string RotateCcw => "[Factory.Icons.RotateCcw]";
        public static string ShieldCheck => "[Factory.Icons.ShieldCheck]";
    }
}
