/*
 * Describes, through EF Core's entity type builder, the columns, keys and indexes of twelve tables
 * in the model that the ItemVariants migration records. Each Configure method receives the
 * EntityTypeBuilder for one entity type. It declares that type's properties by the names
 * StringTable supplies and gives each a store type from StringTable's text or integer type, then
 * sets the primary key, any index and the table name. Guid, DateTime, DateOnly and string values
 * use the text type, while int, long and bool use the integer type. The methods shown use no
 * instance state and link to each other only by reusing StringTable column names, so each one can
 * configure its own builder in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114120359_ItemVariants")]
    public partial class ItemVariants : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Maps the item variant entity to 21 columns: a generated Guid key, six required
            /// strings, two optional Guid columns, and value-type columns that are NOT NULL because
            /// their CLR types cannot hold null. It is the only method here with an index on a date
            /// column.
            /// </summary>
            internal void ConfigureItemVariantTable(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd on a Guid key lets EF Core supply a new Guid when an entity
                // is added with the default Guid value, so inserts need not set the id themselves.
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                // Under #nullable disable EF treats a string property as optional, so IsRequired
                // is what makes this column NOT NULL; without it the column would accept null.
                b.Property<string>(StringTable.StringColumn1())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn2())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                // Guid? makes this column nullable, unlike GuidColumn3 further down, which is a
                // plain Guid and therefore required.
                b.Property<Guid?>(StringTable.GuidColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid?>(StringTable.GuidColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                // Dates and times use the same text store type as strings, so changing this type
                // would change how existing values in the column are stored and read.
                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn3())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn4())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                // Bool flags use the integer store type, as in every other table here.
                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateOnly>(StringTable.DateColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn5())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid>(StringTable.GuidColumn3())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn6())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                // LongColumn2 and DateTimeColumn2 appear in every method except
                // ConfigureKeyedTable, so a change to either StringTable name changes that column
                // in eleven tables at once.
                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                // HasKey and HasIndex refer to properties by name, so each name must match a
                // property declared above through the same StringTable call.
                b.HasKey(StringTable.IdColumn());

                // The index is not unique, so several rows may share a DateColumn1 value.
                b.HasIndex(StringTable.DateColumn1());

                // ToTable places every column declared above in the single table that
                // StringTable.ItemVariantTableName names.
                b.ToTable(StringTable.ItemVariantTableName());
            }

            /// <summary>
            /// Maps a ten-column table keyed by a generated Guid and without any index. GuidColumn1
            /// is a required Guid here, but ConfigureItemVariantTable and ConfigureIndexedTable2
            /// declare the same name as Guid?. Nullability is therefore set per table and does not
            /// carry over through the shared name.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid>(StringTable.GuidColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<int>(StringTable.IntColumn4())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                // StringColumn7 is the only string in this table. It is also required in
                // ConfigureScheduleTable.
                b.Property<string>(StringTable.StringColumn7())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.SimpleTableName());
            }

            /// <summary>
            /// Maps a table whose single non-unique index is on the required GuidColumn4, while
            /// GuidColumn1, GuidColumn3 and GuidColumn5 are optional Guids.
            /// </summary>
            internal void ConfigureIndexedTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid?>(StringTable.GuidColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid>(StringTable.GuidColumn4())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn3())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn3())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn5())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                // GuidColumn3 is nullable here but a required Guid in ConfigureItemVariantTable.
                b.Property<Guid?>(StringTable.GuidColumn3())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<int>(StringTable.IntColumn6())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid?>(StringTable.GuidColumn5())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                // Because GuidColumn4 is non-nullable, every row has a value in this index. The
                // index is not unique, so duplicates are allowed.
                b.HasIndex(StringTable.GuidColumn4());

                b.ToTable(StringTable.IndexedTable2Name());
            }

            /// <summary>
            /// Maps a table indexed on the required GuidColumn7. GuidColumn4 and GuidColumn6 are
            /// optional here, whereas ConfigureIndexedTable2 makes GuidColumn4 required.
            /// </summary>
            internal void ConfigureOwnedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<Guid?>(StringTable.GuidColumn4())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn3())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid?>(StringTable.GuidColumn6())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<int>(StringTable.IntColumn7())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<Guid>(StringTable.GuidColumn7())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                // A non-unique index on GuidColumn7 lets many rows point to the same Guid.
                b.HasIndex(StringTable.GuidColumn7());

                b.ToTable(StringTable.OwnedTableName());
            }

            /// <summary>
            /// Maps a table with three bool flags, BoolColumn3, BoolColumn1 and BoolColumn4, and
            /// two required strings. It is keyed by a generated Guid and has no index.
            /// </summary>
            internal void ConfigureFlagTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn8())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn4())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn9())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.FlagTableName());
            }

            /// <summary>
            /// Maps a 13-column table where GuidColumn8 is the only optional column. Four strings
            /// are required and three bools use the integer type. There is no index beyond the key.
            /// </summary>
            internal void ConfigureItemTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid?>(StringTable.GuidColumn8())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn10())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn8())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn5())
                    .HasColumnType(StringTable.IntegerColumnType());

                // The same StringColumn11 name is the string primary key in ConfigureKeyedTable,
                // and here it is an ordinary required column.
                b.Property<string>(StringTable.StringColumn11())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn12())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn13())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn6())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<int>(StringTable.IntColumn9())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.ItemTableName());
            }

            /// <summary>
            /// Maps an eight-column table with no nullable column. Its value types are required by
            /// their CLR types, and StringColumn14 is marked required.
            /// </summary>
            internal void ConfigureTimestampTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn3())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn4())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn14())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.TimestampTableName());
            }

            /// <summary>
            /// Maps a ten-column table where GuidColumn5 is the only nullable column. GuidColumn9
            /// and GuidColumn10 are required Guids with no index on either.
            /// </summary>
            internal void ConfigureReferenceTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<Guid>(StringTable.GuidColumn9())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn3())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<Guid>(StringTable.GuidColumn10())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                // GuidColumn5 is also optional in ConfigureIndexedTable2, so both tables allow
                // rows without it.
                b.Property<Guid?>(StringTable.GuidColumn5())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.ReferenceTableName());
            }

            /// <summary>
            /// Maps an eight-column table that also appears, with the same types and required
            /// setting, in ConfigureFlagTable and ConfigureOrderTable for BoolColumn3, BoolColumn1
            /// and StringColumn9.
            /// </summary>
            internal void ConfigureStatusTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn9())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<int>(StringTable.IntColumn10())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.StatusTableName());
            }

            /// <summary>
            /// This is the one table here keyed by a string and not by a generated Guid. It has no
            /// ValueGeneratedOnAdd, so the caller must set StringColumn11 before saving, and two
            /// rows cannot share a key value. It also lacks the id, BoolColumn1, LongColumn2 and
            /// DateTimeColumn2 columns that the other eleven tables declare.
            /// </summary>
            internal void ConfigureKeyedTable(EntityTypeBuilder b)
            {
                // There is no IsRequired call, yet EF Core makes primary key properties
                // non-nullable, so HasKey below still leaves this column NOT NULL.
                b.Property<string>(StringTable.StringColumn11())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn5())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.HasKey(StringTable.StringColumn11());

                b.ToTable(StringTable.KeyedTableName());
            }

            /// <summary>
            /// Maps an 18-column table keyed by a generated Guid. DateColumn4 is its only nullable
            /// column, and its six strings are all required.
            /// </summary>
            internal void ConfigureOrderTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn15())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn6())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn8())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                // DateOnly? lets rows leave this date unset, so it is the one column in this table
                // that may hold null.
                b.Property<DateOnly?>(StringTable.DateColumn4())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn7())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn8())
                    .HasColumnType(StringTable.IntegerColumnType());

                // LongColumn7, LongColumn8 and LongColumn9 use the integer store type like every
                // other long here, so they keep the full 64-bit range of long.
                b.Property<long>(StringTable.LongColumn9())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn16())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn3())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<long>(StringTable.LongColumn10())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn9())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn17())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<string>(StringTable.StringColumn18())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.OrderTableName());
            }

            /// <summary>
            /// Maps a ten-column table with three DateOnly columns, a required string and two bool
            /// flags. It is keyed by a generated Guid and has no index.
            /// </summary>
            internal void ConfigureScheduleTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn1())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn5())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<bool>(StringTable.BoolColumn7())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<bool>(StringTable.BoolColumn1())
                    .HasColumnType(StringTable.IntegerColumnType());

                // DateColumn6 is nullable and sits between two required dates, so rows may leave
                // it empty while DateColumn5 and DateColumn7 must always have values.
                b.Property<DateOnly?>(StringTable.DateColumn6())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateOnly>(StringTable.DateColumn7())
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<long>(StringTable.LongColumn2())
                    .HasColumnType(StringTable.IntegerColumnType());

                b.Property<string>(StringTable.StringColumn7())
                    .IsRequired()
                    .HasColumnType(StringTable.TextColumnType());

                b.Property<DateTime>(StringTable.DateTimeColumn2())
                    .HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.IdColumn());

                // ToTable names the table through StringTable.ScheduleTableName, so renaming it
                // there renames the table this entity maps to.
                b.ToTable(StringTable.ScheduleTableName());
            }
        }
    }
}
