namespace Soldalin.App.Company;

/// <summary>
/// A ready-made company profile for a business type. Applying one seeds
/// starter master data and labels the extra fields the narrow free-text
/// columns can not express.
/// </summary>
public sealed record IndustryTemplate(
    string Key,
    string Title,
    string[] Categories,
    string[] Units,
    (string Entity, string Key, string Label, Soldalin.Domain.CustomFieldType Type, string Format)[] CustomFields,
    string Code = "",
    string[]? Brings = null,
    SampleItem[]? Samples = null,
    string[]? HiddenGroups = null);
