/*
 * Declares request and result records for previewing and importing Excel data, exporting all data
 * to a folder, and exporting a report to Excel; each request names its result type through IQuery
 * or ICommand.
 */
namespace Soldalin.App.Company;

using Soldalin.Domain;

public sealed record ExcelPreview(IReadOnlyList<string> Headers, IReadOnlyList<IReadOnlyList<string>> Sample, int RowCount, IReadOnlyDictionary<string, string> SuggestedMapping);

[Permission("data.import"), ThisComputerOnly]
public sealed record PreviewExcel(string Path, string EntityKey) : IQuery<ExcelPreview>;

public sealed record ImportResult(int Created, int Updated, IReadOnlyList<string> Errors);

[Permission("data.import"), ThisComputerOnly, Audited("ورود اطلاعات از اکسل")]
public sealed record ImportExcel(string Path, string EntityKey, Dictionary<string, string> Mapping) : ICommand<ImportResult>;

[Permission("data.import"), ThisComputerOnly]
public sealed record ExportAllData(string Folder) : IQuery<string>;

/// <summary>
/// Unlike the other requests here, this one has no Permission attribute, only ThisComputerOnly.
/// </summary>
[ThisComputerOnly]
public sealed record ExportReportToExcel(Soldalin.App.Reports.ReportResult Report, string Path, CurrencyUnit Unit) : IQuery<string>;
