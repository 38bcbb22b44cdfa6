/*
 * Describes the table layout and foreign keys of a set of entity types for an Entity Framework
 * Core migration, working on string property names rather than CLR members. Each method receives a
 * non-generic EntityTypeBuilder and changes only that builder, and the methods share no state.
 * Nine of them declare columns, a key, any indexes and a table name. The rest add required
 * relationships that use DeleteBehavior.Restrict. All column, entity and table names come from
 * ColumnTypeMap methods, and store types come from adsz (Guid, date, time and string values) or
 * adtj (bool, int and long values).
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SsoDisk : Migration
    {
        /// <summary>
        /// پیکربندی نوع‌های موجودیت در مدل این مهاجرت
        /// </summary>
        private sealed partial class EntityConfigurations
        {

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureKeyedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The key column is declared first with ValueGeneratedOnAdd, so EF Core
                     // supplies its Guid when a record is added; every table method in this class
                     // starts the same way with acsb.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // The type Guid? makes this column nullable; the same adqh column is a
                     // non-nullable Guid in ConfigureCompositeIndexRecordTable, because each
                     // builder's settings apply only to its own entity type.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqh()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agke()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aghe()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // IsRequired makes this string column non-null; every string property in this
                     // class is configured this way, while value-type columns are non-null through
                     // their CLR type alone.
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // Store types follow the CLR type throughout: bool, int and long columns get
                     // adtj, and Guid, DateTime, DateOnly and string columns get adsz, so changing
                     // either map value changes many columns at once.
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acoz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aghp()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adql is nullable here, but the table configured by
                     // ConfigureCompositeIndexRecordTable declares it as a non-nullable Guid and
                     // indexes it.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adql()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // The key names the same member declared on the first line; if the two
                     // ColumnTypeMap calls ever returned different names, the key would not point
                     // at the generated Guid column.
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // The static extension is called with the builder as its first argument,
                     // which works the same as a.ToTable(...); it maps this entity type to the
                     // table name from adnw.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnw());
            }

            /// <summary>
            /// ستون‌ها، کلید، نمایه و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureIndexedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // Five columns recur in all nine table methods: the acsb key, the acyt
                     // DateTime, the admk bool, the agfn long and the agfo DateTime.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfw()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adou is the foreign key column that ConfigureUserLinkRelation ties to the
                     // entity named by adqy.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adou()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adpm is a non-nullable Guid here, is indexed below, and is the foreign key
                     // that ConfigureUserAndSessionRelations and ConfigureUserLinkRelationOnly
                     // point at the entity named by adsq.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpm()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxg()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkg()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // HasIndex with a single name creates a non-unique index, so several rows may
                     // share an adpm value; lookups that filter on adpm can use the index instead
                     // of a full scan.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpm());
                     // The table name comes from adog; a different map call is used in each table
                     // method so that each entity type gets its own table.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adog());
            }

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureFlaggedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This table holds only seven columns: the five shared ones plus the acrp
                     // bool and the required acnk string.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acrp is a plain bool with no default configured here, so it is stored
                     // through adtj like every other bool column.
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrp()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // This method differs from ConfigureKeyedRecordTable in both its column set
                     // and its table name, which comes from adnx.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnx());
            }

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureDatedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The key is declared the same way as in the other table methods, so it
                     // follows the same value-generation rule.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // agkh is the only nullable Guid column in this table; acva and acyl below
                     // are non-nullable.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkh()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acva is a non-nullable Guid here but a Guid? in ConfigureKeyedRecordTable
                     // and ConfigureCompositeIndexRecordTable; it is also the foreign key that
                     // ConfigureTokenLinkRelation links to adrx.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acyl is a non-nullable Guid column; ConfigureRequiredTextRecordTable
                     // declares the same name and type.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyl()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // The table name comes from adny; no index is declared for this table, so
                     // acva and acyl rely on whatever indexes other configuration adds.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adny());
            }

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureRequiredTextRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The key follows the same pattern as the other table methods: a Guid,
                     // generated on add, with adsz as its store type.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // This method has three required string columns (agni, acnk and agnj);
                     // inserting a row with any of them null violates the column's not-null rule.
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agni()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acox is a bool column that ConfigureNamedRecordTable also declares.
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acox()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // acnk is also a required string in ConfigureFlaggedRecordTable and
                     // ConfigureNamedRecordTable, with adsz as its store type in each.
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agnj()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acyl is non-nullable, so every row in this table must carry a Guid in it.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyl()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // The table name comes from aduv, which is the only map call in this class
                     // whose name does not start with ad followed by n or o.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aduv());
            }

            /// <summary>
            /// ستون‌ها، کلید، نمایه‌ها و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureIndexedDateRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This table declares both a DateTime (acyt) and a DateOnly (acxy) column;
                     // the DateOnly one is indexed below.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adqo is a non-nullable Guid that is indexed below and serves as the foreign
                     // key that ConfigureRoleLinkRelation ties to the entity named by adrj.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adqq is an int and adqr below is a Guid?; together they form the two-column
                     // index declared after the key.
                     a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqq()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqr()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adpj is a plain int with no index, unlike adqq.
                     a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpj()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // agki is a long column that only this method declares.
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agki()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // Single-column, non-unique index on the DateOnly column acxy.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acxy());
                     // Non-unique index on adqo, the same column that ConfigureRoleLinkRelation
                     // uses as its foreign key.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqo());
                     // Composite index in the order adqq then adqr: a query that filters on adqq
                     // alone, or on both, can use it, but one that filters only on adqr cannot use
                     // it as a leading-column seek. Swapping the array order changes which queries
                     // benefit.
                     a.HasIndex(new[] { global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqq(), global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqr() });
                     // The table name comes from adoc.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoc());
            }

            /// <summary>
            /// ستون‌ها، کلید، نمایه‌ها و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureCompositeIndexRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This method declares sixteen columns and four single-column indexes, more
                     // than any other method in the class.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adqh is a non-nullable Guid here, while ConfigureKeyedRecordTable declares
                     // the same name as Guid?.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqh()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agke()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // agkj and agkk are two long columns that only this table declares.
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkj()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // agkl is a bool next to the shared admk bool; both use adtj.
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkl()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // agkm is the only nullable DateOnly in the class, so rows in this table may
                     // leave it empty.
                     a.Property<global::System.DateOnly?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkm()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // aghw is a non-nullable int with no index.
                     a.Property<int>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.aghw()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // adql is non-nullable here but Guid? in ConfigureKeyedRecordTable.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adql()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // Each of the four HasIndex calls below builds its own non-unique
                     // single-column index; none of them is a composite index, so a query on two
                     // of these columns can use at most one index per lookup.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqh());
                     // acuo is nullable, so the index also covers rows where it is null.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuo());
                     // acva is a Guid? here; ConfigureTokenLinkRelation uses this name as a
                     // required foreign key.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva());
                     // Index on adql, which is a non-nullable Guid in this table.
                     a.HasIndex(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adql());
                     // The table name comes from adoi.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoi());
            }

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureNamedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This table holds two required strings (acnv, acnh) and three bools (acox,
                     // acru, admk) besides the shared columns.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // Both acnv and acnh below are required, so rows need a non-null value in
                     // each.
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acox()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // acru is a bool that only this method declares.
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acru()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // acnk is a required string, as it is in the flagged and required-text
                     // tables.
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // The table name comes from adnz.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adnz());
            }

            /// <summary>
            /// ستون‌ها، کلید و نام جدول یک نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureScheduledRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This table has five required strings (acvb, acuy, acvj, acvd, acvl) and two
                     // DateOnly columns (acvh, acvf).
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acyt()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acvh and acvf further down are both non-nullable DateOnly values, so each
                     // row must carry both dates.
                     a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvh()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // agkn is a nullable Guid that only this method declares.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agkn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<bool>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.admk()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     // acrz is nullable here, yet ConfigureSessionAndTokenRelations,
                     // ConfigureTokenAndDeviceRelations and ConfigureTokenAndPolicyRelations mark
                     // their acrz relationship as required.
                     a.Property<global::System.Guid?>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     // acva is a non-nullable Guid in this table.
                     a.Property<global::System.Guid>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateOnly>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvf()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<long>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfn()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adtj());
                     a.Property<string>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.Property<global::System.DateTime>(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.agfo()).HasColumnType(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsz());
                     a.HasKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acsb());
                     // The table name comes from adoa, and no index is declared for this table.
                     global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoa());
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureParentLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // HasOne with a null navigation name and WithMany with no argument define the
                     // link by entity name and foreign key name alone, with no navigation property
                     // on either side. The principal comes from adsc and the foreign key from
                     // adqf.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqf()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureUserLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // Restrict means that deleting a principal row that dependents still
                     // reference is refused rather than cascaded. IsRequired means each dependent
                     // row must reference an existing principal. Every relationship in this class
                     // uses both settings.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adou()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureDeviceLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // Links the foreign key adoy to the entity named by adrn.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureDeviceLinkRelationB(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The relationship is the same as in ConfigureDeviceLinkRelation; its effect
                     // depends only on which builder a caller passes.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureDeviceLinkRelationC(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This is the same adrn relationship through adoy again, applied to whatever
                     // builder is passed.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureSessionLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // Links the foreign key adpb to the entity named by adro;
                     // ConfigureSessionAndTokenRelations and ConfigureUserAndSessionRelations
                     // repeat this relationship.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureTokenLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // acva becomes a required foreign key to adrx; on builders where acva was
                     // declared Guid?, this relationship still makes it required.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acva()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قیدهای کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureSessionAndTokenRelations(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The first of two independent relationships on the same builder; their order
                     // does not matter, because each names its own principal and foreign key.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
                     // The second relationship links acrz to the entity named by adrr; acrz is the
                     // Guid? column declared in ConfigureScheduledRecordTable.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قیدهای کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureUserAndSessionRelations(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // adpm points to adsq and is the indexed Guid column from
                     // ConfigureIndexedRecordTable, so joins on this key can use that index.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpm()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
                     // This adds the same adro relationship through adpb that
                     // ConfigureSessionLinkRelation defines.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قیدهای کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureTokenAndDeviceRelations(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This repeats the adrr relationship through acrz that
                     // ConfigureSessionAndTokenRelations uses.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
                     // The second relationship links acry to the entity named by adsa, also with
                     // Restrict on delete.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acry()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قیدهای کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureTokenAndPolicyRelations(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The adrr relationship through acrz appears in three methods of this class.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
                     // Links adqb to the entity named by adsw, so deleting an adsw row that is
                     // still referenced is refused.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureUserLinkRelationOnly(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // This relationship matches the first relationship of
                     // ConfigureUserAndSessionRelations, without the adro one.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adpm()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// قید کلید خارجی نوع موجودیت را پیکربندی می‌کند
            /// </summary>
            /// <param name="a">سازنده نوع موجودیت</param>
            internal void ConfigureRoleLinkRelation(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
            {
                     // The foreign key adqo is indexed by ConfigureIndexedDateRecordTable and
                     // points to the entity named by adrj; deleting a referenced adrj row is
                     // refused.
                     a.HasOne(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(global::Soldalin.App.Data.Migrations.Schema.ColumnTypeMap.adqo()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
