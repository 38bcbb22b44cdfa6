/*
 * Sets up the column layout of nine tables for this migration's model, one method per table. Each
 * method takes an EntityTypeBuilder and configures it in the same sequence: named properties with
 * a CLR type and a store type, then the primary key, then any indexes, then the table name. Every
 * column name, table name and store-type name comes from StringTable, so a renamed column has to
 * change there and not here. Store types come from only two helpers: TextType for Guid, string,
 * DateTime and DateOnly values, and IntegerType for long, int and bool values. Names such as
 * FirstTimestampColumn, SharedFlag and SharedLong1 recur across tables, so one StringTable entry
 * names a column in each table that declares it, and the methods share no state and never call
 * each other.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class UserMustChangePassword : Migration
    {
        [Serializable]
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures the table named by CompositeIndexTableName: a Guid key, 33 further
            /// columns, two single-column indexes and the only multi-column index in the file.
            /// </summary>
            internal void ConfigureCompositeIndexTable(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd makes EF Core fill the Guid key when an entity is added
                // without one; every method here uses this pattern except ConfigureMinimalTable,
                // which has no generated key, and ConfigureEventTable, whose key is a long.
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CompositeIndexLong1()).HasColumnType(StringTable.IntegerType());
                // Nullable types such as Guid? and DateOnly? give nullable columns, while
                // non-nullable value types such as long, int, bool, DateTime and DateOnly give NOT
                // NULL columns, so for these the CLR type alone decides nullability.
                builder.Property<Guid?>(StringTable.CompositeIndexGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CompositeIndexLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CompositeIndexLong3()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid2()).HasColumnType(StringTable.TextType());
                // DateTime values use TextType, the same store type as the Guid and string
                // columns, and both timestamp columns are declared this way in every table that
                // has them.
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid3()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.CompositeIndexDate()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly?>(StringTable.CompositeIndexOptionalDate()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CompositeIndexLong4()).HasColumnType(StringTable.IntegerType());
                // bool columns use IntegerType, like the long and int columns; SharedFlag is a
                // bool with IntegerType in each of the seven tables that declare it.
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.SharedInt()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CompositeIndexLong5()).HasColumnType(StringTable.IntegerType());
                // With #nullable disable a string property would be nullable by convention, so
                // IsRequired(true) is what makes this column NOT NULL; every string column in the
                // file carries it except the minimal table's key.
                builder.Property<string>(StringTable.CompositeIndexText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.CompositeIndexText2()).IsRequired(true).HasColumnType(StringTable.TextType());
                // CompositeIndexGuid4 is a required Guid, unlike the eight nullable Guid columns
                // in this table, and it gets its own index further down.
                builder.Property<Guid>(StringTable.CompositeIndexGuid4()).HasColumnType(StringTable.TextType());
                // SharedGuid2 is nullable here but a required Guid in ConfigureIndexedTable, so
                // the same column name has different nullability in the two tables.
                builder.Property<Guid?>(StringTable.SharedGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid5()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CompositeIndexLong6()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CompositeIndexLong7()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid6()).HasColumnType(StringTable.TextType());
                builder.Property<int>(StringTable.CompositeIndexInt1()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CompositeIndexLong8()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.CompositeIndexText3()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<int>(StringTable.CompositeIndexInt2()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.CompositeIndexInt3()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong3()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong4()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid7()).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.CompositeIndexGuid8()).HasColumnType(StringTable.TextType());
                // The primary key is the single KeyColumn property declared first in this method,
                // so two rows can never share a key value.
                builder.HasKey(StringTable.KeyColumn());
                // IsUnique is never called, so this and every other index in the file is
                // non-unique and repeated CompositeIndexDate values are allowed.
                builder.HasIndex(StringTable.CompositeIndexDate());
                builder.HasIndex(StringTable.CompositeIndexGuid4());
                // Column order in this composite index matters: SharedInt leads, so a query
                // filtering on SharedInt = 3, or on SharedInt = 3 and CompositeIndexInt1 = 7, can
                // seek in it, but a filter on CompositeIndexInt1 = 7 alone cannot use it as a
                // prefix.
                builder.HasIndex(StringTable.SharedInt(), StringTable.CompositeIndexInt1());
                // The table name comes from StringTable like every column name, so the whole
                // mapping follows whatever that class returns.
                builder.ToTable(StringTable.CompositeIndexTableName());
            }

            /// <summary>
            /// Configures the table named by RecordTableName: a Guid key, 21 further columns, and
            /// one single-column index on each of its two required Guid columns.
            /// </summary>
            internal void ConfigureRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.RecordLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.RecordText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.RecordLong2()).HasColumnType(StringTable.IntegerType());
                // FirstTimestampColumn is a non-nullable DateTime here, as in every table in the
                // file except the minimal one.
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.RecordText2()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.RecordLong3()).HasColumnType(StringTable.IntegerType());
                // RecordOptionalDate is the only nullable column in this table; every other
                // property has a non-nullable type or is marked required.
                builder.Property<DateOnly?>(StringTable.RecordOptionalDate()).HasColumnType(StringTable.TextType());
                // SharedGuid3 and SharedGuid1 are required Guids, and both are indexed below.
                builder.Property<Guid>(StringTable.SharedGuid3()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.SharedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.RecordLong4()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.RecordInt1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.RecordText3()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong5()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong3()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.RecordLong5()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong4()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong6()).HasColumnType(StringTable.IntegerType());
                builder.HasKey(StringTable.KeyColumn());
                builder.HasIndex(StringTable.SharedGuid3());
                builder.HasIndex(StringTable.SharedGuid1());
                builder.ToTable(StringTable.RecordTableName());
            }

            /// <summary>
            /// Configures the table named by ThreeColumnTableName: a Guid key, seven further
            /// columns and two single-column indexes on its required Guid columns.
            /// </summary>
            internal void ConfigureThreeColumnTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.ThreeColumnLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.ThreeColumnGuid1()).HasColumnType(StringTable.TextType());
                // SharedGuid3 is a required, separately indexed Guid here, just as in
                // ConfigureRecordTable.
                builder.Property<Guid>(StringTable.SharedGuid3()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyColumn());
                builder.HasIndex(StringTable.ThreeColumnGuid1());
                builder.HasIndex(StringTable.SharedGuid3());
                builder.ToTable(StringTable.ThreeColumnTableName());
            }

            /// <summary>
            /// Configures the table named by LargestTableName: a Guid key, 33 further columns, and
            /// three single-column indexes, all on required string columns.
            /// </summary>
            internal void ConfigureLargestTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.LargestText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.LargestText2()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.LargestGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.LargestText3()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LargestLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.LargestText4()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LargestLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.LargestText5()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.LargestFlag1()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.SharedInt()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong3()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong4()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong5()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong6()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong7()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.LargestText6()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.SharedText()).IsRequired(true).HasColumnType(StringTable.TextType());
                // LargestOptionalDateTime is the only DateTime? property in the file; it shares
                // TextType with the non-nullable timestamps and is the only one of them that may
                // hold NULL.
                builder.Property<DateTime?>(StringTable.LargestOptionalDateTime()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.LargestText7()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LargestLong8()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LargestLong9()).HasColumnType(StringTable.IntegerType());
                // The three Guid columns in this table are all nullable, and none is indexed.
                builder.Property<Guid?>(StringTable.LargestGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.LargestText8()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong5()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.LargestFlag2()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.LargestFlag3()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.LargestGuid3()).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong6()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.LargestInt1()).HasColumnType(StringTable.IntegerType());
                builder.HasKey(StringTable.KeyColumn());
                // These are three separate indexes, not one composite, so each supports a filter
                // on its own text column without needing the others.
                builder.HasIndex(StringTable.LargestText1());
                builder.HasIndex(StringTable.LargestText3());
                builder.HasIndex(StringTable.SharedText());
                builder.ToTable(StringTable.LargestTableName());
            }

            /// <summary>
            /// Configures the table named by SimpleTableName: a Guid key and seven further columns;
            /// there is no HasIndex call, so only the primary key is indexed.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                // SharedText is a required string here, but unlike in ConfigureLargestTable it has
                // no index in this table.
                builder.Property<string>(StringTable.SharedText()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.SimpleGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<int>(StringTable.SimpleInt1()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyColumn());
                builder.ToTable(StringTable.SimpleTableName());
            }

            /// <summary>
            /// Configures the table named by IndexedTableName: a Guid key, seven further columns,
            /// and an index on each of its two required Guid columns.
            /// </summary>
            internal void ConfigureIndexedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.SharedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.IndexedLong1()).HasColumnType(StringTable.IntegerType());
                // SharedGuid2 is a required Guid in this table, whereas
                // ConfigureCompositeIndexTable declares it as Guid?.
                builder.Property<Guid>(StringTable.SharedGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyColumn());
                builder.HasIndex(StringTable.SharedGuid1());
                builder.HasIndex(StringTable.SharedGuid2());
                builder.ToTable(StringTable.IndexedTableName());
            }

            /// <summary>
            /// Configures the table named by MinimalTableName with just two string columns; it is
            /// the only table keyed by MinimalKeyColumn instead of KeyColumn.
            /// </summary>
            internal void ConfigureMinimalTable(EntityTypeBuilder builder)
            {
                // The key has no ValueGeneratedOnAdd, so each row must be given its key before
                // saving; EF Core treats primary key properties as required, so this column is NOT
                // NULL without IsRequired.
                builder.Property<string>(StringTable.MinimalKeyColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.MinimalText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.MinimalKeyColumn());
                // No index beyond the primary key is declared, so lookups are served only by the
                // key.
                builder.ToTable(StringTable.MinimalTableName());
            }

            /// <summary>
            /// Configures the table named by NullableDateTableName: a Guid key and ten further
            /// columns with no indexes, where NullableDateGuid1 is the only nullable column.
            /// </summary>
            internal void ConfigureNullableDateTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.SharedFlag()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.NullableDateFlag1()).HasColumnType(StringTable.IntegerType());
                builder.Property<int>(StringTable.NullableDateInt1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.NullableDateText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.NullableDateGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.NullableDateText2()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.SharedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.NullableDateText3()).IsRequired(true).HasColumnType(StringTable.TextType());
                // SecondTimestampColumn closes the column list here as in the other tables that
                // have it; ConfigureEventTable and ConfigureMinimalTable do not declare it.
                builder.Property<DateTime>(StringTable.SecondTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyColumn());
                builder.ToTable(StringTable.NullableDateTableName());
            }

            /// <summary>
            /// Configures the table named by EventTableName: a long key and six further columns,
            /// with no SharedFlag, no SecondTimestampColumn and no indexes.
            /// </summary>
            internal void ConfigureEventTable(EntityTypeBuilder builder)
            {
                // The key is a long with IntegerType instead of a Guid; with ValueGeneratedOnAdd,
                // an entity added with the default key 0 is treated as having no key yet and
                // receives its value when the row is inserted.
                builder.Property<long>(StringTable.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.EventGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.EventFlag1()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.EventGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.EventText1()).IsRequired(true).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.EventText2()).IsRequired(true).HasColumnType(StringTable.TextType());
                // The single-column long key is the only index on this table, so queries on
                // EventGuid1 or EventGuid2 have no index to use.
                builder.HasKey(StringTable.KeyColumn());
                builder.ToTable(StringTable.EventTableName());
            }
        }
    }
}
