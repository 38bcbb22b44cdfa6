/*
 * Declares the user and role management requests: list, save and delete for users and for roles,
 * plus a permission catalog query. Every request here is marked users.manage, and each save or
 * delete command also carries an Audited label. SaveUser and SaveRole accept a nullable Id and
 * return a Guid.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.Domain;

namespace Soldalin.App.Company;

[Permission("users.manage")]
public sealed record ListUsers() : IQuery<IReadOnlyList<UserRow>>;

/// <summary>Upsert کاربر.</summary>
[Permission("users.manage"), Audited("ذخیره کاربر")]
public sealed record SaveUser(Guid? Id, string Username, string DisplayName, Guid RoleId,
    string? Password, bool IsActive, Guid? DefaultCashAccountId
) : ICommand<Guid>;

[Permission("users.manage"), Audited("حذف کاربر")]
public sealed record DeleteUser(Guid Id) : ICommand<Done>;

/// <summary>همهٔ نقش‌ها.</summary>
[Permission("users.manage")]
public sealed record ListRoles() : IQuery<IReadOnlyList<RoleRow>>;

/// <summary>ساخت/ویرایش نقش و مجموعهٔ مجوزهای آن.</summary>
[Permission("users.manage"), Audited("ذخیره نقش")]
public sealed record SaveRole(Guid? Id, string Name, IReadOnlyList<string> Permissions) : ICommand<Guid>;

[Permission("users.manage"), Audited("حذف نقش")]
public sealed record DeleteRole(Guid Id) : ICommand<Done>;

/// <summary>
/// Returns PermissionInfo entries, while SaveRole receives its permissions as plain strings.
/// </summary>
[Permission("users.manage")]
public sealed record GetPermissionCatalog() : IQuery<IReadOnlyList<PermissionInfo>>;
