/*
 * Tests start-up features through the test host and dispatcher: opening a company file, signing
 * in, the sign-in lockout, app info and company profile, password change, users and roles,
 * permissions on the entity catalogue, settings, and licence status. Most tests start from
 * TestHost.Started or TestHost.Seeded with a signed-in administrator session. The licence test
 * builds a bare TestHost with the shipped gate instead and creates its own user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.Domain;
using Xunit;

namespace Soldalin.Tests.App;

/// <summary>The program's start: company file, sign-in, users and roles, settings, licence status.</summary>
public class StartTests
{
    [Fact]
    public async Task A_company_file_opens_fresh_and_again_with_its_data()
    {
        var (host, _) = await TestHost.Started();
        await using var _h = host;
        // Opening the company after start-up must keep its data, since the admin user created
        // before can still sign in.
        await host.OpenCompany();
        var session = await host.Login("admin", "secret1");
        Assert.True(session.IsAdministrator);
        Assert.NotEmpty(session.Token);
    }

    [Fact]
    public async Task Sign_in_refuses_a_wrong_password_and_locks_after_repeated_failures()
    {
        var (host, _) = await TestHost.Started();
        await using var _h = host;

        // The failures use "ADMIN" and still lock the "admin" account, so the counter ignores the
        // case of the user name. After LoginThrottle.Attempts failures even the right password is
        // refused.
        for (var i = 0; i < LoginThrottle.Attempts; i++)
            await Assert.ThrowsAsync<DomainException>(() => host.Login("ADMIN", "wrong"));
        var locked = await Assert.ThrowsAsync<DomainException>(() => host.Login("admin", "secret1"));
        Assert.Equal("access.login.locked", locked.Code);
    }

    [Fact]
    public async Task App_info_and_company_profile_read_the_company_settings()
    {
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        // The year covers today, so app info reports a current fiscal year id.
        await host.AddYear(DateOnly.FromDateTime(DateTime.Today).AddDays(-10), DateOnly.FromDateTime(DateTime.Today).AddDays(300));
        await host.SaveSettings(new CompanyProfile { Name = "Nik", Industry = Industries.Pharmacy });

        var info = await host.Dispatcher.Execute(new GetAppInfo(), admin);
        var profile = await host.Dispatcher.Execute(new GetCompanyProfile(), admin);

        Assert.Equal(("Nik", Industries.Pharmacy), (info.CompanyName, info.Industry));
        Assert.NotNull(info.FiscalYearId);
        Assert.Equal("Nik", profile.Name);
    }

    [Fact]
    public async Task Changing_ones_own_password_needs_the_current_one_and_is_audited()
    {
        var (host, admin) = await TestHost.Started();
        await using var _h = host;

        // A wrong current password is refused before anything changes.
        await Assert.ThrowsAsync<DomainException>(() => host.Dispatcher.Execute(new ChangeOwnPassword("nope", "newsecret"), admin));
        await host.Dispatcher.Execute(new ChangeOwnPassword("secret1", "newsecret"), admin);

        await Assert.ThrowsAsync<DomainException>(() => host.Login("admin", "secret1"));
        Assert.Equal(admin.UserId, (await host.Login("admin", "newsecret")).UserId);
        // After one refused and one accepted change, exactly one audit entry is expected under the
        // admin name.
        Assert.Equal(1, await host.Db(db => db.AuditEntries.CountAsync(a => a.Username == "admin")));
    }

    [Fact]
    public async Task Users_and_roles_are_saved_listed_and_removed()
    {
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        var catalog = await host.Dispatcher.Execute(new GetPermissionCatalog(), admin);
        var perm = catalog.First().Key;
        // A role naming a permission missing from the catalogue is refused.
        await Assert.ThrowsAsync<DomainException>(() => host.Dispatcher.Execute(new SaveRole(null, "bad", ["no.such"]), admin));

        var roleId = await host.Dispatcher.Execute(new SaveRole(null, "cashier", [perm]), admin);
        // The user is saved as "Sara" and listed as "sara", so user names are stored in lower
        // case.
        var userId = await host.Dispatcher.Execute(new SaveUser(null, "Sara", "Sara", roleId, "pass1234", true, null), admin);

        Assert.Contains(await host.Dispatcher.Execute(new ListRoles(), admin), r => r.Id == roleId && r.Permissions.SequenceEqual([perm]));
        Assert.Contains(await host.Dispatcher.Execute(new ListUsers(), admin), u => u.Id == userId && u.Username == "sara" && u.RoleName == "cashier");
        var sara = await host.Login("sara", "pass1234");
        // The true flag passed to SaveUser comes back as MustChangePassword at sign-in, and the
        // role's single permission is granted.
        Assert.True(sara.MustChangePassword);
        Assert.True(sara.Can(perm));

        await host.Dispatcher.Execute(new DeleteUser(userId), admin);
        await Assert.ThrowsAsync<DomainException>(() => host.Login("sara", "pass1234"));
        await host.Dispatcher.Execute(new DeleteRole(roleId), admin);
        Assert.DoesNotContain(await host.Dispatcher.Execute(new ListRoles(), admin), r => r.Id == roleId);
    }

    [Fact]
    public async Task A_full_role_is_reduced_while_the_administrator_with_every_permission_remains()
    {
        var (host, admin) = await TestHost.Seeded();
        await using var _h = host;
        var all = (await host.Dispatcher.Execute(new GetPermissionCatalog(), admin)).Select(p => p.Key).ToList();
        var roleId = await host.Dispatcher.Execute(new SaveRole(null, "managers", all), admin);
        await host.Dispatcher.Execute(new SaveUser(null, "sara", "Sara", roleId, "pass1234", true, null), admin);

        // The role is cut to one permission while a user still holds it. The save must go through
        // without touching the administrator, who keeps every permission.
        await host.Dispatcher.Execute(new SaveRole(roleId, "managers", all.Take(1).ToList()), admin);

        Assert.Contains(await host.Dispatcher.Execute(new ListRoles(), admin), r => r.Id == roleId && r.Permissions.Count == 1);
    }

    [Fact]
    public async Task A_role_granted_an_entity_catalogue_permission_reads_the_records_info_as_a_non_administrator()
    {
        var (host, admin) = await TestHost.Seeded();
        await using var _h = host;
        var parties = EntityCatalog.All.Values.First(e => e.Type == typeof(Party));

        // The role holds only the entity's read permission, which is enough for a
        // non-administrator to read the entity info.
        var roleId = await host.Dispatcher.Execute(new SaveRole(null, "clerks", [parties.ReadPermission]), admin);
        await host.Dispatcher.Execute(new SaveUser(null, "clerk", "clerk", roleId, "pass1234", true, null), admin);
        var clerk = await host.Login("clerk", "pass1234");

        Assert.Equal(parties.Key, (await host.Dispatcher.Execute(new GetEntityInfo(parties.Key), clerk)).Key);
    }

    [Fact]
    public async Task Settings_sections_are_listed_and_local_values_read_back()
    {
        var (host, admin) = await TestHost.Started();
        await using var _h = host;
        Assert.NotEmpty(await host.Dispatcher.Execute(new ListSettingsSections(), admin));

        await using var scope = host.Services.CreateAsyncScope();
        // Local settings come from a scoped service, so a scope is created for them, and a value
        // written there reads back unchanged.
        var local = scope.ServiceProvider.GetRequiredService<LocalSettingsStore>();
        await local.Set("printer", "pos-58");
        Assert.Equal("pos-58", await local.Get("printer"));
    }

    [Fact]
    public async Task The_shipped_licence_gate_leaves_a_fresh_company_read_only()
    {
        // With no gate passed, the host uses the shipped licence gate.
        await using var host = new TestHost();
        await host.OpenCompany();
        await host.AddUser("admin", "secret1");
        var admin = await host.Login("admin", "secret1");

        var status = await host.Dispatcher.Execute(new GetLicenseStatus(), admin);

        // The shipped key's fingerprint is a hidden string, so the key does not verify (README).
        Assert.Equal(LicenseStatus.Invalid, status.Status);
        Assert.True(status.IsReadOnly);
        // Because the company is read-only, even a password change fails with LicenseException.
        await Assert.ThrowsAsync<LicenseException>(() => host.Dispatcher.Execute(new ChangeOwnPassword("secret1", "newsecret"), admin));
    }
}
