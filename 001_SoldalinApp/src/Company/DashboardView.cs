/*
 * Immutable records carrying dashboard figures: money totals as long values, item counts paired
 * with some totals, and two read-only lists.
 */
namespace Soldalin.App.Company;

public sealed record DashboardView(
    long TodaySales,
    long MonthSales,
    long Receivables,
    long Payables,
    long CashBalance,
    long OverdueInstallments,
    int OverdueInstallmentCount,
    long ChequesDue7Days,
    int ChequesDue7DaysCount,
    int LowStockCount,
    int UnreadNotifications,
    IReadOnlyList<ChartPoint> SalesTrend,
    IReadOnlyList<RecentDoc> Recent);

/// <summary>
/// One labelled value in the SalesTrend list.
/// </summary>
public sealed record ChartPoint(string Label, long Value);
