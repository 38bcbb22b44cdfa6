using System.Linq.Expressions;
using System.Reflection;

namespace Soldalin.App.Metadata;

/// <summary>
/// Hand-written declaration of one entity's generic CRUD surface.
/// </summary>
public sealed record EntityDef(
	/// <summary>The route key and URL segment, e.g. <c>"accounts"</c>.</summary>
	string Key,
	string Title,
	/// <summary>Singular label for a record, e.g. <c>"account"</c>.</summary>
	string Singular,
	Type Type,
	string ReadPermission,
	string WritePermission,
	/// <summary>
	/// The single field catalog for this entity.
	/// </summary>
	FieldDef[] Fields,
	/// <summary>The object key whose value is this record's display label, e.g. <c>"Name"</c>.</summary>
	string LabelField = "Name",
	/// <summary>
	/// The object key whose value is shown under the label as secondary text,
	/// e.g. <c>"Code"</c>. <c>null</c> (default) shows the label alone.
	/// </summary>
	string? SubLabelField = null,
	/// <summary>
	/// An explicit default order-by key; null keeps the default ordering.
	/// </summary>
	string? DefaultSort = null,
	/// <summary>
	/// The UI module this entity shows under; null for entities that belong to none.
	/// </summary>
	string? Module = null,
	/// <summary>
	/// Whether this entity shows an add affordance at all.
	/// </summary>
	bool AllowCreate = true,
	/// <summary>
	/// Whether a row on this entity's page opens the edit dialog.
	/// </summary>
	bool AllowEdit = true,
	/// <summary>
	/// Whether a row on this entity's page shows the delete action.
	/// </summary>
	bool AllowDelete = true,
	/// <summary>
	/// Whether the entity supports custom fields, so the UI renders a custom-fields editor.
	/// </summary>
	bool SupportsCustomFields = false)
{
	/// <summary>
	/// The catalog's own wording of the same definition: the singular label is called the table
	/// name, the read and write permissions the menu group and description, the label field the
	/// list property, the secondary label the subtitle, the default order the search sort, the
	/// module the feature. Its fields are the catalog's <see cref="EntityCatalog.FieldDef"/>s.
	/// </summary>
	internal EntityDef(string Key, string Title, string TableName, Type ClrType, string MenuGroup, string Description,
		EntityCatalog.FieldDef[] Fields, string ListProperty, string? SubtitleProperty = null,
		string? SearchSortProperty = null, string? Feature = null, bool HasCustomFields = false,
		bool CanCreate = true, bool CanEdit = true, bool CanDelete = true)
		: this(Key, Title, TableName, ClrType, MenuGroup, Description, [.. Fields.Select(f => f.ToField())],
			ListProperty, SubtitleProperty, SearchSortProperty, Feature, CanCreate, CanEdit, CanDelete, HasCustomFields)
	{
	}
}
