/*
 * Configures the Entity Framework Core model for the SsoDisk migration, with one method per entity
 * type. Each method takes the non-generic EntityTypeBuilder for its entity, declares each column
 * by a name and store type taken from ColumnTypeMap, then sets the primary key, any indexes and
 * the table name. The methods share no state and never call one another, so they can run in any
 * order, each with the builder for its own entity. All names come from ColumnTypeMap, and many
 * tables reuse the same helper calls for their key, timestamp, flag and number columns, so
 * changing one helper changes every table that calls it. Guid, DateTime and DateOnly values get
 * the TextType store type, and bool, int and long values get the IntegerType store type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SsoDisk : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps the disk record entity to its own table. It has a generated Guid key, two
            /// DateTime columns and one DateOnly column, all stored as text. Its bool, int and long
            /// columns are stored as integers. All of its string columns are required.
            /// </summary>
            internal void ConfigureDiskRecords(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd marks the key as produced when an entity is added, so code
                // that creates a disk record does not have to assign it. The same KeyColumn name
                // is reused as the key on most other tables in this class.
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<int>(ColumnTypeMap.DiskRecordIntColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // TimestampColumn and LastTimestampColumn are two separate DateTime columns, both
                // stored as text. Because DateTime cannot be null, a record that never sets them
                // still saves DateTime's default value.
                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // DateOnly is kept as a separate date-only column next to the DateTime columns,
                // using the same text store type. Any change to the text store type therefore
                // affects dates and timestamps alike.
                b.Property<DateOnly>(ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // IsRequired makes this string column non-nullable, so saving a record whose
                // property is null fails. The int, bool, long and DateTime properties need no
                // IsRequired call, because their CLR types cannot hold null.
                b.Property<string>(ColumnTypeMap.SharedTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.DiskRecordTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.DiskRecordText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // HasKey names the key through the same ColumnTypeMap.KeyColumn call used for the
                // property above. It points at that property only as long as both calls return the
                // same name.
                b.HasKey(ColumnTypeMap.KeyColumn());

                // Several of the column names above also appear on other tables configured in this
                // class. They do not clash, because column names are scoped to the table named
                // here.
                b.ToTable(ColumnTypeMap.DiskRecordsTable());
            }

            /// <summary>
            /// Maps a two-column table keyed by a string instead of a generated Guid. The key has
            /// no ValueGeneratedOnAdd, so every row needs its key set by the caller. Because the
            /// string is the primary key it cannot be null, even though IsRequired is not called on
            /// it.
            /// </summary>
            internal void ConfigureKeyValueRows(EntityTypeBuilder b)
            {
                b.Property<string>(ColumnTypeMap.KeyValueKeyColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The value column is required, so a row cannot be saved with a null value, though
                // its key may still exist.
                b.Property<string>(ColumnTypeMap.KeyValueValueColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // Because the string is the primary key, adding a second row with a key that
                // already exists conflicts instead of creating a duplicate entry.
                b.HasKey(ColumnTypeMap.KeyValueKeyColumn());

                b.ToTable(ColumnTypeMap.KeyValueRowsTable());
            }

            /// <summary>
            /// Session records use the shared key, timestamp, flag, number and last-timestamp
            /// columns, plus their own flag, int, text and reference columns.
            /// SessionReferenceColumn is the only nullable column in this table.
            /// </summary>
            internal void ConfigureSessionRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // SessionFlagColumn is a second bool alongside SharedFlagColumn. Each is stored as
                // an integer column of its own.
                b.Property<bool>(ColumnTypeMap.SessionFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<int>(ColumnTypeMap.SessionIntColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.SessionTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // Declaring the property as Guid? leaves this column nullable, so a session row
                // can exist without this reference. This method declares no relationship for it,
                // so no foreign key comes from this configuration.
                b.Property<Guid?>(ColumnTypeMap.SessionReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.SessionText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.SessionText3Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.SessionRecordsTable());
            }

            /// <summary>
            /// This table differs from the Guid-keyed ones. Here the shared KeyColumn name holds a
            /// long stored as an integer, so the same column name carries a different CLR and store
            /// type on this table.
            /// </summary>
            internal void ConfigureLongKeyRecords(EntityTypeBuilder b)
            {
                // The long key is generated on add, so EF Core and the provider assign it when a
                // row is inserted, not the caller.
                b.Property<long>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // Both Guid reference columns on this table are non-nullable, so every row carries
                // a value in each. No relationship or foreign key is declared for them here.
                b.Property<Guid>(ColumnTypeMap.LongKeyReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.LongKeyFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<Guid>(ColumnTypeMap.LongKeyReference2Column())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The two text columns are required, so both must be non-null before a row of this
                // table can be saved.
                b.Property<string>(ColumnTypeMap.LongKeyTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.LongKeyText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.LongKeyRecordsTable());
            }

            /// <summary>
            /// Flagged records carry SharedFlag2Column, SharedText2Column and SharedText3Column,
            /// which the account table also uses, and SharedReferenceColumn, which the quota table
            /// also uses. Renaming any of these in ColumnTypeMap renames the column on every one of
            /// those tables.
            /// </summary>
            internal void ConfigureFlaggedRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                // FlaggedFlagColumn, SharedFlag2Column and SharedFlagColumn are three independent
                // bools, each stored as an integer column. None of them is nullable, so an unset
                // flag is saved as false.
                b.Property<bool>(ColumnTypeMap.FlaggedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlag2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // SharedReferenceColumn is a non-nullable Guid here, unlike the nullable reference
                // columns on the session, account, schedule and file tables.
                b.Property<Guid>(ColumnTypeMap.SharedReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.FlaggedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.SharedText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.SharedText3Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.FlaggedRecordsTable());
            }

            /// <summary>
            /// Quota records hold three long columns, one int, and two non-nullable Guid reference
            /// columns, along with the shared key, timestamp and flag columns. Its only string
            /// column is required.
            /// </summary>
            internal void ConfigureQuotaRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<Guid>(ColumnTypeMap.SharedReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<Guid>(ColumnTypeMap.QuotaReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // Because long cannot be null, a quota record that never sets this number saves 0.
                // The same holds for QuotaNumber2Column and SharedNumberColumn.
                b.Property<long>(ColumnTypeMap.QuotaNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.QuotaTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<int>(ColumnTypeMap.QuotaIntColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // QuotaNumber2Column is declared after LastTimestampColumn, but the key and table
                // mappings below refer to columns by name, not by their position in this list.
                b.Property<long>(ColumnTypeMap.QuotaNumber2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.QuotaRecordsTable());
            }

            /// <summary>
            /// Account records form the widest table here. It has eleven AccountText columns plus
            /// SharedText2Column and SharedText3Column, all required, so every one of those strings
            /// must be non-null before an account can be saved.
            /// </summary>
            internal void ConfigureAccountRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText3Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.AccountNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.AccountNumber2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.AccountText4Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText5Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlag2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.AccountFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.AccountFlag2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.AccountText6Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.SharedText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText7Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.SharedText3Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<int>(ColumnTypeMap.AccountIntColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.AccountText8Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText9Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // AccountReferenceColumn, declared as Guid?, is the only nullable column on the
                // account table. No relationship is declared for it in this method.
                b.Property<Guid?>(ColumnTypeMap.AccountReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText10Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.AccountText11Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<int>(ColumnTypeMap.AccountInt2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.AccountNumber3Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                // These are three separate single-column indexes, and none is marked unique, so
                // duplicate values are allowed in each. A filter on two of these columns together
                // is not covered by one composite index.
                b.HasIndex(ColumnTypeMap.AccountText3Column());

                b.HasIndex(ColumnTypeMap.AccountText6Column());

                // SharedText2Column is indexed only on the account table. The flagged and token
                // tables declare the same column without an index.
                b.HasIndex(ColumnTypeMap.SharedText2Column());

                b.ToTable(ColumnTypeMap.AccountRecordsTable());
            }

            /// <summary>
            /// Metric records have no string columns. They hold eleven MetricNumber long columns
            /// plus SharedNumberColumn, two Guid references, a flag and the two timestamps, and
            /// none of these can be null. A new metric that sets only MetricNumberColumn to 5 still
            /// saves 0 in the other long columns.
            /// </summary>
            internal void ConfigureMetricRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.MetricNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber3Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // MetricReferenceColumn and MetricReference2Column are non-nullable Guids, so each
                // metric row must carry both values. No relationship is declared for either here.
                b.Property<Guid>(ColumnTypeMap.MetricReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.MetricNumber4Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber5Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber6Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber7Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber8Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber9Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.MetricNumber10Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<Guid>(ColumnTypeMap.MetricReference2Column())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.MetricNumber11Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.MetricRecordsTable());
            }

            /// <summary>
            /// Schedule records combine the shared timestamp, date, flag, text and number columns
            /// with their own flag, two ints and two longs. ScheduleReferenceColumn is the only
            /// nullable column in this table.
            /// </summary>
            internal void ConfigureScheduleRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // SharedDateColumn is a DateOnly column stored as text, the same way as on the
                // disk and file tables.
                b.Property<DateOnly>(ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.ScheduleFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<int>(ColumnTypeMap.ScheduleIntColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<int>(ColumnTypeMap.ScheduleInt2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.SharedTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.ScheduleNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.ScheduleNumber2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The Guid? type lets a schedule row exist without this reference. Like the other
                // reference columns, it gets no foreign key from this method.
                b.Property<Guid?>(ColumnTypeMap.ScheduleReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.ScheduleRecordsTable());
            }

            /// <summary>
            /// File records carry two DateOnly columns, four long columns, four required FileText
            /// columns plus SharedTextColumn, and three Guid references. Of those references, only
            /// FileReferenceColumn is nullable.
            /// </summary>
            internal void ConfigureFileRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.FileNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateOnly>(ColumnTypeMap.SharedDateColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.FileTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.FileText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<string>(ColumnTypeMap.FileText3Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // FileReferenceColumn may be null, while FileReference2Column and
                // FileReference3Column below cannot, so those two must be set for every file row.
                b.Property<Guid?>(ColumnTypeMap.FileReferenceColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.FileNumber2Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<Guid>(ColumnTypeMap.FileReference2Column())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.SharedTextColumn())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<Guid>(ColumnTypeMap.FileReference3Column())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.FileNumber3Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // FileDateColumn is a second DateOnly column separate from SharedDateColumn, and
                // each is stored as its own text column.
                b.Property<DateOnly>(ColumnTypeMap.FileDateColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<long>(ColumnTypeMap.FileNumber4Column())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<string>(ColumnTypeMap.FileText4Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.FileRecordsTable());
            }

            /// <summary>
            /// Token records are the smallest Guid-keyed table. They hold the shared key,
            /// timestamp, flag, number and last-timestamp columns, plus TokenFlagColumn and the
            /// required SharedText2Column.
            /// </summary>
            internal void ConfigureTokenRecords(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.KeyColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<DateTime>(ColumnTypeMap.TimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<bool>(ColumnTypeMap.TokenFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<bool>(ColumnTypeMap.SharedFlagColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // SharedText2Column is required here as on the flagged and account tables. It is
                // not indexed on this table.
                b.Property<string>(ColumnTypeMap.SharedText2Column())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                b.Property<long>(ColumnTypeMap.SharedNumberColumn())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                b.Property<DateTime>(ColumnTypeMap.LastTimestampColumn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The key is again the shared KeyColumn name with a generated Guid. Token rows
                // therefore get their key on add, like the other Guid-keyed tables.
                b.HasKey(ColumnTypeMap.KeyColumn());

                b.ToTable(ColumnTypeMap.TokenRecordsTable());
            }
        }
    }
}
