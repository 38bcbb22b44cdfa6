/*
 * Handles user and role administration against the database context: deleting a user, and listing,
 * saving and deleting roles. Each handler loads the entity, enforces its guard rules by throwing
 * NotFoundException or DomainException, and persists with SaveChangesAsync. Where sessions are
 * ended through the session registry, this happens only after the save succeeds.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class AdministrationHandlers :
    IHandler<Login, SessionInfo>,
    IHandler<GetAppInfo, AppInfo>,
    IHandler<ListUsers, IReadOnlyList<UserRow>>, IHandler<SaveUser, Guid>, IHandler<DeleteUser, Done>,
    IHandler<ListRoles, IReadOnlyList<RoleRow>>, IHandler<SaveRole, Guid>, IHandler<DeleteRole, Done>,
    IHandler<GetPermissionCatalog, IReadOnlyList<PermissionInfo>>,
    IHandler<ChangeOwnPassword, Done>,
    IHandler<GetCompanyProfile, CompanyProfile>,
    IHandler<ListSettingsSections, IReadOnlyList<SettingsSection>>,
    IHandler<GetSettingsValues, Dictionary<string, string>>, IHandler<SaveSettingsValues, Done>,
    IHandler<GetDashboard, DashboardView>,
    IHandler<ListNotifications, IReadOnlyList<NotificationRow>>, IHandler<MarkNotificationsRead, Done>
{
    public async Task<Done> On(DeleteUser c, CancellationToken ct)
    {
        var user = await database.Users.FirstOrDefaultAsync(x => x.Id == c.Id, ct)
            ?? throw new NotFoundException(StringTable.EntityNotFound());
        // Deleting your own account is refused by comparing against the current user's Id.
        if (user.Id == currentUser.Id)
            throw new DomainException(StringTable.CannotDeleteSelf(), StringTable.GetString485());
        // The flag is set before the audit call, so the audit sees the user as inactive even
        // though the row is removed right after.
        user.IsActive = false;
        await RecordAuditAsync(user, ct);
        database.Users.Remove(user);
        await database.SaveChangesAsync(ct);
        // Unlike SaveRole, no caller session token is passed here.
        sessionRegistry.EndFor(user.Id, null);
        return default;
    }

    public async Task<IReadOnlyList<RoleRow>> On(ListRoles c, CancellationToken ct)
    {
        var roles = await database.Roles.AsNoTracking().OrderBy(x => x.Name).ToListAsync(ct);
        return roles.Select(x => new RoleRow(x.Id, x.Name, x.Permissions, x.IsAdministrator, x.IsSystem)).ToList();
    }

    public async Task<Guid> On(SaveRole c, CancellationToken ct)
    {
        var name = PersianText.Normalize(c.Name);
        if (name.Length == 0)
            throw new DomainException(StringTable.RoleNameRequired(), StringTable.GetString485());
        // Only keys in Perm.Catalog survive the filter below, so unknown permission strings are
        // silently dropped rather than rejected.
        var known = Perm.Catalog.Select(x => x.key).ToHashSet();
        Role role;
        if (c.Id is { } id)
        {
            role = await database.Roles.FirstOrDefaultAsync(x => x.Id == id, ct)
                ?? throw new NotFoundException(StringTable.EntityNotFound());
            // Existing administrator roles cannot be edited; new roles skip this check.
            if (role.IsAdministrator)
                throw new DomainException(StringTable.AdministratorRoleLocked(), StringTable.GetString485());
        }
        else
        {
            role = new Role();
            database.Roles.Add(role);
        }
        // Example: input ["a","zz","a"] with catalog keys {a,b} stores "a".
        var permissions = string.Join(',', c.Permissions.Where(known.Contains).Distinct());
        // Computed before the assignments below, so it compares the stored string with the new
        // one. It is always false for a new role.
        var permissionsChanged = c.Id is not null && role.Permissions != permissions;
        role.Name = name;
        role.Permissions = permissions;
        await database.SaveChangesAsync(ct);
        if (permissionsChanged)
        {
            // Users holding this role have their sessions ended, passing the caller's session
            // token, or null if there is none.
            var affected = await database.Users.AsNoTracking().Where(x => x.RoleId == role.Id).Select(x => x.Id).ToListAsync(ct);
            foreach (var userId in affected)
                sessionRegistry.EndFor(userId, currentUser.Session?.Token);
        }
        return role.Id;
    }

    public async Task<Done> On(DeleteRole c, CancellationToken ct)
    {
        var role = await database.Roles.FirstOrDefaultAsync(x => x.Id == c.Id, ct)
            ?? throw new NotFoundException(StringTable.EntityNotFound());
        // System roles and roles still assigned to any user cannot be deleted. Both checks run
        // before Remove.
        if (role.IsSystem)
            throw new DomainException(StringTable.SystemRoleLocked(), StringTable.GetString485());
        if (await database.Users.AnyAsync(x => x.RoleId == c.Id, ct))
            throw new DomainException(StringTable.RoleInUse(), StringTable.GetString485());
        database.Roles.Remove(role);
        await database.SaveChangesAsync(ct);
        return default;
    }
}
