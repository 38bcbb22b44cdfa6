/*
 * Fills the current company with demo data by running a fixed chain of seeding steps one after
 * another. PopulateAsync first sets shared fields (cancellation token, session, period bounds)
 * that the later steps and FirstIdAsync read, so it has to run before any of them.
 */
using Soldalin.App.Data;
using Soldalin.App.Services;
using Soldalin.Domain;
using Microsoft.EntityFrameworkCore;
using Schema;

namespace Soldalin.App.Company;

/// <summary>
/// Populates the selected company with a demo dataset so the UI can be
/// demonstrated without manual data entry.
/// </summary>
public sealed partial class DemoCompany
{
    public async Task PopulateAsync(CancellationToken ct, Soldalin.App.SessionInfo session)
    {
        // FirstIdAsync uses this stored token for both creating the context and running the query.
        cancellation = ct;
        // With no session passed in, a login is sent through the dispatcher to obtain one.
        if (session is null) session = await dispatcher.Execute<Soldalin.App.SessionInfo>(new Login(StringTable.UserName(), StringTable.Password()), null, ct);
        this.session = session;
        periodEnd = clock.Today;
        int year = Jalali.Parts(periodEnd).Item1;
        // The period ends today and starts one day after the first day of the current Jalali year.
        periodStart = Jalali.FirstDayOfYear(year).AddDays(1);

        // Each step is awaited before the next starts, and an exception in any step skips all
        // later steps.
        await SeedBaseRecordsAsync();
        await SeedPartiesAsync();
        await SeedEmployeesAsync();
        await SaveSettingsAsync();
        await SeedCatalogAsync();
        await SaveBatchItemsAsync();
        await SeedOpeningBalancesAsync();
        await ChangePricesAsync();
        await SeedCurrencyRatesAsync();
        await SimulateDaysAsync();
        await SeedBuildOrdersAsync();
        await SeedVariantsAsync();
        await SeedStoreOrdersAsync();
        await SeedVisitorOrdersAsync();
        await SeedConsignmentsAsync();
        await SeedClosingDayAsync();
        await CloseShiftsAsync();
        await ReconcileAndAdjustAsync();
        await SeedNotificationsAsync();
    }

    /// <summary>
    /// Opens a fresh context for each call and applies the caller's query to an untracked set;
    /// FirstAsync throws when the query yields no rows.
    /// </summary>
    private async Task<Guid> FirstIdAsync<T>(Func<IQueryable<T>, IQueryable<Guid>> query) where T : class
    {
        await using var db = await databaseFactory.CreateDbContextAsync(cancellation);
        return await query(db.Set<T>().AsNoTracking()).FirstAsync(cancellation);
    }
}
