/*
 * Declares the columns, primary keys, indexes and table names of ten entity types as part of an EF
 * Core migration's target model, each through an EntityTypeBuilder handed to one method of the
 * nested CachedConfigurations class. No method reads or writes state of its own. Each takes its
 * column names, table name and store types from StringTable, so no literal names appear here.
 * Every method follows the same order: declare properties, set the key, add any indexes, then name
 * the table. Across all ten, Guid, DateTime, DateOnly and string values use the text store type,
 * while bool, int and long use the integer store type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class PosQuickAndScale : Migration
    {
        private sealed partial class CachedConfigurations
        {
            /// <summary>
            /// Maps one entity type, keyed by a Guid, made up almost entirely of non-nullable long
            /// columns plus two DateTime columns, two more Guid columns and one bool flag. Because
            /// the builder is untyped, each Property&lt;T&gt; call fixes the CLR type by its type
            /// argument. Every call also pins an explicit store type, so the column definition does
            /// not depend on provider defaults.
            /// </summary>
            internal void ConfigureCounterTable(EntityTypeBuilder b)
            {
                // Every method opens with this key definition: a Guid stored as text.
                // ValueGeneratedOnAdd lets EF Core supply a value when an entity is added without
                // one, so callers need not set the key themselves.
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.CounterTableColumn1()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn2()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn3()).HasColumnType(StringTable.IntegerStoreType());
                // SharedDateTimeColumn1 and SharedDateTimeColumn2 recur as non-nullable DateTime
                // text columns in all ten tables, so changing their type here without changing the
                // others would leave the shared columns inconsistent.
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<Guid>(StringTable.CounterTableColumn4()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.CounterTableColumn5()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn6()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn7()).HasColumnType(StringTable.IntegerStoreType());
                // SharedFlagColumn appears as a non-nullable bool in every table, and like every
                // bool here it is stored with the integer store type, not a boolean type.
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn8()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn9()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn10()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.CounterTableColumn11()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid>(StringTable.CounterTableColumn12()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.CounterTableColumn13()).HasColumnType(StringTable.IntegerStoreType());
                // The key is named by the same StringTable.KeyColumn() call used for the property,
                // so the property and the key refer to the same column; naming the key with a
                // different string would point it at a column that was never declared.
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.CounterTableName());
            }

            /// <summary>
            /// Maps a table with a DateOnly column alongside the shared timestamps, two int
            /// columns, two extra long columns, one extra bool, one required string and an optional
            /// Guid reference.
            /// </summary>
            internal void ConfigureDateOnlyTable3(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.DateOnlyTable3Column1()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<int>(StringTable.DateOnlyTable3Column2()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<int>(StringTable.DateOnlyTable3Column3()).HasColumnType(StringTable.IntegerStoreType());
                // Under #nullable disable, EF Core treats a string property as nullable unless
                // IsRequired is called, so IsRequired is what makes this column NOT NULL; the same
                // holds for every string mapped in this file.
                b.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.DateOnlyTable3Column4()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.DateOnlyTable3Column5()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                // Guid? makes this column nullable without any IsRequired call, unlike the
                // non-nullable Guid key; rows may leave it empty.
                b.Property<Guid?>(StringTable.DateOnlyTable3Column6()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.DateOnlyTable3Name());
            }

            /// <summary>
            /// Maps the smallest table here, seven columns: key, the two shared timestamps, the
            /// shared flag, the shared long, a second bool and one required string.
            /// </summary>
            internal void ConfigureFlaggedTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedBoolColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                // SharedStringColumn2 is required text in this table, in the one configured by
                // ConfigureRequiredStringsTable and in the one configured by
                // ConfigureStatusFlagsTable.
                b.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.FlaggedTable2Name());
            }

            /// <summary>
            /// Maps a table with three required string columns, two bools and one int column,
            /// besides the shared timestamps and long.
            /// </summary>
            internal void ConfigureRequiredStringsTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.RequiredStringsTableColumn1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedBoolColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.RequiredStringsTableColumn2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                // An int property still uses the integer store type, the same one used for long,
                // so the store does not tell the two apart; the CLR type set here decides how
                // values are read back.
                b.Property<int>(StringTable.RequiredStringsTableColumn3()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.RequiredStringsTableName());
            }

            /// <summary>
            /// Maps a table with three bool columns (two of its own plus the shared flag) and two
            /// required string columns.
            /// </summary>
            internal void ConfigureStatusFlagsTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.StatusFlagsTableColumn1()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.StatusFlagsTableColumn2()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.StatusFlagsTableColumn3()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.StatusFlagsTableName());
            }

            /// <summary>
            /// Maps a table with two nullable Guid references, a non-nullable Guid, an int value, a
            /// required string and a Guid reference, with two single-column indexes on top of the
            /// primary key.
            /// </summary>
            internal void ConfigureIndexedReferenceTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextStoreType());
                // Both IndexedReferenceTableColumn1 and IndexedReferenceTableColumn2 are Guid? and
                // so nullable, but only the first gets an index below.
                b.Property<Guid?>(StringTable.IndexedReferenceTableColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<Guid?>(StringTable.IndexedReferenceTableColumn2()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.IndexedReferenceTableColumn3()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid>(StringTable.SharedGuidColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<int>(StringTable.SharedValueColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.SharedStringColumn3()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                // SharedReferenceColumn is a non-nullable Guid here but Guid? in
                // ConfigureCompositeIndexTable2; the same column name carries different
                // nullability per table, so each method has to be edited on its own.
                b.Property<Guid>(StringTable.SharedReferenceColumn()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                // Each HasIndex call adds a separate non-unique index; neither marks uniqueness,
                // so duplicate values in these columns are allowed.
                b.HasIndex(StringTable.IndexedReferenceTableColumn1());
                b.HasIndex(StringTable.SharedStringColumn3());
                b.ToTable(StringTable.IndexedReferenceTableName());
            }

            /// <summary>
            /// Maps a table with two nullable Guid columns, a required Guid, two required strings,
            /// an int and an optional reference, and defines two composite indexes over them.
            /// </summary>
            internal void ConfigureCompositeIndexTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid>(StringTable.SharedGuidColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<Guid?>(StringTable.CompositeIndexTable2Column1()).HasColumnType(StringTable.TextStoreType());
                b.Property<Guid?>(StringTable.CompositeIndexTable2Column2()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.SharedStringColumn3()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.CompositeIndexTable2Column3()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                // Unlike the Guid reference in ConfigureIndexedReferenceTable, this reference is
                // nullable.
                b.Property<Guid?>(StringTable.SharedReferenceColumn()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                // In a composite index the column order matters: with SharedGuidColumn first,
                // lookups on SharedGuidColumn alone or on both columns can use this index, while a
                // lookup on SharedStringColumn3 alone relies on the next one.
                b.HasIndex(StringTable.SharedGuidColumn(), StringTable.SharedStringColumn3());
                // This second index leads with SharedStringColumn3 and adds SharedIntColumn, so
                // SharedStringColumn3 sits second in one index and first in the other; swapping
                // the arguments of either call changes which lookups each index serves.
                b.HasIndex(StringTable.SharedStringColumn3(), StringTable.SharedIntColumn());
                b.ToTable(StringTable.CompositeIndexTable2Name());
            }

            /// <summary>
            /// Maps the widest table in the file, 29 columns, mixing required strings, nullable and
            /// non-nullable DateOnly values, nullable and non-nullable Guids, several long, int and
            /// bool columns and the shared timestamps. It has no index beyond the primary key.
            /// </summary>
            internal void ConfigureWideTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                // DateOnly? gives a nullable date column; WideTableColumn14 is also nullable,
                // while WideTableColumn15 below is a non-nullable DateOnly and always holds a
                // date.
                b.Property<DateOnly?>(StringTable.WideTableColumn3()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn4()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn5()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.WideTableColumn6()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid?>(StringTable.WideTableColumn7()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                // SharedGuidColumn is nullable in this table but a non-nullable Guid in
                // ConfigureIndexedReferenceTable, ConfigureCompositeIndexTable2 and
                // ConfigureAmountTable.
                b.Property<Guid?>(StringTable.SharedGuidColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.WideTableColumn8()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<int>(StringTable.WideTableColumn9()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.WideTableColumn10()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn11()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<Guid>(StringTable.WideTableColumn12()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.WideTableColumn13()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<DateOnly?>(StringTable.WideTableColumn14()).HasColumnType(StringTable.TextStoreType());
                b.Property<DateOnly>(StringTable.WideTableColumn15()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.SharedStringColumn3()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.WideTableColumn16()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid?>(StringTable.WideTableColumn17()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.WideTableColumn18()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.WideTableColumn19()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<bool>(StringTable.WideTableColumn20()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.WideTableName());
            }

            /// <summary>
            /// Maps a table with a required Guid, a second Guid column and two long columns of its
            /// own, next to the shared timestamps, flag and long.
            /// </summary>
            internal void ConfigureAmountTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid>(StringTable.SharedGuidColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.AmountTableColumn1()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<Guid>(StringTable.AmountTableColumn2()).HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.AmountTableColumn3()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                b.ToTable(StringTable.AmountTableName());
            }

            /// <summary>
            /// Maps a table with two required strings and an index on the first of them.
            /// </summary>
            internal void ConfigureSingleIndexTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.SingleIndexTable2Column1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.Property<string>(StringTable.SingleIndexTable2Column2()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                // The indexed column is a required string, so every row contributes a non-null
                // value to this index.
                b.HasIndex(StringTable.SingleIndexTable2Column1());
                b.ToTable(StringTable.SingleIndexTable2Name());
            }

            /// <summary>
            /// Maps a table with a DateOnly column indexed for lookups, a required
            /// SharedValueColumn and one more required string.
            /// </summary>
            internal void ConfigureDateIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn1()).HasColumnType(StringTable.TextStoreType());
                b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextStoreType());
                b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerStoreType());
                // SharedValueColumn is a required string here but an int in
                // ConfigureIndexedReferenceTable, so the same name does not imply the same type
                // across tables.
                b.Property<string>(StringTable.SharedValueColumn()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerStoreType());
                b.Property<string>(StringTable.DateIndexTableColumn1()).IsRequired().HasColumnType(StringTable.TextStoreType());
                b.Property<DateTime>(StringTable.SharedDateTimeColumn2()).HasColumnType(StringTable.TextStoreType());
                b.HasKey(StringTable.KeyColumn());
                // The index is on the DateOnly column, which is stored as text, so it orders dates
                // by their stored text form.
                b.HasIndex(StringTable.SharedDateColumn());
                b.ToTable(StringTable.DateIndexTableName());
            }
        }
    }
}
