/*
 * Describes, for Entity Framework Core's migration model, the columns, primary keys, indexes and
 * table names of seven tables, one method per table, each writing into the EntityTypeBuilder it is
 * handed. Every column name, table name and column type string comes from a static method on
 * ColumnTypeMap, imported as Names. A name passed to HasKey or HasIndex must therefore return the
 * same string as the property declared above it. Each method declares its properties first, then
 * the key on the Guid property Names.acsb(), then any indexes, and last maps the entity to its
 * table. All seven tables share the acsb key and the acyt, admk, agfn and agfo columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;
using Names = Soldalin.App.Data.Migrations.Schema.ColumnTypeMap;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class PosQuickAndScale : Migration
    {
        private sealed partial class CachedConfigurations
        {
            /// <summary>
            /// Declares 16 columns and no index beyond the primary key, so only lookups by acsb are
            /// indexed on this table.
            /// </summary>
            internal void ConfigureBaseTable(EntityTypeBuilder b)
            {
                // EF Core supplies the key value when an entity is added, so callers need not set
                // it. Across every method here, Guid, DateOnly, DateTime and string properties
                // take the column type from adsz(), while bool, int and long take it from adtj().
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<long>(Names.acxo()).HasColumnType(Names.adtj());
                b.Property<DateOnly>(Names.acxb()).HasColumnType(Names.adsz());
                // With nullable annotations disabled, a string property is optional by convention,
                // so IsRequired is what makes the column NOT NULL. Non-nullable value types such
                // as long and bool are required by convention and need no such call.
                b.Property<string>(Names.acnh()).IsRequired().HasColumnType(Names.adsz());
                b.Property<long>(Names.acxd()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                b.Property<bool>(Names.acxq()).HasColumnType(Names.adtj());
                b.Property<string>(Names.acwz()).IsRequired().HasColumnType(Names.adsz());
                b.Property<int>(Names.acxg()).HasColumnType(Names.adtj());
                b.Property<string>(Names.acnk()).IsRequired().HasColumnType(Names.adsz());
                b.Property<long>(Names.acxm()).HasColumnType(Names.adtj());
                b.Property<long>(Names.acxe()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());
                b.Property<int>(Names.acxk()).HasColumnType(Names.adtj());

                // The key is named by the same Names.acsb() string as the Guid property above; the
                // two must keep returning the same value.
                b.HasKey(Names.acsb());

                // Each method maps to a different table name (admz, adtn, adoo, adon, adoj, adod,
                // adok), so no two entity types share a table.
                b.ToTable(Names.admz());
            }

            /// <summary>
            /// Declares 22 columns and no index beyond the key. Several columns use nullable value
            /// types (DateOnly?, Guid?, DateTime?), which EF maps to columns that accept NULL, so
            /// rows may leave them empty.
            /// </summary>
            internal void ConfigureExtendedTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<string>(Names.acnv()).IsRequired().HasColumnType(Names.adsz());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<DateOnly?>(Names.acxy()).HasColumnType(Names.adsz());
                b.Property<DateOnly?>(Names.agkt()).HasColumnType(Names.adsz());
                b.Property<Guid>(Names.adpb()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.agkn()).HasColumnType(Names.adsz());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                // acrz is a nullable Guid here but a required Guid in ConfigureRelatedTable. The
                // same column name has a different nullability in each table.
                b.Property<Guid?>(Names.acrz()).HasColumnType(Names.adsz());
                b.Property<string>(Names.agku()).IsRequired().HasColumnType(Names.adsz());
                b.Property<int>(Names.acoz()).HasColumnType(Names.adtj());
                b.Property<string>(Names.acno()).IsRequired().HasColumnType(Names.adsz());
                b.Property<string>(Names.acou()).IsRequired().HasColumnType(Names.adsz());
                b.Property<DateTime?>(Names.agkv()).HasColumnType(Names.adsz());
                b.Property<Guid>(Names.acva()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghv()).HasColumnType(Names.adtj());
                b.Property<string>(Names.adsy()).IsRequired().HasColumnType(Names.adsz());
                b.Property<int>(Names.agkw()).HasColumnType(Names.adtj());
                b.Property<int>(Names.adpj()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.agkx()).HasColumnType(Names.adsz());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());

                b.HasKey(Names.acsb());

                b.ToTable(Names.adtn());
            }

            /// <summary>
            /// Declares 10 columns and two separate single-column indexes, on adow and on adoy. A
            /// query filtering on both columns can use either index, but no index covers the pair
            /// together.
            /// </summary>
            internal void ConfigureIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<long>(Names.agfw()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<DateOnly>(Names.adow()).HasColumnType(Names.adsz());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                b.Property<Guid>(Names.adoy()).HasColumnType(Names.adsz());
                b.Property<int>(Names.aggk()).HasColumnType(Names.adtj());
                b.Property<int>(Names.aggl()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());

                b.HasKey(Names.acsb());

                // HasIndex without IsUnique creates a non-unique index, so several rows may share
                // one adow value.
                b.HasIndex(Names.adow());

                b.HasIndex(Names.adoy());

                b.ToTable(Names.adoo());
            }

            /// <summary>
            /// Declares 16 columns, two of them nullable Guids (aggq and adql), and one secondary
            /// index on adoy.
            /// </summary>
            internal void ConfigureSingleIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<long>(Names.agfw()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<DateOnly>(Names.acxy()).HasColumnType(Names.adsz());
                b.Property<string>(Names.aggm()).IsRequired().HasColumnType(Names.adsz());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                b.Property<bool>(Names.aggn()).HasColumnType(Names.adtj());
                b.Property<bool>(Names.aggo()).HasColumnType(Names.adtj());
                b.Property<int>(Names.acxg()).HasColumnType(Names.adtj());
                b.Property<Guid>(Names.acva()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aggp()).HasColumnType(Names.adtj());
                b.Property<Guid>(Names.adoy()).HasColumnType(Names.adsz());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.aggq()).HasColumnType(Names.adsz());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.adql()).HasColumnType(Names.adsz());

                b.HasKey(Names.acsb());

                // adoy is also indexed in ConfigureIndexedTable, so both tables support lookups by
                // that column.
                b.HasIndex(Names.adoy());

                b.ToTable(Names.adon());
            }

            /// <summary>
            /// Declares 20 columns with two independent single-column indexes, on adpb and on acva.
            /// </summary>
            internal void ConfigureDualIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<int>(Names.aggr()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aggs()).HasColumnType(Names.adtj());
                b.Property<DateOnly>(Names.aggt()).HasColumnType(Names.adsz());
                b.Property<int>(Names.aebs()).HasColumnType(Names.adtj());
                b.Property<Guid>(Names.adpb()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aggu()).HasColumnType(Names.adtj());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aggv()).HasColumnType(Names.adtj());
                b.Property<int>(Names.aggw()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aggx()).HasColumnType(Names.adtj());
                b.Property<string>(Names.acou()).IsRequired().HasColumnType(Names.adsz());
                b.Property<string>(Names.acuy()).IsRequired().HasColumnType(Names.adsz());
                b.Property<Guid>(Names.acva()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aggy()).HasColumnType(Names.adtj());
                b.Property<int>(Names.adpj()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.adql()).HasColumnType(Names.adsz());

                b.HasKey(Names.acsb());

                // Non-unique, like every index in this class, so repeated adpb values are allowed.
                b.HasIndex(Names.adpb());

                b.HasIndex(Names.acva());

                b.ToTable(Names.adoj());
            }

            /// <summary>
            /// The widest table, with 34 columns and three indexes: one on acxy, one on acva, and
            /// one composite index over acoz and adpj.
            /// </summary>
            internal void ConfigureCompositeIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<long>(Names.aggz()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.agha()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghb()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghc()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.aghd()).HasColumnType(Names.adsz());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.aghe()).HasColumnType(Names.adsz());
                b.Property<DateOnly>(Names.acxy()).HasColumnType(Names.adsz());
                // adow is a nullable DateOnly here, while ConfigureIndexedTable declares it as a
                // required DateOnly.
                b.Property<DateOnly?>(Names.adow()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghf()).HasColumnType(Names.adtj());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                b.Property<int>(Names.acoz()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghg()).HasColumnType(Names.adtj());
                b.Property<string>(Names.acou()).IsRequired().HasColumnType(Names.adsz());
                b.Property<string>(Names.acuy()).IsRequired().HasColumnType(Names.adsz());
                b.Property<Guid>(Names.acva()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.acry()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.adti()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghh()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghi()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.aghj()).HasColumnType(Names.adsz());
                b.Property<int>(Names.adpj()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghk()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<string>(Names.aghl()).IsRequired().HasColumnType(Names.adsz());
                b.Property<int>(Names.aghm()).HasColumnType(Names.adtj());
                b.Property<int>(Names.aghn()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agho()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghp()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghq()).HasColumnType(Names.adtj());
                b.Property<Guid?>(Names.adql()).HasColumnType(Names.adsz());
                b.Property<Guid?>(Names.adqb()).HasColumnType(Names.adsz());

                b.HasKey(Names.acsb());

                b.HasIndex(Names.acxy());

                b.HasIndex(Names.acva());

                // Column order in a composite index matters. A filter with acoz = 3 and adpj = 7
                // can seek this index, and so can a filter on acoz = 3 alone. A filter on adpj = 7
                // alone cannot use the leading column, so it gets little help from this index.
                b.HasIndex(Names.acoz(), Names.adpj());

                b.ToTable(Names.adod());
            }

            /// <summary>
            /// Declares 22 columns, with single-column indexes on adpb and acrz.
            /// ConfigureExtendedTable2 also has an adpb Guid column, and ConfigureDualIndexTable
            /// indexes the same column name.
            /// </summary>
            internal void ConfigureRelatedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Names.acsb()).ValueGeneratedOnAdd().HasColumnType(Names.adsz());
                b.Property<long>(Names.aghr()).HasColumnType(Names.adtj());
                b.Property<string>(Names.aghs()).IsRequired().HasColumnType(Names.adsz());
                b.Property<long>(Names.acxd()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.acyt()).HasColumnType(Names.adsz());
                b.Property<string>(Names.agfy()).IsRequired().HasColumnType(Names.adsz());
                b.Property<long>(Names.aght()).HasColumnType(Names.adtj());
                b.Property<DateOnly?>(Names.aghu()).HasColumnType(Names.adsz());
                b.Property<Guid>(Names.adpb()).HasColumnType(Names.adsz());
                b.Property<bool>(Names.admk()).HasColumnType(Names.adtj());
                // acrz is required here, unlike its nullable counterpart in
                // ConfigureExtendedTable2. Every row in this table must carry a value, and that
                // value is indexed below.
                b.Property<Guid>(Names.acrz()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghv()).HasColumnType(Names.adtj());
                b.Property<int>(Names.aghw()).HasColumnType(Names.adtj());
                b.Property<string>(Names.adsy()).IsRequired().HasColumnType(Names.adsz());
                b.Property<long>(Names.agfn()).HasColumnType(Names.adtj());
                b.Property<long>(Names.agho()).HasColumnType(Names.adtj());
                b.Property<long>(Names.acqh()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghp()).HasColumnType(Names.adtj());
                b.Property<long>(Names.aghx()).HasColumnType(Names.adtj());
                b.Property<DateTime>(Names.agfo()).HasColumnType(Names.adsz());
                b.Property<long>(Names.aghq()).HasColumnType(Names.adtj());
                b.Property<long>(Names.acqf()).HasColumnType(Names.adtj());

                b.HasKey(Names.acsb());

                // These two indexes are declared separately, so each supports lookups on its own
                // column rather than on the pair.
                b.HasIndex(Names.adpb());

                b.HasIndex(Names.acrz());

                // As in each method, the table mapping comes last, after the key and indexes have
                // been declared on the same builder.
                b.ToTable(Names.adok());
            }
        }
    }
}
