using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Soldalin.App.Reports;

namespace Migrations;

/// <summary>
/// One registered report.
/// </summary>
internal sealed record ReportDefinition(
    string Key,
    string Title,
    string Group,
    string Permission,
    string Module,
    ReportParam[] Params,
    Func<ReportEngine, Dictionary<string, string>, CancellationToken, Task<ReportResult>> Run);
