// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Catalog
{
    public const string Body = "[Catalog.Body]";
    public static string Default => "[Catalog.Default]";
    public const string Kind = "[Catalog.Kind]";
    public const string Name = "[Catalog.Name]";
    public static string Template => "[Catalog.Template]";
    public const string TemplateCode = "[Catalog.TemplateCode]";
}
