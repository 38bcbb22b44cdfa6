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
            throw new DomainException("رمز فعلی درست نیست.", ErrorCodes.Validation);
        if (cmd.Next.Length < 6)
            throw new DomainException("رمز باید حداقل "
                + PersianText.Number(6) + " نویسه باشد.", ErrorCodes.Validation);
        if (cmd.Next == cmd.Current)
            throw new DomainException("رمز جدید همان رمز فعلی است.", ErrorCodes.Validation);
        oldUser.PasswordHash = PasswordHasher.Hash(cmd.Next);
        oldUser.MustChangePassword = false;
        await database.SaveChangesAsync(ct);
        // Other sessions of this user end only after the new hash is saved; the current session's
        // token is passed so this session stays signed in.
        sessionRegistry.EndFor(oldUser.Id, currentUser.Session?.Token);
        return default;
    }

    public async Task<Dictionary<string, string>> Handle(GetSettingsValues cmd, CancellationToken ct)
    {
        var (_, _, type, fields, _) = Lookup(cmd.Key);
        var target = await LoadSettings(type, ct);
        var values = fields.ToDictionary(f => f.Name,
            f => ValueConverter.ToInvariantString(type.GetProperty(f.Name)?.GetValue(target)));
        // Secrets that hold a value are replaced by the Unchanged marker; empty secrets stay empty
        // so the client can tell they are unset.
        foreach (var f in fields.Where(f => f.Secret && !string.IsNullOrEmpty(values[f.Name])))
            values[f.Name] = SettingsValue.Unchanged;
        // Lookup fields also carry the chosen account's name.
        foreach (var f in fields.Where(f => f.Lookup is not null))
        {
            // Only bank-account lookups holding a parsable id get a name; other lookups and empty
            // values are skipped, and an unknown id yields a null name.
            if (!Guid.TryParse(values[f.Name], out var id) || f.Lookup != SettingsValue.BankAccountLookup) continue;
            values[f.Name + "Name"] = await database.CashAccounts.AsNoTracking()
                .Where(c => c.Id == id).Select(c => c.Name).FirstOrDefaultAsync(ct);
        }
        return values;
    }

    public async Task<Done> Handle(SaveSettingsValues cmd, CancellationToken ct)
    {
        var (_, _, type, fields, _) = Lookup(cmd.Key);
        var target = await LoadSettings(type, ct);
        foreach (var f in fields)
        {
            // A field absent from the request, or sent back as the Unchanged marker, keeps its
            // stored value, so a hidden secret returned as-is is not overwritten.
            if (!cmd.Values.TryGetValue(f.Name, out var raw) || raw == SettingsValue.Unchanged)
                continue; // unchanged constant / redacted secret / absent
            if (f.Required && string.IsNullOrWhiteSpace(raw))
                throw new DomainException($"{f.Label} خالی است.", ErrorCodes.Validation);
            var prop = type.GetProperty(f.Name)!;
            prop.SetValue(target, ValueConverter.ParseValue(raw, prop.PropertyType));
        }
        // The store's generic setter is invoked for the runtime settings type before the database
        // changes are saved.
        await ((Task)SetValueMethod.MakeGenericMethod(type).Invoke(settingsStore, [target, ct])!);
        await database.SaveChangesAsync(ct);
        return default;
    }
}
