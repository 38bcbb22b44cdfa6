/*
 * Maps account codes, names and category text onto fixed labels used by the report services. It
 * also scores a JSON attribute object's "val_" fields into a Compliance result and rounds money to
 * two places. The methods share no state, and each check returns on its first match.
 */
namespace Soldalin.App.Services.Financial;

/// <summary>
/// Internal helpers shared between the balance sheet, income statement and
/// compliance services in this namespace.
/// </summary>
internal static class FinancialReportHelpers
{
    /// <summary>
    /// Only levels 1 and 2 get their own labels. Every other value, including 0 or negatives, falls
    /// to the third label.
    /// </summary>
    internal static string LevelLabel(int level) => level switch
    {
        1 => "کل",
        2 => "معین",
        _ => "تفصیلی"
    };

    internal static string ExpenseCategory(string? code, string? name)
    {
        // A null code leaves a leading space, so the anchored code regexes below can then never
        // match.
        var text = $"{code} {name}";
        // Checks run in order and the first hit wins. For example, code "641" matches ^64 here and
        // returns input-goods before the capital "^64…" list is tried.
        if (System.Text.RegularExpressions.Regex.IsMatch(text, "^(54|64)") || text.Contains("هزینه") || text.Contains("حقوق") || text.Contains("دستمزد") || text.Contains("مالیات"))
            return "input-goods";
        if (text.Contains("خدمت") || text.Contains("پشتیبانی") || text.Contains("اشتراک") || text.Contains("نگهداری") || text.Contains("فرهنگی"))
            return "input-service";
        // The prefix test is unbounded, so "1510" and "15199" both count as 151.
        if (System.Text.RegularExpressions.Regex.IsMatch(text, "^(151|161|166|171|61|66|72|73)") || text.Contains("دارایی") || text.Contains("ساختمان") || text.Contains("ماشین") || text.Contains("تجهیزات") || text.Contains("موجودی کالا"))
            return "capital-goods";
        return "mixed";
    }

    internal static string? Classify(string? category)
    {
        var c = (category ?? "").Trim().ToLowerInvariant();
        // Placeholder strings are treated like an absent category.
        if (c is "" or "null" or "undefined") return null;
        // Balance terms are tested before profit-and-loss terms, so text containing both yields
        // "balance".
        if (c.Contains("دارایی") || c.Contains("جاری") || c.Contains("اموال") || c.Contains("تجهیزات") || c.Contains("بدهی") || c.Contains("سرمایه") || c.Contains("خزانه")) return "balance";
        if (c.Contains("درآمد") || c.Contains("فروش") || c.Contains("هزینه") || c.Contains("صادرات")) return "profit_loss";
        return null;
    }

    internal readonly record struct Compliance(string Type, int Point, string? Label);

    /// <summary>
    /// Throws if attrs is not a JSON object. Only properties whose names start with "val_" are
    /// scored.
    /// </summary>
    internal static Compliance Analyze(System.Text.Json.JsonElement attrs)
    {
        bool hasAny = false, missing = false;
        int? valPoint = null;
        string? label = null;
        foreach (var prop in attrs.EnumerateObject())
        {
            if (!prop.Name.StartsWith("val_")) continue;
            hasAny = true;
            string raw;
            // A number, null or other non-string value counts as missing.
            if (prop.Value.ValueKind == System.Text.Json.JsonValueKind.String) raw = prop.Value.GetString() ?? "";
            else { missing = true; continue; }
            var s = raw.Trim().ToLowerInvariant();
            if (s is "" or "null" or "undefined") { missing = true; continue; }
            // Each recognised status overwrites the previous one, so the last val_ property
            // decides the point.
            if (s.Contains("حال تحقق") || s.Contains("در حال")) { valPoint = 1; label = null; }
            else if (s.Contains("تأیید")) { valPoint = 2; label = null; }
            else if (s.Contains("سبز") || s.Contains("ثبت")) { valPoint = 3; label = null; }
            else { missing = false; valPoint = null; label = raw; }
        }
        // No val_ properties at all, or a missing value that nothing later cleared, gives problem
        // with point 1.
        if (!hasAny || missing) return new Compliance("problem", 1, null);
        if (valPoint.HasValue && label == null) return new Compliance("ok", valPoint.Value, null);
        return new Compliance("custom", 1, label);
    }

    /// <summary>
    /// Midpoints round away from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35.
    /// </summary>
    internal static decimal Round2(decimal v) => Math.Round(v, 2, MidpointRounding.AwayFromZero);
}
