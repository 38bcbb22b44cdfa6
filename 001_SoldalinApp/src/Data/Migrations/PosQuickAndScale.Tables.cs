/*
 * Describes for Entity Framework Core the shape of twelve tables as the model stands at this
 * migration. Each method receives the EntityTypeBuilder for one entity type and declares its
 * properties by name, each with a CLR type and a column type. It then sets the primary key, any
 * index and the table the entity maps to. Every property, table and column-type name comes from
 * StringTable, so the methods themselves carry only types, nullability and structure. The methods
 * share no state and none calls another, so each works on its own builder in any order.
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
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114113133_PosQuickAndScale")]
    public partial class PosQuickAndScale : Migration
    {
        private sealed partial class CachedConfigurations
        {
            /// <summary>
            /// Maps the entity with the most properties here (21 including the key) to Table01, and
            /// indexes Property10, a non-nullable DateOnly. Property06 (DateTime), Property12
            /// (bool), Property19 (long) and Property20 (DateTime) recur with these same types in
            /// every method except ConfigureStringKeyTable, so changing one of them here leaves
            /// this table out of step with the other ten.
            /// </summary>
            internal void ConfigureWithDateOnlyIndex(EntityTypeBuilder b)
            {
                // A Guid key with ValueGeneratedOnAdd lets EF Core create the value when an entity
                // is added without one. The same key declaration opens every method except
                // ConfigureStringKeyTable.
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property01()).HasColumnType(StringTable.IntegerColumnType());
                // With nullable reference types disabled, a string property would be optional by
                // convention, so IsRequired makes the column non-null. Every string property here
                // carries it except the string key in ConfigureStringKeyTable.
                b.Property<string>(StringTable.Property02()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property03()).IsRequired().HasColumnType(StringTable.TextColumnType());
                // Guid? accepts null, while Guid, DateTime, DateOnly, int, long and bool
                // properties are required by their CLR type. Property04 is nullable here and in
                // ConfigureWithForeignIndex but a plain Guid in ConfigureKeyedTable.
                b.Property<Guid?>(StringTable.Property04()).HasColumnType(StringTable.TextColumnType());
                b.Property<Guid?>(StringTable.Property05()).HasColumnType(StringTable.TextColumnType());
                // DateTime and DateOnly properties get the column type from TextColumnType, the
                // same one the Guid columns use; int, long and bool get the one from
                // IntegerColumnType.
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property07()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property08()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property09()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<DateOnly>(StringTable.Property10()).HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property11()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property13()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateOnly>(StringTable.Property14()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property15()).IsRequired().HasColumnType(StringTable.TextColumnType());
                // Property16 is required here but declared Guid? in ConfigureWithForeignIndex, so
                // the two tables differ in whether the column may be null.
                b.Property<Guid>(StringTable.Property16()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property17()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property18()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                // The primary key is the single column named by KeyProperty, the Guid declared
                // first above.
                b.HasKey(StringTable.KeyProperty());

                // HasIndex without IsUnique gives a non-unique index, so many rows may share one
                // Property10 date.
                b.HasIndex(StringTable.Property10());

                // Each method passes a different table name, Table01 through Table12, so no two
                // entity types here map to the same table.
                b.ToTable(StringTable.Table01());
            }

            /// <summary>
            /// Maps ten properties to Table02 and declares no index. Property04 is a plain Guid
            /// here, so every row needs a value, unlike the nullable Property04 in
            /// ConfigureWithDateOnlyIndex and ConfigureWithForeignIndex.
            /// </summary>
            internal void ConfigureKeyedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<Guid>(StringTable.Property04()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property21()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property22()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<int>(StringTable.Property23()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                // Property24 is a required string here and again in ConfigureDateOnlyEntity.
                b.Property<string>(StringTable.Property24()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                // No HasIndex call comes before this, so Table02 gets no secondary index.
                b.ToTable(StringTable.Table02());
            }

            /// <summary>
            /// Maps thirteen properties to Table03 and indexes Property25, a required Guid. The
            /// same name in ConfigureWithGuidIndex is a nullable Guid? with no index.
            /// </summary>
            internal void ConfigureWithForeignIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<Guid?>(StringTable.Property04()).HasColumnType(StringTable.TextColumnType());
                b.Property<Guid>(StringTable.Property25()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                // Property26 is a non-nullable DateOnly here, as it is in ConfigureDateOnlyTable2
                // and ConfigureWithGuidReferences.
                b.Property<DateOnly>(StringTable.Property26()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property07()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property27()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<Guid?>(StringTable.Property16()).HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<int>(StringTable.Property28()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());
                // Property29 is a nullable Guid, declared the same way in
                // ConfigureWithGuidReferences.
                b.Property<Guid?>(StringTable.Property29()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                // Non-unique index on Property25; nothing here stops two rows from holding the
                // same Guid.
                b.HasIndex(StringTable.Property25());

                b.ToTable(StringTable.Table03());
            }

            /// <summary>
            /// Maps eleven properties to Table04 and indexes Property32, a required Guid.
            /// Property25 here is Guid?, so rows may leave it null, and it is not indexed in this
            /// table.
            /// </summary>
            internal void ConfigureWithGuidIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property01()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<Guid?>(StringTable.Property25()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property07()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<Guid?>(StringTable.Property30()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<int>(StringTable.Property31()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<Guid>(StringTable.Property32()).HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                // Non-unique index on the required Guid Property32.
                b.HasIndex(StringTable.Property32());

                b.ToTable(StringTable.Table04());
            }

            /// <summary>
            /// Maps nine properties to Table05 with no index. Besides the four shared columns it
            /// holds two required strings, Property33 and Property35, and the bool flags Property22
            /// and Property34.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property33()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property22()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property34()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property35()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table05());
            }

            /// <summary>
            /// Maps fourteen properties to Table06 with no index, including three bool flags
            /// (Property12, Property39, Property43). Property40 is a required text column here,
            /// while ConfigureStringKeyTable uses the same name as its primary key.
            /// </summary>
            internal void ConfigureLargeTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                // Property36 is a nullable Guid and appears in no other method.
                b.Property<Guid?>(StringTable.Property36()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property37()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property38()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property39()).HasColumnType(StringTable.IntegerColumnType());
                // Property40, Property41 and Property42 are three required string columns, so an
                // insert must give each a non-null value.
                b.Property<string>(StringTable.Property40()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property41()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property42()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property43()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<int>(StringTable.Property44()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table06());
            }

            /// <summary>
            /// Maps eight properties to Table07, with no index: the four shared columns, the key,
            /// the required DateOnly Property26, the long Property45 and the required string
            /// Property46.
            /// </summary>
            internal void ConfigureDateOnlyTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateOnly>(StringTable.Property26()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property45()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property46()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table07());
            }

            /// <summary>
            /// Maps ten properties to Table08. Property47 and Property48 are required Guids, but
            /// this method declares no index, key or relationship for them, so none is configured
            /// for them here.
            /// </summary>
            internal void ConfigureWithGuidReferences(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property01()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<Guid>(StringTable.Property47()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateOnly>(StringTable.Property26()).HasColumnType(StringTable.TextColumnType());
                b.Property<Guid>(StringTable.Property48()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());
                b.Property<Guid?>(StringTable.Property29()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table08());
            }

            /// <summary>
            /// Maps eight properties to Table09 with no index. Property22, Property12 and
            /// Property35 have the same types here as in ConfigureSimpleTable and
            /// ConfigureExtendedTable.
            /// </summary>
            internal void ConfigureFlaggedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property22()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property35()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<int>(StringTable.Property49()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table09());
            }

            /// <summary>
            /// The only entity whose key is a string and has no ValueGeneratedOnAdd, so each row
            /// must be given its own distinct Property40 before it is saved. As the primary key,
            /// the column is required even without IsRequired.
            /// </summary>
            internal void ConfigureStringKeyTable(EntityTypeBuilder b)
            {
                b.Property<string>(StringTable.Property40()).HasColumnType(StringTable.TextColumnType());
                // Rows in Table10 hold just the key and this non-nullable long.
                b.Property<long>(StringTable.Property50()).HasColumnType(StringTable.IntegerColumnType());

                b.HasKey(StringTable.Property40());

                b.ToTable(StringTable.Table10());
            }

            /// <summary>
            /// Maps eighteen properties to Table11, second only to ConfigureWithDateOnlyIndex. Six
            /// are long (Property52, 54, 55, 56, 58 and 19) and six are required strings
            /// (Property51, 33, 57, 35, 59 and 60), and there is no index.
            /// </summary>
            internal void ConfigureExtendedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property51()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property52()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property33()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                // DateOnly? lets this column hold null. The only other nullable DateOnly is
                // Property63 in ConfigureDateOnlyEntity.
                b.Property<DateOnly?>(StringTable.Property53()).HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property54()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property55()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property56()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property57()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property22()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<long>(StringTable.Property58()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property35()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property59()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<string>(StringTable.Property60()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table11());
            }

            /// <summary>
            /// Maps ten properties to Table12 with no index. It has three DateOnly columns, of
            /// which only Property63 may be null, plus the required string Property24 that
            /// ConfigureKeyedTable also declares.
            /// </summary>
            internal void ConfigureDateOnlyEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.KeyProperty()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property06()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateOnly>(StringTable.Property61()).HasColumnType(StringTable.TextColumnType());
                b.Property<bool>(StringTable.Property62()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<bool>(StringTable.Property12()).HasColumnType(StringTable.IntegerColumnType());
                // Property63 is the one nullable date in this table; Property61 and Property64
                // must always hold a value.
                b.Property<DateOnly?>(StringTable.Property63()).HasColumnType(StringTable.TextColumnType());
                b.Property<DateOnly>(StringTable.Property64()).HasColumnType(StringTable.TextColumnType());
                b.Property<long>(StringTable.Property19()).HasColumnType(StringTable.IntegerColumnType());
                b.Property<string>(StringTable.Property24()).IsRequired().HasColumnType(StringTable.TextColumnType());
                b.Property<DateTime>(StringTable.Property20()).HasColumnType(StringTable.TextColumnType());

                b.HasKey(StringTable.KeyProperty());

                b.ToTable(StringTable.Table12());
            }
        }
    }
}
