/*
 * Declares the inventory module's request records for parts lists and assembly. Queries return
 * rows or a view, and commands return a Guid. Attributes tag each record with its required
 * permission and module, and tag writes with an audit label.
 */
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

/// <summary>
/// Serials defaults to an empty string, so a part can be sent without serial numbers.
/// </summary>
public sealed record AssemblyPartDto(Guid ItemId, string Serials = "");

[Permission("items.read"), Module("inventory")]
public sealed record ListPartsLists(bool? Recipes = null) : IQuery<IReadOnlyList<PartsListRow>>;

[Permission("items.read"), Module("inventory")]
public sealed record GetPartsList(Guid Id, Guid? WarehouseId = null) : IQuery<PartsListView>;

[Permission("items.write"), Module("inventory"), Audited("فهرست قطعات")]
public sealed record SavePartsList(Guid? Id, Guid ItemId, string Name, long Labor,
    IReadOnlyList<PartsLineDto> Lines, string Notes = "", bool AutoIssue = false) : ICommand<Guid>;

/// <summary>
/// This command needs "inventory.write", while saving a parts list needs "items.write".
/// </summary>
[Permission("inventory.write"), Module("inventory"), Audited("مونتاژ")]
public sealed record Assemble(Guid ListId, Guid WarehouseId, string Serial, long Labor,
    IReadOnlyList<AssemblyPartDto> Parts) : ICommand<Guid>;
