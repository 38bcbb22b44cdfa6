using Soldalin.App.Accounting;
using Soldalin.App.Company;
using Soldalin.App.Data;
using Soldalin.App.Inventory;
using Soldalin.App.Sales;
using Soldalin.App.Treasury;
using Soldalin.App.Verticals;
using Soldalin.Domain;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Soldalin.App;

/// <summary>
/// Service wiring shared by every host: one per-tenant DbContext factory,
/// <see cref="CompanyContext"/> set by the host once the book is chosen, and the handler
/// assembly scanned conventionally.
/// </summary>
public static class ServiceRegistration
{
    /// <summary>Locks a <see cref="CompanyContext"/> onto a tenant database — the one place
    /// the per-book connection string is composed.</summary>
    public static void Open(this CompanyContext company, string databasePath)
    {
        company.DatabasePath = databasePath;
        // Foreign keys are switched on here for every connection the factory opens, and a locked
        // database is waited on for up to thirty seconds before failing.
        company.ConnectionString = new SqliteConnectionStringBuilder
        {
            DataSource = databasePath,
            ForeignKeys = true,
            Cache = SqliteCacheMode.Private,
            DefaultTimeout = 30,
        }.ToString();
        // These are reset on every open, so switching books never carries the previous book's
        // values.
        company.DevicePrefix = BearerAuth.DeviceRoot;
        company.QueueOutbox = false;
    }

    public static IServiceCollection AddSoldalinCore(this IServiceCollection services)
    {
        // Singleton but filled in later by Open, so anything resolving a context before a book is
        // chosen sees it unset.
        services.AddSingleton<CompanyContext>();

        // One factory for the whole process; each scope gets its own context from it.
        services.AddSingleton<IDbContextFactory<AppDbContext>, CompanyDbFactory>();
        // Scoped services in one scope share this single context and its change tracking; a new
        // scope gets a fresh one.
        services.AddScoped(sp => sp.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext());

        services.AddSingleton<DesktopSession>();

        // Each process's own device session and the lockscreen's failed-attempt budget,
        // and this machine's clock.
        services.AddSingleton<SessionRegistry>();
        services.AddSingleton<LoginThrottle>();
        services.AddSingleton<IClock, SystemClock>();
        // outbound calls and the cloud api
        services.AddSingleton<OutboundHttp>();
        services.AddSingleton<ICloudApi, HttpCloudApi>();
        // the tenant's sms line
        services.AddSingleton<SmsGateway>();
        services.AddSingleton<LocalDispatcher>();
        // Resolving IDispatcher returns the same LocalDispatcher instance rather than a second
        // one.
        services.AddSingleton<IDispatcher>(sp => sp.GetRequiredService<LocalDispatcher>());
        services.AddSingleton<BackupService>();

        services.AddScoped<CurrentUser>();
        services.AddScoped<SettingsStore>();
        services.AddScoped<LocalSettingsStore>();
        services.AddScoped<Numbering>();
        // Scoped, so the resolver's key cache lives only as long as the scope's context.
        services.AddScoped<FiscalGuard>();
        services.AddScoped<AccountResolver>();
        services.AddScoped<VoucherWriter>();
        services.AddScoped<StockService>();
        services.AddScoped<SerialLedger>();
        services.AddScoped<TreasuryPoster>();
        services.AddScoped<InstallmentPlanner>();
        services.AddScoped<RemoteOrderBooker>();
        services.AddScoped<StoreOrderBooker>();
        services.AddScoped<StoreCatalog>();
        services.AddScoped<InvoicePoster>();
        services.AddScoped<RiskService>();
        services.AddScoped<SmsQuota>();
        services.AddScoped<CompanySeeder>();

        // Transient: the demo company is built afresh on every request.
        services.AddTransient<DemoCompany>();

        services.AddScoped<SyncEngine>();
        services.AddScoped<Soldalin.App.Metadata.EntityRules>();

        services.AddScoped<IDispatcherInner, InnerDispatcher>();

        // Conventional discovery scans this assembly for handlers
        HandlerRegistration.AddHandlers(services, typeof(ServiceRegistration).Assembly);

        return services;
    }
}
