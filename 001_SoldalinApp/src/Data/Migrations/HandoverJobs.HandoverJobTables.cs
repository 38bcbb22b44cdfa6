/*
 * Declares the database shape for a set of entity types. Each method takes an untyped
 * EntityTypeBuilder, adds named properties with a CLR type and a column type, marks one property
 * as the key, sometimes adds an index, and maps the entity to its own table. Every identifier
 * comes from a StringTable call, so the code holds no literal names. The methods share no state
 * and touch only the builder they are given, so the order of calls does not matter. With nullable
 * annotations off, a string column is non-null only where IsRequired is called.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

namespace Soldalin.App.Data.Migrations;

public partial class HandoverJobs : Migration
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Two column types are used throughout: adsz for Guid, string, DateTime and DateOnly
        /// properties, and adtj for bool, int and long. The acsb Guid is marked as generated on
        /// add, so inserts need not supply it. Every method except ConfigureHandoverJobCode opens
        /// with this same key property.
        /// </summary>
        internal void ConfigureHandoverJobMain(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // IsRequired makes these string columns non-null. The bool, int, long and DateTime
            // properties are non-null through their CLR value types. Nullable Guid? columns such
            // as acte accept null.
            builder.Property<string>(StringTable.acta()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.acte()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.actc()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            // The agfn long and agfo DateTime pair, like admk and acyt, appears in all eleven
            // Guid-keyed tables here. Adding or renaming one of them means repeating the change in
            // each method.
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // The key name must match a property declared above. Changing acsb in one place
            // without the other would key a different column or one with no declared type.
            builder.HasKey(StringTable.acsb());
            // Each method maps to a different table name, so no two entities here share a table.
            builder.ToTable(StringTable.admo());
        }

        internal void ConfigureHandoverJobLog(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
            // acuo and agfx are nullable here, so a log row may lack them. In
            // ConfigureHandoverJobItem, acuo is a non-nullable Guid, so the same name follows
            // different rules in each table.
            builder.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agfx()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.agfz()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.agga()).IsRequired().HasColumnType(StringTable.adsz());
            // adow is a DateOnly stored with the adsz type and is indexed below.
            builder.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aggb()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.aggc()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly>(StringTable.acwo()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.adtl()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // HasIndex without IsUnique gives a non-unique index, so many log rows may share one
            // adow value.
            builder.HasIndex(StringTable.adow());
            builder.ToTable(StringTable.admq());
        }

        internal void ConfigureHandoverJobItem(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // In this table acuo is a plain Guid, unlike the nullable acuo in the log and
            // assignment tables, so every item row has a value for it.
            builder.Property<Guid>(StringTable.acuo()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acur()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acut()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            // acuq is the only string in this table and must be non-null.
            builder.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.admp());
        }

        internal void ConfigureHandoverJobAssignment(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // acuo and acva are nullable in this table, while acva is a required Guid in the log
            // table.
            builder.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adou()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aggd()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.agge()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Non-unique index on the required adou Guid declared above. Many assignment rows may
            // carry the same value.
            builder.HasIndex(StringTable.adou());
            builder.ToTable(StringTable.adob());
        }

        internal void ConfigureHandoverJobStep(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            // adou is nullable here, unlike in the assignment table, and is not indexed in this
            // table.
            builder.Property<Guid?>(StringTable.adou()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            // aggf is a nullable Guid, so a step row may lack it.
            builder.Property<Guid?>(StringTable.aggf()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // The index is on adoy, a required Guid, and not on the nullable adou.
            builder.HasIndex(StringTable.adoy());
            builder.ToTable(StringTable.adom());
        }

        internal void ConfigureHandoverJobNote(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // Three bool columns, acox, admk and actj, share the adtj type with the int and long
            // columns.
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.actj()).HasColumnType(StringTable.adtj());
            // acnk is a required string here, as it is in the main, setting and summary tables.
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.admr());
        }

        internal void ConfigureHandoverJobStatus(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // acpb is the only nullable Guid in this table. Every other column is either a value
            // type or a required string.
            builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.actu()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acua()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.acuh()).HasColumnType(StringTable.adtj());
            // actw is an ordinary required string here. In ConfigureHandoverJobCode the same name
            // is the primary key.
            builder.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acty()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuf()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acuj()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adms());
        }

        internal void ConfigureHandoverJobFile(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // acxy is a DateOnly stored with adsz, the same way it is declared in the assignment
            // and audit tables.
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            // acxz is a long, so it uses the adtj type like the agfn column below.
            builder.Property<long>(StringTable.acxz()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acxw()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.admt());
        }

        internal void ConfigureHandoverJobAudit(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            // aggg and adqo are non-nullable Guids, so every audit row holds a value for both. The
            // adql Guid further down can be null.
            builder.Property<Guid>(StringTable.aggg()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // adql is a nullable Guid here and in ConfigureHandoverJobAssignment.
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.admu());
        }

        internal void ConfigureHandoverJobSetting(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            // acyf is the only int in this table and is non-null through its value type.
            builder.Property<int>(StringTable.acyf()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.admv());
        }

        /// <summary>
        /// This is the only entity here keyed by a string instead of a generated Guid. actw has no
        /// ValueGeneratedOnAdd, so whoever inserts a row must supply the key. It needs no
        /// IsRequired, because key properties are non-null anyway. This table also lacks the acyt,
        /// admk, agfn and agfo columns that every other table here carries.
        /// </summary>
        internal void ConfigureHandoverJobCode(EntityTypeBuilder builder)
        {
            builder.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
            // aggh is this table's only non-key column, a long stored with adtj.
            builder.Property<long>(StringTable.aggh()).HasColumnType(StringTable.adtj());
            builder.HasKey(StringTable.actw());
            builder.ToTable(StringTable.admw());
        }

        internal void ConfigureHandoverJobSummary(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // The summary table has the most columns of any table here: five required strings
            // besides acnh, plus several long columns.
            builder.Property<string>(StringTable.acvs()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // acwf is the only nullable DateOnly in these methods, so a summary row may have no
            // value for it.
            builder.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
            // acwd, acvz, acwb and acvx are non-null longs stored with adtj, alongside acvv above.
            builder.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acvq()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acvt()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Ends like the other Guid-keyed methods: the acsb key, then a table name of its own.
            builder.ToTable(StringTable.admx());
        }
    }
}
