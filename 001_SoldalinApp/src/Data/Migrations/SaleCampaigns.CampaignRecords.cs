/*
 * Builds the Entity Framework Core model for twelve tables inside a migration, one method per
 * entity type; each method takes an EntityTypeBuilder and declares properties by name and CLR
 * type, then the key, any indexes and the table name. Every column name, column type and table
 * name comes from a Schema.ColumnTypeMap method, so the same method, for example acsb(), ties a
 * property to the HasKey call that names it. Column types follow one split throughout: long, int
 * and bool properties take adtj(), while Guid, string, DateTime and DateOnly properties take
 * adsz(). The methods read no fields and do not call each other, so they can run in any order.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

public partial class SaleCampaigns : Migration
{
    [Serializable]
    private sealed partial class EntityConfigurator
    {
        /// <summary>
        /// Configures the widest entity, with 29 properties. Nullability comes from two sources:
        /// the CLR type, where Guid? and DateOnly? give nullable columns and Guid, long, int, bool,
        /// DateTime and DateOnly give non-nullable ones, and IsRequired on each string. The same
        /// pattern of properties, then HasKey(acsb()), then ToTable repeats in ten of the methods
        /// below.
        /// </summary>
        internal void ConfigureCampaign(EntityTypeBuilder builder)
        {
            // ValueGeneratedOnAdd lets EF Core supply the key when an entity is added without one,
            // so callers need not assign it. Every method here that keys on acsb() declares it
            // this way.
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            // With #nullable disable, string properties are optional by convention. IsRequired is
            // therefore what makes this column non-nullable, and every string property in this
            // file carries it.
            builder.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // DateOnly? yields a nullable column. The non-nullable DateOnly on agjj() further down
            // is required by convention, without IsRequired.
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // Here acrz() is a nullable Guid?. In the item, target, banner, tier and audit
            // configurations it is a non-nullable Guid, so its nullability is set per table and
            // changing one leaves the others as they are.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // The int properties still use the adtj() column type, the same as long and bool. The
            // CLR type, not the column type method, is what separates int from long.
            builder.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // The key names the acsb() property declared on the first line. Keeping HasKey after
            // the property declarations means the key refers to a property whose type and value
            // generation are already set.
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // Each of the twelve methods passes a different ColumnTypeMap method to ToTable, so no
            // two entity types share a table.
            builder.ToTable(Schema.ColumnTypeMap.adnm());
        }

        /// <summary>
        /// Configures a smaller entity whose acrz() is a required Guid. Its longs aghv() and aghx()
        /// use adtj() like every other integer column.
        /// </summary>
        internal void ConfigureCampaignItem(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnl());
        }

        /// <summary>
        /// The name aghz() is mapped as a required string here, but as a long in the link and
        /// banner configurations. The CLR type belongs to each entity, not to the column name.
        /// </summary>
        internal void ConfigureCampaignRule(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // HasIndex without IsUnique creates a non-unique index. Several rows may therefore
            // share the same actw() value.
            builder.HasIndex(Schema.ColumnTypeMap.actw());
            builder.ToTable(Schema.ColumnTypeMap.adnn());
        }

        /// <summary>
        /// Configures an entity keyed on acsb() with a required DateOnly acxy(), which is also
        /// indexed. The name acoz() is a required string here but an int in the banner
        /// configuration.
        /// </summary>
        internal void ConfigureCampaignSchedule(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // As a string under #nullable disable, this column would accept null without
            // IsRequired. The int acoz() in the banner configuration is non-nullable by type
            // alone.
            builder.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // A non-unique index on the DateOnly column acxy(). Lookups or ranges on that date can
            // use it.
            builder.HasIndex(Schema.ColumnTypeMap.acxy());
            builder.ToTable(Schema.ColumnTypeMap.adtf());
        }

        /// <summary>
        /// This is the only configuration without an acsb() key and without ValueGeneratedOnAdd. It
        /// has five properties and none of the acyt(), admk(), agfn() or agfo() columns that every
        /// other entity declares. Both key values must be set by the caller before insert.
        /// </summary>
        internal void ConfigureCampaignLink(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // Here aghz() is a long stored with adtj(), unlike the required string of the same
            // name in the rule configuration.
            builder.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // The composite key allows each (acrz(), adqb()) pair to appear only once, while
            // either value alone may repeat. Column order in the key is acrz() then adqb().
            builder.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());
            builder.ToTable(Schema.ColumnTypeMap.adno());
        }

        /// <summary>
        /// Mixes a nullable Guid? adql() with a required Guid adqb(). A row must always carry
        /// adqb() but may leave adql() empty, and agjq() adds a second bool beside admk().
        /// </summary>
        internal void ConfigureCampaignRedemption(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // Guid? makes adql() a nullable column, while adqb() on the next line is non-nullable
            // because Guid is a value type.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnq());
        }

        /// <summary>
        /// Declares two required Guids, agjr() and acrz(), and three longs, agjs(), agfn() and
        /// agjt(), all longs mapped to adtj(). The only string, adsy(), is required.
        /// </summary>
        internal void ConfigureCampaignTarget(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // agjt() is a long like agfn() above it, so both take adtj() and are non-nullable
            // without IsRequired.
            builder.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnp());
        }

        /// <summary>
        /// The only configuration with more than one index. It has 16 properties, including two
        /// nullable Guids, adpz() and agju(), and a nullable DateOnly aghu().
        /// </summary>
        internal void ConfigureCampaignBanner(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // acoz() is an int here, so it is non-nullable by type. The schedule configuration
            // maps the same name as a required string.
            builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // aghz() is a long here, matching the link configuration and differing from the rule
            // configuration's string.
            builder.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // The index on nullable adpz() is non-unique. Rows with no value in it can sit in the
            // index side by side.
            builder.HasIndex(Schema.ColumnTypeMap.adpz());
            // A separate index on adqb() is needed because the composite index below leads with
            // acrz(). An index led by acrz() cannot serve a lookup on adqb() alone.
            builder.HasIndex(Schema.ColumnTypeMap.adqb());
            // Column order matters here: this index serves filters on acrz(), on acrz() plus
            // adqb(), or on all three with acxy(). For example, a query for one acrz() and adqb()
            // over a range of acxy() dates can use it.
            builder.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy());
            builder.ToTable(Schema.ColumnTypeMap.adoh());
        }

        /// <summary>
        /// Two required Guids, agjv() and agjw(), appear only in this configuration. Both are
        /// non-nullable because Guid is a value type.
        /// </summary>
        internal void ConfigureCampaignPrice(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.agjv()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // acuy() is required here as it is in the campaign, redemption and log configurations.
            // None of these four accepts a null value.
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.agjw()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adns());
        }

        /// <summary>
        /// Same shape as the item configuration, with a required acrz(), a long aghv() and a
        /// required string adsy() in the same form the target configuration uses. agjx() is a
        /// required Guid found in no other configuration.
        /// </summary>
        internal void ConfigureCampaignTier(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // Being a non-nullable Guid, agjx() needs no IsRequired call to be NOT NULL.
            builder.Property<Guid>(Schema.ColumnTypeMap.agjx()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnr());
        }

        /// <summary>
        /// Shares the nullable Guid? adpb() and the int adpj() with the campaign configuration, and
        /// adds a required Guid agjy(). Both strings, acou() and acuy(), are required.
        /// </summary>
        internal void ConfigureCampaignLog(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // adpb() is nullable here as in the campaign configuration. A row may leave it unset.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.agjy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnu());
        }

        /// <summary>
        /// Has one string, the required acou(), and three longs, aghv(), agfn() and aghx(), all
        /// stored with adtj(). advt() is a required Guid unique to this configuration.
        /// </summary>
        internal void ConfigureCampaignAudit(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.advt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // The last of the twelve distinct table names. Like ten of the other methods, this
            // entity is keyed on acsb() with ValueGeneratedOnAdd and has no index.
            builder.ToTable(Schema.ColumnTypeMap.adnt());
        }
    }
}
