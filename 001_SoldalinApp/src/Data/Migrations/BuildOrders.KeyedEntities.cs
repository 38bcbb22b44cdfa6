/*
 * Describes, through EF Core's non-generic EntityTypeBuilder, twelve table shapes for the
 * BuildOrders migration's model. Each method names its properties with a CLR type, gives each one
 * of two column-type strings, marks text columns required, then sets the primary key, any indexes
 * and the table name. Every name comes from a StringTable accessor rather than a literal, so
 * tables share property names such as the acsb key, the acyt DateTime, the admk bool and the
 * agfn/agfo pair. The methods hold no state and never call one another, so each can run in any
 * order on its own builder.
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
    /// <inheritdoc />
    public partial class BuildOrders : Migration
    {
        [Serializable]
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures a Guid-keyed table with a required acnk string, a nullable acrk Guid and
            /// an int acrm, plus the acyt, admk, agfn and agfo columns that most methods in this
            /// class repeat.
            /// </summary>
            internal void ConfigureKeyedEntity(EntityTypeBuilder b)
            {
                // The column type follows the CLR type throughout the class: Guid, Guid?,
                // DateTime, DateOnly and string properties get adsz, while bool, int and long
                // properties get adtj, including the long key in ConfigureLongKeyedEntity.
                // ValueGeneratedOnAdd makes EF Core treat the acsb key as produced when an entity
                // is added, so code that adds a row need not assign it.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // IsRequired makes this string column non-nullable; with nullable reference types
                // disabled, a string property without it would allow null. Value types such as
                // int, long, bool and Guid are already non-nullable through their CLR type, so
                // they need no such call.
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // Guid? makes this column nullable, so a row may have no acrk value; agic, acon
                // and adql follow the same pattern in other methods.
                b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // HasKey finds the property by name, so this accessor must stay the same as the
                // one used for the acsb property above; the key then takes that property's Guid
                // type and its generated-on-add setting.
                b.HasKey(StringTable.acsb());
                // ToTable sets the table name; each method in this class passes a different
                // StringTable accessor here.
                b.ToTable(StringTable.adna());
            }

            /// <summary>
            /// Configures a Guid-keyed table holding two further Guids, acrz and acry, and a long
            /// acsa, and adds a lookup index on each of those two Guids.
            /// </summary>
            internal void ConfigureIndexedEntity2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acrz and acry are plain Guid properties with no relationship call in this
                // method, so nothing here ties them to another table as foreign keys.
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                // HasIndex without IsUnique builds a non-unique index, so several rows may share
                // an acrz or acry value; acrz is indexed here but not in
                // ConfigureFlaggedGuidEntity or ConfigureGuidReferenceEntity2.
                b.HasIndex(StringTable.acrz());
                b.HasIndex(StringTable.acry());
                b.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// Configures the one table in this class that has neither the acsb key nor the acyt,
            /// admk, agfn and agfo columns: it holds just two strings and is keyed by the actw
            /// string itself.
            /// </summary>
            internal void ConfigureMinimalKeyedEntity(EntityTypeBuilder b)
            {
                // actw is the only string in this class without IsRequired, but as the primary key
                // it is non-nullable anyway; it has no ValueGeneratedOnAdd, so each row must be
                // given its key text before it is saved.
                b.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.actw());
                b.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures a Guid-keyed table with two bools (admk and agia), an int actn, three
            /// required strings (agib, agid and acuq) and a nullable agic Guid.
            /// </summary>
            internal void ConfigureFlaggedEntity2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// Configures the only table here whose acsb key is a long rather than a Guid; it also
            /// lacks admk, agfn and agfo and instead carries agie and agft Guids, an agif bool and
            /// two required strings, agfu and agig.
            /// </summary>
            internal void ConfigureLongKeyedEntity(EntityTypeBuilder b)
            {
                // Because the key is a long it gets adtj like the other integer columns, and
                // ValueGeneratedOnAdd still marks its value as generated when the row is added
                // rather than set by the caller.
                b.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adne());
            }

            /// <summary>
            /// Configures a Guid-keyed table with two bools (acox and admk), an unindexed acrz
            /// Guid, a long aglc and two required strings, acnk and acou, both of which also appear
            /// in ConfigureWideIndexedEntity.
            /// </summary>
            internal void ConfigureFlaggedGuidEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adtx());
            }

            /// <summary>
            /// Configures a Guid-keyed table with two Guids, acrz and agld, a long aghv, an int
            /// aghw and a required aglg string; unlike ConfigureIndexedEntity2 it declares no index
            /// on acrz.
            /// </summary>
            internal void ConfigureGuidReferenceEntity2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adtw());
            }

            /// <summary>
            /// Configures the widest table in this class, twenty-seven properties: the Guid key,
            /// thirteen required strings, four bools, four longs, two ints, two DateTimes and one
            /// nullable Guid, with indexes on three of the strings.
            /// </summary>
            internal void ConfigureWideIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
                // acon is the only nullable column in this table; every other property is either a
                // value type or a required string.
                b.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                // These three HasIndex calls build separate single-column indexes on acnh, acno
                // and acnk rather than one composite index, so each serves lookups on its own
                // column.
                b.HasIndex(StringTable.acnh());
                b.HasIndex(StringTable.acno());
                b.HasIndex(StringTable.acnk());
                b.ToTable(StringTable.adnf());
            }

            /// <summary>
            /// Configures a Guid-keyed table of eighteen columns, twelve of them longs, with two
            /// more Guids (agik and agis), one admk bool, the acyt and agfo DateTimes, and no
            /// strings or indexes.
            /// </summary>
            internal void ConfigureCounterEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adng());
            }

            /// <summary>
            /// Configures the only table in this class with a DateOnly column, acxy, which gets
            /// adsz like the DateTime columns; it also holds two bools, two ints, three longs, a
            /// required acuy string and a nullable adql Guid.
            /// </summary>
            internal void ConfigureDateOnlyEntity2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is declared last, after agfo, and is the one nullable column in this table,
                // so rows may be saved without it.
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnh());
            }

            /// <summary>
            /// Configures the smallest Guid-keyed table here: besides the acyt, admk, agfn and agfo
            /// columns it adds only an acru bool and a required acnk string.
            /// </summary>
            internal void ConfigureSimpleEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adni());
            }

            /// <summary>
            /// Configures a table that repeats every property of ConfigureSimpleEntity, with the
            /// same types and column types, and adds two more required strings, acsg and acst, and
            /// an int acsn.
            /// </summary>
            internal void ConfigureRequiredTextEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // acsn is an int, so it gets adtj like the bool and long columns, and needs no
                // IsRequired call to be non-nullable.
                b.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnj());
            }
        }
    }
}
