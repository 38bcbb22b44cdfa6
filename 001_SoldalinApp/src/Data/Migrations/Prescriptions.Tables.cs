/*
 * Builds the column shapes, keys, indexes and table names for a set of tables in an EF Core
 * migration model, through the nested TableConfigurator. Each Build method takes one
 * EntityTypeBuilder, declares its typed properties, sets the primary key and then maps the entity
 * to a table. Every property name, column type and table name comes from a ColumnTypeMap call, so
 * renaming a column means changing what that call returns, not this file. The methods share no
 * state and never call each other; each changes only the builder it is given, so they can run in
 * any order. String, Guid, DateTime and DateOnly properties get the column type from
 * ColumnTypeMap.adsz(), and bool, int and long properties get it from ColumnTypeMap.adtj().
 */
namespace Soldalin.App.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

using Soldalin.App.Data.Migrations.Schema;

/// <inheritdoc />
public partial class Prescriptions : Migration
{
    private sealed partial class TableConfigurator {
        /// <summary>
        /// Only method whose key is a string, and the only one whose key has no
        /// ValueGeneratedOnAdd, so every insert must supply the key value itself. It also declares
        /// no acyt, agfn or agfo properties, unlike most of the other methods.
        /// </summary>
        internal void BuildStringKeyTable(EntityTypeBuilder a) {
            // Not marked IsRequired, yet it still cannot hold null: EF Core makes a primary key
            // property non-nullable once HasKey names it below.
            a.Property<string>(ColumnTypeMap.actw()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.aghz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // HasKey and ToTable name properties by the same ColumnTypeMap calls used to declare
            // them, so a declaration and its key must change together or the key will point at a
            // different property.
            a.HasKey(ColumnTypeMap.actw());
            a.ToTable(ColumnTypeMap.adnc());
        }
        /// <summary>
        /// Guid-keyed table whose key is generated on add, so inserts can leave it unset. It mixes
        /// two bool flags, an int, a long and three required strings, with one optional Guid.
        /// </summary>
        internal void BuildAuditedTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.agia()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<int>(ColumnTypeMap.actn()).HasColumnType(ColumnTypeMap.adtj());
            // IsRequired makes the string column non-nullable; value-type properties such as the
            // bool, int and long above are already non-nullable without it.
            a.Property<string>(ColumnTypeMap.agib()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // Declared as Guid? rather than Guid, so this is the one nullable column in the table
            // and rows may leave it empty.
            a.Property<Guid?>(ColumnTypeMap.agic()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agid()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // The long agfn and DateTime agfo pair is also declared in all but two of this class's
            // methods, BuildStringKeyTable and BuildLongIdTable.
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acuq()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adnd());
        }
        /// <summary>
        /// Only table with a long key; ValueGeneratedOnAdd means the value is produced on insert
        /// rather than set by the caller. Unlike most of the other methods, it declares no admk,
        /// agfn or agfo properties.
        /// </summary>
        internal void BuildLongIdTable(EntityTypeBuilder a) {
            a.Property<long>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adtj());
            // Two non-nullable Guid columns, agie here and agft below, must each be given a value
            // on every insert, because neither is generated.
            a.Property<Guid>(ColumnTypeMap.agie()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.agif()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<Guid>(ColumnTypeMap.agft()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agfu()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agig()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adne());
        }
        /// <summary>
        /// Guid-keyed table with a generated key, two bools, a non-nullable Guid, a long and two
        /// required strings, plus the shared agfn and agfo pair.
        /// </summary>
        internal void BuildTimestampedTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.acox()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.aglc()).HasColumnType(ColumnTypeMap.adtj());
            // acnk and acou are also declared, both required, in BuildIndexedRecordTable, and acnk
            // also appears in BuildFlaggedTable and BuildNamedTable.
            a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adtx());
        }
        /// <summary>
        /// Guid-keyed table holding two non-nullable Guid columns (acrz and agld) alongside a long,
        /// an int and one required string. acrz is also declared in BuildTimestampedTable.
        /// </summary>
        internal void BuildLinkedGuidTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<Guid>(ColumnTypeMap.agld()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.aglg()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<int>(ColumnTypeMap.aghw()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adtw());
        }
        /// <summary>
        /// The widest table here and the only method that declares indexes. It has one nullable
        /// Guid (acon) and otherwise non-nullable columns, many of them required strings.
        /// </summary>
        internal void BuildIndexedRecordTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnv()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acol()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnh()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.acoq()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.acog()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.adao()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acoc()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.acox()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.acoj()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.agfm()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acno()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<int>(ColumnTypeMap.acnm()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acnr()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnx()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // The only optional column in this table; every string here is IsRequired, and every
            // other property is a non-nullable value type.
            a.Property<Guid?>(ColumnTypeMap.acon()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnt()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acoe()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<int>(ColumnTypeMap.acnn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.acos()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            // Each HasIndex call takes one property, so this creates three separate single-column
            // indexes rather than one composite index. Combining them would need all three names
            // in one call. None is marked IsUnique, so duplicate values stay allowed.
            a.HasIndex(ColumnTypeMap.acnh());
            a.HasIndex(ColumnTypeMap.acno());
            a.HasIndex(ColumnTypeMap.acnk());
            // ToTable comes last in every method; the key, indexes and properties already set on
            // the builder all map to the table named here.
            a.ToTable(ColumnTypeMap.adnf());
        }
        /// <summary>
        /// Counter-style table made mostly of non-nullable long columns (eleven of them, counting
        /// agfn), with two non-nullable Guids (agik, agis) that are not generated and must be
        /// supplied on insert.
        /// </summary>
        internal void BuildCounterTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agih()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agii()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agij()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<Guid>(ColumnTypeMap.agik()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agil()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agim()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agin()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agio()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agip()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agiq()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agir()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<Guid>(ColumnTypeMap.agis()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            // agit is declared after the shared agfn and agfo pair; declaration order here does
            // not affect how the key or table mapping below is built.
            a.Property<long>(ColumnTypeMap.agit()).HasColumnType(ColumnTypeMap.adtj());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adng());
        }
        /// <summary>
        /// Guid-keyed table with a DateOnly column (acxy) that, like DateTime, takes the adsz
        /// column type. It also holds two ints, three longs and one nullable Guid (adql).
        /// </summary>
        internal void BuildDateOnlyTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            // DateOnly keeps only the calendar date; any time-of-day goes in the DateTime columns
            // instead.
            a.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.agiu()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<int>(ColumnTypeMap.agiv()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<int>(ColumnTypeMap.agiw()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agix()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agiy()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adnh());
        }
        /// <summary>
        /// Guid-keyed table with two DateOnly columns (acxy and agnb) and one nullable Guid (agmx).
        /// Four Guids (the key aside) are declared, and adpb and agmz are non-nullable without
        /// generation.
        /// </summary>
        internal void BuildScheduledTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agmt()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agmu()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agmv()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.agmw()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // Nullable, unlike the adpb and agmz Guids below, so rows may omit this link.
            a.Property<Guid?>(ColumnTypeMap.agmx()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agmy()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            // acuy is also required in BuildDateOnlyTable, so both tables reject rows without it.
            a.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<Guid>(ColumnTypeMap.agmz()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agna()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateOnly>(ColumnTypeMap.agnb()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.aghp()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.agnc()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adun());
        }
        /// <summary>
        /// Small Guid-keyed table: two bools (acru and admk), one required string (acnk) and the
        /// shared agfn and agfo pair. BuildNamedTable declares the same set and adds more.
        /// </summary>
        internal void BuildFlaggedTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.acru()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adni());
        }
        /// <summary>
        /// Same columns as BuildFlaggedTable plus two required strings (acsg, acst) and an int
        /// (acsn), mapped to a different table name.
        /// </summary>
        internal void BuildNamedTable(EntityTypeBuilder a) {
            a.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            a.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acsg()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<bool>(ColumnTypeMap.acru()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<string>(ColumnTypeMap.acst()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            a.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // int rather than long, so values above Int32.MaxValue (2,147,483,647) cannot be
            // stored in this property.
            a.Property<int>(ColumnTypeMap.acsn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            a.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            a.HasKey(ColumnTypeMap.acsb());
            a.ToTable(ColumnTypeMap.adnj());
        }
    }
}
