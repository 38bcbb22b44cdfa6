namespace Soldalin.App.Reports;

/// <summary>Executes one named report with runtime parameters.</summary>
public sealed record RunReport(
    string Key,
    Dictionary<string, string> Params) : IQuery<ReportResult>;

/// <summary>Lists every report Soldalin can perform, grouped for the
/// Reports page's navigation.</summary>
public sealed record ListReports : IQuery<IReadOnlyList<ReportInfo>>;
