/*
 * Describes EF Core model metadata for a migration: the columns, store types, primary keys and
 * table names of eleven entity types, with one method per type inside a nested configuration
 * class. Each method receives an EntityTypeBuilder from its caller and adds properties by name, so
 * the columns exist in the model without CLR properties in this code. Every name and store type
 * comes from the StringTable helper. Each method ends by setting the primary key and then the
 * table, and only the ninth also adds an index. The methods share no state, and each one changes
 * only the builder it is given.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class RemoteOrders : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the first entity type: a generated Guid key plus nine columns, among them
            /// two DateTimes, a DateOnly and two required strings. Nothing here checks which entity
            /// the builder belongs to, so the caller decides which table these columns end up on.
            /// </summary>
            internal void ConfigureEntityType1(EntityTypeBuilder builder)
            {
                // The key is a Guid whose value EF Core treats as generated when an entity is
                // added. Every method uses the same key name, so the primary key column has one
                // name in all eleven tables.
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                // ColumnName1, ColumnName5, ColumnName7 and ColumnName9 appear with the same CLR
                // types in every one of the eleven methods. Changing what StringTable returns for
                // one of them renames that column in all tables at once.
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateOnly>(StringTable.ColumnName2()).HasColumnType(StringTable.ColumnType1());
                // With nullable reference types disabled, EF Core treats a string property as
                // optional. IsRequired makes the column non-nullable, so a row cannot be stored
                // with a null here.
                builder.Property<string>(StringTable.ColumnName3()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid>(StringTable.ColumnName4()).HasColumnType(StringTable.ColumnType1());
                // Store types fall into two groups across the whole file: Guid, DateTime, DateOnly
                // and string use ColumnType1, while bool, int and long use ColumnType2, whether or
                // not the type is nullable.
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName6()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid>(StringTable.ColumnName8()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                // The key names the Guid property declared at the top of the method. Renaming one
                // without the other would point the key at a different property.
                builder.HasKey(StringTable.KeyColumnName());
                // Maps the entity type to its table. Each method calls a different TableName
                // helper, one per entity type.
                builder.ToTable(StringTable.TableName1());
            }

            /// <summary>
            /// Configures the second entity type. Besides the key and the four shared columns, it
            /// adds two Guid columns, one long column and one required string.
            /// </summary>
            internal void ConfigureEntityType2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                // ColumnName10 and ColumnName11 recur with the same types in ConfigureEntityType4,
                // so those two tables carry a matching pair of columns.
                builder.Property<Guid>(StringTable.ColumnName10()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName11()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName12()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid>(StringTable.ColumnName13()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName2());
            }

            /// <summary>
            /// Configures the third entity type. Unlike the first, it adds ColumnName14 as a
            /// nullable Guid and an int column ColumnName16, next to two required strings and a
            /// required Guid.
            /// </summary>
            internal void ConfigureEntityType3(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateOnly>(StringTable.ColumnName2()).HasColumnType(StringTable.ColumnType1());
                // Guid? makes this column nullable, so rows may leave it empty. The same name is a
                // non-nullable Guid in ConfigureEntityType5, so code reading it must not assume
                // one nullability across tables.
                builder.Property<Guid?>(StringTable.ColumnName14()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName15()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName6()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<int>(StringTable.ColumnName16()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid>(StringTable.ColumnName17()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName3());
            }

            /// <summary>
            /// Configures the fourth entity type. Besides the shared columns, it holds two Guid
            /// columns, one required string and four long columns, counting the ColumnName7 found
            /// in every table.
            /// </summary>
            internal void ConfigureEntityType4(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid>(StringTable.ColumnName10()).HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName15()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid>(StringTable.ColumnName18()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName11()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName19()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName20()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName4());
            }

            /// <summary>
            /// Configures the fifth entity type, which has fourteen properties counting the key:
            /// three ints, two longs, three required strings and the only nullable DateTime in the
            /// file.
            /// </summary>
            internal void ConfigureEntityType5(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<int>(StringTable.ColumnName21()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                // Here ColumnName14 is a non-nullable Guid, so every row of this table needs a
                // value. In the tables of methods three and seven the same column is optional.
                builder.Property<Guid>(StringTable.ColumnName14()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName22()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName23()).IsRequired().HasColumnType(StringTable.ColumnType1());
                // This is the only nullable date in the file, so it is the one timestamp that may
                // be left empty. Every other DateTime and DateOnly column is required, because
                // value types without ? map to non-nullable columns.
                builder.Property<DateTime?>(StringTable.ColumnName24()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName25()).HasColumnType(StringTable.ColumnType2());
                builder.Property<int>(StringTable.ColumnName16()).HasColumnType(StringTable.ColumnType2());
                builder.Property<int>(StringTable.ColumnName26()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName27()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName5());
            }

            /// <summary>
            /// Configures the sixth and widest entity type, with 22 properties counting the key:
            /// four required strings, seven longs, four DateTimes, two ints, one bool, two Guids
            /// and two nullable Guids.
            /// </summary>
            internal void ConfigureEntityType6(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName28()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName29()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName30()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName31()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName32()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName33()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName34()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName35()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName36()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName37()).HasColumnType(StringTable.ColumnType2());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName15()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName38()).HasColumnType(StringTable.ColumnType1());
                builder.Property<int>(StringTable.ColumnName39()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid>(StringTable.ColumnName40()).HasColumnType(StringTable.ColumnType1());
                builder.Property<int>(StringTable.ColumnName41()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName42()).HasColumnType(StringTable.ColumnType1());
                // ColumnName43 is also a nullable Guid in ConfigureEntityType8, so both tables
                // allow rows without it.
                builder.Property<Guid?>(StringTable.ColumnName43()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName6());
            }

            /// <summary>
            /// Configures the seventh entity type, which has no string column. Three of its Guid
            /// columns (ColumnName44, ColumnName14 and ColumnName47) are nullable, and ColumnName45
            /// is the only other required Guid besides the key.
            /// </summary>
            internal void ConfigureEntityType7(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName44()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateOnly>(StringTable.ColumnName2()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid>(StringTable.ColumnName45()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName46()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid?>(StringTable.ColumnName14()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid?>(StringTable.ColumnName47()).HasColumnType(StringTable.ColumnType1());
                builder.Property<int>(StringTable.ColumnName48()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName7());
            }

            /// <summary>
            /// Configures the eighth entity type, which has the most nullable Guids in the file
            /// (five). It also repeats the required strings ColumnName3 and ColumnName6 and the
            /// DateOnly ColumnName2 from the first type.
            /// </summary>
            internal void ConfigureEntityType8(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName49()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName50()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName51()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateOnly>(StringTable.ColumnName2()).HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName3()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<int>(StringTable.ColumnName52()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName6()).IsRequired().HasColumnType(StringTable.ColumnType1());
                // ColumnName53 is optional here but a required Guid in ConfigureEntityType11.
                // Queries that join the two tables on it must allow for missing values on this
                // side.
                builder.Property<Guid?>(StringTable.ColumnName53()).HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<long>(StringTable.ColumnName54()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName43()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName8());
            }

            /// <summary>
            /// Configures the ninth entity type, the only one that declares an index besides its
            /// key.
            /// </summary>
            internal void ConfigureEntityType9(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName55()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid?>(StringTable.ColumnName56()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid?>(StringTable.ColumnName57()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                // ColumnName58 is a required Guid and is the column indexed below.
                builder.Property<Guid>(StringTable.ColumnName58()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<int>(StringTable.ColumnName59()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName60()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid?>(StringTable.ColumnName61()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                // Adds an index on ColumnName58. IsUnique is not called, so the index is
                // non-unique: duplicate values stay allowed, and lookups that filter on this
                // column can use it.
                builder.HasIndex(StringTable.ColumnName58());
                builder.ToTable(StringTable.TableName9());
            }

            /// <summary>
            /// Configures the tenth and smallest entity type, with seven properties: the key, the
            /// four shared columns, an extra bool and one required string.
            /// </summary>
            internal void ConfigureEntityType10(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName62()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<string>(StringTable.ColumnName63()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName10());
            }

            /// <summary>
            /// Configures the eleventh entity type: a DateOnly column, one nullable Guid, two
            /// required Guids besides the key, and one required string.
            /// </summary>
            internal void ConfigureEntityType11(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.KeyColumnName()).ValueGeneratedOnAdd().HasColumnType(StringTable.ColumnType1());
                builder.Property<DateTime>(StringTable.ColumnName1()).HasColumnType(StringTable.ColumnType1());
                builder.Property<DateOnly>(StringTable.ColumnName2()).HasColumnType(StringTable.ColumnType1());
                builder.Property<bool>(StringTable.ColumnName5()).HasColumnType(StringTable.ColumnType2());
                builder.Property<Guid?>(StringTable.ColumnName64()).HasColumnType(StringTable.ColumnType1());
                // ColumnName53 is required here, unlike its nullable counterpart in
                // ConfigureEntityType8, so every row of this table must carry a value for it.
                builder.Property<Guid>(StringTable.ColumnName53()).HasColumnType(StringTable.ColumnType1());
                builder.Property<string>(StringTable.ColumnName65()).IsRequired().HasColumnType(StringTable.ColumnType1());
                builder.Property<long>(StringTable.ColumnName7()).HasColumnType(StringTable.ColumnType2());
                builder.Property<DateTime>(StringTable.ColumnName9()).HasColumnType(StringTable.ColumnType1());
                builder.Property<Guid>(StringTable.ColumnName66()).HasColumnType(StringTable.ColumnType1());
                builder.HasKey(StringTable.KeyColumnName());
                builder.ToTable(StringTable.TableName11());
            }
        }
    }
}
