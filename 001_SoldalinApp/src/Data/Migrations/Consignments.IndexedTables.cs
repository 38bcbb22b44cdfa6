/*
 * Describes the columns, primary keys, indexes and table names of eight tables for the
 * Consignments migration. Each table has one method on the nested TableConfigurations class, and
 * each method receives an EntityTypeBuilder and records metadata on it. Every column name, table
 * name and store type string comes from a StringTable method, so the builders hold no literal
 * names of their own. Each method follows the same order: declare properties with their CLR type
 * and store type, set the primary key, add any indexes, then map to a table. Every method except
 * ConfigureCodeLookupTable declares the same generated Guid key plus CreatedAt, UpdatedAt,
 * IsDeleted and RowVersion columns, and the methods do not call one another.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Consignments : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the table named by FourIndexTableName with 35 properties, including the
            /// key, and three non-unique indexes, one of which is composite. Because
            /// TableConfigurations is a private nested class, only code inside Consignments can
            /// reach this method.
            /// </summary>
            internal void ConfigureTableWithFourIndexes(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd on a Guid key lets EF Core create a new Guid on insert when
                // the key still holds its default value. The key's store type is the text type
                // string, the same one used for the string and date columns.
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                // A Guid? property maps to an optional, nullable column because its CLR type is
                // nullable. Non-nullable value types such as long, int, bool, DateTime and
                // DateOnly become required columns by EF Core convention, without any IsRequired()
                // call.
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn3()).HasColumnType(StringTable.TextType());
                // DateOnly maps to a required date column stored with the text type. The nullable
                // DateOnly? on FourIndexTableOptionalDateColumn further down may be left empty.
                entity.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateOnly?>(StringTable.FourIndexTableOptionalDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                // Booleans use the integer store type, as do the long and int columns; Guid,
                // DateTime and DateOnly values use the text type.
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                // EF Core treats strings as nullable by default, and with #nullable disable there
                // is no annotation for it to read. IsRequired() is therefore the only thing that
                // makes this column NOT NULL, and removing it would let the column accept nulls.
                entity.Property<string>(StringTable.FourIndexTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.FourIndexTableGuidColumn()).HasColumnType(StringTable.TextType());
                // SharedGuidColumn1 is optional here, yet it is a required, indexed Guid in
                // ConfigureTableWithTwoGuidIndexes. Nullability and indexing are set per table,
                // not per column name, so changing one table leaves the other unchanged.
                entity.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn4()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn6()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn7()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn5()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn8()).HasColumnType(StringTable.IntegerType());
                // RowVersionColumn is declared as a plain long with the integer type, the same way
                // in every method except the code lookup table.
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.FourIndexTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn6()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn7()).HasColumnType(StringTable.TextType());

                // HasKey and HasIndex refer to properties by name. The StringTable calls here must
                // return the same names as the matching Property declarations above.
                entity.HasKey(StringTable.IdColumn());
                // A single-column index without IsUnique() is non-unique, so several rows may
                // share the same SharedDateColumn value.
                entity.HasIndex(StringTable.SharedDateColumn());
                entity.HasIndex(StringTable.FourIndexTableGuidColumn());
                // A composite index with SharedIntColumn as its leading column. It can serve
                // lookups on SharedIntColumn alone or on both columns together, but not on
                // FourIndexTableIntColumn2 alone, so swapping the two arguments changes which
                // queries it helps.
                entity.HasIndex(StringTable.SharedIntColumn(), StringTable.FourIndexTableIntColumn2());
                // ToTable sets the table name. The calls before it only add metadata to the same
                // builder, so their position relative to ToTable does not change the resulting
                // model.
                entity.ToTable(StringTable.FourIndexTableName());
            }

            /// <summary>
            /// Configures the table named by TwoIndexTableName. It has the shared key, timestamp,
            /// IsDeleted and RowVersion columns plus its own text, long, int and optional date
            /// columns, and two non-unique single-column Guid indexes.
            /// </summary>
            internal void ConfigureTableWithTwoIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateOnly?>(StringTable.TwoIndexTableOptionalDateColumn()).HasColumnType(StringTable.TextType());
                // SharedGuidColumn3 and SharedGuidColumn2 are non-nullable Guids here, so every
                // row must carry a value in both indexed columns.
                entity.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.TwoIndexTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn3()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn5()).HasColumnType(StringTable.IntegerType());

                entity.HasKey(StringTable.IdColumn());
                // The two indexes are separate rather than composite, so each Guid column can be
                // searched on its own.
                entity.HasIndex(StringTable.SharedGuidColumn3());
                entity.HasIndex(StringTable.SharedGuidColumn2());
                entity.ToTable(StringTable.TwoIndexTableName());
            }

            /// <summary>
            /// Configures the ThreeIndexTableName table with eight columns, the primary key and two
            /// non-unique single-column Guid indexes.
            /// </summary>
            internal void ConfigureTableWithThreeIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.ThreeIndexTableLongColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.ThreeIndexTableGuidColumn()).HasColumnType(StringTable.TextType());
                // SharedGuidColumn3 is also declared as a required Guid and indexed in
                // ConfigureTableWithTwoIndexes.
                entity.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.ThreeIndexTableGuidColumn());
                entity.HasIndex(StringTable.SharedGuidColumn3());
                entity.ToTable(StringTable.ThreeIndexTableName());
            }

            /// <summary>
            /// Configures the widest table, WideTableName, with 41 properties including the key. It
            /// has three non-unique indexes, all on required text columns.
            /// </summary>
            internal void ConfigureWideTableWithStringIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn3()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn4()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.WideTableIntColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn5()).IsRequired().HasColumnType(StringTable.TextType());
                // The four WideTableFlag columns are required booleans stored with the integer
                // type, and none of them is indexed.
                entity.Property<bool>(StringTable.WideTableFlagColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                // SharedIntColumn leads a composite index in ConfigureTableWithFourIndexes but has
                // no index in this table.
                entity.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn6()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn7()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn6()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.SharedOptionalGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.WideTableFlagColumn2()).HasColumnType(StringTable.IntegerType());
                // This is the only DateTime? property among these methods, so this column may be
                // left empty. CreatedAt and UpdatedAt use non-nullable DateTime and are always
                // required.
                entity.Property<DateTime?>(StringTable.WideTableOptionalDateTimeColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn7()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn8()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn8()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn9()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn9()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.WideTableFlagColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.WideTableFlagColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn10()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn11()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn12()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.WideTableIntColumn2()).HasColumnType(StringTable.IntegerType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.WideTableStringColumn1());
                entity.HasIndex(StringTable.WideTableStringColumn3());
                // SharedStringColumn2 is indexed here, while ConfigureTableWithoutIndexes declares
                // the same column name with no index.
                entity.HasIndex(StringTable.SharedStringColumn2());
                entity.ToTable(StringTable.WideTableName());
            }

            /// <summary>
            /// Configures UnindexedTableName with eight columns and no index besides the primary
            /// key. Lookups on any other column get no supporting index from this configuration.
            /// </summary>
            internal void ConfigureTableWithoutIndexes(EntityTypeBuilder entity)
            {
                // This uses the same generated Guid key pattern as the other tables, stored with
                // the text type.
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.SharedOptionalGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.UnindexedTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.ToTable(StringTable.UnindexedTableName());
            }

            /// <summary>
            /// Configures TwoGuidIndexTableName, which has two required Guid columns, each with its
            /// own index. Both column names also appear in other tables.
            /// </summary>
            internal void ConfigureTableWithTwoGuidIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoGuidIndexTableLongColumn()).HasColumnType(StringTable.IntegerType());
                // SharedGuidColumn1 is a required Guid here, while ConfigureTableWithFourIndexes
                // declares the same name as an optional Guid?.
                entity.Property<Guid>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                // Separate indexes on SharedGuidColumn2 and SharedGuidColumn1 let either column be
                // searched without the other.
                entity.HasIndex(StringTable.SharedGuidColumn2());
                entity.HasIndex(StringTable.SharedGuidColumn1());
                entity.ToTable(StringTable.TwoGuidIndexTableName());
            }

            /// <summary>
            /// Configures SimpleTableName with ten columns and no index besides the primary key.
            /// Three of its columns are required strings.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.SimpleTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                // SharedDateColumn is required here (DateOnly, not DateOnly?) and unindexed, while
                // ConfigureTableWithFourIndexes adds an index on the same column name.
                entity.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SimpleTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SimpleTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());

                // Without any HasIndex call, only the primary key on IdColumn is indexed for this
                // table.
                entity.HasKey(StringTable.IdColumn());
                entity.ToTable(StringTable.SimpleTableName());
            }

            /// <summary>
            /// Configures CodeLookupTableName with just two string columns. It is the only table
            /// here keyed by a string rather than a generated Guid, and it lacks the shared
            /// timestamp, IsDeleted and RowVersion columns.
            /// </summary>
            internal void ConfigureCodeLookupTable(EntityTypeBuilder entity)
            {
                // The key column has no IsRequired() because EF Core makes primary key properties
                // required anyway. No ValueGeneratedOnAdd is set, so the code that adds a row must
                // supply the key value.
                entity.Property<string>(StringTable.CodeLookupTableKeyColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.CodeLookupTableStringColumn()).IsRequired().HasColumnType(StringTable.TextType());

                // This is the only HasKey call that names a column other than IdColumn.
                entity.HasKey(StringTable.CodeLookupTableKeyColumn());
                entity.ToTable(StringTable.CodeLookupTableName());
            }
        }
    }
}
