/*
 * Turns build stages into Persian display names and stores spec lines as one string of label:value
 * pairs joined by '|', which Read splits back apart.
 */
using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// نام مراحل ساخت، و نوشتن و خواندنِ ردیف‌های مشخصات به‌شکلِ «برچسب:مقدار» با جداکنندهٔ «|».
/// </summary>
public static class BuildStages
{
    public static string Name(BuildStage s) => s switch
    {
        BuildStage.Registered => "ثبت‌شده",
        BuildStage.Workshop => "در جریان ساخت",
        BuildStage.Finishing => "ساخت پایان یافته",
        BuildStage.Ready => "نصب شده",
        BuildStage.Delivered => "تحویل شده",
        _ => "مرحلهٔ ناشناخته",
    };

    /// <summary>
    /// Blank pairs are dropped, and the label loses both '|' and ':' while the value keeps ':';
    /// label "a:b" with value "c:d" writes "ab:c:d".
    /// </summary>
    public static string Write(IEnumerable<SpecLine> specs) =>
        string.Join('|', specs.Where(s => s.Label.Trim().Length > 0 && s.Value.Trim().Length > 0)
            .Select(s => PersianText.Normalize(s.Label).Trim().Replace("|", "").Replace(":", "") + ":"
                       + PersianText.Normalize(s.Value).Trim().Replace("|", "")));

    /// <summary>
    /// Splitting only at the first colon restores ("ab", "c:d"), and a segment with no colon gets
    /// an empty value.
    /// </summary>
    public static List<SpecLine> Read(string text) =>
        [.. text.Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split(':', 2))
            .Select(p => new SpecLine(p[0], p.Length > 1 ? p[1] : ""))];
}
