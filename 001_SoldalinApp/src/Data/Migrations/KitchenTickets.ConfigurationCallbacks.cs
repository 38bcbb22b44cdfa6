/*
 * Declares the column layout of six tables for an Entity Framework Core migration. Each method
 * takes an EntityTypeBuilder and, in a fixed pattern, declares typed properties with column types,
 * a Guid primary key, optional indexes and a table name, taking every name from a StringTable
 * call. The methods share no state and touch only the builder passed in, so they can run in any
 * order and on separate builders. Their signature matches Action<EntityTypeBuilder>, so the
 * methods of the shared Instance can be stored in the static callback fields.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class KitchenTickets : Migration
    {
        [Serializable]
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// The eighty-two static fields from here on each hold a callback that configures one
            /// entity type. None is set in its declaration, so each stays null until assigned, and
            /// invoking one while it is null throws NullReferenceException. A method group such as
            /// Instance.ConfigurePlainTable converts to this delegate type, which is how the
            /// methods below can fill them.
            /// </summary>
            public static Action<EntityTypeBuilder> EntityConfigAction01;
            public static Action<EntityTypeBuilder> EntityConfigAction02;
            public static Action<EntityTypeBuilder> EntityConfigAction03;
            public static Action<EntityTypeBuilder> EntityConfigAction04;
            public static Action<EntityTypeBuilder> EntityConfigAction05;
            public static Action<EntityTypeBuilder> EntityConfigAction06;
            public static Action<EntityTypeBuilder> EntityConfigAction07;
            public static Action<EntityTypeBuilder> EntityConfigAction08;
            public static Action<EntityTypeBuilder> EntityConfigAction09;
            public static Action<EntityTypeBuilder> EntityConfigAction10;
            public static Action<EntityTypeBuilder> EntityConfigAction11;
            public static Action<EntityTypeBuilder> EntityConfigAction12;
            public static Action<EntityTypeBuilder> EntityConfigAction13;
            public static Action<EntityTypeBuilder> EntityConfigAction14;
            public static Action<EntityTypeBuilder> EntityConfigAction15;
            public static Action<EntityTypeBuilder> EntityConfigAction16;
            public static Action<EntityTypeBuilder> EntityConfigAction17;
            public static Action<EntityTypeBuilder> EntityConfigAction18;
            public static Action<EntityTypeBuilder> EntityConfigAction19;
            public static Action<EntityTypeBuilder> EntityConfigAction20;
            public static Action<EntityTypeBuilder> EntityConfigAction21;
            public static Action<EntityTypeBuilder> EntityConfigAction22;
            public static Action<EntityTypeBuilder> EntityConfigAction23;
            public static Action<EntityTypeBuilder> EntityConfigAction24;
            public static Action<EntityTypeBuilder> EntityConfigAction25;
            public static Action<EntityTypeBuilder> EntityConfigAction26;
            public static Action<EntityTypeBuilder> EntityConfigAction27;
            public static Action<EntityTypeBuilder> EntityConfigAction28;
            public static Action<EntityTypeBuilder> EntityConfigAction29;
            public static Action<EntityTypeBuilder> EntityConfigAction30;
            public static Action<EntityTypeBuilder> EntityConfigAction31;
            public static Action<EntityTypeBuilder> EntityConfigAction32;
            public static Action<EntityTypeBuilder> EntityConfigAction33;
            public static Action<EntityTypeBuilder> EntityConfigAction34;
            public static Action<EntityTypeBuilder> EntityConfigAction35;
            public static Action<EntityTypeBuilder> EntityConfigAction36;
            public static Action<EntityTypeBuilder> EntityConfigAction37;
            public static Action<EntityTypeBuilder> EntityConfigAction38;
            public static Action<EntityTypeBuilder> EntityConfigAction39;
            public static Action<EntityTypeBuilder> EntityConfigAction40;
            public static Action<EntityTypeBuilder> EntityConfigAction41;
            public static Action<EntityTypeBuilder> EntityConfigAction42;
            public static Action<EntityTypeBuilder> EntityConfigAction43;
            public static Action<EntityTypeBuilder> EntityConfigAction44;
            public static Action<EntityTypeBuilder> EntityConfigAction45;
            public static Action<EntityTypeBuilder> EntityConfigAction46;
            public static Action<EntityTypeBuilder> EntityConfigAction47;
            public static Action<EntityTypeBuilder> EntityConfigAction48;
            public static Action<EntityTypeBuilder> EntityConfigAction49;
            public static Action<EntityTypeBuilder> EntityConfigAction50;
            public static Action<EntityTypeBuilder> EntityConfigAction51;
            public static Action<EntityTypeBuilder> EntityConfigAction52;
            public static Action<EntityTypeBuilder> EntityConfigAction53;
            public static Action<EntityTypeBuilder> EntityConfigAction54;
            public static Action<EntityTypeBuilder> EntityConfigAction55;
            public static Action<EntityTypeBuilder> EntityConfigAction56;
            public static Action<EntityTypeBuilder> EntityConfigAction57;
            public static Action<EntityTypeBuilder> EntityConfigAction58;
            public static Action<EntityTypeBuilder> EntityConfigAction59;
            public static Action<EntityTypeBuilder> EntityConfigAction60;
            public static Action<EntityTypeBuilder> EntityConfigAction61;
            public static Action<EntityTypeBuilder> EntityConfigAction62;
            public static Action<EntityTypeBuilder> EntityConfigAction63;
            public static Action<EntityTypeBuilder> EntityConfigAction64;
            public static Action<EntityTypeBuilder> EntityConfigAction65;
            public static Action<EntityTypeBuilder> EntityConfigAction66;
            public static Action<EntityTypeBuilder> EntityConfigAction67;
            public static Action<EntityTypeBuilder> EntityConfigAction68;
            public static Action<EntityTypeBuilder> EntityConfigAction69;
            public static Action<EntityTypeBuilder> EntityConfigAction70;
            public static Action<EntityTypeBuilder> EntityConfigAction71;
            public static Action<EntityTypeBuilder> EntityConfigAction72;
            public static Action<EntityTypeBuilder> EntityConfigAction73;
            public static Action<EntityTypeBuilder> EntityConfigAction74;
            public static Action<EntityTypeBuilder> EntityConfigAction75;
            public static Action<EntityTypeBuilder> EntityConfigAction76;
            public static Action<EntityTypeBuilder> EntityConfigAction77;
            public static Action<EntityTypeBuilder> EntityConfigAction78;
            public static Action<EntityTypeBuilder> EntityConfigAction79;
            public static Action<EntityTypeBuilder> EntityConfigAction80;
            public static Action<EntityTypeBuilder> EntityConfigAction81;
            public static Action<EntityTypeBuilder> EntityConfigAction82;

            /// <summary>
            /// One shared object whose instance methods can be bound to the callback fields; the
            /// methods read no instance state, so a single instance serves every table.
            /// </summary>
            public static readonly EntityConfigurations Instance = new EntityConfigurations();

            /// <summary>
            /// Declares fourteen properties, a Guid key and two non-unique indexes, one on the
            /// required string acnh and one on the optional string ador, then maps the entity to
            /// table admm. As in every method here, each Guid, string, DateTime and DateOnly
            /// property gets column type adsz, and each bool, int and long gets adtj.
            /// </summary>
            internal void ConfigureGuidIndexedTableWithTwoIndexes(EntityTypeBuilder builder)
            {
                // The key property is marked as generated on add, so an insert need not supply it.
                // The same acsb property leads all six methods and becomes the primary key in each
                // one.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // With nullable reference types disabled, a string property is nullable unless
                // marked with IsRequired, so this column rejects null while ador further down
                // accepts it.
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acto()).HasColumnType(StringTable.adtj());
                // Guid? makes this column nullable, whereas the plain Guid, DateTime, bool, int
                // and long properties cannot hold null and are required without an IsRequired
                // call.
                builder.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                // The long agfn and the DateTime agfo appear in every method here, alongside acsb,
                // acyt and admk, giving all six tables a common set of columns.
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.ador()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.actq()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // HasKey and HasIndex name their properties through the same StringTable calls
                // used in the Property lines above, so a changed name must change in both places
                // or the key refers to a different property.
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acnh());
                // Because ador is an optional string, this index also covers rows where the column
                // is null.
                builder.HasIndex(StringTable.ador());
                // ToTable runs last and only sets the table name; the property, key and index
                // calls above do not depend on it.
                builder.ToTable(StringTable.admm());
            }

            /// <summary>
            /// Declares thirteen properties, a Guid key and one non-unique index on the Guid adqf,
            /// then maps the entity to table adof. Two of its columns, agfp and agfr, accept null.
            /// </summary>
            internal void ConfigureGuidIndexedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // Guid? makes agfp optional; the DateTime? agfr below is the only nullable date in
                // this method.
                builder.Property<Guid?>(StringTable.agfp()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfq()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime?>(StringTable.agfr()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.adtm()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agfs()).IsRequired().HasColumnType(StringTable.adsz());
                // adqf is a non-nullable Guid, so every row carries a value for the index declared
                // below.
                builder.Property<Guid>(StringTable.adqf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Without this index, queries that filter on adqf would have no index on that
                // column in the created table.
                builder.HasIndex(StringTable.adqf());
                builder.ToTable(StringTable.adof());
            }

            /// <summary>
            /// Declares fourteen properties and a Guid key with no extra index, then maps the
            /// entity to table adtu. It stores a calendar date in acxy beside the DateTime acyt,
            /// and holds four Guid columns besides the key.
            /// </summary>
            internal void ConfigureDateOnlyTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly is mapped with the same adsz column type as the Guid, string and
                // DateTime properties.
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                // aglc and agle are long columns with the adtj type; like every non-nullable value
                // property here they need no IsRequired call.
                builder.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agle()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is the only nullable Guid in this method, while acrz, agld and adqb are
                // required Guids.
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                // Only the key is declared; no secondary index is created for this table.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adtu());
            }

            /// <summary>
            /// Declares eleven properties and a Guid key, with no secondary index, then maps the
            /// entity to table adtv. It is the smallest of the six and has no nullable column apart
            /// from what IsRequired leaves open, which here is none: both strings, aglg and adsy,
            /// are required.
            /// </summary>
            internal void ConfigurePlainTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.aglf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acrz is a required Guid, a column this table shares with the tables built by
                // ConfigureDateOnlyTable and ConfigureWideTable.
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key uses acsb, the Guid declared first with value generation on add, as in
                // every method here.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adtv());
            }

            /// <summary>
            /// Declares twelve properties, a Guid key and a non-unique index on the DateTime acyt,
            /// then maps the entity to table admn. Five of its strings are required and two Guids,
            /// agft and agfv, may be null.
            /// </summary>
            internal void ConfigureDateIndexedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acyx()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acyy()).IsRequired().HasColumnType(StringTable.adsz());
                // agft and agfv are nullable Guids, so rows may leave either empty.
                builder.Property<Guid?>(StringTable.agft()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acyz()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());
                // acyv is also a required string in ConfigureGuidIndexedTable, so both tables hold
                // a non-null value in that column.
                builder.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // acyt is present in all six tables, but only this method indexes it; the other
                // five leave it unindexed.
                builder.HasIndex(StringTable.acyt());
                builder.ToTable(StringTable.admn());
            }

            /// <summary>
            /// Declares twenty-eight properties and a Guid key with no secondary index, then maps
            /// the entity to table aduj. It carries two DateOnly columns, six required strings,
            /// several int and long counters, and three nullable columns.
            /// </summary>
            internal void ConfigureWideTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agli()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // acxy and adow are both DateOnly and both use the adsz column type; acxy also
                // appears in ConfigureDateOnlyTable.
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agme()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmf()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.agmg()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmh()).HasColumnType(StringTable.adtj());
                // adpb and agmi are the nullable Guids here; acrz and acva above are required.
                builder.Property<Guid?>(StringTable.agmi()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.agmj()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agmk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agml()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agmm()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.agmn()).HasColumnType(StringTable.adtj());
                // agmo is the only nullable DateTime in this method, while acyt and agfo must
                // always hold a value.
                builder.Property<DateTime?>(StringTable.agmo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmp()).IsRequired().HasColumnType(StringTable.adsz());
                // Only the primary key is declared on this table, so none of its other
                // twenty-seven columns gets an index from this method.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.aduj());
            }
        }
    }
}
