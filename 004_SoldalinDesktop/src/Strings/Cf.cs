// Generated from the desktop's call sites: this holder is called and no file declared it.
// Its text is not in this repository, so every member gives a marker that names it.
namespace Soldalin.Desktop;

internal static class Cf
{
    public static string Active => "[Cf.Active]";
    public static string Id => "[Cf.Id]";
    public static string Key => "[Cf.Key]";
    public static string Name => "[Cf.Name]";
    public static string Options => "[Cf.Options]";
    public static string Order => "[Cf.Order]";
    public static string Required => "[Cf.Required]";
    public static string Set => "[Cf.Set]";
    public static string Type => "[Cf.Type]";
}
