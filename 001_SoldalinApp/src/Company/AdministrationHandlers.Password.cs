/*
 * Changes the signed-in user's own password by loading their row, verifying the current password,
 * checking the new one, saving its hash and then ending the user's sessions through the session
 * registry.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Soldalin.Domain;

namespace Soldalin.App.Company;

public sealed partial class AdministrationHandlers
    : IHandler<ChangeOwnPassword, Done>,
      IHandler<GetSettingsValues, Dictionary<string, string>>, IHandler<SaveSettingsValues, Done>
{
    public async Task<Done> Handle(ChangeOwnPassword cmd, CancellationToken ct)
    {
        var oldUser = await database.Users.FirstOrDefaultAsync(u => u.Id == currentUser.Id, ct)
            ?? throw new NotFoundException();
        if (!PasswordHasher.Verify(cmd.Current, oldUser.PasswordHash))
            throw new DomainException("رمز فعلی درست نیست.", Schema.StringTable.GetString485());
        // Length counts UTF-16 characters, so "abc123" passes and "abc12" is rejected.
        if (cmd.Next.Length < 6)
            throw new DomainException("رمز باید حداقل "
                + PersianText.Number(6) + " نویسه باشد.", Schema.StringTable.GetString485());
        if (cmd.Next == cmd.Current)
            throw new DomainException("رمز جدید همان رمز فعلی است.", Schema.StringTable.GetString485());
        oldUser.PasswordHash = PasswordHasher.Hash(cmd.Next);
        // Clearing the flag here puts it in the same save as the new hash, so both change
        // together.
        oldUser.MustChangePassword = false;
        await database.SaveChangesAsync(ct);
        // Runs only after the save succeeds, and passes the current session's token, or null when
        // there is none.
        sessionRegistry.EndFor(oldUser.Id, currentUser.Session?.Token);
        return default;
    }
}
