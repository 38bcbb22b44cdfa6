/*
 * Builds part of an EF Core target model for the KitchenTickets migration: each method takes a
 * non-generic EntityTypeBuilder and records one table's columns, primary key, optional indexes and
 * table name on it. Every column name, store type and table name comes from a Schema.ColumnTypeMap
 * method, so these methods hold only the shape of each table. All eight methods declare the same
 * Guid key column acsb and the shared columns acyt, admk, agfn and agfo. Each method only changes
 * the builder it is given and returns nothing, so the methods do not depend on each other and
 * their call order does not matter.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class KitchenTickets : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps the table named by admx. It has no index besides the primary key, and it mixes
            /// required strings, longs, two bools and one optional DateOnly column.
            /// </summary>
            internal void ConfigureCoreRecordTable(EntityTypeBuilder b)
            {
                // The key column is a Guid marked ValueGeneratedOnAdd, so EF Core assigns its
                // value when an entity is added instead of expecting the caller to supply one. The
                // same line opens every method in this class.
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // With #nullable disable, a string property carries no non-null annotation, so EF
                // would treat it as optional. IsRequired makes the column NOT NULL, and it is
                // applied to every string column in this class.
                b.Property<string>(Schema.ColumnTypeMap.acvs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // Longs, ints and bools all use the adtj store type, while strings, Guids,
                // DateTimes and DateOnly values use adsz. Changing either accessor therefore
                // changes every column of that group in all eight tables.
                b.Property<long>(Schema.ColumnTypeMap.acvv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The nullable DateOnly? makes this column optional. Non-nullable value types such
                // as the long and DateTime columns around it are required because of their CLR
                // type, without any IsRequired call.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.acwf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acwd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acvz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acwb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acvq()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The bools here and on the next line are stored with adtj, the same store type as
                // the long columns. A true/false value is therefore kept in the same column type
                // as a count.
                b.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acvx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acvt()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The agfn long and the agfo DateTime pair appears in every table configured here.
                // The admk bool and acyt DateTime also appear in every table, so a change to any
                // of these four columns has to be made in all eight methods.
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // The primary key refers to the acsb column declared at the top of the method, so
                // the Guid type and value generation set there apply to the key.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // The table name is the only thing that tells this entity apart in the database.
                // The column accessors are shared with the other tables.
                b.ToTable(Schema.ColumnTypeMap.admx());
            }

            /// <summary>
            /// Maps the table named by admy. Most of its columns are dates: three required DateOnly
            /// columns (acvh, acvf and the shared DateTime acyt/agfo aside) and one optional
            /// DateOnly, aggj. Its only string column, acuq, is required.
            /// </summary>
            internal void ConfigureDateOnlyRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.aggi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateOnly?>(Schema.ColumnTypeMap.aggj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // The only key is acsb, and no secondary index is declared for this table.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.admy());
            }

            /// <summary>
            /// Maps the table named by admz. It is mostly long and int columns, plus one required
            /// DateOnly (acxb) and the required strings acnh, acwz and acnk. acnh and acnk are also
            /// declared in the admx table.
            /// </summary>
            internal void ConfigureNumericRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acxo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.acxq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acwz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acxm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acxe()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.acxk()).HasColumnType(Schema.ColumnTypeMap.adtj());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.admz());
            }

            /// <summary>
            /// Maps the table named by adul. It has the required Guid column acva and the optional
            /// Guid? columns adqr and adql next to several longs, one DateOnly and one required
            /// string.
            /// </summary>
            internal void ConfigureGuidLinkedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acva is a non-nullable Guid, so a row cannot be saved without it. It is declared
                // the same way in the adtn, adon and adoj tables, but only the adoj table indexes
                // it.
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agmr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adul());
            }

            /// <summary>
            /// Maps the table named by adtn, the widest table here. It has six required strings,
            /// three optional Guid? columns (agkn, acrz, agkx), the required Guids adpb and acva,
            /// and optional DateOnly and DateTime columns. No secondary index is declared even
            /// though adpb and acva are indexed in the adoj table.
            /// </summary>
            internal void ConfigureNullableLinkRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acxy is DateOnly? here, so it is optional in this table, but it is a required
                // DateOnly in the adul and adon tables. A shared query over acxy has to allow for
                // nulls in this table only.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly?>(Schema.ColumnTypeMap.agkt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.agku()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acno()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // agkv is the only nullable DateTime in this class. Every other DateTime column,
                // including acyt and agfo, is required.
                b.Property<DateTime?>(Schema.ColumnTypeMap.agkv()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.agkw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.agkx()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adtn());
            }

            /// <summary>
            /// Maps the table named by adoo. It has a required DateOnly (adow), a required Guid
            /// (adoy) and two ints, and it is the only table here with two secondary indexes.
            /// </summary>
            internal void ConfigureDoubleIndexedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aggk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.aggl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // HasIndex with no further setup creates a non-unique index, so several rows may
                // share the same adow date.
                b.HasIndex(Schema.ColumnTypeMap.adow());

                // adoy is also indexed in the adon table. Both indexes are non-unique.
                b.HasIndex(Schema.ColumnTypeMap.adoy());

                b.ToTable(Schema.ColumnTypeMap.adoo());
            }

            /// <summary>
            /// Maps the table named by adon. Next to the shared columns it holds three bools (admk,
            /// aggn, aggo), the required Guids acva and adoy, the optional Guid? columns aggq and
            /// adql, and the required string aggm.
            /// </summary>
            internal void ConfigureSingleIndexedRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.aggm()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.aggn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.aggo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.aggq()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Only adoy is indexed here. acva is stored in this table too but gets no index,
                // unlike in the adoj table.
                b.HasIndex(Schema.ColumnTypeMap.adoy());

                b.ToTable(Schema.ColumnTypeMap.adon());
            }

            /// <summary>
            /// Maps the table named by adoj. It holds many int and long columns, one required
            /// DateOnly (aggt), the required strings acou and acuy, the required Guids adpb and
            /// acva, and the optional adql.
            /// </summary>
            internal void ConfigureIndexedLinkRecordTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aggr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateOnly>(Schema.ColumnTypeMap.aggt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aebs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aggv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.aggw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aggx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggy()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // This non-unique index on the required Guid adpb and the one on acva below are
                // the only indexes on these two columns in any table here. In the adtn table the
                // same columns are stored without an index.
                b.HasIndex(Schema.ColumnTypeMap.adpb());

                // After the indexes, ToTable names the table. Like every other call in these
                // methods, it only records configuration on the builder that was passed in.
                b.HasIndex(Schema.ColumnTypeMap.acva());

                b.ToTable(Schema.ColumnTypeMap.adoj());
            }
        }
    }
}
