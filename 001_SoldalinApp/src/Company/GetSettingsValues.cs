/*
 * Query for a key's string-to-string value map, tagged with the settings.manage permission.
 */
using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Company;

[Permission("settings.manage")]
public sealed record GetSettingsValues(string Key) : IQuery<Dictionary<string, string>>;
