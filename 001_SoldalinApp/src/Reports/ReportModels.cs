namespace Soldalin.App.Reports;

/// <summary>A report column. <c>Kind</c> tells the UI how to format cells;
/// <c>Total</c> marks columns that should receive sums in the footer.</summary>
public sealed record ReportColumn(
    string Title,
    ColumnKind Kind = ColumnKind.Text,
    bool Total = false);

/// <summary>
/// A report row. <c>RefType</c>/<c>RefId</c> name the drill-down target;
/// <c>IsHeading</c> renders a section heading row.
/// </summary>
public sealed record ReportRow(
    IReadOnlyList<string> Cells,
    string? RefType = null,
    Guid? RefId = null,
    bool IsHeading = false);

/// <summary>The computed output of one report run.</summary>
public sealed record ReportResult(
    string Title,
    string Subtitle,
    IReadOnlyList<ReportColumn> Columns,
    IReadOnlyList<ReportRow> Rows);

/// <summary>One runtime parameter a report declares; the UI renders a
/// control per parameter before execution.</summary>
public sealed record ReportParam(
    string Key,
    string Label,
    ParamKind Kind,
    string? LookupKey = null,
    IReadOnlyList<Soldalin.App.Metadata.ChoiceOption>? Options = null,
    bool Required = false);

/// <summary>The catalog entry for one report: identity, grouping, and its
/// declared parameters.</summary>
public sealed record ReportInfo(
    string Key,
    string Title,
    string Group,
    IReadOnlyList<ReportParam> Params,
    int Number = 0);
