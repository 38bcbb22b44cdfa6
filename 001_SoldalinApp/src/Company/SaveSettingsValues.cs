/*
 * Command saving a value map under a key, tagged with permission and audit attributes.
 */
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Company;

[Permission("settings.manage"), Audited("تغییر تنظیمات")]
public sealed record SaveSettingsValues(string Key, Dictionary<string, string> Values) : ICommand<Done>;
