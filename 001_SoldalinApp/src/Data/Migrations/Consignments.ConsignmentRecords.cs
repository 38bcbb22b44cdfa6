/*
 * Describes the target model for eight tables using Entity Framework Core's string-based
 * EntityTypeBuilder API, with one method per table. Every method declares typed properties, pins
 * each column's store type, keys the table on a generated Guid and names the table, and three
 * methods also add indexes. Column names, store types and table names all come from StringTable
 * calls, so the same name call in two methods refers to the same column name in two tables. The
 * methods share no state, and each one only touches the builder it is given.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Consignments : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the widest entity here: twenty-five properties and a single Guid key,
            /// with no indexes. The builder passed in must be for this table alone, since every
            /// call adds to that one entity type.
            /// </summary>
            internal void ConfigureCoreConsignment(EntityTypeBuilder b)
            {
                // Flagged ValueGeneratedOnAdd, so EF Core supplies the key when a row is added
                // without one, and callers need not set it. The key column, with the same name and
                // settings, opens every method in this class.
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Store types follow one pattern in all eight methods: each bool, int and long
                // column uses adtj, and each Guid, string, DateTime and DateOnly column uses adsz.
                // Changing either call's result retypes every matching column in every table at
                // once.
                b.Property<long>(StringTable.acvv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acwk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Nullable value types such as DateOnly? map to nullable columns, while the
                // non-nullable long, bool, DateTime and DateOnly properties are required by
                // convention. Strings need the explicit IsRequired calls seen throughout to become
                // non-null.
                b.Property<DateOnly?>(StringTable.acwq())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acwh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acws())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly?>(StringTable.acwf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acwd())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acvz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acwb())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly?>(StringTable.acwo())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acwm())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acvx())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvt())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acwu())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Every table in this class declares this long column and the DateTime column
                // after it, with the same names and store types.
                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // The key is this single Guid property, declared at the top of the method, so the
                // primary key has one column.
                b.HasKey(StringTable.acsb());

                // The table name is set last. Each of the eight methods uses a different
                // StringTable call for its table name.
                b.ToTable(StringTable.admx());
            }

            /// <summary>
            /// Builds a smaller table of ten properties. Two of its DateOnly columns are required
            /// and one is nullable, so rows always carry the first two dates, while the third can
            /// be missing.
            /// </summary>
            internal void ConfigureDateOnlyRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // A non-nullable DateOnly, so the column is not null and a row must carry a date
                // here, unlike the DateOnly? column declared below.
                b.Property<DateOnly>(StringTable.acvh())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.aggi())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly?>(StringTable.aggj())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acvf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admy());
            }

            /// <summary>
            /// Configures a table of fifteen properties made up mostly of long and int counters
            /// plus two required strings. Like every other method here, it is keyed on the shared
            /// Guid column.
            /// </summary>
            internal void ConfigureIntegerRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxo())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.acxb())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxd())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acxq())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acwz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // The CLR type here is int, not long, but the store type is the same adtj used for
                // the long columns. Width differences therefore exist only on the CLR side of the
                // mapping.
                b.Property<int>(StringTable.acxg())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxm())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acxe())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // Declared after the two columns shared by every table, though declaration order
                // here does not affect what the key or table name refer to.
                b.Property<int>(StringTable.acxk())
                    .HasColumnType(StringTable.adtj());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admz());
            }

            /// <summary>
            /// Configures a table that mixes required Guid references with two optional ones. It
            /// declares no indexes, so lookups by these Guid columns are not backed by an index
            /// defined here.
            /// </summary>
            internal void ConfigureNullableGuidRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agkj())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agkk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.agfy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                // A non-nullable Guid, so the column is required. Rows must hold a value here, and
                // Guid.Empty is still a legal value as far as this mapping goes.
                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agmr())
                    .HasColumnType(StringTable.adtj());

                // A Guid? maps to a nullable column, so this reference may be absent. The adql
                // column below follows the same rule and also appears in two of the indexed
                // tables.
                b.Property<Guid?>(StringTable.adqr())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adul());
            }

            /// <summary>
            /// Configures the second-widest table. Several date, time and Guid columns are nullable
            /// here, so code reading these rows must handle nulls in them.
            /// </summary>
            internal void ConfigureWideStatusRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // Same column name as the required DateOnly in two other tables, but nullable
                // here. Nullability is set per table, so changing one declaration does not carry
                // over to the others.
                b.Property<DateOnly?>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly?>(StringTable.agkt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agkn())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agku())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acno())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // The only DateTime? in this class, which makes this the only DateTime column that
                // may hold null.
                b.Property<DateTime?>(StringTable.agkv())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.adsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.agkw())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // Declared between the two columns shared by every table. Like the other Guid?
                // columns, it is nullable and has no index.
                b.Property<Guid?>(StringTable.agkx())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adtn());
            }

            /// <summary>
            /// Configures a ten-column table and adds two single-column indexes on top of the Guid
            /// key.
            /// </summary>
            internal void ConfigureRecordWithTwoIndexes(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggl())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // HasIndex without IsUnique creates a non-unique index, so many rows may share the
                // same DateOnly value. This index backs queries that filter or sort on that date.
                b.HasIndex(StringTable.adow());

                // A separate single-column index rather than a composite with the date, so each
                // column can be searched on its own. The same Guid column is also indexed in the
                // next table.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adoo());
            }

            /// <summary>
            /// Configures a sixteen-column table with one non-unique index on the adoy Guid. Its
            /// other Guid columns, including acva and the two nullable ones, stay unindexed.
            /// </summary>
            internal void ConfigureRecordWithOneIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.aggm())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggn())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggo())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acxg())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggp())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aggq())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Indexes the same column name as the previous table, adoy, so lookups by that
                // Guid are indexed in both tables.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Configures a twenty-one-column table of mostly numeric fields plus two required
            /// strings, and adds indexes on two required Guid columns.
            /// </summary>
            internal void ConfigureIndexedBatchRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggr())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggs())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.aggt())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aebs())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggu())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggv())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggw())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggx())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggy())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // A non-unique index on adpb. Wide-table rows carry the same column name without
                // an index, so only this table gets indexed lookups on it.
                b.HasIndex(StringTable.adpb());

                // Of the four tables that declare acva, only this one indexes it, which keeps
                // lookups by that Guid indexed here alone.
                b.HasIndex(StringTable.acva());

                // The table name is applied after the indexes, and EF Core creates both indexes on
                // this named table.
                b.ToTable(StringTable.adoj());
            }
        }
    }
}
