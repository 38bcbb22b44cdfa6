/*
 * Immutable record holding a decimal quantity, a name and an optional note.
 */
namespace Soldalin.App.Verticals;

public sealed record KitchenLine(decimal Quantity, string Name, string? Note);
