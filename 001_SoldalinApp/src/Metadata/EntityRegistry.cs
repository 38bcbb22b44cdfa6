using Soldalin.Domain;

namespace Soldalin.App.Metadata;

/// <summary>
/// Record equality compares both Value and Label, so two options with the same Value but different
/// Labels are unequal.
/// </summary>
public sealed record ChoiceOption(string Value, string Label);

/// <summary>
/// With only Name and Label given, the defaults make an optional, editable text field shown in both
/// the list and the form.
/// </summary>
public sealed record FieldDef(string Name, string Label, FieldKind Kind = FieldKind.Text,
    bool Required = false, bool InList = true, bool InForm = true,
    string? Lookup = null,
    IReadOnlyList<ChoiceOption>? Options = null, bool Searchable = false, bool Unique = false,
    string? Hint = null, string? Group = null, string? Module = null, bool ReadOnly = false,
    string? ShownWhen = null);

public sealed record EntityInfo(string Key, string Title, string Singular,
    string ReadPermission, string WritePermission, string Module,
    IReadOnlyList<FieldDef> Fields, bool AllowCreate, bool AllowEdit, bool AllowDelete,
    string LabelField, bool SupportsCustomFields);

/// <summary>
/// Total is stored apart from Rows, so it need not equal Rows.Count.
/// </summary>
public sealed record EntityPage(IReadOnlyList<Dictionary<string, string>> Rows, int Total);
