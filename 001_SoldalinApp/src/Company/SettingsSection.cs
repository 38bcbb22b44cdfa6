using System.Collections.Generic;
using Soldalin.App.Metadata;

namespace Soldalin.App.Company;

/// <summary>A settings section: key, title, required permission, and the editable fields.</summary>
public sealed record SettingsSection(string Key, string Title, string Permission, IReadOnlyList<FieldDef> Fields);
