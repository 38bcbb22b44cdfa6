/*
 * Builds the Entity Framework Core model for ten tables of the SerialTwin migration, with one
 * method per table. Each method takes an EntityTypeBuilder and fills it in the same order:
 * properties with their CLR and store types, then the primary key, any indexes, and last the table
 * name. Every column name, table name and store type name comes from a ColumnTypeMap helper. The
 * key and index calls find their properties by name, so each helper must return the same string
 * every time. Guid, DateTime and DateOnly values go to the text type; bool, int and long values go
 * to the integer type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;
using Soldalin.App.Data.Migrations.Schema;


#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SerialTwin : Migration
    {
        private sealed partial class EntityTableConfigurator
        {
            /// <summary>
            /// Maps the serial record table. It uses a Guid key, the shared created, updated,
            /// deleted and version columns, a required payload, source and description, and an
            /// optional link id.
            /// </summary>
            internal void ConfigureSerialRecordTable(EntityTypeBuilder entity)
            {
                // The Guid key is stored as text. Because it is ValueGeneratedOnAdd, EF Core
                // supplies a key when a new row is added without one, so callers need not assign
                // it before SaveChanges.
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // A bool stored in the integer type holds 0 or 1. Non-nullable value types like
                // this are required without IsRequired.
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.SerialRecordFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.CountColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // IsRequired is only needed on string columns, because reference types are
                // nullable by default. Without it, the payload column would accept null.
                entity.Property<string>(ColumnTypeMap.SerialRecordPayloadColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Guid? makes this the only nullable column in the table, so a record can exist
                // with no link id.
                entity.Property<Guid?>(ColumnTypeMap.SerialRecordLinkIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialRecordSourceColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.DescriptionColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The key names the same column as the property declared first. If the two helper
                // results differed, the key would not refer to the text-typed Guid property
                // configured above.
                entity.HasKey(ColumnTypeMap.IdColumn());
                // ToTable comes after all columns and the key. The table name comes from the
                // helper, so renaming it there renames the mapped table.
                entity.ToTable(ColumnTypeMap.SerialRecordTable());
            }

            /// <summary>
            /// Maps the serial event table. Unlike the other tables, it has a long integer key,
            /// plus a record id, a source id, a flag and required kind and data text.
            /// </summary>
            internal void ConfigureSerialEventTable(EntityTypeBuilder entity)
            {
                // A long key with ValueGeneratedOnAdd in the integer type leaves the value to the
                // database on insert. A new event's key is known only after it is saved.
                entity.Property<long>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.IntegerType());
                // The record id is a plain non-nullable Guid text column. This method sets up no
                // relationship or index on it, so lookups by record id scan the table.
                entity.Property<Guid>(ColumnTypeMap.SerialEventRecordIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.SerialEventFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.SerialEventSourceIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialEventKindColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Both kind and data are required text, so an event row cannot be saved with
                // either one null.
                entity.Property<string>(ColumnTypeMap.SerialEventDataColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.SerialEventTable());
            }

            /// <summary>
            /// Maps the serial indexed table, the widest here. It combines required descriptive
            /// strings, size, offset and length numbers, several boolean state flags, an int
            /// priority and an optional link id.
            /// </summary>
            internal void ConfigureSerialIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialCategoryColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialModelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialKeyColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Size, offset and length use long in the integer type, so values beyond the int
                // range are kept.
                entity.Property<long>(ColumnTypeMap.SerialSizeColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.SerialOffsetColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.SerialTitleColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialHashColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Verified, locked, deleted and archived are each separate 0 or 1 integer columns.
                // Nothing here ties them together, so any mix of the four can be stored.
                entity.Property<bool>(ColumnTypeMap.SerialVerifiedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.SerialLockedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.ArchivedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.SerialReferenceColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialOriginColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialTargetColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.SerialPriorityColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.SerialFormatColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialGroupColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // The link id is the only nullable column in this table. Every string column is
                // required.
                entity.Property<Guid?>(ColumnTypeMap.SerialLinkIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialNoteColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.SerialTagColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.NotificationsName()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.SerialLengthColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // These three indexes each cover one column and none calls IsUnique. Rows may
                // share a key, reference or label, and each index only speeds lookups on its own
                // column.
                entity.HasIndex(ColumnTypeMap.SerialKeyColumn());
                entity.HasIndex(ColumnTypeMap.SerialReferenceColumn());
                entity.HasIndex(ColumnTypeMap.LabelColumn());
                // The table name is set after the indexes. The index names EF Core derives follow
                // this table's mapping.
                entity.ToTable(ColumnTypeMap.SerialIndexedTable());
            }

            /// <summary>
            /// Maps the metrics table. Every counter here is a long in the integer type: total,
            /// min, max, sum, count, errors, reads, writes, retries, dropped and duration.
            /// </summary>
            internal void ConfigureMetricsTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.MetricsTotalColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsMinColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsMaxColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Source and target ids are non-nullable Guids stored as text, so each metrics row
                // must carry both. No index is declared on either.
                entity.Property<Guid>(ColumnTypeMap.MetricsSourceIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.MetricsSumColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsCountColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsErrorsColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsReadsColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsWritesColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsRetriesColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.MetricsDroppedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.MetricsTargetIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Duration is declared after UpdatedAt. Declaration order does not change which
                // properties are mapped, only where they appear in the builder.
                entity.Property<long>(ColumnTypeMap.MetricsDurationColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.MetricsTable());
            }

            /// <summary>
            /// Maps the schedule table. It has a date, an enabled flag, hour and minute ints, a
            /// required name, long start and end values and an optional owner id.
            /// </summary>
            internal void ConfigureScheduleTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // DateOnly is stored in the text type, like the DateTime columns. The row keeps a
                // calendar date with no time part.
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.ScheduleEnabledColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // Hour and minute are plain integer columns with no range rule here. A value such
                // as 25 or 75 is not rejected by this mapping.
                entity.Property<int>(ColumnTypeMap.ScheduleHourColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.ScheduleMinuteColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.ScheduleNameColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // Start and end are separate long columns. Nothing here checks that start is less
                // than or equal to end.
                entity.Property<long>(ColumnTypeMap.ScheduleStartColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.ScheduleEndColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The owner id is nullable, so a schedule can exist with no owner.
                entity.Property<Guid?>(ColumnTypeMap.ScheduleOwnerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.ScheduleTable());
            }

            /// <summary>
            /// Maps the session table, the smallest here. It holds only id, timestamps, enabled and
            /// deleted flags, a required label and a version.
            /// </summary>
            internal void ConfigureSessionTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.EnabledFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.SessionTable());
            }

            /// <summary>
            /// Maps the device table. It has a required address, model and label, an int slot,
            /// enabled and deleted flags and the shared columns.
            /// </summary>
            internal void ConfigureDeviceTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.DeviceAddressColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.EnabledFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.DeviceModelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // The slot is an int with no index or uniqueness rule, so two devices may hold the
                // same slot number.
                entity.Property<int>(ColumnTypeMap.DeviceSlotColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.DeviceTable());
            }

            /// <summary>
            /// Maps the notification table. It has read, deleted and archived flags, a required
            /// label and message, and the shared timestamp and version columns.
            /// </summary>
            internal void ConfigureNotificationTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The read state is a 0 or 1 integer column, kept apart from the archived and
                // deleted flags.
                entity.Property<bool>(ColumnTypeMap.NotificationReadColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.ArchivedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.LabelColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.NotificationMessageColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.NotificationsName());
            }

            /// <summary>
            /// Maps the assignment table. It has a date, optional assignee and reviewer ids, a done
            /// flag, a required owner id and parent id, an int sequence and a required code.
            /// </summary>
            internal void ConfigureAssignmentTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Assignee and reviewer are both nullable Guids, so an assignment may have
                // neither, either or both set.
                entity.Property<Guid?>(ColumnTypeMap.AssigneeIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.AssignmentReviewerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.AssignmentDoneColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The sequence is a plain int. No index or uniqueness covers it, so duplicate
                // sequence numbers are stored as given.
                entity.Property<int>(ColumnTypeMap.AssignmentSequenceColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.CodeColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Here the parent id is a non-nullable Guid, so each assignment row must carry a
                // parent value. The order table declares its parent id as nullable instead.
                entity.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // These are two separate non-unique indexes, one for lookups by assignee and one
                // for lookups by code. Rows with a null assignee are still stored and indexed.
                entity.HasIndex(ColumnTypeMap.AssigneeIdColumn());
                entity.HasIndex(ColumnTypeMap.CodeColumn());
                entity.ToTable(ColumnTypeMap.AssignmentTable());
            }

            /// <summary>
            /// Maps the order table. It has a required owner id, optional source, target and parent
            /// ids, a required code and note, an int rank and the shared columns.
            /// </summary>
            internal void ConfigureOrderTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.DeletedFlagColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Source and target are optional Guids, so an order can be saved with neither end
                // set.
                entity.Property<Guid?>(ColumnTypeMap.OrderSourceIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.OrderTargetIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.CodeColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.OrderRankColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.OrderNoteColumn()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The parent id is nullable here, so orders without a parent are allowed.
                entity.Property<Guid?>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // This composite index is keyed by owner id first and then code. A filter on owner
                // and code can use both columns, and a filter on owner alone can use the leading
                // column. A filter on code alone cannot use this index.
                entity.HasIndex(ColumnTypeMap.OwnerIdColumn(), ColumnTypeMap.CodeColumn());
                // The second composite index leads with code and then rank. A filter on code alone
                // uses this index, and rows with the same code are kept in rank order, such as
                // ranks 1, 2 and 3 for one code. Neither index is unique, so duplicate owner and
                // code pairs are allowed.
                entity.HasIndex(ColumnTypeMap.CodeColumn(), ColumnTypeMap.OrderRankColumn());
                entity.ToTable(ColumnTypeMap.OrderTable());
            }
        }
    }
}
