namespace Soldalin.App.Metadata;

/// <summary>A lightweight search option (another entity row, or a domain lookup).</summary>
public sealed record LookupOption(string Id, string Label, string? Sub);

/// <summary>
/// Resolves a registered entity key to its description, which the generic screens need before they
/// can list or edit rows of that type.
/// </summary>
public sealed record GetEntityInfo(string Key) : IQuery<EntityInfo>;

/// <summary>A paged, optionally searched and filtered list for any registered entity.</summary>
public sealed record ListEntities(string Key, string? Search = null, int Page = 1, int PageSize = 100, string? Sort = null, bool Descending = false, Dictionary<string, string?>? Filters = null) : IQuery<EntityPage>;

/// <summary>
/// Returns null rather than throwing when no row matches, so callers must handle a missing record.
/// </summary>
public sealed record GetEntity(string Key, Guid Id) : IQuery<Dictionary<string, string?>?>;

/// <summary>Create (when <see cref="Id"/> is null) or update an entity. Returns the row id.</summary>
public sealed record SaveEntity(string Key, Guid? Id, Dictionary<string, string?> Values) : ICommand<Guid>;

/// <summary>
/// Done carries no data; success is signalled only by the command completing.
/// </summary>
public sealed record DeleteEntity(string Key, Guid Id) : ICommand<Done>;

/// <summary>The next free value of an entity's code-like field (e.g. کد کالا).</summary>
public sealed record PeekCode(string Key) : IQuery<string>;

/// <summary>Search a field's options — another registered entity or a domain lookup.</summary>
public sealed record LookupSearch(string Key, string? Text = null, int Take = 30, Dictionary<string, string?>? Filters = null) : IQuery<IReadOnlyList<LookupOption>>;

/// <summary>The lookup option of one row of an entity, by its id — the label a lookup box shows for
/// a saved value; null when no such row exists.</summary>
public sealed record LookupLabel(string Key, Guid Id) : IQuery<LookupOption>;
