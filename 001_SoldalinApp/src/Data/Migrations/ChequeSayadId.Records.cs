/*
 * Defines the EF Core mapping for ten tables, one method per table, and each method applies its
 * settings to the EntityTypeBuilder it is given. Every column name, table name and store type
 * comes from a ColumnTypeMap member rather than a literal, so the names used here only have to
 * match what ColumnTypeMap returns. Each method declares its properties first, then the key, any
 * indexes and the table name, and the key and index calls refer by name to properties declared
 * above them. Every Guid, DateTime, DateOnly and string column takes its store type from adsz(),
 * and every bool, int and long column takes it from adtj().
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ChequeSayadId
    {
        private sealed partial class EntityTableConfigurator
        {
            /// <summary>
            /// Maps the table named by admt(). Nine of the ten methods follow this same pattern: a
            /// key acsb with ValueGeneratedOnAdd, plus the columns acyt, admk, agfn and agfo. A
            /// change to any of those shared columns has to be repeated in each of the nine
            /// methods.
            /// </summary>
            internal void ConfigureGuidKeyedRecord(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd tells EF Core to supply the key when the entity is added, so
                // callers may leave it unassigned before the insert.
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acxz())
                    .HasColumnType(ColumnTypeMap.adtj());

                // Nullable reference types are disabled, so a string property would otherwise map
                // to a nullable column. IsRequired makes acxw NOT NULL, so a row cannot be stored
                // with a null value in it.
                b.Property<string>(ColumnTypeMap.acxw())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                // The primary key is acsb alone. The bool, long, DateTime and DateOnly properties
                // above are non-nullable value types, so they map to required columns without
                // calling IsRequired.
                b.HasKey(ColumnTypeMap.acsb());

                // Without ToTable, EF Core would fall back to its own naming convention for the
                // table.
                b.ToTable(ColumnTypeMap.admt());
            }

            /// <summary>
            /// Maps the table from admu(). It has the shared columns plus the long agfw, two
            /// required Guid columns aggg and adqo, and one optional Guid, adql.
            /// </summary>
            internal void ConfigureRecordWithNullableGuid(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.aggg())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.adqo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                // Guid? makes adql a nullable column, unlike aggg and adqo, which are plain Guid
                // columns and must always hold a value.
                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admu());
            }

            /// <summary>
            /// Maps the table from admv(). It has the shared columns plus the bool acox, the
            /// required string acnk and the int acyf.
            /// </summary>
            internal void ConfigureFlaggedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // acyf is the only int in this table, and like the long and bool columns it takes
                // the adtj() store type.
                b.Property<int>(ColumnTypeMap.acyf())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admv());
            }

            /// <summary>
            /// This is the only method without the shared Guid key and common columns. Its table,
            /// from admw(), has just two columns, and the string actw serves as the primary key.
            /// </summary>
            internal void ConfigureTwoColumnRecord(EntityTypeBuilder b)
            {
                // actw has no IsRequired call, but making it the key below makes it non-nullable
                // anyway. EF Core does not generate values for string keys by convention, so each
                // row must have actw set before it is inserted.
                b.Property<string>(ColumnTypeMap.actw())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggh())
                    .HasColumnType(ColumnTypeMap.adtj());

                // Because the key is on actw, each actw value can appear in at most one row, and
                // that row holds a single aggh value.
                b.HasKey(ColumnTypeMap.actw());

                b.ToTable(ColumnTypeMap.admw());
            }

            /// <summary>
            /// Maps the widest table, from admx(). It has the shared columns plus six required
            /// strings, five more long columns, the bool acox and the optional date acwf.
            /// </summary>
            internal void ConfigureLargeRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acvs())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acvv())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                // DateOnly? leaves acwf nullable. It is the only column in this table that may be
                // empty, since every string here is required and every other property is a
                // non-nullable value type.
                b.Property<DateOnly?>(ColumnTypeMap.acwf())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acwd())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acvz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acwb())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acvq())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acvx())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acnz())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acvt())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admx());
            }

            /// <summary>
            /// Maps the table from admy(). It has the shared columns plus three DateOnly columns,
            /// the bool aggi and the required string acuq.
            /// </summary>
            internal void ConfigureDatedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acvh())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.aggi())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                // aggj is DateOnly?, so a row may leave it empty, while the other two date
                // columns, acvh and acvf, are required.
                b.Property<DateOnly?>(ColumnTypeMap.aggj())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acvf())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acuq())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admy());
            }

            /// <summary>
            /// Maps the table from admz(). It has the shared columns plus the date acxb, three
            /// required strings, four more long columns, the bool acxq and two int columns, acxg
            /// and acxk.
            /// </summary>
            internal void ConfigureExtendedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acxo())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateOnly>(ColumnTypeMap.acxb())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acxd())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acxq())
                    .HasColumnType(ColumnTypeMap.adtj());

                // acwz, like acnh and acnk in this table, is marked IsRequired, so none of the
                // three string columns accepts a null.
                b.Property<string>(ColumnTypeMap.acwz())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.acxg())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acxm())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acxe())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.acxk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admz());
            }

            /// <summary>
            /// Maps the table from adoo(). It has the shared columns plus the long agfw, the date
            /// adow, the Guid adoy and two int columns, aggk and aggl, and it adds indexes on adow
            /// and adoy.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.adow())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.adoy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.aggl())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // The code creates two separate single-column indexes here, not one composite
                // index. Each index serves filters on its own column, and because neither calls
                // IsUnique, duplicate values are allowed in both.
                b.HasIndex(ColumnTypeMap.adow());

                b.HasIndex(ColumnTypeMap.adoy());

                b.ToTable(ColumnTypeMap.adoo());
            }

            /// <summary>
            /// Maps the table from adon(). It has the shared columns plus a required string, three
            /// more bool flags, the int acxg, two required Guid columns, two optional Guid columns
            /// and two long columns, and it adds an index on adoy.
            /// </summary>
            internal void ConfigureIndexedFlagRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.aggm())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.aggn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.aggo())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acxg())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggp())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.adoy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                // aggq and adql are the only nullable columns in this table, while the other Guid
                // columns, acva and adoy, must always hold a value.
                b.Property<Guid?>(ColumnTypeMap.aggq())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // The index is non-unique, so many rows can share one adoy value. The table from
                // adoo() also indexes a column named by adoy().
                b.HasIndex(ColumnTypeMap.adoy());

                b.ToTable(ColumnTypeMap.adon());
            }

            /// <summary>
            /// Maps the table from adoj(). It has the shared columns plus three int and five long
            /// columns, a date, two required strings, the required Guid columns adpb and acva, and
            /// the optional Guid adql, and it adds indexes on adpb and acva.
            /// </summary>
            internal void ConfigureMultiIndexRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggr())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggs())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateOnly>(ColumnTypeMap.aggt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aebs())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.adpb())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggu())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.aggv())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.aggw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.aggx())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggy())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.adpj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                // adql is nullable here, as it is in the tables from admu() and adon(), while adpb
                // and acva are required.
                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // Each HasIndex call takes one name, so adpb and acva get separate non-unique
                // indexes. acva is also a column of the adon() table, but it is not indexed there.
                b.HasIndex(ColumnTypeMap.adpb());

                b.HasIndex(ColumnTypeMap.acva());

                b.ToTable(ColumnTypeMap.adoj());
            }
        }
    }
}
