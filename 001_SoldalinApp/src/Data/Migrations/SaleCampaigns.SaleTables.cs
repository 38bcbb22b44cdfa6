/*
 * Describes to EF Core's model builder the columns, key, indexes and table name of seven entity
 * types, one method per entity builder passed in. Every property name and table name comes from a
 * StringTable method rather than a literal. Every store column type is one of two StringTable
 * values: adtj() for bool, int and long, and adsz() for Guid, DateTime, DateOnly and string. Each
 * method works only on the builder it receives and the class keeps no fields, so the methods share
 * no state and their calls need no particular order. Within each method the properties come first,
 * then the single-column Guid key on acsb(), then any indexes, then the table name.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class SaleCampaigns : Migration
{
    private sealed partial class EntityConfigurator
    {
        /// <summary>
        /// Gives the builder ten properties, the key and a table name, and declares no index,
        /// unlike the stock, rule, bundle and order methods.
        /// </summary>
        internal void ConfigureSaleCampaignTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            // The key property is a Guid marked value-generated-on-add, so EF Core treats it as a
            // value supplied when the entity is first added. Every method opens with this same
            // acsb() declaration, with the same type, column type and generation setting.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            // acyt() as DateTime, admk() as bool, agfn() as long and agfo() as DateTime appear in
            // all seven methods with these same types. Each builder is separate, so changing one
            // of them here leaves the other six tables as they are.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.acvh()), global::Schema.StringTable.adsz());
            // Both bools map to adtj(), the same store type used for int and long, so the column
            // type alone does not tell them apart. The CLR type given to Property<T> decides how
            // EF Core converts the stored value.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.aggi()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            // Nullable<DateOnly> makes aggj() the one optional column in this table, because EF
            // Core infers a nullable column from a nullable value type. The plain DateOnly
            // properties acvh() and acvf() must hold a value in every row.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.DateOnly>>(entity.Property<global::System.Nullable<global::System.DateOnly>>(global::Schema.StringTable.aggj()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.acvf()), global::Schema.StringTable.adsz());
            // agfn() is a long, so it accepts values past int's maximum of 2,147,483,647;
            // 3,000,000,000, for example, fits here but would not fit an int property, even though
            // both use adtj().
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            // In EF Core a string property is optional unless it is marked, and #nullable disable
            // means no reference-type annotation marks it. IsRequired(true) is therefore what
            // makes acuq() non-null; without it, rows could store null here.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acuq()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());

            // The key has one column, named by the same acsb() call as the first property, so it
            // refers to that Guid. The collection expression builds a one-element string array for
            // HasKey.
            entity.HasKey([global::Schema.StringTable.acsb()]);
            // ToTable takes its name from admy(). Each method passes a different StringTable
            // value, so the seven entity types map to seven distinct tables.
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.admy());
        }

        /// <summary>
        /// Sixteen properties, the key and a table, with no index. No property here is nullable,
        /// and the three strings acnh(), acwz() and acnk() are all marked required, so every column
        /// must hold a value in each row.
        /// </summary>
        internal void ConfigureSaleItemTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            // acxo(), acxd(), acxm(), acxe() and agfn() are longs, and acxg() and acxk() are ints,
            // all stored under adtj(). Changing a long to an int here would narrow the range of
            // values the model accepts.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.acxo()), global::Schema.StringTable.adtj());
            // acxb() is a non-nullable DateOnly stored under adsz(), the same store type as the
            // DateTime columns, so every row needs a date.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.acxb()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acnh()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.acxd()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            // acxq() is a second bool alongside admk(), and no other method declares it.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.acxq()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acwz()).IsRequired(true), global::Schema.StringTable.adsz());
            // acxg() is also an int in ConfigureSaleRuleTable. The two declarations are
            // independent, so changing the type in one method does not change the other.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.acxg()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acnk()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.acxm()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.acxe()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.acxk()), global::Schema.StringTable.adtj());

            // The key follows the same single-Guid pattern on acsb() as every other method.
            entity.HasKey([global::Schema.StringTable.acsb()]);
            // The table name comes from admz().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.admz());
        }

        /// <summary>
        /// Twenty-two properties, the key and a table, with no index. Six columns are optional: two
        /// Nullable&lt;DateOnly&gt;, three Nullable&lt;Guid&gt; and one Nullable&lt;DateTime&gt;.
        /// </summary>
        internal void ConfigureSaleTargetTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acnv()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            // acxy() is optional here but a required DateOnly in the rule and order tables. Each
            // builder sets its own nullability, so the same name can differ from table to table.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.DateOnly>>(entity.Property<global::System.Nullable<global::System.DateOnly>>(global::Schema.StringTable.acxy()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.DateOnly>>(entity.Property<global::System.Nullable<global::System.DateOnly>>(global::Schema.StringTable.agkt()), global::Schema.StringTable.adsz());
            // adpb() and acva() are required Guids, while agkn(), acrz() and agkx() are
            // Nullable<Guid> and may be null. This method configures no relationship, so to this
            // code they are ordinary columns.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.adpb()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.agkn()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.acrz()), global::Schema.StringTable.adsz());
            // This table has four required strings: agku(), acno(), acou() and adsy(). acou() is
            // also required in the bundle and order tables.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.agku()).IsRequired(true), global::Schema.StringTable.adsz());
            // acoz() and adpj() are ints here, as in the order table, where the two form a
            // composite index. This table declares no index on them.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.acoz()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acno()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acou()).IsRequired(true), global::Schema.StringTable.adsz());
            // agkv() is the only Nullable<DateTime> that any of the seven methods declares; the
            // DateTime columns acyt() and agfo() stay required.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.DateTime>>(entity.Property<global::System.Nullable<global::System.DateTime>>(global::Schema.StringTable.agkv()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acva()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghv()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.adsy()).IsRequired(true), global::Schema.StringTable.adsz());
            // agkw() and adpj() are ints stored under adtj(). adpj() is declared as an int again
            // in the bundle and order tables.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.agkw()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.adpj()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.agkx()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());

            // The key is the single Guid acsb(), as in every method.
            entity.HasKey([global::Schema.StringTable.acsb()]);
            // The table name comes from adtn().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.adtn());
        }

        /// <summary>
        /// Ten properties, the key, two single-column indexes on adow() and adoy(), and a table.
        /// HasIndex without IsUnique creates non-unique indexes, so many rows may share a value in
        /// either column.
        /// </summary>
        internal void ConfigureSaleStockTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            // agfw() is a long here and also in ConfigureSaleRuleTable.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfw()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            // adow() is a required DateOnly and is indexed below. In the order table the same name
            // is a Nullable<DateOnly> with no index.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.adow()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            // adoy() is a required Guid, indexed below. It is also a required, indexed Guid in the
            // rule table.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.adoy()), global::Schema.StringTable.adsz());
            // aggk() and aggl() are ints under adtj(), and no other method declares them.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aggk()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aggl()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());

            // The key is the single Guid acsb().
            entity.HasKey([global::Schema.StringTable.acsb()]);

            // This index on the DateOnly adow() lets lookups and range filters on that date avoid
            // scanning the whole table. It does not enforce uniqueness.
            entity.HasIndex([global::Schema.StringTable.adow()]);

            // adoy() gets its own index rather than a composite with adow(), so a filter on either
            // column can use that column's index.
            entity.HasIndex([global::Schema.StringTable.adoy()]);
            // The table name comes from adoo().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.adoo());
        }

        /// <summary>
        /// Sixteen properties, the key, one index on adoy(), and a table. There are three bools
        /// (admk(), aggn() and aggo()), one required string (aggm()) and two optional Guids (aggq()
        /// and adql()); every other property is required.
        /// </summary>
        internal void ConfigureSaleRuleTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfw()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            // acxy() is a required DateOnly here, unlike the nullable acxy() in the target table.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.acxy()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.aggm()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.aggn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.aggo()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.acxg()), global::Schema.StringTable.adtj());
            // acva() and adoy() are both required Guids, but only adoy() is indexed in this table,
            // whereas the bundle and order methods index acva().
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acva()), global::Schema.StringTable.adsz());
            // aggp() is a long, and no other method declares it.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggp()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.adoy()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.aggq()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());
            // adql() is Nullable<Guid> here and in the bundle and order tables, so a row may leave
            // it empty.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.adql()), global::Schema.StringTable.adsz());

            entity.HasKey([global::Schema.StringTable.acsb()]);

            // This is a single-column, non-unique index on adoy().
            entity.HasIndex([global::Schema.StringTable.adoy()]);
            // The table name comes from adon().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.adon());
        }

        /// <summary>
        /// Twenty properties, the key, two single-column indexes on adpb() and acva(), and a table.
        /// As in the campaign table, only one column is optional, here adql().
        /// </summary>
        internal void ConfigureSaleBundleTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            // aggr(), aebs(), aggw() and adpj() are ints, and aggs(), aggu(), aggv(), aggx(),
            // aggy() and agfn() are longs, all stored under adtj().
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aggr()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggs()), global::Schema.StringTable.adtj());
            // aggt() is a required DateOnly, and no other method declares it.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.aggt()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aebs()), global::Schema.StringTable.adtj());
            // adpb() is a required Guid, indexed below. It is also required in the target table,
            // which does not index it.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.adpb()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggu()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggv()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aggw()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggx()), global::Schema.StringTable.adtj());
            // acou() and acuy() are required strings, declared the same way in the order table.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acou()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acuy()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acva()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggy()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.adpj()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.adql()), global::Schema.StringTable.adsz());

            entity.HasKey([global::Schema.StringTable.acsb()]);

            // This is a non-unique index on adpb().
            entity.HasIndex([global::Schema.StringTable.adpb()]);

            // The index on acva() is separate from the one on adpb(), so neither covers a lookup
            // by both columns the way the composite index in the order table covers acoz() and
            // adpj().
            entity.HasIndex([global::Schema.StringTable.acva()]);
            // The table name comes from adoj().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.adoj());
        }

        /// <summary>
        /// This is the largest table: thirty-four properties, the key, single-column indexes on
        /// acxy() and acva(), and a composite index on acoz() then adpj(). Nine columns are
        /// optional: eight Nullable&lt;Guid&gt; and one Nullable&lt;DateOnly&gt;, adow(). The three
        /// strings and every other value-type property are required.
        /// </summary>
        internal void ConfigureSaleOrderTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder entity)
        {
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acsb()).ValueGeneratedOnAdd(), global::Schema.StringTable.adsz());
            // aggz() is a long, one of the many long columns here that are all stored under
            // adtj().
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aggz()), global::Schema.StringTable.adtj());
            // agha(), aghd() and aghe() are Nullable<Guid>, so each may be null, while acva() is a
            // required Guid.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.agha()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghb()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghc()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.aghd()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.acyt()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.aghe()), global::Schema.StringTable.adsz());
            // acxy() is a required DateOnly and is indexed below, while adow() on the next line is
            // optional and unindexed. The stock table does the reverse: there adow() is required
            // and indexed.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateOnly>(entity.Property<global::System.DateOnly>(global::Schema.StringTable.acxy()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.DateOnly>>(entity.Property<global::System.Nullable<global::System.DateOnly>>(global::Schema.StringTable.adow()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghf()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(entity.Property<bool>(global::Schema.StringTable.admk()), global::Schema.StringTable.adtj());
            // acoz() is an int and is the leading column of the composite index.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.acoz()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghg()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acou()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.acuy()).IsRequired(true), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>(entity.Property<global::System.Guid>(global::Schema.StringTable.acva()), global::Schema.StringTable.adsz());
            // acry() and adti() are optional Guids. Together with agha(), aghd(), aghe(), aghj(),
            // adql() and adqb() they make up the eight Nullable<Guid> columns in this table.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.acry()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.adti()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghh()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghi()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.aghj()), global::Schema.StringTable.adsz());
            // adpj() is an int and is the second column of the composite index.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.adpj()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghk()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agfn()), global::Schema.StringTable.adtj());
            // aghl() is the third required string in this table, after acou() and acuy().
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(entity.Property<string>(global::Schema.StringTable.aghl()).IsRequired(true), global::Schema.StringTable.adsz());
            // aghm() and aghn() are ints, and no other method declares them.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aghm()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(entity.Property<int>(global::Schema.StringTable.aghn()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.agho()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghp()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>(entity.Property<global::System.DateTime>(global::Schema.StringTable.agfo()), global::Schema.StringTable.adsz());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(entity.Property<long>(global::Schema.StringTable.aghq()), global::Schema.StringTable.adtj());
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.adql()), global::Schema.StringTable.adsz());
            // adqb() is the last optional Guid in this table, and no other method declares it.
            global::Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Nullable<global::System.Guid>>(entity.Property<global::System.Nullable<global::System.Guid>>(global::Schema.StringTable.adqb()), global::Schema.StringTable.adsz());

            entity.HasKey([global::Schema.StringTable.acsb()]);

            // This is a non-unique index on acxy(), the required DateOnly.
            entity.HasIndex([global::Schema.StringTable.acxy()]);

            // This is a non-unique index on acva(), the same column name the bundle table indexes.
            entity.HasIndex([global::Schema.StringTable.acva()]);

            // This composite index has acoz() first and adpj() second, and the order matters. The
            // index is sorted by acoz() first, so a filter on acoz() alone or on both columns can
            // use it, but a filter on adpj() alone generally cannot. For example, a row with
            // acoz() 2 and adpj() 1 sorts after every row with acoz() 1, whatever that row's
            // adpj().
            entity.HasIndex([global::Schema.StringTable.acoz(), global::Schema.StringTable.adpj()]);
            // The table name comes from adod().
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(entity, global::Schema.StringTable.adod());
        }
    }
}
