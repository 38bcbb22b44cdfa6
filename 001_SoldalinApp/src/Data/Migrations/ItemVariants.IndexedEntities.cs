using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable EF1001

namespace Soldalin.App.Data.Migrations;

public partial class ItemVariants : Migration
{
    [global::System.Serializable]
    private sealed partial class EntityTableConfigurations
    {
        /// <summary>
        /// Configures the table at adol. adpm and adpb each get their own single-column index, so
        /// no single index covers a query that filters on both together. Covering the pair takes
        /// one HasIndex call that names both keys.
        /// </summary>
        internal void ConfigureEntityWithGuidIndexes(EntityTypeBuilder builder)
        {
            // Each statement is the static form of builder.Property<T>(name).HasColumnType(type).
            // The explicit type argument must match the property's CLR type, or the call does not
            // compile. Throughout this class, Guid, string and DateTime properties take adsz, and
            // long, int and bool properties take adtj.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfw()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.adpm()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.adpb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // HasKey, HasIndex and ToTable take ColumnTypeMap keys rather than the property
            // builders above. The same member must be passed in both places for them to refer to
            // one property.
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.adpm());
            builder.HasIndex(Schema.ColumnTypeMap.adpb());
            // Every method in this class passes a different ColumnTypeMap member as its table
            // name, so changing one renames only that table.
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adol());
        }

        /// <summary>
        /// Configures the table at adnb, which has the most properties in this class. Only three
        /// required strings are indexed: acpg, acnh and acnk. The optional Guids acpb, acrk, acrb
        /// and acpd and the optional DateTime adtk have no index, so filtering on them scans the
        /// table.
        /// </summary>
        internal void ConfigureEntityWithThreeIndexes(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acpg()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acpr()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acpb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnh()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqp()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.adao()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqo()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acpo()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.aghy()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acox()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acoz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acpz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqd()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqt()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqb()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqr()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acpu()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnk()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acrk()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acpm()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.DateTime?>(builder.Property<global::System.DateTime?>(
Schema.ColumnTypeMap.adtk()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acqj()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acpw()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acpi()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acrd()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acrb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acrf()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqh()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acqx()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acqv()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acpd()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.adue()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.aduf()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.adug()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acqf()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acqz()), Schema.ColumnTypeMap.adtj());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.acpg());
            // acnh and acnk are also indexed in ConfigureWideEntity. A change to either
            // ColumnTypeMap member renames the indexed column in both tables.
            builder.HasIndex(Schema.ColumnTypeMap.acnh());
            builder.HasIndex(Schema.ColumnTypeMap.acnk());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adnb());
        }

        /// <summary>
        /// Configures the table at adna with no index besides the key. acnk is indexed in
        /// ConfigureEntityWithThreeIndexes and ConfigureWideEntity but not here, so a lookup by
        /// acnk on this table scans it. acrk is the only optional column.
        /// </summary>
        internal void ConfigureKeyedEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnk()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acrk()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acrm()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adna());
        }

        /// <summary>
        /// acrz and acry are required Guids with one index each. acrz also appears in
        /// ConfigureTimestampedEntity and ConfigureReferencedEntity without an index, so only this
        /// table has index support for lookups by acrz.
        /// </summary>
        internal void ConfigureEntityWithKeyAndIndexes(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acsa()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acry()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.acrz());
            builder.HasIndex(Schema.ColumnTypeMap.acry());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adoe());
        }

        /// <summary>
        /// The key here is the string at actw. It has no ValueGeneratedOnAdd, so EF Core does not
        /// produce it, and every row must be given its key before saving. A key property cannot be
        /// null even without IsRequired. Like ConfigureLongKeyedEntity, this table has neither agfn
        /// nor agfo.
        /// </summary>
        internal void ConfigureKeyedTextEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(
Schema.ColumnTypeMap.actw()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.aghz()).IsRequired(), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.actw());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adnc());
        }

        /// <summary>
        /// Configures the table at adnd with no index besides the key. Filtering on agib, agid or
        /// acuq scans the table. agic is the only optional column.
        /// </summary>
        internal void ConfigureFlaggedEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.agia()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.actn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.agib()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.agic()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.agid()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acuq()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adnd());
        }

        /// <summary>
        /// Unlike every other method in this class, the key at acsb is a long with adtj rather than
        /// a Guid with adsz. With ValueGeneratedOnAdd on an integer key, EF Core leaves the value
        /// to the database and holds a temporary value until SaveChanges reads back the assigned
        /// key. Code must not rely on the key of a new row before saving. This table configures
        /// neither agfn nor agfo.
        /// </summary>
        internal void ConfigureLongKeyedEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>
(builder.Property<long>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.agie()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.agif()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.agft()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.agfu()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.agig()).IsRequired(), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adne());
        }

        /// <summary>
        /// Configures the table at adtx with no index besides the key. acrz is required here but,
        /// unlike in ConfigureEntityWithKeyAndIndexes, not indexed.
        /// </summary>
        internal void ConfigureTimestampedEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acox()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.aglc()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnk()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acou()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adtx());
        }

        /// <summary>
        /// Configures the table at adtw. It has two required Guids, acrz and agld, and declares no
        /// index on either, so lookups by them scan the table.
        /// </summary>
        internal void ConfigureReferencedEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.agld()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.aghv()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.aglg()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.aghw()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adtw());
        }

        /// <summary>
        /// Configures the table at adnf with indexes on the required strings acnh, acno and acnk.
        /// acon is its only optional column.
        /// </summary>
        internal void ConfigureWideEntity(EntityTypeBuilder builder)
        {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.Guid>
(builder.Property<global::System.Guid>(
Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnv()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acol()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnh()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acoq()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acog()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.adao()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acoc()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acox()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.acoj()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(
Schema.ColumnTypeMap.agfm()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acno()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnk()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnz()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acou()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acnm()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnr()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnx()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<
global::System.Guid?>(builder.Property<global::System.Guid?>(
Schema.ColumnTypeMap.acon()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acnt()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>
(builder.Property<string>(
Schema.ColumnTypeMap.acoe()).IsRequired(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(
Schema.ColumnTypeMap.acnn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.acos()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(
Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<global::System.DateTime>
(builder.Property<global::System.DateTime>(
Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.acnh());
            builder.HasIndex(Schema.ColumnTypeMap.acno());
            builder.HasIndex(Schema.ColumnTypeMap.acnk());
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(builder, Schema.ColumnTypeMap.adnf());
        }
    }
}
