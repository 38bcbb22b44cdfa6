namespace Soldalin.App.Inventory;

/// <summary>
/// The printable slice of the catalog, optionally narrowed by item ids,
/// category or the date since which the price changed.
/// </summary>
[Permission("items.read")]
public sealed record ListLabelItems(
    IReadOnlyList<Guid>? Ids = null,
    Guid? CategoryId = null,
    DateTime? PriceChangedSince = null) : IQuery<IReadOnlyList<LabelItem>>;
