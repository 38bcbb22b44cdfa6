// Other names of Schema.StringTable, joined to it (not written again): static members are reached
// through a derived class. The migrations call the table as ColumnTypeMap (with
// `using Soldalin.App.Data.Migrations.Schema;`, or fully qualified), as Names and Columns (using aliases
// of Soldalin.App.Data.Migrations.Schema.ColumnTypeMap) and as Schema.ColumnTypeMap from files in
// namespace Soldalin.App.Data.Migrations, where `Schema` binds to Soldalin.App.Data.Migrations.Schema.

namespace Soldalin.App.Data.Migrations.Schema
{
	/// <summary>Schema.StringTable under the name the migrations use.</summary>
	internal sealed class ColumnTypeMap : global::Schema.StringTable
	{
	}

	/// <summary>
	/// Inside namespace Soldalin.App.Data.Migrations, <c>Schema.StringTable</c> (and <c>StringTable</c> under a
	/// namespace-level <c>using Schema;</c>) now binds to this namespace, so the table is reachable here too.
	/// </summary>
	internal sealed class StringTable : global::Schema.StringTable
	{
	}
}

namespace Soldalin.App.Data.Migrations
{
	/// <summary>For migration files in this namespace that call ColumnTypeMap without a using.</summary>
	internal sealed class ColumnTypeMap : global::Schema.StringTable
	{
	}
}
