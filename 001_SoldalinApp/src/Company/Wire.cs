namespace Soldalin.App.Company;

/// <summary>
/// The stored form of a role's permissions: one comma-separated string of keys.
/// </summary>
internal static class Wire
{
    /// <summary>The keys of a stored list; empty entries are dropped.</summary>
    public static HashSet<string> PermSet(string permissions) =>
        PermSet(permissions.Split(',', StringSplitOptions.RemoveEmptyEntries));

    /// <summary>The distinct keys, compared exactly as SessionInfo.Can compares them.</summary>
    public static HashSet<string> PermSet(IEnumerable<string> permissions) =>
        permissions.ToHashSet(StringComparer.Ordinal);

    /// <summary>The stored list for the keys, each once, in the order given.</summary>
    public static string List(IEnumerable<string> permissions) =>
        string.Join(',', permissions.Where(p => p.Length > 0).Distinct(StringComparer.Ordinal));
}
