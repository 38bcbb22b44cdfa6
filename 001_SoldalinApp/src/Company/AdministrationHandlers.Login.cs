/*
 * Signs users in and reports application info for the company administration handlers. Login
 * normalizes the username, checks the login throttle, verifies the password, records the login
 * time, then builds a session with a random token and registers it. GetAppInfo combines stored
 * company and general settings with today's fiscal year. EnsureNotLastAdmin blocks changes that
 * would leave no active administrator.
 */
using System.Security.Cryptography;
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class AdministrationHandlers :
    IHandler<Login, Soldalin.App.SessionInfo>, IHandler<GetAppInfo, AppInfo>,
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
    public async Task<Soldalin.App.SessionInfo> Handle(Login r, CancellationToken ct)
    {
        // Normalized so the lookup matches regardless of digit script, surrounding spaces or
        // letter case.
        var username = PersianText.LatinDigits(r.Username).Trim().ToLowerInvariant();
        // Checked before any database work, so a closed throttle stops the attempt early.
        loginThrottle.EnsureOpen(username);
        var user = await database.Users.FirstOrDefaultAsync(u => u.Username == username, ct);
        // Unknown, inactive and wrong-password cases raise the same error, and each is reported to
        // the throttle as a failure.
        if (user is null || !user.IsActive || !PasswordHasher.Verify(r.Password, user.PasswordHash))
            throw new DomainException(loginThrottle.Failed(username), "نام کاربری یا گذرواژه نادرست است.");
        loginThrottle.Succeeded(username);
        // FirstAsync throws if the user's role row is missing.
        var role = await database.Roles.AsNoTracking().FirstAsync(x => x.Id == user.RoleId, ct);
        user.LastLoginAt = clock.UtcNow;
        await database.SaveChangesAsync(ct);

        var session = new Soldalin.App.SessionInfo(user.Id, user.Username, user.DisplayName, role.IsAdministrator,
            role.Permissions.Split(',', StringSplitOptions.RemoveEmptyEntries),
            user.DefaultCashAccountId,
            Convert.ToHexString(RandomNumberGenerator.GetBytes(24)),
            user.MustChangePassword);
        sessionRegistry.Add(session);
        return session;
    }

    public async Task<AppInfo> Handle(GetAppInfo r, CancellationToken ct)
    {
        var profile = await settingsStore.Get<CompanyProfile>(ct);
        var general = await settingsStore.Get<GeneralSettings>(ct);
        var year = await fiscalGuard.Current(clock.Today, ct);
        // With no current fiscal year the title is empty and the year id is null.
        return new AppInfo(profile.Name, profile.Industry, general.DisplayUnit, year?.Title ?? "",
            clock.Today, year?.Id, profile.LogoPath);
    }

    private async Task EnsureNotLastAdmin(AppUser target, CancellationToken ct)
    {
        var adminRoles = await database.Roles.AsNoTracking().Where(r => r.IsAdministrator).Select(r => r.Id).ToListAsync(ct);
        var anotherEnabledAdmin = await database.Users.AsNoTracking().AnyAsync(u =>
            u.Id != target.Id && u.IsActive && adminRoles.Contains(u.RoleId), ct);
        // Uses the target's in-memory state, so deactivating the only active admin fails: no other
        // admin exists and the target no longer qualifies.
        if (!anotherEnabledAdmin && !(target.IsActive && adminRoles.Contains(target.RoleId)))
            throw new DomainException("دست‌کم یک مدیر فعال باید در سامانه باقی بماند.", "نام کاربری یا گذرواژه نادرست است.");
    }
}
