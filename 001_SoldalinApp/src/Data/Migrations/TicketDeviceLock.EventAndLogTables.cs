/*
 * Declares the columns, keys, indexes and table names of twelve tables for the TicketDeviceLock
 * migration, one method per table, each working on an EF Core EntityTypeBuilder passed in by the
 * caller. Every property name, column type and table name comes from a StringTable accessor, so a
 * property declared early in a method and named again by HasKey or HasIndex stays in step as long
 * as both calls use the same accessor. The methods share no state and can run in any order, but
 * inside each one the properties are declared before the key and indexes that refer to them. In
 * every method Guid, DateTime, DateOnly and string properties get TextColumnType, while long, int
 * and bool properties get IntegerColumnType.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class TicketDeviceLock : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the widest table at 29 columns: a generated Guid key plus 28 named
            /// properties, nine of them required strings and five of them nullable Guid? or
            /// DateOnly? values.
            /// </summary>
            internal void ConfigureMainRecordTable(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd lets EF Core supply the Guid when an entity is added with
                // the default value, so inserts need not set the key themselves; the key is stored
                // with the text column type like every other Guid here.
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                // With nullable reference types disabled, EF Core treats string properties as
                // optional by convention, so IsRequired is what makes each string column
                // non-nullable; non-nullable value types such as the DateTime below are required
                // without it.
                entity.Property<string>(StringTable.PropertyName01()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName02()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                // DateOnly? and the Guid? properties below are the only columns in this table that
                // may hold null; every other column is either a non-nullable value type or a
                // string marked required.
                entity.Property<DateOnly?>(StringTable.PropertyName04()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName05()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName06()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName07()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid?>(StringTable.PropertyName08()).HasColumnType(StringTable.TextColumnType());
                // bool uses the same integer column type as the long and int properties rather
                // than a column type of its own.
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                // PropertyName10 is nullable here, while every other table that declares the same
                // name uses a non-nullable Guid; each method's declaration governs only its own
                // table.
                entity.Property<Guid?>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName11()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<int>(StringTable.PropertyName12()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName13()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName14()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName15()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName16()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName17()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly?>(StringTable.PropertyName18()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName19()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName20()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName21()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<int>(StringTable.PropertyName22()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid?>(StringTable.PropertyName24()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName25()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName26()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<bool>(StringTable.PropertyName27()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                // HasKey names the same accessor as the first property, so the primary key is the
                // single generated Guid column rather than a composite one.
                entity.HasKey(StringTable.IdProperty());
                // The table name comes from StringTable rather than from the entity type name.
                entity.ToTable(StringTable.MainRecordTableName());
            }

            /// <summary>
            /// Configures a nine-column table with no string and no nullable columns;
            /// PropertyName10 and PropertyName30 are non-nullable Guids, so every row must carry
            /// both values, alongside three long columns and the DateTime pair PropertyName03 and
            /// PropertyName28.
            /// </summary>
            internal void ConfigureSimpleRecordTable(EntityTypeBuilder entity)
            {
                // PropertyName03, PropertyName09, PropertyName23 and PropertyName28 appear with
                // the same types in every table in this class except the composite-key link table.
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName29()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName30()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName31()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.SimpleRecordTableName());
            }

            /// <summary>
            /// Configures a seven-column table whose required string PropertyName32 gets a
            /// non-unique index, so lookups by that value can use the index while duplicate values
            /// remain allowed.
            /// </summary>
            internal void ConfigureTextIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName32()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                // PropertyName33 is a required string here, whereas the link table and the
                // multi-index table declare the same name as a long.
                entity.Property<string>(StringTable.PropertyName33()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                // HasIndex without IsUnique builds a plain index, so two rows may share the same
                // PropertyName32.
                entity.HasIndex(StringTable.PropertyName32());
                entity.ToTable(StringTable.TextIndexedTableName());
            }

            /// <summary>
            /// Configures an eight-column table with a non-unique index on the DateOnly column
            /// PropertyName34, so queries that filter by that date can use the index.
            /// </summary>
            internal void ConfigureDateIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName34()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                // PropertyName35 is a required string here but an int in the multi-index table.
                entity.Property<string>(StringTable.PropertyName35()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName36()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.HasIndex(StringTable.PropertyName34());
                entity.ToTable(StringTable.DateIndexedTableName());
            }

            /// <summary>
            /// Configures a link table with no generated Id: its key is the pair PropertyName10 and
            /// PropertyName37, so the combination must be unique while either value may repeat
            /// alone. For example rows (A, X) and (A, Y) can coexist, but a second (A, X) breaks
            /// the key; nothing here asks EF Core to generate either part.
            /// </summary>
            internal void ConfigureCompositeKeyLinkTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName37()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName38()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName29()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName33()).HasColumnType(StringTable.IntegerColumnType());
                // The order of the names passed to HasKey sets the column order of the composite
                // key, with PropertyName10 first.
                entity.HasKey(StringTable.PropertyName10(), StringTable.PropertyName37());
                entity.ToTable(StringTable.CompositeKeyLinkTableName());
            }

            /// <summary>
            /// Configures an eleven-column table that shares PropertyName34, PropertyName37 and
            /// PropertyName39 with the multi-index table but declares no indexes, so lookups by
            /// those columns here have no index to use.
            /// </summary>
            internal void ConfigureDatedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName34()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName39()).IsRequired().HasColumnType(StringTable.TextColumnType());
                // PropertyName40 is one of two bool columns in this table, both stored with the
                // integer column type.
                entity.Property<bool>(StringTable.PropertyName40()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName15()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                // PropertyName41 is the table's only nullable column; PropertyName37 on the next
                // line is a non-nullable Guid.
                entity.Property<Guid?>(StringTable.PropertyName41()).HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName37()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.DatedRecordTableName());
            }

            /// <summary>
            /// Configures a ten-column table pairing the Guid PropertyName42 with the long
            /// PropertyName43, plus the required string PropertyName44 that the event log table
            /// also declares; it has a single-column key and no indexes.
            /// </summary>
            internal void ConfigureTrackedEventTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName42()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName43()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName44()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName45()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.TrackedEventTableName());
            }

            /// <summary>
            /// Configures a sixteen-column table with three non-unique indexes: one on
            /// PropertyName47, one on PropertyName37, and a composite one over PropertyName10,
            /// PropertyName37 and PropertyName34.
            /// </summary>
            internal void ConfigureMultiIndexTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName46()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName34()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName39()).IsRequired().HasColumnType(StringTable.TextColumnType());
                // PropertyName47, PropertyName48 and PropertyName49 are the only nullable columns
                // in this table.
                entity.Property<Guid?>(StringTable.PropertyName47()).HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid?>(StringTable.PropertyName48()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly?>(StringTable.PropertyName49()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<int>(StringTable.PropertyName35()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName29()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName33()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName37()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                // A single-column index on the nullable PropertyName47, so queries by that Guid
                // need not scan the table.
                entity.HasIndex(StringTable.PropertyName47());
                // This separate index exists alongside the composite one below because that index
                // leads with PropertyName10; a filter on PropertyName37 alone cannot seek into it
                // by its leading column.
                entity.HasIndex(StringTable.PropertyName37());
                // Column order matters: the index serves filters on PropertyName10, on
                // PropertyName10 with PropertyName37, or on all three. For example, an equality
                // match on the first two columns plus a range on PropertyName34 seeks straight to
                // the matching dates, while a filter on PropertyName34 alone cannot use the
                // index's leading column.
                entity.HasIndex(StringTable.PropertyName10(), StringTable.PropertyName37(), StringTable.PropertyName34());
                entity.ToTable(StringTable.MultiIndexTableName());
            }

            /// <summary>
            /// Configures a ten-column table carrying two non-nullable Guids, PropertyName50 and
            /// PropertyName51, a required string PropertyName39, and the same DateOnly
            /// PropertyName34 as the dated tables, with no indexes.
            /// </summary>
            internal void ConfigureSimpleLogTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName34()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName39()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName50()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName15()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName51()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.SimpleLogTableName());
            }

            /// <summary>
            /// Configures a nine-column table that shares the Guid PropertyName10, the long
            /// PropertyName29 and the required string PropertyName44 with other tables, adding the
            /// non-nullable Guid PropertyName52.
            /// </summary>
            internal void ConfigureEventLogTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName29()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName44()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName52()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.EventLogTableName());
            }

            /// <summary>
            /// Configures an eleven-column table that declares PropertyName08, PropertyName14,
            /// PropertyName15 and PropertyName22 with the same types and required flags as the main
            /// record table, adding the non-nullable Guid PropertyName53.
            /// </summary>
            internal void ConfigureAssignmentTable2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateOnly>(StringTable.PropertyName34()).HasColumnType(StringTable.TextColumnType());
                // PropertyName08 is this table's only nullable column.
                entity.Property<Guid?>(StringTable.PropertyName08()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<string>(StringTable.PropertyName14()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName15()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<int>(StringTable.PropertyName22()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName53()).HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.AssignmentTable2Name());
            }

            /// <summary>
            /// Configures a ten-column table that matches the simple record table's Guid
            /// PropertyName10 and long PropertyName29 and PropertyName31, adding the required
            /// string PropertyName14 and the non-nullable Guid PropertyName54.
            /// </summary>
            internal void ConfigureAuditTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                entity.Property<DateTime>(StringTable.PropertyName03()).HasColumnType(StringTable.TextColumnType());
                entity.Property<bool>(StringTable.PropertyName09()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<Guid>(StringTable.PropertyName10()).HasColumnType(StringTable.TextColumnType());
                entity.Property<string>(StringTable.PropertyName14()).IsRequired().HasColumnType(StringTable.TextColumnType());
                entity.Property<Guid>(StringTable.PropertyName54()).HasColumnType(StringTable.TextColumnType());
                entity.Property<long>(StringTable.PropertyName29()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName23()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<long>(StringTable.PropertyName31()).HasColumnType(StringTable.IntegerColumnType());
                entity.Property<DateTime>(StringTable.PropertyName28()).HasColumnType(StringTable.TextColumnType());
                // As in the other single-key tables, the key is only the generated Guid, so
                // nothing here stops two rows from sharing the same PropertyName10 and
                // PropertyName54.
                entity.HasKey(StringTable.IdProperty());
                entity.ToTable(StringTable.AuditTableName());
            }
        }
    }
}
