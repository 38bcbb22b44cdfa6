/*
 * Describes the column layout of several database tables for an EF Core migration, one private
 * static helper per table, each taking a non-generic EntityTypeBuilder. Each helper declares its
 * properties by name and CLR type, sets each column's store type, then names the primary key, any
 * index and the table. Every column, type and table name comes from StringTable, so a name changed
 * there changes every table that uses it. The helpers share no state and do not call one another,
 * so they can run in any order. Each helper declares the same Id, timestamp, deleted-flag,
 * RowVersion and change-timestamp columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class TillShifts : Migration
    {
        /// <summary>
        /// Builds a table with no nullable column: the value-type columns are non-nullable by CLR
        /// type, and both strings are marked required.
        /// </summary>
        private static void ConfigureBasicTable(EntityTypeBuilder b)
        {
            // Opens every helper in this class: a Guid key with ValueGeneratedOnAdd, which tells
            // EF Core the value is produced when the row is added, so inserts need not set it.
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            // Non-nullable value types such as Guid and long become NOT NULL columns without
            // IsRequired; only the string columns need the explicit call.
            b.Property<Guid>(StringTable.BasicGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.BasicLongColumn1()).HasColumnType(StringTable.IntegerColumnType());
            // DateTime goes to the text store type, as do Guid, DateOnly and string throughout
            // this class; only bool, int and long use the integer store type.
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // A bool held in an integer column; every helper declares this deleted flag under the
            // same StringTable name.
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid>(StringTable.BasicGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.BasicLongColumn2()).HasColumnType(StringTable.IntegerColumnType());
            // IsRequired makes the string column NOT NULL; without it a string property is
            // nullable, and rows could hold null here.
            b.Property<string>(StringTable.BasicTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.BasicTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // RowVersion and the change timestamp on the next line appear in every helper,
            // declared as ordinary long and DateTime columns.
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // HasKey finds the key by name, so it must use the same StringTable name as the Id
            // property declared first; a different name would point the key at a different column.
            b.HasKey(StringTable.IdColumn());
            // Several column names are reused across helpers, but each helper takes its table name
            // from its own StringTable method.
            b.ToTable(StringTable.BasicTableName());
        }

        /// <summary>
        /// Builds a table whose only secondary index covers the timestamp column. No other helper
        /// here indexes that column.
        /// </summary>
        private static void ConfigureIndexedDescriptionTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // Nullable Guid columns such as this one and the second below accept null, so a row
            // can exist without either reference; all five text columns are required.
            b.Property<Guid?>(StringTable.IndexedDescriptionGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.IndexedDescriptionGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn5()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // HasIndex without IsUnique makes a non-unique index, so many rows may share one
            // timestamp.
            b.HasIndex(StringTable.TimestampColumn());
            b.ToTable(StringTable.IndexedDescriptionTableName());
        }

        /// <summary>
        /// Builds a table that mixes its own columns with ones named by StringTable's shared
        /// methods; those names also appear in the date-indexed, counted, reference-indexed and
        /// simple tables, so editing one shared name touches several tables.
        /// </summary>
        private static void ConfigureFlaggedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.FlaggedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // The one nullable column in this table; its other columns are NOT NULL by CLR type or
            // IsRequired.
            b.Property<Guid?>(StringTable.FlaggedGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.FlaggedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // The shared flag and the deleted flag on the next lines are separate bool columns,
            // each stored under the integer store type.
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.FlaggedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            // int and long both use the integer store type; only the CLR type in Property<T>
            // separates them in the model.
            b.Property<int>(StringTable.SharedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.FlaggedTableName());
        }

        /// <summary>
        /// Builds the widest table in this class, with two DateOnly columns, and indexes only the
        /// first of them, so filters on the second date get no help from this builder.
        /// </summary>
        private static void ConfigureDateIndexedShiftTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // This shared Guid column is nullable here and in the Guid-indexed table but
            // non-nullable in the counted table, so the same column name carries different null
            // rules per table.
            b.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.DateIndexedShiftGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // DateOnly, like DateTime, is stored under the text store type.
            b.Property<DateOnly>(StringTable.DateIndexedShiftDateColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DateIndexedShiftFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateOnly>(StringTable.DateIndexedShiftDateColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // Non-nullable here, while the Guid-indexed table declares the same name as Guid?, so
            // a row here always needs a value for it.
            b.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn3()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // A non-unique index on the first DateOnly column; several rows may share one date.
            b.HasIndex(StringTable.DateIndexedShiftDateColumn1());
            b.ToTable(StringTable.DateIndexedShiftTableName());
        }

        /// <summary>
        /// Builds a table with no nullable column: its one Guid beside the key is non-nullable, and
        /// its one string is required.
        /// </summary>
        private static void ConfigureCountedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            // Unlike the same name in the date-indexed and Guid-indexed tables, this Guid column
            // cannot hold null.
            b.Property<Guid>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.CountedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.CountedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.CountedTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.CountedTableName());
        }

        /// <summary>
        /// Builds a table indexed on a shared Guid column. That column is non-nullable here but
        /// Guid? in the reference-indexed table, where it has no index.
        /// </summary>
        private static void ConfigureGuidIndexedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // The same DateOnly column name appears in the date table and the Guid-columns table,
            // each time under the text store type.
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // The two int columns in this table, this one and the one further down, are its only
            // integer columns besides the deleted flag and RowVersion.
            b.Property<int>(StringTable.GuidIndexedNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.GuidIndexedNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn4()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // A non-unique index on the non-nullable shared Guid column declared above; the three
            // nullable Guid columns are not indexed.
            b.HasIndex(StringTable.SharedGuidColumn3());
            b.ToTable(StringTable.GuidIndexedTableName());
        }

        /// <summary>
        /// Builds a table indexed on its one non-nullable Guid column besides the key; its two
        /// nullable Guid columns have no index.
        /// </summary>
        private static void ConfigureReferenceIndexedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            // Nullable here, while the Guid-indexed table declares this name as a non-nullable,
            // indexed Guid.
            b.Property<Guid?>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.ReferenceIndexedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.SharedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            // The column the index below covers; because it is a non-nullable Guid, every indexed
            // row carries a value.
            b.Property<Guid>(StringTable.ReferenceIndexedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // Non-unique, so many rows may point at the same Guid value.
            b.HasIndex(StringTable.ReferenceIndexedGuidColumn2());
            b.ToTable(StringTable.ReferenceIndexedTableName());
        }

        /// <summary>
        /// Builds a table that shares its shared-flag and fourth shared text column with the
        /// flagged table and adds one text and one flag column of its own.
        /// </summary>
        private static void ConfigureSimpleTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SimpleTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            // With the shared flag and the deleted flag this table has three bool columns, all
            // under the integer store type.
            b.Property<bool>(StringTable.SimpleFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.SimpleTableName());
        }

        /// <summary>
        /// Builds a table with one nullable Guid, four required strings, two flags and two ints,
        /// and no index beyond the primary key.
        /// </summary>
        private static void ConfigureDetailedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            // The only nullable column in this table; a row may leave this reference empty.
            b.Property<Guid?>(StringTable.DetailedGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DetailedNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DetailedFlagColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DetailedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // The second flag and the int on the next line round out this table's integer-typed
            // columns with the first flag and first int above.
            b.Property<bool>(StringTable.DetailedFlagColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.DetailedNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.DetailedTableName());
        }

        /// <summary>
        /// Builds the smallest table here: beyond the shared columns it adds one long and one
        /// required string, and it has no Guid column except the key.
        /// </summary>
        private static void ConfigureDateTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // The shared DateOnly column, under the text store type as in the Guid-indexed and
            // Guid-columns tables.
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.DateLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DateTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.DateTableName());
        }

        /// <summary>
        /// Builds a table with two non-nullable Guid columns and one nullable shared Guid, with no
        /// secondary index, so lookups by any of those Guids get no index from this builder.
        /// </summary>
        private static void ConfigureGuidColumnsTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            // Non-nullable, like the second Guid column below, so each row must carry both values.
            b.Property<Guid>(StringTable.GuidColumnsGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.GuidColumnsGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // Nullable here and in the Guid-indexed table, the two places this shared name is
            // used.
            b.Property<Guid?>(StringTable.SharedGuidColumn4()).HasColumnType(StringTable.TextColumnType());
            // As in every helper, the key and table name are set after all columns are declared.
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.GuidColumnsTableName());
        }
    }
}
