/*
 * Supplies the table configuration helpers for the GoldLedger migration against AppDbContext. One
 * helper sets the named primary key while a table is being created, and five describe entity
 * tables on an EntityTypeBuilder. Each entity helper declares its properties by name and CLR type
 * and sets a column type from StringTable: adsz for every Guid, string, DateTime and DateOnly
 * property, and adtj for every bool, int and long property. It then sets the key, any indexes and
 * the table name. All five key their table on a value-generated Guid property acsb, and all five
 * declare the same acyt, admk, agfn and agfo properties. None of these helpers reads or writes a
 * field; each acts only on the builder it is given, so they can be called in any order.
 */
using System;
using App.Records;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Schema;
using ColumnBuilder = Microsoft.EntityFrameworkCore.Migrations.Operations.Builders.OperationBuilder<Microsoft.EntityFrameworkCore.Migrations.Operations.AddColumnOperation>;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114131851_GoldLedger")]
    public partial class GoldLedger : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Runs against the create-table builder, whose column set is a LedgerEntry of column
            /// builders, so the key is declared together with the new table rather than added
            /// afterwards.
            /// </summary>
            internal void ConfigurePrimaryKeyOnCreate(CreateTableBuilder<LedgerEntry<ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder, ColumnBuilder>> table)
            {
                // The constraint takes its name from StringTable.agmq(), and the lambda picks the
                // Id column builder, so the key covers that single column only.
                table.PrimaryKey(StringTable.agmq(), x => x.Id);
            }

            /// <summary>
            /// Maps the entity to table admm with a Guid key, required strings acnh and acnk, an
            /// optional string ador, three bools, three ints, a nullable Guid, a long and two
            /// DateTimes, and adds non-unique indexes on acnh and ador.
            /// </summary>
            internal void ConfigureIndexedEntityTable(EntityTypeBuilder a)
            {
                // ValueGeneratedOnAdd lets EF Core supply a new Guid on insert when the key is
                // still at its default, so callers need not set it before adding the entity.
                a.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // IsRequired makes this string column NOT NULL; with nullable annotations
                // disabled, a string property without it, such as ador below, maps to a nullable
                // column.
                a.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                a.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                a.Property<bool>(StringTable.agfm())
                    .HasColumnType(StringTable.adtj());

                a.Property<int>(StringTable.actn())
                    .HasColumnType(StringTable.adtj());

                a.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<int>(StringTable.acto())
                    .HasColumnType(StringTable.adtj());

                // The Guid? type makes this column nullable, unlike the non-nullable Guid key
                // above.
                a.Property<Guid?>(StringTable.acrk())
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // No IsRequired here, so rows may leave ador empty even though it is indexed
                // below.
                a.Property<string>(StringTable.ador())
                    .HasColumnType(StringTable.adsz());

                a.Property<int>(StringTable.actq())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // The key names the acsb property declared first, so the primary key is the
                // value-generated Guid column.
                a.HasKey(StringTable.acsb());

                // IsUnique is never called, so this index allows duplicate acnh values; it speeds
                // lookups without enforcing uniqueness.
                a.HasIndex(StringTable.acnh());

                // The second index is also non-unique and covers a nullable column, so many rows
                // may hold null in ador.
                a.HasIndex(StringTable.ador());

                // Setting the table name last gives the mapping its final name after all columns,
                // the key and the indexes are declared.
                a.ToTable(StringTable.admm());
            }

            /// <summary>
            /// Maps the entity to table adof with a Guid key, a single non-unique index on the
            /// required Guid adqf, three required strings, and nullable agfp and agfr columns.
            /// </summary>
            internal void ConfigureSingleIndexEntityTable(EntityTypeBuilder a)
            {
                a.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                a.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                a.Property<Guid?>(StringTable.agfp())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.agfq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                a.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // DateTime? makes agfr nullable, while acyt and agfo stay required because their
                // type is non-nullable DateTime.
                a.Property<DateTime?>(StringTable.agfr())
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.adtm())
                    .HasColumnType(StringTable.adtj());

                a.Property<string>(StringTable.agfs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // adqf is a non-nullable Guid, so every row must carry a value; it is the one
                // column indexed below.
                a.Property<Guid>(StringTable.adqf())
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.acyv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.HasKey(StringTable.acsb());

                // Non-unique, so many rows may share the same adqf value.
                a.HasIndex(StringTable.adqf());

                a.ToTable(StringTable.adof());
            }

            /// <summary>
            /// Maps the entity to table adtu with a Guid key, a DateOnly column, three long
            /// columns, required strings acuy and acvd, required Guids acrz, agld and adqb, and a
            /// nullable Guid adql; it declares no index beyond the key.
            /// </summary>
            internal void ConfigureDateOnlyEntityTable(EntityTypeBuilder a)
            {
                a.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                a.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // DateOnly gets the adsz column type, the same one used for the DateTime
                // properties.
                a.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                a.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.aglc())
                    .HasColumnType(StringTable.adtj());

                a.Property<Guid>(StringTable.agld())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agle())
                    .HasColumnType(StringTable.adtj());

                a.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // adql is the only nullable Guid here; adqb just below is required.
                a.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                a.Property<Guid>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                // With no HasIndex calls in this helper, queries on any column other than acsb
                // have no index to use.
                a.HasKey(StringTable.acsb());

                a.ToTable(StringTable.adtu());
            }

            /// <summary>
            /// Maps the entity to table adtv with a Guid key, required Guids aglf and acrz, three
            /// long columns and required strings aglg and adsy; like the DateOnly helper, it adds
            /// no index.
            /// </summary>
            internal void ConfigureSimpleKeyedTable(EntityTypeBuilder a)
            {
                a.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                a.Property<Guid>(StringTable.aglf())
                    .HasColumnType(StringTable.adsz());

                // The long columns acxd, aghv and agfn share the adtj column type with the bool
                // columns.
                a.Property<long>(StringTable.acxd())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                a.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                a.Property<string>(StringTable.aglg())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.adsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                a.HasKey(StringTable.acsb());

                a.ToTable(StringTable.adtv());
            }

            /// <summary>
            /// Maps the entity to table admn with a Guid key, five required strings, two nullable
            /// Guids and a non-unique index on the acyt DateTime column.
            /// </summary>
            internal void ConfigureDateIndexedTable(EntityTypeBuilder a)
            {
                a.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.acyx())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.acyy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // agft and agfv below are the only optional columns in this table, since both are
                // Guid? and every string here is marked required.
                a.Property<Guid?>(StringTable.agft())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.agfu())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                a.Property<string>(StringTable.acyz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                a.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                a.Property<Guid?>(StringTable.agfv())
                    .HasColumnType(StringTable.adsz());

                a.Property<string>(StringTable.acyv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                a.HasKey(StringTable.acsb());

                // Unlike the other helpers, this one indexes the DateTime acyt; the index is
                // non-unique, so rows may share the same timestamp.
                a.HasIndex(StringTable.acyt());

                // Table name admn is set after the key and index, matching the order used by the
                // other helpers.
                a.ToTable(StringTable.admn());
            }
        }
    }
}
