/*
 * Builds, by hand, the EF Core model for a set of tables in the ItemCurrencyPrice migration. Each
 * internal method of the nested EntityConfigurations class receives an untyped EntityTypeBuilder
 * and declares that entity's properties by name, with a CLR type and a store column type, then its
 * primary key, any indexes and its table name. Every column name, table name and store type comes
 * from a StringTable method call rather than a literal. The methods share no state and each
 * changes only the builder it is given, but within a method the key and index calls name
 * properties declared above them. Guid, DateTime, DateOnly and string properties all use the
 * StringTable.TextType() column type, while bool, int and long use StringTable.IntegerType().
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
    public partial class ItemCurrencyPrice : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures the widest entity here, with twenty-five properties and a single
            /// generated Guid key. It declares no indexes, so any query on a column other than the
            /// key has no index to use.
            /// </summary>
            internal void ConfigureWideEntity2(EntityTypeBuilder builder)
            {
                // The Guid key is marked ValueGeneratedOnAdd, so EF Core supplies a value on
                // insert when the entity's key is still the default Guid. Like every other Guid in
                // these methods, it gets the StringTable.TextType() column type.
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                // Under #nullable disable, EF Core treats string properties as optional, so
                // IsRequired is what makes this column non-nullable. Every string property in
                // these methods carries this call.
                builder.Property<string>(StringTable.WideText1()).IsRequired().HasColumnType(StringTable.TextType());
                // Every entity here except the composite-key one declares a DateTime
                // FirstTimestampColumn and LastTimestampColumn pair, along with FlagColumn and
                // CounterColumn. Non-nullable value types such as these are required columns by
                // their CLR type alone.
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                // A nullable value type such as DateOnly? yields a nullable column, whereas the
                // plain DateOnly at WideDate3 is required.
                builder.Property<DateOnly?>(StringTable.WideDate1()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.WideText2()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.WideText3()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.WideLong1()).HasColumnType(StringTable.IntegerType());
                // Both OptionalReferenceColumn and ReferenceColumn are Guid? in this entity, so
                // either may be null. In every other method that declares ReferenceColumn it is a
                // plain, required Guid.
                builder.Property<Guid?>(StringTable.OptionalReferenceColumn()).HasColumnType(StringTable.TextType());
                // A bool gets the same integer column type as the long and int properties, both
                // here and in every other method.
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.WideLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.TextColumnB()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnA()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.WideGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.WideText4()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<DateOnly?>(StringTable.WideDate2()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.WideDate3()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.WideText5()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<int>(StringTable.NumberColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid?>(StringTable.WideGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.WideLong3()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.WideLong4()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.WideFlag1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                // HasKey comes after the properties, so it refers to the Guid property already
                // declared with its type. This single-column key means each row is identified by
                // that Guid alone.
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.WideTable());
            }

            /// <summary>
            /// Configures a nine-property entity keyed on its generated Guid, with two non-nullable
            /// Guids besides the key and no indexes.
            /// </summary>
            internal void ConfigureSimpleEntity2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                // ReferenceColumn is a non-nullable Guid here, unlike the Guid? of the same name
                // in ConfigureWideEntity2, so a row cannot hold null in it. Each method sets a
                // name's type for its own table only.
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LongColumnA()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.SimpleGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LongColumnB()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.SimpleTable());
            }

            /// <summary>
            /// Configures a seven-property entity whose required text column IndexedTextColumn also
            /// carries an index.
            /// </summary>
            internal void ConfigureIndexedEntity2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.IndexedTextColumn()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                // MixedColumnA is a required string here, but a long in
                // ConfigureCompositeKeyEntity and ConfigureMultiIndexEntity2. The column's CLR and
                // store type therefore follow the entity, not the name.
                builder.Property<string>(StringTable.MixedColumnA()).IsRequired().HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                // HasIndex without an IsUnique call creates a non-unique index, so duplicate
                // IndexedTextColumn values are allowed. The index speeds lookups and sorting on
                // that column, at the cost of extra work on each insert and update.
                builder.HasIndex(StringTable.IndexedTextColumn());
                builder.ToTable(StringTable.IndexedTable());
            }

            /// <summary>
            /// Configures an eight-property entity that is keyed by Guid and indexed on its
            /// required DateOnly column.
            /// </summary>
            internal void ConfigureDateIndexedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.DateColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                // MixedColumnB is a required string here, but an int in
                // ConfigureMultiIndexEntity2.
                builder.Property<string>(StringTable.MixedColumnB()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.DateIndexedText1()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                // The index covers DateColumn alone and is non-unique, so many rows may share one
                // date.
                builder.HasIndex(StringTable.DateColumn());
                builder.ToTable(StringTable.DateIndexedTable());
            }

            /// <summary>
            /// Configures a five-property entity with no generated values. Its primary key is the
            /// pair ReferenceColumn and SecondReferenceColumn, and it has no timestamp, flag or
            /// counter columns.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(EntityTypeBuilder builder)
            {
                // Neither key Guid is marked ValueGeneratedOnAdd, so EF Core does not fill them
                // in. Both key parts come from whatever the entity holds when it is saved.
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.SecondReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CompositeLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LongColumnA()).HasColumnType(StringTable.IntegerType());
                // MixedColumnA is a long in this entity.
                builder.Property<long>(StringTable.MixedColumnA()).HasColumnType(StringTable.IntegerType());
                // The key columns are ordered ReferenceColumn first, then SecondReferenceColumn.
                // The pair must be unique, so the same two Guids can appear together in only one
                // row, while each Guid on its own may repeat across rows.
                builder.HasKey(StringTable.ReferenceColumn(), StringTable.SecondReferenceColumn());
                builder.ToTable(StringTable.CompositeKeyTable());
            }

            /// <summary>
            /// Configures an eleven-property entity with a generated Guid key, one optional and one
            /// required Guid besides the key, and no indexes.
            /// </summary>
            internal void ConfigureNullableReferenceEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.DateColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnC()).IsRequired().HasColumnType(StringTable.TextType());
                // This is a second bool besides FlagColumn, and it gets the same integer column
                // type.
                builder.Property<bool>(StringTable.NullableReferenceFlag1()).HasColumnType(StringTable.IntegerType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.TextColumnA()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                // NullableReferenceGuid1 is Guid?, so its column admits null.
                // SecondReferenceColumn, just below, is a plain Guid and is required.
                builder.Property<Guid?>(StringTable.NullableReferenceGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.SecondReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.NullableReferenceTable());
            }

            /// <summary>
            /// Configures a ten-property entity with a generated Guid key, two further required
            /// Guids, three longs and one required string, without indexes.
            /// </summary>
            internal void ConfigureNamedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.NamedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.NamedLong1()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnD()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.NamedLong2()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.NamedTable());
            }

            /// <summary>
            /// Configures a sixteen-property entity that carries the most indexes in this class.
            /// There are three: one on MultiGuid1, one on SecondReferenceColumn, and one spanning
            /// ReferenceColumn, SecondReferenceColumn and DateColumn.
            /// </summary>
            internal void ConfigureMultiIndexEntity2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.MultiText1()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.DateColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnC()).IsRequired().HasColumnType(StringTable.TextType());
                // MultiGuid1, MultiGuid2 and MultiDate1 are the optional columns of this entity.
                // Every other property is required by type or by IsRequired.
                builder.Property<Guid?>(StringTable.MultiGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.MultiGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly?>(StringTable.MultiDate1()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                // MixedColumnB is an int under the integer type here, unlike the required string
                // of that name in ConfigureDateIndexedEntity.
                builder.Property<int>(StringTable.MixedColumnB()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.LongColumnA()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.MixedColumnA()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.SecondReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                // This index covers the optional MultiGuid1 column on its own and, like the others
                // here, is non-unique.
                builder.HasIndex(StringTable.MultiGuid1());
                // SecondReferenceColumn gets its own index because the three-column index below
                // leads with ReferenceColumn, so that index cannot serve a lookup on
                // SecondReferenceColumn alone.
                builder.HasIndex(StringTable.SecondReferenceColumn());
                // Column order matters in this index. It serves filters on ReferenceColumn, on
                // ReferenceColumn together with SecondReferenceColumn, or on all three; for
                // example, it can fetch one reference pair's rows over a range of DateColumn
                // values.
                builder.HasIndex(StringTable.ReferenceColumn(), StringTable.SecondReferenceColumn(), StringTable.DateColumn());
                builder.ToTable(StringTable.MultiIndexTable());
            }

            /// <summary>
            /// Configures a ten-property entity with a generated Guid key, two further required
            /// Guids (LinkedGuid1 and LinkedGuid2) and no indexes.
            /// </summary>
            internal void ConfigureLinkedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.DateColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnC()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.LinkedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.TextColumnA()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.LinkedGuid2()).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.LinkedTable());
            }

            /// <summary>
            /// Configures a nine-property entity with a generated Guid key, two required Guids
            /// (ReferenceColumn and TimedGuid1), one required string and two longs.
            /// </summary>
            internal void ConfigureTimedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LongColumnA()).HasColumnType(StringTable.IntegerType());
                // TextColumnD is also declared in ConfigureNamedEntity, and it is a required
                // string in both.
                builder.Property<string>(StringTable.TextColumnD()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.TimedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.TimedTable());
            }

            /// <summary>
            /// Configures an eleven-property entity whose only optional column is the Guid?
            /// OptionalReferenceColumn. All the rest are required by their type or by IsRequired.
            /// </summary>
            internal void ConfigureDescribedEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<DateOnly>(StringTable.DateColumn()).HasColumnType(StringTable.TextType());
                builder.Property<Guid?>(StringTable.OptionalReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<string>(StringTable.TextColumnB()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnA()).IsRequired().HasColumnType(StringTable.TextType());
                // NumberColumn is an int here, as it is in ConfigureWideEntity2, while the
                // counters and the other numbers use long. Both CLR types map to
                // StringTable.IntegerType().
                builder.Property<int>(StringTable.NumberColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.DescribedGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.DescribedTable());
            }

            /// <summary>
            /// Configures a ten-property entity with a generated Guid key, two required Guids
            /// (ReferenceColumn and SummaryGuid1), one required string and three longs, with no
            /// indexes.
            /// </summary>
            internal void ConfigureSummaryEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyName()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                builder.Property<DateTime>(StringTable.FirstTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.Property<bool>(StringTable.FlagColumn()).HasColumnType(StringTable.IntegerType());
                builder.Property<Guid>(StringTable.ReferenceColumn()).HasColumnType(StringTable.TextType());
                builder.Property<string>(StringTable.TextColumnB()).IsRequired().HasColumnType(StringTable.TextType());
                builder.Property<Guid>(StringTable.SummaryGuid1()).HasColumnType(StringTable.TextType());
                builder.Property<long>(StringTable.LongColumnA()).HasColumnType(StringTable.IntegerType());
                builder.Property<long>(StringTable.CounterColumn()).HasColumnType(StringTable.IntegerType());
                // LongColumnB appears only here and in ConfigureSimpleEntity2, and it is a long in
                // both.
                builder.Property<long>(StringTable.LongColumnB()).HasColumnType(StringTable.IntegerType());
                builder.Property<DateTime>(StringTable.LastTimestampColumn()).HasColumnType(StringTable.TextType());
                builder.HasKey(StringTable.KeyName());
                builder.ToTable(StringTable.SummaryTable());
            }
        }
    }
}
