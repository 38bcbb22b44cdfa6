using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Data;

/// <summary>
/// Makes each <see cref="AppDbContext"/> over the active company's SQLite database, as
/// <see cref="CompanyContext.ConnectionString"/> stands when the context is created.
/// </summary>
public sealed class CompanyDbFactory(CompanyContext company) : IDbContextFactory<AppDbContext>
{
    /// <summary>The assembly that holds the schema's migrations (Baseline/Soldalin.App.Baseline.csproj).</summary>
    public const string MigrationsAssembly = "Soldalin.App.Baseline";

    public AppDbContext CreateDbContext()
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(company.ConnectionString, o => o.MigrationsAssembly(MigrationsAssembly))
            .Options;
        return new AppDbContext(options, company);
    }
}
