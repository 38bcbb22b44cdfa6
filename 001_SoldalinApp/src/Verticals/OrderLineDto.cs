/*
 * A sales order line: the item, its quantity, the unit price and notes.
 */
namespace Soldalin.App.Verticals;
public sealed record OrderLineDto(Guid ItemId, decimal Quantity, long UnitPrice, string Notes = "");
