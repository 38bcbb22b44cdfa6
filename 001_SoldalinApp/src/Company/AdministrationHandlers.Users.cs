using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Schema;
using Soldalin.Domain;

namespace Soldalin.App.Company;

/// <summary>
/// ورود، کاربران، نقش‌ها و تنظیمات.
/// </summary>
public sealed partial class AdministrationHandlers
    : IHandler<Login, Soldalin.App.SessionInfo>,
    IHandler<GetAppInfo, AppInfo>,
    IHandler<ListUsers, IReadOnlyList<UserRow>>,
    IHandler<SaveUser, Guid>,
    IHandler<DeleteUser, Done>,
    IHandler<ListRoles, IReadOnlyList<RoleRow>>,
    IHandler<SaveRole, Guid>,
    IHandler<DeleteRole, Done>,
    IHandler<GetPermissionCatalog, IReadOnlyList<PermissionInfo>>,
    IHandler<ChangeOwnPassword, Done>,
    IHandler<GetCompanyProfile, CompanyProfile>,
    IHandler<ListSettingsSections, IReadOnlyList<SettingsSection>>,
    IHandler<GetSettingsValues, Dictionary<string, string>>,
    IHandler<SaveSettingsValues, Done>,
    IHandler<GetDashboard, DashboardView>,
    IHandler<ListNotifications, IReadOnlyList<NotificationRow>>,
    IHandler<MarkNotificationsRead, Done>
{
    /// <summary>
    /// The inner join on RoleId leaves out any user whose role row is missing. Rows come back
    /// sorted by username, and AsNoTracking keeps this read from being tracked for later saves.
    /// </summary>
    public async Task<IReadOnlyList<UserRow>> Handle(ListUsers query, CancellationToken ct) =>
        await (from u in database.Users.AsNoTracking()
               join r in database.Roles.AsNoTracking() on u.RoleId equals r.Id
               orderby u.Username
               select new UserRow(u.Id, u.Username, u.DisplayName, u.RoleId, r.Name, u.IsActive, u.DefaultCashAccountId, u.LastLoginAt))
              .ToListAsync(ct);

    /// <summary>
    /// A null Id creates a user; otherwise the existing user is updated. Returns the saved user's
    /// Id.
    /// </summary>
    public async Task<Guid> Handle(SaveUser command, CancellationToken ct)
    {
        // The name is normalized before both the length check and the uniqueness check, so " Admin
        // " becomes "admin" and cannot duplicate "admin".
        var username = PersianText.LatinDigits(command.Username).Trim().ToLowerInvariant();
        if (username.Length < 2)
            throw new DomainException("نام کاربری باید دست‌کم ۲ نویسه باشد.", StringTable.GetString485());

        // Excluding command.Id lets a user keep their own name. For a new user, any existing user
        // with that name blocks the save.
        if (await database.Users.AnyAsync(u => u.Username == username && u.Id != command.Id, ct))
            throw new DomainException("این نام کاربری پیش‌تر ثبت شده است.", StringTable.GetString485());

        bool needsSessionEnd = false;
        AppUser user;
        if (command.Id is { } id)
        {
            user = await database.Users.FirstOrDefaultAsync(u => u.Id == id, ct)
                   ?? throw new NotFoundException("کاربر یافت نشد.");
            var activating = command.IsActive && !user.IsActive;
            // Only a switch from inactive to active is checked against the cap. With MaxUsers 5
            // and 5 active users, reactivating a sixth throws.
            if (activating && await database.Users.CountAsync(u => u.IsActive, ct) >= licenseGate.MaxUsers)
                throw new LicenseException("سقف کاربران مجازِ مجوز تازه‌کاری پرشده است.");

            // This must be computed before the fields below are overwritten, because it compares
            // against the stored role and username.
            needsSessionEnd = !string.IsNullOrEmpty(command.Password) || !command.IsActive ||
                              user.RoleId != command.RoleId || user.Username != username;
        }
        else
        {
            // A new user is checked against the cap even when it is created inactive.
            if (await database.Users.CountAsync(u => u.IsActive, ct) >= licenseGate.MaxUsers)
                throw new LicenseException("سقف کاربران مجازِ مجوز تازه‌کاری پرشده است.");

            if (string.IsNullOrEmpty(command.Password))
                throw new DomainException("رمز عبور باید مقدار داشته باشد.", StringTable.GetString485());

            user = new AppUser();
            database.Users.Add(user);
        }

        if (!string.IsNullOrEmpty(command.Password))
        {
            // An empty password on an update skips this block and keeps the existing hash.
            if (command.Password.Length < 4)
                throw new DomainException("رمز عبور باید دست‌کم ۴ نویسه باشد.", StringTable.GetString485());
            user.PasswordHash = PasswordHasher.Hash(command.Password);

            // رمزی که کاربرِ دیگری گذاشته، باید در نخستین ورود عوض شود.
            user.MustChangePassword = user.Id != currentUser.Id;
        }

        user.Username = username;
        user.DisplayName = PersianText.Normalize(command.DisplayName);
        user.RoleId = command.RoleId;
        user.IsActive = command.IsActive;
        user.DefaultCashAccountId = command.DefaultCashAccountId;
        // This runs after the new role and active state are set, so the check sees them. If it
        // throws, SaveChangesAsync is never reached.
        await EnsureNotLastAdmin(user, ct);
        // Sessions are ended only after the save succeeds, so a failed save leaves the user logged
        // in.
        await database.SaveChangesAsync(ct);

        // هر تغییرِ مجوز باید همین‌جا اثر کند.
        if (needsSessionEnd)
            sessionRegistry.EndFor(user.Id, currentUser.Session?.Token);

        return user.Id;
    }
}
