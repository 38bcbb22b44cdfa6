/*
 * Handles the administration requests: user deactivation, role editing and deletion, the
 * permission catalog, the settings sections, the company profile and the dashboard, each through
 * one Handle overload per request type. User and role changes share guards that refuse any change
 * leaving no active administrator, either by an administrator flag and role or by a role that
 * holds nearly every permission. Settings are handled by reflection: a section key selects a
 * settings type, whose stored object is read or written through generic SettingsStore methods
 * closed over that type at run time. The dashboard reads invoices, instalments, stock, voucher
 * lines, cheques and notifications, and sums them in memory.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Metadata;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>ورود، کاربران و نقش‌ها، تنظیمات و کارتابل.</summary>
public sealed partial class AdministrationHandlers
    : IHandler<Login, Soldalin.App.SessionInfo>, IHandler<GetAppInfo, AppInfo>,
      IHandler<ListUsers, IReadOnlyList<UserRow>>, IHandler<SaveUser, Guid>, IHandler<DeleteUser, Done>,
      IHandler<ListRoles, IReadOnlyList<RoleRow>>, IHandler<SaveRole, Guid>, IHandler<DeleteRole, Done>,
      IHandler<GetPermissionCatalog, IReadOnlyList<PermissionInfo>>, IHandler<ChangeOwnPassword, Done>,
      IHandler<GetCompanyProfile, CompanyProfile>,
      IHandler<ListSettingsSections, IReadOnlyList<SettingsSection>>,
      IHandler<GetSettingsValues, Dictionary<string, string>>, IHandler<SaveSettingsValues, Done>,
      IHandler<GetDashboard, DashboardView>, IHandler<ListNotifications, IReadOnlyList<NotificationRow>>,
      IHandler<MarkNotificationsRead, Done>
{
    /// <summary>
    /// Shown instead of a stored device secret, and sent back unchanged when the user leaves the
    /// secret alone, so a save can tell it apart from a new value.
    /// </summary>
    public const string SecretPlaceholder = "••••••••";

    /// <summary>
    /// Generic SettingsStore methods looked up once by name and closed over a section's type at
    /// call time; the getter is invoked with only a token, the setter with the object and a token.
    /// </summary>
    private static readonly MethodInfo GetValueMethod = typeof(SettingsStore).GetMethod(StringTable.aega())!;
    private static readonly MethodInfo SetValueMethod = typeof(SettingsStore).GetMethod(StringTable.aegb())!;

    private AppDbContext database;
    private CurrentUser currentUser;
    private SettingsStore settingsStore;
    private IClock clock;
    private FiscalGuard fiscalGuard;
    private ILicenseGate licenseGate;
    private InstallmentPlanner installmentPlanner;
    private SessionRegistry sessionRegistry;
    private LoginThrottle loginThrottle;

    public AdministrationHandlers(AppDbContext db, CurrentUser user, SettingsStore settings, IClock clock,
        FiscalGuard fiscal, ILicenseGate license, InstallmentPlanner planner, SessionRegistry sessions,
        LoginThrottle throttle)
    {
        database = db;
        currentUser = user;
        settingsStore = settings;
        this.clock = clock;
        fiscalGuard = fiscal;
        licenseGate = license;
        installmentPlanner = planner;
        sessionRegistry = sessions;
        loginThrottle = throttle;
    }

    // ---------- مدیران و نقش‌ها ----------
    private async Task EnsureAnotherAdmin(AppUser user, CancellationToken ct)
    {
        // A user counts as an administrator by its own flag or by holding any administrator role;
        // a non-administrator returns at once, otherwise some other active administrator must
        // exist.
        var roleIds = await database.Roles.Where(a => a.IsAdministrator).Select(a => a.Id).ToListAsync(ct);
        if (!user.IsAdministrator && !roleIds.Contains(user.RoleId)) return;
        if (!await database.Users.AnyAsync(
                a => a.Id != user.Id && a.IsActive && (a.IsAdministrator || roleIds.Contains(a.RoleId)), ct))
            throw new DomainException(StringTable.pqt(), StringTable.GetString485());
    }

    public async Task<Done> Handle(DeleteUser r, CancellationToken ct)
    {
        // Users cannot remove themselves; removal only deactivates the row, and the user's
        // sessions end only after the change is saved.
        if (r.Id == currentUser.Id) throw new DomainException(StringTable.awd(), StringTable.GetString485());
        var u = await database.Users.SingleOrDefaultAsync(a => a.Id == r.Id, ct) ?? throw new NotFoundException(StringTable.ahw());
        await EnsureAnotherAdmin(u, ct);
        u.IsActive = false;
        await database.SaveChangesAsync(ct);
        sessionRegistry.EndFor(r.Id);
        return default(Done);
    }

    /// <summary>
    /// Permissions are stored as one comma-separated string; empty entries are dropped, so an empty
    /// string gives an empty array.
    /// </summary>
    public async Task<IReadOnlyList<RoleRow>> Handle(ListRoles r, CancellationToken ct)
        => (await database.Roles.AsNoTracking().OrderBy(a => a.Name).ToListAsync(ct))
            .Select(a => new RoleRow(a.Id, a.Name, a.IsAdministrator, a.IsSystem,
                a.Permissions.Split(',', StringSplitOptions.RemoveEmptyEntries))).ToList();

    public async Task<Guid> Handle(SaveRole r, CancellationToken ct)
    {
        // Every requested permission must be one of the codes in the catalog's second item, or
        // nothing is saved.
        var known = Perm.Catalog.Select(p => p.Item2).ToHashSet();
        if (r.Permissions.Any(p => !known.Contains(p)))
            throw new DomainException(StringTable.aur(), StringTable.GetString485());
        // A null or empty Guid creates a new role; any other id must match an existing, non-system
        // role.
        if (r.Id is { } id && id != default)
        {
            var role = await database.Roles.SingleOrDefaultAsync(a => a.Id == id, ct) ?? throw new NotFoundException(StringTable.ahw());
            if (role.IsSystem) throw new DomainException(StringTable.aud(), StringTable.GetString485());
            // A role counts as full when it holds all but at most one catalog permission; with 20
            // permissions, 19 still counts. Narrowing a full role below that first applies the new
            // list to the tracked role, so the check that follows already sees it reduced.
            if (Wire.PermSet(role.Permissions).Count >= Perm.Catalog.Count - 1
                && Wire.PermSet(r.Permissions).Count < Perm.Catalog.Count - 1)
            {
                role.Permissions = Wire.List(r.Permissions);
                await AssertAnotherAdmin(ct);
            }
            role.Name = r.Name; role.Permissions = Wire.List(r.Permissions);
        }
        else
        {
            database.Roles.Add(new Role { Name = r.Name, Permissions = Wire.List(r.Permissions) });
        }
        // A failed database save is reported as a domain error instead of the raw update
        // exception.
        try { await database.SaveChangesAsync(ct); }
        catch (DbUpdateException) { throw new DomainException(StringTable.aav(), StringTable.GetString485()); }
        // The id is taken from the tracked Role whose name matches the request, which covers both
        // the updated role and a newly added one.
        return database.ChangeTracker.Entries<Role>().Select(a => a.Entity).First(a => a.Name == r.Name).Id;
    }

    public async Task<Done> Handle(DeleteRole r, CancellationToken ct)
    {
        var role = await database.Roles.FindAsync([r.Id], ct) ?? throw new NotFoundException(StringTable.ahw());
        // System roles and roles held by an active user cannot be deleted; a role held only by
        // inactive users can.
        if (role.IsSystem) throw new DomainException(StringTable.avn(), StringTable.GetString485());
        if (await database.Users.AnyAsync(a => a.RoleId == r.Id && a.IsActive, ct))
            throw new DomainException(StringTable.bjk(), StringTable.GetString485());
        database.Roles.Remove(role);
        await database.SaveChangesAsync(ct);
        return default(Done);
    }

    private async Task AssertAnotherAdmin(CancellationToken ct)
    {
        // Each active user is kept once per row, so two active users on one full role count twice.
        var admins = await database.Users.Where(a => a.IsActive).Select(a => a.RoleId).ToListAsync(ct);
        var roles = (await database.Roles.ToListAsync(ct)).ToDictionary(a => a.Id, a => a.Permissions);
        bool Is(Guid id) => roles.TryGetValue(id, out var p) && Wire.PermSet(p).Count >= Perm.Catalog.Count - 1;
        // Counts active users on full roles as tracked, so the reduced role already counts as not
        // full. At least one must be left once this role is reduced.
        if (admins.Count(Is) >= 1) return;
        throw new DomainException(StringTable.uhb(), StringTable.GetString485());
    }

    public Task<IReadOnlyList<PermissionInfo>> Handle(GetPermissionCatalog r, CancellationToken ct)
        => Task.FromResult<IReadOnlyList<PermissionInfo>>(Perm.Catalog.Select(p => new PermissionInfo(p.Item1, p.Item2, p.Item3)).ToList());

    public Task<CompanyProfile> Handle(GetCompanyProfile r, CancellationToken ct) => settingsStore.Get<CompanyProfile>(ct);

    public Task<IReadOnlyList<SettingsSection>> Handle(ListSettingsSections r, CancellationToken ct) =>
        Task.FromResult<IReadOnlyList<SettingsSection>>(SettingsCatalog.SettingsSections
            .Where(s => s.Item5 == null || licenseGate.HasModule(s.Item5))
            .Select(s => new SettingsSection(s.Item1, s.Item2, StringTable.GetString348(),
                s.Item4.Where(f => f.Module == null || licenseGate.HasModule(f.Module)).ToList())).ToList());

    private static (string Key, string Title, Type Type, FieldDef[] Fields, string? Module) Catalog(string key)
    {
        // An unknown key yields the default tuple, whose null Type is what signals not found.
        var section = SettingsCatalog.SettingsSections.FirstOrDefault(s => s.Item1 == key);
        if (section.Item3 is null) throw new NotFoundException(StringTable.aefz());
        return section;
    }

    private async Task<object?> DefaultOf(Type type, CancellationToken ct)
    {
        // The generic getter returns a Task<T> for a T known only at run time, so its Result is
        // read by reflection after awaiting it.
        var task = (Task)GetValueMethod.MakeGenericMethod(type).Invoke(settingsStore, [ct])!;
        await task;
        return task.GetType().GetProperty(nameof(Task<object>.Result))!.GetValue(task);
    }

    public async Task<Dictionary<string, string>> Handle(GetSettingsValues r, CancellationToken ct)
    {
        var (_, _, type, fields, _) = Catalog(r.Key);
        var values = await DefaultOf(type, ct);
        // Every catalog field of the section maps to its property's current value as an invariant
        // string; an empty device secret stays empty, so an unset secret shows as blank, not
        // masked.
        var result = fields.ToDictionary(f => f.Name,
            f => ValueConverter.ToInvariantString(type.GetProperty(f.Name)!.GetValue(values)), StringComparer.Ordinal);
        foreach (var field in fields.Where(f => type.GetProperty(f.Name)!.IsDefined(typeof(DeviceSecretAttribute), false)
                     && !string.IsNullOrEmpty(result[f.Name])).ToList())
            result[field.Name] = SecretPlaceholder;
        return result;
    }

    public async Task<Done> Handle(SaveSettingsValues r, CancellationToken ct)
    {
        var (_, _, type, fields, _) = Catalog(r.Key);
        // The stored object is loaded first, so fields missing from the request keep their current
        // values and the whole object is written back.
        var values = (await DefaultOf(type, ct))!;
        foreach (var field in fields)
        {
            if (!r.Values.TryGetValue(field.Name, out var text)) continue;
            var property = type.GetProperty(field.Name)!;
            // مقدار پنهان دست‌نخورده: مقدار ذخیره‌شده می‌ماند
            if (property.IsDefined(typeof(DeviceSecretAttribute), false) && text == SecretPlaceholder) continue;
            property.SetValue(values, ValueConverter.ParseValue(text, property.PropertyType));
        }
        await (Task)SetValueMethod.MakeGenericMethod(type).Invoke(settingsStore, [values, ct])!;
        return default(Done);
    }

    // ---------- اعلان‌ها ---------- (AdministrationHandlers.Notifications.cs)

    internal static long SignedTotal(InvoiceKind kind, long total) => kind != InvoiceKind.Sale ? -total : total;

    // ---------- کارتابل ----------
    public async Task<DashboardView> Handle(GetDashboard r, CancellationToken ct)
    {
        var today = clock.Today;
        // With today on day 15, month is day 1 of this month and the fetch starts on day 1 of the
        // previous month, a range that holds this month and the seven-day trend.
        var month = new DateOnly(today.Year, today.Month, 1);
        var previousStart = month.AddMonths(-1);
        var previousEnd = month.AddDays(-1);
        // Only posted sales and sale returns count, so a return lowers the day it is posted on.
        var totals = await database.Invoices.AsNoTracking()
            .Where(a => a.Date >= previousStart && a.Date <= today && a.Status == InvoiceStatus.Posted
                && (a.Kind == InvoiceKind.Sale || a.Kind == InvoiceKind.SaleReturn))
            .Select(a => new { a.Date, a.Kind, a.Total }).ToListAsync(ct);
        // The month total sums only rows from day 1 of this month onward, leaving out the earlier
        // rows fetched.
        var todaySales = totals.Where(a => a.Date == today).Sum(a => SignedTotal(a.Kind, a.Total));
        var monthSales = totals.Where(a => a.Date >= month).Sum(a => SignedTotal(a.Kind, a.Total));
        // The trend is the last seven days, oldest first, all inside the range fetched above.
        var trend = Enumerable.Range(0, 7).Select(i => today.AddDays(i - 6))
            .Select(d => new ChartPoint(Jalali.Format(d), totals.Where(a => a.Date == d).Sum(a => SignedTotal(a.Kind, a.Total))))
            .ToList();
        var open = await installmentPlanner.AllDueRows(ct);
        var overdue = open.Where(i => i.State == Soldalin.Domain.Rules.InstallmentState.Overdue).ToList();
        var onHand = (await database.StockBalances.AsNoTracking().ToListAsync(ct))
            .GroupBy(a => a.ItemId).ToDictionary(g => g.Key, g => g.Sum(b => b.Quantity));
        var thresholds = await database.Items.AsNoTracking().Where(a => a.IsActive && a.MinStock > 0)
            .Select(a => new { a.Id, a.MinStock }).ToListAsync(ct);
        // Items with no balance rows count as zero on hand, so an active item with a minimum of 5
        // and no stock is low.
        var lowIds = thresholds.Where(a => onHand.GetValueOrDefault(a.Id) < a.MinStock).Select(a => a.Id).ToList();
        // A party's balance is debit minus credit over its voucher lines, as GetPartyBalance reads
        // it: what parties owe adds up the positive balances, what is owed to them the negative.
        var parties = (await database.VoucherLines.AsNoTracking().Where(l => l.PartyId != null)
                .Select(l => new { l.PartyId, l.Debit, l.Credit }).ToListAsync(ct))
            .GroupBy(l => l.PartyId).Select(g => g.Sum(l => l.Debit - l.Credit)).ToList();
        // Cash and bank balances are the lines posted to a cash account, as GetCashBalances reads them.
        var cash = (await database.VoucherLines.AsNoTracking().Where(l => l.CashAccountId != null)
            .Select(l => new { l.Debit, l.Credit }).ToListAsync(ct)).Sum(l => l.Debit - l.Credit);
        // Received cheques still to be collected that fall due within the coming seven days.
        var cheques = await database.Cheques.AsNoTracking()
            .Where(c => !c.IsGuarantee && c.Direction == ChequeDirection.Received
                && (c.Status == ChequeStatus.InHand || c.Status == ChequeStatus.Deposited)
                && c.DueDate >= today && c.DueDate <= today.AddDays(7))
            .Select(c => c.Amount).ToListAsync(ct);
        // Unread notifications are counted across all rows, with no filter on the user.
        var unread = await database.Notifications.AsNoTracking().CountAsync(n => !n.IsRead, ct);
        // The eight most recently created invoices of any kind and status; a missing party gives
        // an empty name, and the title joins the kind's title and the number.
        var recent = (await database.Invoices.AsNoTracking().OrderByDescending(d => d.CreatedAt).Take(8)
                .Select(d => new { d.Id, d.Kind, d.Number, Name = database.Parties.Where(p => p.Id == d.PartyId).Select(p => p.Name).FirstOrDefault() ?? "", d.Date, d.Total, d.Status, d.Term })
                .ToListAsync(ct))
            .Select(d => new RecentDoc(d.Id, InvoiceKinds.Title(d.Kind) + StringTable.acdc() + d.Number, d.Name, d.Date, d.Total, d.Status, d.Term))
            .ToList();
        // Party balances split by sign: balances of 300, -200 and 50 give 350 owed by parties and
        // 200 owed to them. Overdue instalments add their remaining amounts.
        return new DashboardView(
            todaySales,
            monthSales,
            parties.Where(b => b > 0).Sum(),
            -parties.Where(b => b < 0).Sum(),
            cash,
            overdue.Sum(i => i.Remaining),
            overdue.Count,
            cheques.Sum(),
            cheques.Count,
            lowIds.Count,
            unread,
            trend,
            recent);
    }
}
