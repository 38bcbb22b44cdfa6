/*
 * Builds the EF Core model for eleven tables, one table per method of the nested TableDefinitions
 * class, inside the Initial migration that the DbContext attribute ties to AppDbContext. Each
 * method takes an EntityTypeBuilder, declares properties by name and CLR type, sets a store column
 * type for each, sets a key and any indexes, and maps the entity to one table. Every name and
 * store type comes from ColumnTypeMap, so the same member gives the same column name in every
 * table that uses it. All eleven tables share an Id key, CreatedAt, UpdatedAt, IsActive and
 * Version columns. Guid, DateTime and DateOnly values use TextType(), while bool, int and long use
 * IntegerType().
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261108095853_Initial")]
    public partial class Initial : Migration
    {
        [Serializable]
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Maps the entity to the table from TableName1(). It has two required text columns and
            /// two non-nullable Guid columns, GuidColumn1 and GuidColumn2, which no other method
            /// declares.
            /// </summary>
            internal void ConfigureTenColumnTable(EntityTypeBuilder entity)
            {
                // Id is declared as a Guid with ValueGeneratedOnAdd, so EF Core generates a value
                // when a new entity is added with the default Guid. It is stored with TextType()
                // rather than a native Guid type. Every method starts with this same line.
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // CreatedAt and UpdatedAt are non-nullable DateTime values stored with TextType(),
                // so the column holds a textual form of the value rather than a numeric timestamp.
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // DateOnly is non-nullable here, so the date column is required. Its store type is
                // the same text type used for Guid and DateTime.
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // EF Core treats string properties as nullable unless they are configured
                // otherwise, so IsRequired makes this column non-nullable. Saving an entity with a
                // null value here fails.
                entity.Property<string>(ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn1()).HasColumnType(ColumnTypeMap.TextType());
                // IsActive is a bool stored with IntegerType(), the same store type as the int and
                // long columns. Every table declares this column.
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Version is a long stored with IntegerType(). In this configuration it is an
                // ordinary required column and carries no further settings.
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn2()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // The key name must match the property declared on the first line. Because both
                // come from IdColumn(), renaming that map member changes the column and the key
                // together.
                entity.HasKey(ColumnTypeMap.IdColumn());
                // TableName1() through TableName11() are each used by exactly one method, so each
                // method configures a different table.
                entity.ToTable(ColumnTypeMap.TableName1());
            }

            /// <summary>
            /// Maps the entity to the table from TableName2(). This table has no text or date
            /// columns beyond the shared ones. Its only values besides those are two non-nullable
            /// Guids and a long.
            /// </summary>
            internal void ConfigureEightColumnTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // GuidColumn3 and LongColumn1 appear together here and again in the TableName4()
                // table, with the same types and nullability in both.
                entity.Property<Guid>(ColumnTypeMap.GuidColumn3()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.LongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn4()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName2());
            }

            /// <summary>
            /// Maps the entity to the table from TableName3(). It mixes one optional Guid with one
            /// required Guid, two required strings and an int.
            /// </summary>
            internal void ConfigureTenColumnTableWithNullableGuid(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Guid? makes this column optional. In the TableName5() table the same GuidColumn5
                // name is declared as a non-nullable Guid, so nullability is set per table, not
                // per column name.
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn5()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // The int is stored with the same IntegerType() as the long and bool columns.
                // IntColumn1 is also declared as an int in the TableName5() and TableName10()
                // tables.
                entity.Property<int>(ColumnTypeMap.IntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn6()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName3());
            }

            /// <summary>
            /// Maps the entity to the table from TableName4(). It holds three long values,
            /// LongColumn1, Version and LongColumn2, all stored with IntegerType().
            /// </summary>
            internal void ConfigureTenColumnTableWithLongs(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn3()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn7()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.LongColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // LongColumn2 appears only in this table. Like every value-type property that is
                // not declared nullable, it is required.
                entity.Property<long>(ColumnTypeMap.LongColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName4());
            }

            /// <summary>
            /// Maps the entity to the table from TableName5(). This is the widest of the tables
            /// that have no indexes, with three int columns, a long, three required strings and one
            /// optional timestamp.
            /// </summary>
            internal void ConfigureFourteenColumnTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // IntColumn2 is declared right after Id. The order of these calls does not set
                // which column is the key; HasKey does.
                entity.Property<int>(ColumnTypeMap.IntColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn5()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn4()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn5()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // DateTime? is the only nullable DateTime in these tables, so this column may hold
                // null. CreatedAt and UpdatedAt stay required.
                entity.Property<DateTime?>(ColumnTypeMap.DateTimeColumn1()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.LongColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.IntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.IntColumn3()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName5());
            }

            /// <summary>
            /// Maps the entity to the table from TableName6(). Five of its Guid columns,
            /// GuidColumn8 to GuidColumn12, are nullable, so every one of them can be left empty.
            /// </summary>
            internal void ConfigureFifteenColumnTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // GuidColumn8 is optional here but is declared as a non-nullable Guid in the
                // TableName11() table. The same holds for GuidColumn12, so code that writes both
                // tables must handle null only for this one.
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn8()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn9()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn10()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // IntColumn4 appears only in this table.
                entity.Property<int>(ColumnTypeMap.IntColumn4()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn11()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.LongColumn4()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn12()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName6());
            }

            /// <summary>
            /// Maps the entity to the table from TableName7(). It is the first method to add an
            /// index.
            /// </summary>
            internal void ConfigureElevenColumnTableWithIndex(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.LongColumn5()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn13()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn14()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // GuidColumn15 is a non-nullable Guid. It is the one indexed column of this table.
                entity.Property<Guid>(ColumnTypeMap.GuidColumn15()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.IntColumn5()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn7()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn16()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // HasIndex refers to a property by name. The name must match one declared above,
                // so it comes from the same ColumnTypeMap member. No uniqueness is configured, so
                // duplicate values are allowed.
                entity.HasIndex(ColumnTypeMap.GuidColumn15());
                entity.ToTable(ColumnTypeMap.TableName7());
            }

            /// <summary>
            /// Maps the entity to the table from TableName8(). It has only the shared columns plus
            /// one extra bool and one required string.
            /// </summary>
            internal void ConfigureSevenColumnTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // BoolColumn1 is stored with IntegerType(), the same way IsActive is.
                entity.Property<bool>(ColumnTypeMap.BoolColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn8()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName8());
            }

            /// <summary>
            /// Maps the entity to the table from TableName9(). It has one optional Guid and two
            /// required Guids, and no indexes.
            /// </summary>
            internal void ConfigureTenColumnTableWithGuidPair(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // GuidColumn17 is optional here.
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn17()).HasColumnType(ColumnTypeMap.TextType());
                // GuidColumn11 is required in this table but optional in the TableName6() and
                // TableName11() tables.
                entity.Property<Guid>(ColumnTypeMap.GuidColumn11()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn9()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn18()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.TableName9());
            }

            /// <summary>
            /// Maps the entity to the table from TableName10(). It adds three indexes, one of them
            /// across two columns.
            /// </summary>
            internal void ConfigureThirteenColumnTableWithIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn19()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // IntColumn6 and GuidColumn20 are later indexed together. GuidColumn20 is
                // nullable, so rows can sit in that index with a null in its second column.
                entity.Property<int>(ColumnTypeMap.IntColumn6()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn20()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.IntColumn1()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.LongColumn6()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // The date column, declared as a non-nullable DateOnly, gets its own single-column
                // index.
                entity.HasIndex(ColumnTypeMap.DateColumn());
                entity.HasIndex(ColumnTypeMap.GuidColumn19());
                // For a composite index the order of the names sets the key order. For example, a
                // lookup on IntColumn6 alone, or on IntColumn6 and GuidColumn20 together, can use
                // this index, but a lookup on GuidColumn20 alone cannot use it by its leading
                // column. None of the three indexes is unique.
                entity.HasIndex(ColumnTypeMap.IntColumn6(), ColumnTypeMap.GuidColumn20());
                entity.ToTable(ColumnTypeMap.TableName10());
            }

            /// <summary>
            /// Maps the entity to the table from TableName11(). It is the widest table here, with
            /// four single-column indexes on Guid columns.
            /// </summary>
            internal void ConfigureSeventeenColumnTableWithIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // GuidColumn8 is non-nullable here although it is optional in the TableName6()
                // table.
                entity.Property<Guid>(ColumnTypeMap.GuidColumn8()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn13()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn9()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.LongColumn7()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.LongColumn8()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // BoolColumn2 appears only in this table and uses the same integer store type as
                // IsActive.
                entity.Property<bool>(ColumnTypeMap.BoolColumn2()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.GuidColumn11()).HasColumnType(ColumnTypeMap.TextType());
                // DateOnly? is the only nullable date in these tables. It uses
                // NullableDateColumn() rather than DateColumn(), so it is a separate column name
                // from the required date used elsewhere.
                entity.Property<DateOnly?>(ColumnTypeMap.NullableDateColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.IntColumn7()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.GuidColumn12()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // Of the four indexed columns, GuidColumn8 and GuidColumn12 are required and
                // GuidColumn13 and GuidColumn11 are optional. Every index covers a single column
                // and none is unique.
                entity.HasIndex(ColumnTypeMap.GuidColumn8());
                entity.HasIndex(ColumnTypeMap.GuidColumn13());
                entity.HasIndex(ColumnTypeMap.GuidColumn11());
                entity.HasIndex(ColumnTypeMap.GuidColumn12());
                entity.ToTable(ColumnTypeMap.TableName11());
            }
        }
    }
}
