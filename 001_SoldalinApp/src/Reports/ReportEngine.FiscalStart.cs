/*
 * Finds the start of the fiscal year containing a day (the clock's today if none given), falling
 * back to that day when no fiscal year covers it.
 */
using System.Linq.Expressions;
using Soldalin.App.Data;
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Metadata;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine :
    IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
private async Task<DateOnly> FiscalYearStart(DateOnly? asOf, CancellationToken ct)
	{
		var today = asOf ?? clock.Today;
		// The nullable cast makes no match yield null instead of DateOnly's default, so the
		// fallback can detect it.
		var current = await database.FiscalYears.AsNoTracking()
			.Where(f => f.StartDate <= today && f.EndDate >= today)
			.Select(f => (DateOnly?)f.StartDate)
			.FirstOrDefaultAsync(ct);
		return current ?? today;
	}
}
