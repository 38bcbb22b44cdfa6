namespace Soldalin.Desktop;

/// <summary>A company: its name and its path.</summary>
public sealed record CompanyEntry(string Name, string Path);
