/*
 * Maps twelve entity types for Entity Framework Core through the non-generic EntityTypeBuilder,
 * one method per entity type. Each method registers every property by a name from
 * Schema.ColumnTypeMap, with a CLR type and a store type. It then sets the primary key, any index
 * and the table name. Store types come from just two calls: adsz for Guid, string, DateTime and
 * DateOnly values, and adtj for bool, int and long values. The methods read no fields and never
 * call each other, so they can run in any order. Within each method, HasKey and HasIndex reuse
 * names declared above them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
	public partial class SmsLog : Migration
	{
		private sealed partial class ConfigurationCache
		{
			/// <summary>
			/// Configures the builder passed as a with a Guid key, eleven other columns and one
			/// non-unique index.
			/// </summary>
			internal void ConfigureSmsMessages(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				// ValueGeneratedOnAdd lets EF Core create the Guid when a new row is added without
				// one, so callers need not assign it. The same acsb name is the key in every
				// method except ConfigureSmsLookups.
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				// Under nullable-disabled code a string property is optional by default, so
				// IsRequired(true) is what makes this column NOT NULL, and saving a null here
				// fails. Every string in this class gets this call except the key string in
				// ConfigureSmsLookups.
				a.Property<string>(Schema.ColumnTypeMap.acyx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acyt is a DateTime in every entity type except the lookup one; here it is also
				// indexed.
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acyy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// Nullable<Guid> makes this column optional, whereas a plain Guid property is
				// required without any IsRequired call.
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agft()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.agfu()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// bool, int and long all get adtj, while Guid, string and date values get adsz.
				// For example, this bool and the agfn long below share one store type.
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acyz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// agfn (long) and agfo (DateTime) appear together in every method except
				// ConfigureSmsLookups.
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agfv()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acyv()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// Single-column primary key on the Guid declared first. The string must match that
				// property's name, which holds because both come from the same acsb call.
				a.HasKey(Schema.ColumnTypeMap.acsb());
				// HasIndex without IsUnique gives a non-unique index, so many rows may share the
				// same acyt value.
				a.HasIndex(Schema.ColumnTypeMap.acyt());
				// Each method passes a different ColumnTypeMap call to ToTable, so every entity
				// type maps to a table of its own.
				a.ToTable(Schema.ColumnTypeMap.admn());
			}

			/// <summary>
			/// Declares a Guid key and thirteen other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsTemplates(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acta()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acsx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acte()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.actc()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// Three bool columns follow: acox, acru and admk, all stored with adtj. acox also
				// appears in delivery reports, opt-outs and audit entries.
				a.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// acoz is an int here and in ConfigureSmsCampaigns, with the same store type in
				// both.
				a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// acnk is a required string here and also in ConfigureSmsOptOuts and
				// ConfigureSmsAuditEntries.
				a.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admo());
			}

			/// <summary>
			/// The largest mapping in this class: a Guid key and nineteen other columns, with one
			/// index on a DateOnly column.
			/// </summary>
			internal void ConfigureSmsSchedules(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				// agfw is a long here and also in ConfigureSmsCampaigns and ConfigureSmsBatches.
				a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acsx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acuo is optional here and in ConfigureSmsContacts but a required Guid in
				// ConfigureSmsDeliveryReports. Nullability is set per entity type, so changing one
				// leaves the others as they are.
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agfx()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<int>(Schema.ColumnTypeMap.agfz()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.agga()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// DateOnly values use adsz, the same store type as strings and Guids. This column
				// is indexed below.
				a.Property<System.DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<int>(Schema.ColumnTypeMap.aggb()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.aggc()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateOnly>(Schema.ColumnTypeMap.acwo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acva is a required Guid here but a Nullable<Guid> in ConfigureSmsContacts.
				a.Property<System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				// Non-unique index on the DateOnly adow column, so several rows may hold the same
				// date.
				a.HasIndex(Schema.ColumnTypeMap.adow());
				a.ToTable(Schema.ColumnTypeMap.admq());
			}

			/// <summary>
			/// Declares a Guid key and nine other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsDeliveryReports(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				// Unlike the other entity types that have acuo, this one maps it as a non-nullable
				// Guid, so each row must carry a value.
				a.Property<System.Guid>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acur (long) and acut (int) are stored with adtj, like every other numeric column
				// in this class.
				a.Property<long>(Schema.ColumnTypeMap.acur()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<int>(Schema.ColumnTypeMap.acut()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admp());
			}

			/// <summary>
			/// Declares a Guid key and twelve other columns, with an index on adou.
			/// </summary>
			internal void ConfigureSmsContacts(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				// adou is required here, while ConfigureSmsCampaigns maps a column of the same
				// name as Nullable<Guid>.
				a.Property<System.Guid>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acxy is a DateOnly here and also in ConfigureSmsQuotas and ConfigureSmsBatches.
				a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<int>(Schema.ColumnTypeMap.aggd()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<int>(Schema.ColumnTypeMap.agge()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				// adql is an optional Guid; ConfigureSmsBatches also declares it as its last
				// property.
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				// Non-unique index on the required Guid adou.
				a.HasIndex(Schema.ColumnTypeMap.adou());
				a.ToTable(Schema.ColumnTypeMap.adob());
			}

			/// <summary>
			/// Declares a Guid key and ten other columns, with an index on adoy.
			/// </summary>
			internal void ConfigureSmsCampaigns(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// aggf is an optional Guid that appears only in this method.
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.aggf()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// adoy is a required Guid, indexed below. Because the index is non-unique, rows
				// may repeat the same value.
				a.Property<System.Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.HasIndex(Schema.ColumnTypeMap.adoy());
				a.ToTable(Schema.ColumnTypeMap.adom());
			}

			/// <summary>
			/// Declares a Guid key and eight other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsOptOuts(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				// acnh is a required string that appears only in this method.
				a.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// actj is the third bool column here, next to acox and admk.
				a.Property<bool>(Schema.ColumnTypeMap.actj()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admr());
			}

			/// <summary>
			/// Declares a Guid key and thirteen other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsProviders(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				// acpb is the only optional column in this entity type.
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.actu()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<int>(Schema.ColumnTypeMap.acua()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.acuh()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// actw is a required string here. ConfigureSmsLookups uses the same name as its
				// primary key, each in its own table.
				a.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acty()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<string>(Schema.ColumnTypeMap.acuf()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.acuj()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.adms());
			}

			/// <summary>
			/// Declares a Guid key and seven other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsQuotas(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// acxz is a long, stored with adtj next to the required string acxw.
				a.Property<long>(Schema.ColumnTypeMap.acxz()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acxw()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admt());
			}

			/// <summary>
			/// Declares a Guid key and nine other columns, with no secondary index. It has no
			/// string columns, so no IsRequired call appears here.
			/// </summary>
			internal void ConfigureSmsBatches(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// aggg and adqo are required Guids, while adql further down is optional.
				a.Property<System.Guid>(Schema.ColumnTypeMap.aggg()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admu());
			}

			/// <summary>
			/// Declares a Guid key and seven other columns, with no secondary index.
			/// </summary>
			internal void ConfigureSmsAuditEntries(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
				// acyf is an int stored with adtj.
				a.Property<int>(Schema.ColumnTypeMap.acyf()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
				a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
				a.HasKey(Schema.ColumnTypeMap.acsb());
				a.ToTable(Schema.ColumnTypeMap.admv());
			}

			/// <summary>
			/// Unlike every other method, the key is the string actw rather than a Guid, and
			/// ValueGeneratedOnAdd is not used. Callers must therefore set the key themselves
			/// before inserting. There is only one other column.
			/// </summary>
			internal void ConfigureSmsLookups(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
			{
				// There is no IsRequired call here, but EF Core makes primary-key properties
				// non-nullable, so this column still cannot hold null.
				a.Property<string>(Schema.ColumnTypeMap.actw()).HasColumnType(Schema.ColumnTypeMap.adsz());
				// aggh is a long, stored with adtj.
				a.Property<long>(Schema.ColumnTypeMap.aggh()).HasColumnType(Schema.ColumnTypeMap.adtj());
				// String primary key: adding two rows with the same actw value fails on save.
				a.HasKey(Schema.ColumnTypeMap.actw());
				// admw is a table name used by no other method in this class.
				a.ToTable(Schema.ColumnTypeMap.admw());
			}
		}
	}
}
