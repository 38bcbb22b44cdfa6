using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Contracts;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>
/// The App side of the program's start, composed as the desktop's Host.Init and Host.OpenCompany
/// compose it, over a company file in a folder of the test's own. The shipped licence gate stays
/// registered; a test hands in the project's own OpenLicenseGate (or another gate) to begin behind it.
/// </summary>
public sealed class TestHost : IAsyncDisposable
{
    public ServiceProvider Services { get; }
    public string Folder { get; } = Directory.CreateTempSubdirectory("soldalin-").FullName;
    public string CompanyPath => Path.Combine(Folder, "company.db");
    public LocalDispatcher Dispatcher => Services.GetRequiredService<LocalDispatcher>();

    public TestHost(ILicenseGate? gate = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSoldalinCore();
        services.AddSingleton(new LicenseOptions { PublicKeyPem = ProductKey.Pem(), RequireShippedKey = true });
        services.AddSingleton<IDeviceIdentity, TestDevice>();
        services.AddSingleton<LicenseManager>();
        services.AddSingleton<ILicenseGate>(s => s.GetRequiredService<LicenseManager>());
        services.AddSingleton<RpcHost>();
        if (gate is not null) services.AddSingleton(gate);
        Services = services.BuildServiceProvider();
    }

    /// <summary>A company file opened as the program opens it, with the test's own administrator signed in.</summary>
    public static async Task<(TestHost Host, SessionInfo Admin)> Started(ILicenseGate? gate = null)
    {
        var host = new TestHost(gate ?? new OpenLicenseGate());
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        return (host, await host.Login("admin", "secret1"));
    }

    /// <summary>
    /// A company the program itself makes, as StartScreen's new-company form does: the file opened,
    /// CompanySeeder.Seed run on it, and its seeded administrator signed in.
    /// </summary>
    public static async Task<(TestHost Host, SessionInfo Admin)> Seeded(NewCompany? company = null, ILicenseGate? gate = null)
    {
        var host = new TestHost(gate ?? new OpenLicenseGate());
        company ??= new NewCompany("Nik", Industries.All[0].Key, 1405, "boss", "pass1");
        await host.OpenCompany();
        await using (var scope = host.Services.CreateAsyncScope())
            await scope.ServiceProvider.GetRequiredService<CompanySeeder>().Seed(company);
        return (host, await host.Login(company.AdminUsername, company.AdminPassword));
    }

    /// <summary>Saves a settings section as SettingsStore does, and commits it.</summary>
    public async Task SaveSettings<T>(T value) where T : class
    {
        await using var scope = Services.CreateAsyncScope();
        await scope.ServiceProvider.GetRequiredService<SettingsStore>().Save(value);
        await scope.ServiceProvider.GetRequiredService<AppDbContext>().SaveChangesAsync();
    }

    /// <summary>Host.OpenCompany: open (create and migrate) the company file, then reload the licence.</summary>
    public async Task OpenCompany()
    {
        var ctx = Services.GetRequiredService<CompanyContext>();
        ServiceRegistration.Open(ctx, CompanyPath);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        await using var scope = Services.CreateAsyncScope();
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        var backup = Services.GetRequiredService<BackupService>();
        await DatabaseBootstrap.Migrate(db, ctx,
            () => backup.Create(Path.Combine(backup.DefaultFolder, "startup-snapshots"), null, "startup"));
        await db.Database.ExecuteSqlRawAsync(@"DELETE FROM dt_key_fk_connections; DELETE FROM dt_mapping_keys;");
        var local = scope.ServiceProvider.GetRequiredService<LocalSettingsStore>();
        var license = Services.GetRequiredService<LicenseManager>();
        await license.Reload(local);
        ctx.DevicePrefix = license.IsPrimaryDevice ? BearerAuth.DeviceRoot : license.DevicePrefix;
    }

    /// <summary>Runs something against the open company's database in a scope of its own.</summary>
    public async Task<T> Db<T>(Func<AppDbContext, Task<T>> work)
    {
        await using var scope = Services.CreateAsyncScope();
        return await work(scope.ServiceProvider.GetRequiredService<AppDbContext>());
    }

    /// <summary>
    /// The test's own administrator: a role holding every permission and a user in it, written
    /// straight to the database.
    /// </summary>
    public Task<AppUser> AddUser(string username, string password, bool admin = true, params string[] permissions) => Db(async db =>
    {
        var role = new Role { Name = "role-" + username, IsAdministrator = admin, Permissions = string.Join(',', permissions) };
        var user = new AppUser
        {
            Username = username, DisplayName = username, RoleId = role.Id, IsActive = true,
            IsAdministrator = admin, PasswordHash = PasswordHasher.Hash(password),
        };
        db.Roles.Add(role);
        db.Users.Add(user);
        await db.SaveChangesAsync();
        return user;
    });

    /// <summary>A fiscal year of the test's own, and leaf accounts to post to.</summary>
    public Task<FiscalYear> AddYear(DateOnly start, DateOnly end) => Db(async db =>
    {
        var year = new FiscalYear { Title = start.Year.ToString(), StartDate = start, EndDate = end };
        db.FiscalYears.Add(year);
        await db.SaveChangesAsync();
        return year;
    });

    public Task<Account> AddAccount(string code, AccountType type, string? systemKey = null) => Db(async db =>
    {
        var account = new Account { Code = code, Name = code, Type = type, Level = AccountLevel.Subsidiary, SystemKey = systemKey };
        db.Accounts.Add(account);
        await db.SaveChangesAsync();
        return account;
    });

    /// <summary>Rows of the test's own, written straight to the database.</summary>
    public Task Add(params object[] rows) => Db(async db =>
    {
        db.AddRange(rows);
        return await db.SaveChangesAsync();
    });

    /// <summary>Stock of the test's own: an opening movement and the balance it comes to.</summary>
    public Task AddStock(Guid itemId, Guid warehouseId, decimal quantity, long value, DateOnly date, string batch = "",
        DateOnly? expiry = null) => Add(
        new StockMovement { ItemId = itemId, WarehouseId = warehouseId, Date = date, Kind = StockMovementKind.Opening,
            Quantity = quantity, Value = value, BatchNumber = batch, ExpiryDate = expiry },
        new StockBalance { ItemId = itemId, WarehouseId = warehouseId, Quantity = quantity, Value = value,
            LastUnitCost = (long)(value / quantity) });

    public Task<SessionInfo> Login(string username, string password) =>
        Dispatcher.Execute(new Login(username, password));

    public async ValueTask DisposeAsync()
    {
        await Services.DisposeAsync();
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}

/// <summary>A licence gate with the read-only state and modules a test sets.</summary>
public sealed class TestGate(bool readOnly, params string[] modules) : ILicenseGate
{
    public bool IsReadOnly => readOnly;
    public string? ReadOnlyReason => readOnly ? "read-only" : null;
    public bool HasModule(string key) => modules.Contains(key);
    public int MaxUsers => 10;
    public int? MaxWarehouses => null;
    public int? SmsPerMonth => null;
}

/// <summary>The device identity a test machine gives (the desktop's is WindowsDevice).</summary>
public sealed class TestDevice : IDeviceIdentity
{
    public string Fingerprint => "TEST-DEVICE";
    public string Name => "test";
    public DateTime FirstRunUtc(DateTime now) => now;
}
