/*
 * Builds, for the SsoDisk migration, the model of eleven tables. Each method of the nested
 * EntityConfigurations class gets a non-generic EntityTypeBuilder and declares properties by name
 * and CLR type, then the primary key, an optional index and the table name. All column names,
 * table names and store types come from Schema.ColumnTypeMap, so this file holds no literal names.
 * Guid, DateTime and DateOnly properties get the text store type, and bool, int and long
 * properties get the integer store type. Each method touches only the builder it is given, so the
 * methods share no state.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

public partial class SsoDisk : Migration
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Configures the disk record table with fourteen columns: the Guid key, five required text
        /// columns, two DateTime columns, one nullable Guid, three flags, one int and one long.
        /// Every method in this class declares the key, DateTimeColumn1, FlagColumn3, LongColumn1
        /// and DateTimeColumn2, so changing how one of these is mapped in a single method makes
        /// that table differ from the rest.
        /// </summary>
        internal void ConfigureDiskRecord(EntityTypeBuilder builder)
        {
            // The key is a Guid kept in a text column. ValueGeneratedOnAdd tells EF Core that a
            // value is produced when the row is added, so inserts need not set it. Every method in
            // this class starts with this same key declaration.
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // IsRequired makes the string column non-nullable. Without it, string maps to a
            // nullable column because it is a reference type. Value types such as DateTime, bool,
            // int and long below are required by their type alone.
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // The nullable type argument is what lets this column hold NULL. The name helper
            // supplies only the column name, so nullability comes from the type argument at each
            // call.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn4()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // Booleans share the integer store type with int and long, so the raw values in these
            // flag columns are integers.
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn5()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // HasKey names the same column as the Guid property declared first, which makes it a
            // single-column primary key.
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            // The table name also comes from Schema.ColumnTypeMap, so renaming a table means
            // changing the map, not this call.
            builder.ToTable(Schema.ColumnTypeMap.DiskRecordTable());
        }

        /// <summary>
        /// Configures the largest table in this class, twenty-one columns including the key. It has
        /// six required text columns, two DateOnly columns, three nullable or required Guids
        /// besides the key, and a non-unique index on DateColumn1.
        /// </summary>
        internal void ConfigureDateIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // LongColumn2 also appears as a non-nullable long in the guid-linked, date-only and
            // guid-group tables.
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // Both GuidColumn2 and GuidColumn3 are nullable here, so a row may leave either one
            // empty.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn7()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // DateOnly values are stored with the text store type, the same as DateTime, so
            // comparisons on the raw column compare the stored text.
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn8()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn4 is a required Guid in this table but a Guid? in the guid-indexed table.
            // When moving a column between methods, copy the type argument along with the name.
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn4()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn9()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            // HasIndex without IsUnique creates a non-unique index, so many rows may share one
            // DateColumn1 value. The date-only record table also has DateColumn1 but gives it no
            // index.
            builder.HasIndex(Schema.ColumnTypeMap.DateColumn1());
            builder.ToTable(Schema.ColumnTypeMap.DateIndexedRecordTable());
        }

        /// <summary>
        /// Configures a ten-column table that has a required GuidColumn2, one required text column,
        /// and a long LongColumn3 besides the shared LongColumn1. It has no index other than the
        /// primary key.
        /// </summary>
        internal void ConfigureLongCounterRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn2 is a non-nullable Guid here but a Guid? in the date-indexed and
            // guid-indexed tables. The same column name can therefore carry different nullability
            // in each table.
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // TextColumn10 is also a required text column in the date-only record table.
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn10()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.LongCounterRecordTable());
        }

        /// <summary>
        /// Configures a thirteen-column table that holds a required GuidColumn5, a DateOnly
        /// DateColumn3, three nullable Guids, and two ints. It adds a non-unique index on
        /// GuidColumn5.
        /// </summary>
        internal void ConfigureGuidIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn5 is non-nullable and indexed here. In the guid-linked table the same name
            // is a Guid? with no index, so look-ups by that column are indexed only in this table.
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn5()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn6()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // GuidColumn4 is nullable here, unlike its required form in the date-indexed table.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn4()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn7()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn6 is declared after DateTimeColumn2. It is a nullable Guid both here and
            // in the guid-group table.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn6()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            // A single-column, non-unique index on GuidColumn5. Its Guid values are stored as
            // text, so the index orders and matches them by that text form.
            builder.HasIndex(Schema.ColumnTypeMap.GuidColumn5());
            builder.ToTable(Schema.ColumnTypeMap.GuidIndexedRecordTable());
        }

        /// <summary>
        /// Configures an eleven-column table with one required text column, two nullable Guids, a
        /// required GuidColumn8, and an int and two longs. It adds a non-unique index on
        /// GuidColumn8.
        /// </summary>
        internal void ConfigureGuidLinkedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // The nullable form of GuidColumn5 lets rows in this table leave it empty, whereas the
            // guid-indexed table requires it.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn5()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn7 appears only in this table.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn7()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn8()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            // The index covers GuidColumn8, the required Guid declared above, rather than the
            // nullable GuidColumn5.
            builder.HasIndex(Schema.ColumnTypeMap.GuidColumn8());
            builder.ToTable(Schema.ColumnTypeMap.GuidLinkedRecordTable());
        }

        /// <summary>
        /// Configures a nine-column table with no text columns. Besides the key it holds two
        /// required Guids, GuidColumn9 and GuidColumn10, and two ints, IntColumn8 and IntColumn9.
        /// IntColumn9 is declared after the shared DateTimeColumn2. There is no index other than
        /// the primary key.
        /// </summary>
        internal void ConfigureGuidPairRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn9()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn10 is required here but nullable in the date-only record table.
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn10()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn8()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn9()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.GuidPairRecordTable());
        }

        /// <summary>
        /// Configures a thirteen-column table that reuses GuidColumn9 as a required Guid and
        /// DateColumn1 as a DateOnly, this time without an index. It also holds LongColumn4, a
        /// nullable GuidColumn10, two ints and one required text column.
        /// </summary>
        internal void ConfigureDateOnlyRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // GuidColumn9 is a required Guid here and in the guid-pair table.
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn9()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // LongColumn4 appears only in this table.
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn10()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn10()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn11()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn10()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.DateOnlyRecordTable());
        }

        /// <summary>
        /// Configures a nine-column table with three flags (FlagColumn1, FlagColumn3 and
        /// FlagColumn5), two required text columns and the shared long and DateTime columns. It has
        /// no secondary index.
        /// </summary>
        internal void ConfigureFlaggedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn11()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // TextColumn5 is required here, the same as in the disk record table.
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn5()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.FlaggedRecordTable());
        }

        /// <summary>
        /// Configures a fourteen-column table with a nullable GuidColumn11, four required text
        /// columns, three flags (FlagColumn3, FlagColumn6 and FlagColumn7) and two ints. It has no
        /// secondary index.
        /// </summary>
        internal void ConfigureStatusRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn11()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn12()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn12()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn6()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            // TextColumn13, TextColumn14 and TextColumn15 are each required. A row needs all three
            // set before it can be saved.
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn13()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn14()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn15()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn7()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn13()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.StatusRecordTable());
        }

        /// <summary>
        /// Configures the smallest table in this class, eight columns: the key, the shared
        /// DateTime, flag and long columns, a DateOnly DateColumn3, a long LongColumn5 and one
        /// required text column.
        /// </summary>
        internal void ConfigureDateOnlyStampRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // DateColumn3 is also a DateOnly in the guid-indexed and guid-group tables. It is
            // never indexed in any of them.
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn16()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.DateOnlyStampRecordTable());
        }

        /// <summary>
        /// Configures a ten-column table with no text columns. Besides the key it holds two
        /// required Guids, GuidColumn12 and GuidColumn13, a DateOnly DateColumn3, LongColumn2 and a
        /// nullable GuidColumn6. There is no index beyond the primary key.
        /// </summary>
        internal void ConfigureGuidGroupRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn12()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn13()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            // GuidColumn6 comes last, after the shared DateTimeColumn2, in the same way as in the
            // guid-indexed table.
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn6()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.GuidGroupRecordTable());
        }
    }
}
