using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// The four-eyes principle. An action that waits for approval is released
/// here, once a designated person signs it off.
///
/// <para>Approval is a <b>permission</b>, never a hardcoded role. It is checked
/// <i>per action</i>, against the same permission that the action itself needs.
/// Paying needs a paying approval, and removing an employee needs a removal
/// approval.</para>
///
/// <para>The result is the username of whoever approved, which is kept in the
/// audit trail. If the acting user holds the permission, it is the acting user.
/// Otherwise it is the user whose name and password were given. <b>The approver
/// is the value, never a flag</b>. "Was approved" and "who approved it" are the
/// same fact and must not be stored as two.</para>
///
/// <para>A missing, inactive or permissionless approver, or a wrong password,
/// all give the same refusal.</para>
/// </summary>
public static class Approvals
{
    public static async Task<string?> Manager(AppDbContext db, CurrentUser user, string permission,
        string? username, string? password, string refusal, CancellationToken ct)
    {
        // An acting user who holds the permission approves their own action, and any username and
        // password given are ignored.
        if (user.Session?.Can(permission) == true) return user.Username;

        // Digits are converted to Latin and the login lowercased so it can match the stored
        // username. An empty login skips the lookup and ends in the refusal.
        var login = PersianText.LatinDigits(username ?? "").Trim().ToLowerInvariant();
        var person = login.Length == 0 ? null
            : await db.Users.AsNoTracking()
                .FirstOrDefaultAsync(u => u.Username == login && u.IsActive, ct);

        var role = person is null ? null
            : await db.Roles.AsNoTracking().FirstOrDefaultAsync(r => r.Id == person.RoleId, ct);

        // An administrator role holds every permission. Otherwise only an exact entry in the
        // comma-separated list counts, so an entry with spaces around it does not match.
        var holds = role is not null && (role.IsAdministrator
            || role.Permissions.Split(',').Contains(permission));

        // All failed checks share one refusal so it never reveals which check failed.
        if (person is null || !holds || !PasswordHasher.Verify(password ?? "", person.PasswordHash))
            throw new DomainException(refusal, Schema.StringTable.GetString485());

        return person.Username;
    }
}
