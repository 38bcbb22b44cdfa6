/*
 * Declares request records: three parameterless queries and a password-change command taking the
 * current and next password.
 */
namespace Soldalin.App.Company;

public sealed record GetAppInfo() : IQuery<AppInfo>;

public sealed record GetCompanyProfile() : IQuery<CompanyProfile>;

[Audited("تغییر رمز عبور")]
public sealed record ChangeOwnPassword(string Current, string Next) : ICommand<Done>;

[Permission("settings.manage")]
public sealed record ListSettingsSections() : IQuery<IReadOnlyList<SettingsSection>>;
