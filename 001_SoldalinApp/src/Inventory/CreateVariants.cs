/*
 * Immutable command record giving a model id and two named axes with their value lists; Skip
 * defaults to null.
 */
using System.Text.Json;
using Soldalin.Domain;

namespace Soldalin.App.Inventory;

[Permission("items.write")]
[ModuleAttribute("inventory")]
[Audited("ساخت تنوع کالا")]
public sealed record CreateVariants(
    Guid ModelId, string Axis1, IReadOnlyList<VariantValue> Values1, string Axis2,
    IReadOnlyList<VariantValue> Values2, IReadOnlyList<string>? Skip = null) : ICommand<int>;
