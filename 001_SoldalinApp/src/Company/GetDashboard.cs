/*
 * Parameterless query whose result is a DashboardView; every instance compares equal.
 */
namespace Soldalin.App.Company;

public sealed record GetDashboard : IQuery<DashboardView>;
