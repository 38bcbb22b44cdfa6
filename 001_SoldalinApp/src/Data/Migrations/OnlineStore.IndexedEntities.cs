/*
 * Describes eight database tables for Entity Framework Core's model builder. Each internal method
 * takes an untyped EntityTypeBuilder and declares properties by name and CLR type, then the
 * primary key, any indexes and finally the table name. Every property name, column type and table
 * name comes from a call on Schema.ColumnTypeMap, so all the methods depend on that one lookup.
 * Throughout, long, int and bool properties get the column type from adtj(), while Guid, string,
 * DateTime, DateOnly and their nullable forms get the one from adsz(). The methods keep no state
 * and don't call each other; the only order that matters is inside each method, with properties
 * first and key, indexes and table name after.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class OnlineStore : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Configures a table keyed by a generated Guid, made up mostly of long and int columns
            /// with a few required strings, several nullable Guid columns and an optional DateOnly.
            /// It declares three non-unique indexes, one of them composite.
            /// </summary>
            internal void ConfigureWideEntityWithDateIndex(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                // The key column. ValueGeneratedOnAdd lets EF Core create a Guid on insert when
                // the entity still holds Guid.Empty, so new rows don't need the key set
                // beforehand. Every method except ConfigureSmallStringEntity starts with this same
                // line.
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Nullable CLR types such as Guid? and DateOnly? become nullable columns.
                // Non-nullable value types such as long, int, bool, Guid and DateTime always map
                // to required columns, without an IsRequired call.
                builder.Property<Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acyt() and agfo() are DateTime columns. Together with the key, admk() and
                // agfn(), they appear in every method except ConfigureSmallStringEntity.
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adut()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acoz() is one of the two int columns that make up the composite index near the
                // end of this method. The other is adpj().
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Because of #nullable disable, string properties are optional by default, so
                // IsRequired is what makes this column non-null. A string declared without it
                // would accept null.
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Makes the Guid declared above with ValueGeneratedOnAdd the single-column primary
                // key. The key and index calls only name properties, so they come after the
                // Property calls that give those names their CLR types.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // A single-column index on the non-null DateOnly acxy(). With no IsUnique call,
                // duplicate values are allowed, and the same holds for every HasIndex call in this
                // class.
                builder.HasIndex(Schema.ColumnTypeMap.acxy());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                // A composite index whose column order matters: acoz() leads and adpj() follows.
                // Lookups on acoz() alone, or on both columns, can use it; lookups on adpj() alone
                // generally cannot.
                builder.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());
                // Maps the entity to the table name returned by adod(). Each method here names its
                // table through a different ColumnTypeMap call, so no two of these configurations
                // target the same table.
                builder.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// Configures a table keyed by a generated Guid with two required Guid columns, adpb()
            /// and acrz(), each given its own index. Its only nullable column is the DateOnly?
            /// aghu(), and its three strings are all required.
            /// </summary>
            internal void ConfigureEntityWithGuidIndexes(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Non-unique single-column indexes on the two Guid columns. The same names are
                // indexed in ConfigureEntityWithThreeIndexes and
                // ConfigureEntityWithTwoGuidIndexes, but each index belongs only to the table its
                // builder configures.
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                // Maps this entity to the table named by adok().
                builder.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// Configures a table with the shared key and columns plus one long, agfw(), and two
            /// non-null Guid columns, adpm() and adpb(). Each of those Guid columns gets its own
            /// index.
            /// </summary>
            internal void ConfigureEntityWithThreeIndexes(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // The two HasIndex calls add one index per Guid column rather than a composite
                // one. A query that filters on both columns therefore has two separate indexes to
                // choose from.
                builder.HasIndex(Schema.ColumnTypeMap.adpm());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Configures the widest table in this class. Every one of its string columns is marked
            /// IsRequired, alongside many long, int and bool columns and five nullable Guid or
            /// DateTime? columns. Three of its string columns are indexed.
            /// </summary>
            internal void ConfigureWideEntityWithStringIndexes(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acpo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acpz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acpm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adtk() is the only nullable DateTime in this class. The other DateTime columns
                // here, acyt() and agfo(), are required.
                builder.Property<DateTime?>(Schema.ColumnTypeMap.adtk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acqj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acpw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpi()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acrd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acrf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adue()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.aduf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adug()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acqz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Indexes on required string columns, so none of the indexed values can be null.
                // None of these indexes enforces uniqueness, so duplicate strings are accepted.
                builder.HasIndex(Schema.ColumnTypeMap.acpg());
                builder.HasIndex(Schema.ColumnTypeMap.acnh());
                builder.HasIndex(Schema.ColumnTypeMap.acnk());
                builder.ToTable(Schema.ColumnTypeMap.adnb());
            }

            /// <summary>
            /// Configures a table with no secondary index. Besides the shared columns it holds a
            /// required string acnk(), a nullable Guid acrk() and an int acrm(), so lookups by any
            /// column other than the key have no index here to use.
            /// </summary>
            internal void ConfigureEntityWithDateColumn(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // acrk() is nullable here just as in ConfigureWideEntityWithStringIndexes, so rows
                // may leave it empty.
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adna());
            }

            /// <summary>
            /// Configures a table whose two non-null Guid columns, acrz() and acry(), are each
            /// indexed. It also has one long column, acsa(), alongside the shared ones.
            /// </summary>
            internal void ConfigureEntityWithTwoGuidIndexes(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acsa()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acry() is a required Guid here but a Guid? in ConfigureWideEntityWithDateIndex.
                // Each builder sets nullability only for its own table, so the two tables can
                // differ.
                builder.Property<Guid>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.HasIndex(Schema.ColumnTypeMap.acry());
                builder.ToTable(Schema.ColumnTypeMap.adoe());
            }

            /// <summary>
            /// Configures a table with a required DateOnly acxy(), an int agnf() and three required
            /// strings. ConfigureWideEntityWithDateIndex declares the same acxy() column and
            /// indexes it, but this method adds no HasIndex call, so the key is the only indexed
            /// column it declares.
            /// </summary>
            internal void ConfigureEntityWithDateOnlyIndex(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.agnf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agng()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Maps this entity to the table named by aduu().
                builder.ToTable(Schema.ColumnTypeMap.aduu());
            }

            /// <summary>
            /// Configures a two-column table keyed by a string rather than a generated Guid. It is
            /// the only method here without the key acsb() and without acyt(), admk(), agfn() and
            /// agfo().
            /// </summary>
            internal void ConfigureSmallStringEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                // There is no IsRequired call here, yet EF Core still treats this column as
                // required because it becomes the key below, and key properties can't be null.
                // Unlike the Guid keys above, nothing marks it ValueGeneratedOnAdd, so its value
                // has to be set before insert.
                builder.Property<string>(Schema.ColumnTypeMap.actw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The table's only other column, a required string, so both columns reject null.
                builder.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The primary key is the string column itself, so two rows with the same actw()
                // value can't both be stored.
                builder.HasKey(Schema.ColumnTypeMap.actw());
                // Maps this entity to the table named by adnc().
                builder.ToTable(Schema.ColumnTypeMap.adnc());
            }
        }
    }
}
