#pragma warning disable 1591
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class KitchenTickets: Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps a table of three Guids, two DateTimes, two longs, a bool and one required
            /// string, with no nullable column. Like every method here, it starts from the acsb()
            /// Guid key and also declares acyt(), admk(), agfn() and agfo(). All ten tables share
            /// these five properties with the same CLR and column types.
            /// </summary>
            internal void ConfigureTicketTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF Core supply the key when an entity is added without
                // one, so inserts need not set it themselves.
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                // Across this file, adsz() is the column type for every Guid, DateTime, DateOnly
                // and string property, and adtj() is the type for every bool, int and long. A new
                // property should follow the same split to match the existing columns.
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                // Under #nullable disable, EF Core treats a string property as optional by
                // convention. IsRequired is therefore what makes this column non-nullable, and
                // without it rows could store null here.
                builder.Property<string>(Schema.StringTable.adsy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agjx()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                // The key and the property given ValueGeneratedOnAdd both use acsb(), so the
                // generated Guid becomes the primary key. The two must keep using the same
                // StringTable call so that the key refers to that declared property.
                builder.HasKey(Schema.StringTable.acsb());
                // Each of the ten methods passes a different StringTable call to ToTable.
                builder.ToTable(Schema.StringTable.adnr());
            }
            /// <summary>
            /// Differs from the first table by a DateOnly acxy(), a nullable Guid adpb(), two
            /// required strings acou() and acuy(), and an int adpj().
            /// </summary>
            internal void ConfigureDateOnlyTable3(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                // DateOnly values take the same adsz() column type as the DateTime columns. acxy()
                // is also the DateOnly property in ConfigureReferenceTable, ConfigureScheduleTable
                // and ConfigureMultiIndexTable.
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                // Guid? maps to a nullable column. adpb() is nullable here but a non-nullable Guid
                // in ConfigureNullableDateTable, so the same name has different nullability in the
                // two tables.
                builder.Property<Guid?>(Schema.StringTable.adpb()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agjy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adnu());
            }
            /// <summary>
            /// Beyond the shared columns, declares two non-nullable Guids acrz() and advt(), a
            /// required string acou() and four long columns in total, including agfn(). No column
            /// in this table is nullable.
            /// </summary>
            internal void ConfigureCountersTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.advt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.adur()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghx()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adnt());
            }
            /// <summary>
            /// Holds three ints (agjz(), adpj(), agkd()), two longs and three required strings
            /// (agka(), agkb(), aghl()). Its only nullable column is the DateTime? agkc().
            /// </summary>
            internal void ConfigureNullableDateTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.agjz()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.adpb()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agka()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agkb()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // A DateTime? uses the same adsz() type as the non-nullable DateTime columns but
                // allows null, so code reading agkc() must handle a missing value.
                builder.Property<DateTime?>(Schema.StringTable.agkc()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acvd()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.agkd()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.aghl()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adnv());
            }
            /// <summary>
            /// The widest mapping here has 22 properties: four required strings, seven longs, four
            /// DateTimes, two ints, the bool and four Guids. Only agfv() and adql() are nullable,
            /// and apart from the key no index is declared.
            /// </summary>
            internal void ConfigureLargeTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agli()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aglj()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aglk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agll()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.aglm()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agln()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.aglo()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aglp()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aglq()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aglr()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agls()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aglt()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adti()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aglu()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                // adql() is also a nullable Guid in ConfigureReferenceTable.
                builder.Property<Guid?>(Schema.StringTable.agfv()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.aduc());
            }
            /// <summary>
            /// Carries five nullable Guid columns (adqh(), agke(), aghe(), acva() and adql())
            /// alongside a DateOnly acxy(), two required strings, an int acoz() and two longs.
            /// </summary>
            internal void ConfigureReferenceTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adqh()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.agke()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.aghe()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.acoz()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // acva() is nullable here but a non-nullable Guid in ConfigureScheduleTable, so
                // values copied between those tables must account for null.
                builder.Property<Guid?>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghp()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adnw());
            }
            /// <summary>
            /// Adds a non-unique index on the non-nullable Guid adpm() besides the key. The three
            /// other Guid columns, acuo(), adou() and agkg(), are nullable and carry no index.
            /// </summary>
            internal void ConfigureIndexedTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfw()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.acuo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adou()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.adpm()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.acxg()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agkf()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.agkg()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                // IsUnique is not called, so the index accepts duplicate adpm() values. No name is
                // given, so EF Core conventions name the index. The argument must stay the same
                // call used in the adpm() property declaration above.
                builder.HasIndex(Schema.StringTable.adpm());
                builder.ToTable(Schema.StringTable.adog());
            }
            /// <summary>
            /// The smallest mapping: beyond the five shared properties it has only a second bool
            /// acrp() and a required string acnk(), seven properties in all and none nullable.
            /// </summary>
            internal void ConfigureSimpleTable2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acrp()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adnx());
            }
            /// <summary>
            /// Pairs the DateOnly acxy() with two non-nullable Guids acva() and acyl(), a nullable
            /// Guid agkh() and a required string acyn().
            /// </summary>
            internal void ConfigureScheduleTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.agkh()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acyn()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.acyl()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                builder.ToTable(Schema.StringTable.adny());
            }
            /// <summary>
            /// Declares three non-unique indexes besides the key: one on the DateOnly acxy(), one
            /// on the Guid adqo(), and a composite index over the int adqq() and the nullable Guid
            /// adqr().
            /// </summary>
            internal void ConfigureMultiIndexTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.adqo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.adqq()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.adqr()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agki()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.HasKey(Schema.StringTable.acsb());
                // Of the four tables with an acxy() DateOnly column, this is the only one that
                // indexes it.
                builder.HasIndex(Schema.StringTable.acxy());
                builder.HasIndex(Schema.StringTable.adqo());
                // The composite index is ordered by adqq() first and adqr() second. A filter on
                // adqr() alone generally cannot seek through it, and swapping the arguments would
                // change which queries it serves. Because it is not unique, rows with null adqr()
                // or repeated pairs are allowed.
                builder.HasIndex(Schema.StringTable.adqq(), Schema.StringTable.adqr());
                // Names this table with adoc(); the three HasIndex calls above attach their
                // indexes to it.
                builder.ToTable(Schema.StringTable.adoc());
            }
        }
    }
}
