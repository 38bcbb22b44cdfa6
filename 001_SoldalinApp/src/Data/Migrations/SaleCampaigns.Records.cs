/*
 * Records the shape of nine entity types for the SaleCampaigns migration, using EF Core's
 * string-based EntityTypeBuilder API. Each method declares every property with its CLR type and
 * store column type, then the primary key, any indexes and the table name, on whichever builder it
 * is handed. Every property name, column type and table name comes from a call on
 * Schema.ColumnTypeMap, so the strings live there and these methods only arrange them. None of the
 * methods reads a field or another method's result, so no call order among them is needed. All
 * nine declare the acsb, acyt, admk, agfn and agfo properties, and each one makes acsb its key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SaleCampaigns : Migration
    {
        private sealed partial class EntityConfigurator {
            /// <summary>
            /// Configures the widest entity here, with 27 properties. Apart from the shared five,
            /// most are required strings, plus a few long, int and bool columns and one nullable
            /// Guid. It is the only method with three separate single-column indexes, and it maps
            /// to the table named by adnf.
            /// </summary>
            internal void ConfigureRecordWithIndexes(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                // The key is a non-nullable Guid that is generated on add, with the adsz column
                // type. This same acsb line opens every method, so all nine tables share one key
                // shape, and changing it here means changing it in each method to keep them alike.
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // With #nullable disable, EF treats a string property as optional unless told
                // otherwise, so IsRequired is what makes this column NOT NULL. Every string
                // property in this file carries IsRequired, so a new string column without it
                // would be the only nullable string.
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acol()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // Column types split by CLR type: long, int and bool properties take adtj, while
                // Guid, string, DateTime and DateOnly take adsz. Every method follows this split,
                // so a new property should use the column type of its CLR type's group.
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoq()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acog()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoc()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // bool, int and long are non-nullable value types, so EF maps them to required
                // columns without any IsRequired call. Only the Guid? properties in this file
                // produce nullable non-string columns.
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acox()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoj()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfm()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acno()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnz()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnm()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnr()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnx()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // Guid? makes acon the only nullable column in this entity; every other property
                // here is either a value type or a required string.
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acon()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnt()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoe()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acos()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // HasKey and HasIndex name their properties through the same ColumnTypeMap calls
                // used in the Property lines above. The key and indexes stay tied to those
                // declared columns only as long as each call returns the same string in both
                // places.
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                // These are three separate indexes, not one composite. Each of acnh, acno and acnk
                // can therefore be searched on its own, and none is declared unique, so duplicate
                // values are allowed in each.
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnh());
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acno());
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnf());
            }
            /// <summary>
            /// Configures an entity made mostly of long columns: 18 properties, being the shared
            /// five, eleven more long properties and two non-nullable Guid properties. It has no
            /// string columns and no index besides the key, and it maps to the table named by adng.
            /// </summary>
            internal void ConfigureBasicRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agih()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agii()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agij()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // agik, and agis further down, are plain Guid rather than Guid?, so every row must
                // carry a value for both. That differs from the nullable Guid columns other
                // methods declare.
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agik()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agil()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agim()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agin()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agio()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agip()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiq()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agir()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agis()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agit()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adng());
            }
            /// <summary>
            /// Configures a 13-property entity. Beyond the shared five, it adds a DateOnly column
            /// (acxy), two bool and two int columns, two more long columns, the required string
            /// acuy and the nullable Guid adql. Only the key is indexed, and the table name comes
            /// from adnh.
            /// </summary>
            internal void ConfigureDatedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // DateOnly takes the same adsz column type as DateTime and Guid, so date-only and
                // full timestamp values share one store type.
                a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiu()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiv()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiw()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agix()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // adql is Guid?, so it is the one optional column in this entity; all its other
                // properties are value types or a required string.
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adql()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnh());
            }
            /// <summary>
            /// Configures the smallest entity, seven properties: the shared five plus the bool acru
            /// and the required string acnk. acnk is indexed in ConfigureRecordWithIndexes but not
            /// here, because indexes belong to each table and do not follow a property name. The
            /// table name comes from adni.
            /// </summary>
            internal void ConfigureFlaggedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acru()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adni());
            }
            /// <summary>
            /// Configures a 10-property entity that holds all seven of ConfigureFlaggedRecord's
            /// properties and adds the required strings acsg and acst and the int acsn. It has only
            /// the key index and maps to the table named by adnj.
            /// </summary>
            internal void ConfigureStatusRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsg()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acru()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acst()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // acsn is a non-nullable int, so a row written without a value stores the int
                // default instead of null.
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnj());
            }
            /// <summary>
            /// Configures a nine-property entity: the shared five plus the bools agiz and agfm and
            /// the required strings acnk and agja. agfm and acnk also appear in
            /// ConfigureRecordWithIndexes, but each declaration here stands alone for this table.
            /// </summary>
            internal void ConfigureAuditedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agiz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfm()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agja()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                // The table name comes from acnn, the same call that supplies an int property name
                // in ConfigureRecordWithIndexes. One string therefore serves as a column name in
                // one entity and as a table name in another, so changing what acnn returns affects
                // both.
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnn());
            }
            /// <summary>
            /// Configures a 15-property entity and maps it to the table named by aduh. Beyond the
            /// shared five, it has the nullable Guid acpb and two DateOnly columns (aglw and agkr).
            /// It also has the bools acox and agmb, the longs agly and aglz, the int agma and the
            /// required strings aglx and acnk. Only the key is indexed.
            /// </summary>
            internal void ConfigureExtendedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // acpb is declared right after the key and is the only nullable column here, so
                // rows may leave it empty while every other column needs a value.
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acpb()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aglw()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acox()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aglx()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agly()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aglz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agma()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agmb()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                // agkr is a second DateOnly column, next to aglw; both use adsz like every date
                // and time property in this file.
                a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkr()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aduh());
            }
            /// <summary>
            /// Configures a 13-property entity holding several Guid columns: adpz and agju are
            /// nullable, while acrz and adqb are required. It also has a DateOnly column, two
            /// bools, an int and the required string acvd. The nullable adpz and the string acvd
            /// each get their own index, and the table name comes from adta.
            /// </summary>
            internal void ConfigureLinkedRecord(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agju()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkp()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                // acrz is a required Guid here and in ConfigureIndexedPairs, where it leads a
                // composite index; in this table it is not indexed.
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // adqb is a required Guid here, while ConfigureIndexedPairs declares a property of
                // the same name as Guid?. Nullability is therefore set per entity, not per
                // property name, and changing it in one method does not change the other.
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqb()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                // Two single-column indexes, one on the nullable Guid adpz and one on the required
                // string acvd. A filter combining both columns has no composite index to match.
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpz());
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd());
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adta());
            }
            /// <summary>
            /// Configures a 12-property entity with two composite indexes. It has the required Guid
            /// acrz, the nullable Guids agjb, agjc and adqb, the required strings acvd and adtt,
            /// and the int adpj, plus the shared five. Its table name comes from adnk.
            /// </summary>
            internal void ConfigureIndexedPairs(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agjb()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agjc()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // adpj is a non-nullable int and is the second column of the (acvd, adpj)
                // composite index below.
                a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpj()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtt()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                // adqb is nullable here although ConfigureLinkedRecord declares a property of the
                // same name as a required Guid.
                a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqb()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                // Composite index with acrz first. It can serve lookups on acrz alone or on acrz
                // together with acvd, but a filter on acvd alone cannot seek on it; the next index
                // covers that case by leading with acvd.
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz(), global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd());
                // (acvd, adpj) leads with acvd, so filters on acvd alone or on acvd and adpj
                // together can use it. Swapping the column order in either HasIndex call changes
                // which queries that index can serve.
                a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd(), global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpj());
                // Table name comes from adnk, distinct from the other eight ToTable calls in this
                // class, so each configured entity maps to its own table.
                a.ToTable(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnk());
            }
        }
    }
}
