/*
 * Describes the columns, keys, indexes and table names of eleven entity types inside the Recipes
 * migration. There is one configuration method per type, and each takes a non-generic
 * EntityTypeBuilder. Every property name, column type and table name comes from a StringTable
 * accessor. The methods share no state and never call each other, and each one works through its
 * builder in the same order: declare properties, set the key, add any indexes, then map to a
 * table. The bool, int and long properties always use the adtj column type, while Guid, DateTime,
 * DateOnly and string properties use adsz.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
#nullable disable
namespace Soldalin.App.Data.Migrations;

public partial class Recipes : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Configures a table keyed by a generated Guid, with two non-unique single-column indexes:
        /// one on the nullable Guid adpz and one on the required string acvd.
        /// </summary>
        internal void ConfigureIndexedRecord(EntityTypeBuilder a)
        {
            // ValueGeneratedOnAdd marks the key as generated on insert, so EF Core supplies a Guid
            // when a new entity's key is left at its default value.
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            // Guid? makes this column nullable; plain value types such as the Guid, int, bool and
            // long properties in this method become NOT NULL columns.
            a.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
            a.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.agkp()).HasColumnType(StringTable.adtj());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            // Because #nullable disable is in effect, a string property is optional by default, so
            // IsRequired is what makes this column NOT NULL; without it, rows could store null
            // here.
            a.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            // The key and indexes refer to properties by the same StringTable accessors used in
            // the Property calls above, so the names match as long as the same accessor is used in
            // both places.
            a.HasKey(StringTable.acsb());
            // HasIndex without IsUnique creates a non-unique index, so several rows may share an
            // adpz or acvd value, and adpz may also be null.
            a.HasIndex(StringTable.adpz());
            a.HasIndex(StringTable.acvd());
            a.ToTable(StringTable.adta());
        }

        /// <summary>
        /// Configures a table whose two composite indexes both include the required string acvd:
        /// one index leads with acrz, the other leads with acvd and adds adpj.
        /// </summary>
        internal void ConfigureCompositeIndexedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            // agjb and agjc are nullable Guids, so a row may leave either one empty.
            a.Property<Guid?>(StringTable.agjb()).HasColumnType(StringTable.adsz());
            a.Property<Guid?>(StringTable.agjc()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.adtt()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // Here adqb is a nullable Guid, whereas ConfigureIndexedRecord and
            // ConfigureMultiIndexedRecord declare it as a required Guid.
            a.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            // Column order matters in a composite index: (acrz, acvd) serves filters on acrz alone
            // or on both columns, while the next index, (acvd, adpj), serves filters that start
            // from acvd.
            a.HasIndex(StringTable.acrz(), StringTable.acvd());
            a.HasIndex(StringTable.acvd(), StringTable.adpj());
            a.ToTable(StringTable.adnk());
        }

        /// <summary>
        /// Configures the widest table, with twenty-nine columns, a generated Guid key and no
        /// secondary indexes. Here acrz is a nullable Guid, while most of the other methods declare
        /// it as required.
        /// </summary>
        internal void ConfigureWideRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agjd()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.adtp()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // DateOnly? gives a nullable date column; agjj below is a plain DateOnly and is
            // therefore required.
            a.Property<DateOnly?>(StringTable.agje()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agjf()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
            a.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agjg()).HasColumnType(StringTable.adtj());
            a.Property<int>(StringTable.adtq()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.adtr()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agjh()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<DateOnly?>(StringTable.agji()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.agjj()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.adts()).HasColumnType(StringTable.adtj());
            a.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<Guid?>(StringTable.agjk()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agjl()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agjm()).HasColumnType(StringTable.adtj());
            a.Property<bool>(StringTable.agjn()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // Only the primary key is indexed for this table, because no HasIndex call follows.
            a.HasKey(StringTable.acsb());
            a.ToTable(StringTable.adnm());
        }

        /// <summary>
        /// Configures a nine-column table with a generated Guid key and no secondary indexes.
        /// Besides the key, it holds two more Guid columns, one bool, three long and two DateTime
        /// columns.
        /// </summary>
        internal void ConfigureLinkedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.agjo()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.ToTable(StringTable.adnl());
        }

        /// <summary>
        /// Configures a seven-column table with one non-unique index, on the required string actw.
        /// </summary>
        internal void ConfigureIndexedNamedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // Here aghz is a required string, while ConfigureCompositeKeyLink and
            // ConfigureMultiIndexedRecord declare a column from the same accessor as long. Each
            // method configures its own table, so the types need not agree.
            a.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.HasIndex(StringTable.actw());
            a.ToTable(StringTable.adnn());
        }

        /// <summary>
        /// Configures an eight-column table with a non-unique index on its required DateOnly column
        /// acxy, which supports equality and range filters by date.
        /// </summary>
        internal void ConfigureDateIndexedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            // acoz is a required string in this table, but an int in ConfigureIndexedRecord and
            // ConfigureMultiIndexedRecord.
            a.Property<string>(StringTable.acoz()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.agkr()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.HasIndex(StringTable.acxy());
            a.ToTable(StringTable.adtf());
        }

        /// <summary>
        /// Configures a link table with no generated id. Its primary key is the pair of Guids acrz
        /// and adqb, so each pair can appear only once, and the other three columns are long
        /// values.
        /// </summary>
        internal void ConfigureCompositeKeyLink(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agjp()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());

            // The key columns are ordered acrz then adqb, so the key's index also serves filters
            // on acrz alone, but not on adqb alone.
            a.HasKey(StringTable.acrz(), StringTable.adqb());
            a.ToTable(StringTable.adno());
        }

        /// <summary>
        /// Configures an eleven-column table keyed by a generated Guid, with no secondary indexes.
        /// It holds two bool columns, two required strings, a nullable Guid adql and a required
        /// Guid adqb.
        /// </summary>
        internal void ConfigureTimestampedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.agjq()).HasColumnType(StringTable.adtj());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // adql is the only nullable column in this table; every other property is a
            // non-nullable value type or a required string.
            a.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.ToTable(StringTable.adnq());
        }

        /// <summary>
        /// Configures a ten-column table with a generated Guid key and no secondary indexes. It
        /// carries a second required Guid, agjr, alongside acrz, plus three long columns.
        /// </summary>
        internal void ConfigureTaggedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.agjr()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agjs()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agjt()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.ToTable(StringTable.adnp());
        }

        /// <summary>
        /// Configures the most heavily indexed table, with sixteen columns. It has single-column
        /// indexes on the nullable adpz and on adqb, plus a three-column index on acrz, adqb and
        /// acxy.
        /// </summary>
        internal void ConfigureMultiIndexedRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
            a.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
            // aghu is a nullable date, unlike acxy above, which every row must fill.
            a.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            a.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            a.HasKey(StringTable.acsb());
            a.HasIndex(StringTable.adpz());
            a.HasIndex(StringTable.adqb());
            // Ordered acrz, adqb, acxy, this index serves filters on acrz, on acrz and adqb, or on
            // all three, including a date range on acxy after equality on the first two. The
            // single index on adqb covers filters that start from adqb without acrz.
            a.HasIndex(StringTable.acrz(), StringTable.adqb(), StringTable.acxy());
            a.ToTable(StringTable.adoh());
        }

        /// <summary>
        /// Configures a ten-column table keyed by a generated Guid, with no secondary indexes.
        /// Besides the key, it holds two further required Guids, agjv and agjw, and two required
        /// strings.
        /// </summary>
        internal void ConfigureSimpleRecord(EntityTypeBuilder a)
        {
            a.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            a.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            a.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<Guid>(StringTable.agjv()).HasColumnType(StringTable.adsz());
            a.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            a.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            a.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            a.Property<Guid>(StringTable.agjw()).HasColumnType(StringTable.adsz());
            a.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // As in the other methods, the key comes after all the Property calls, and the table
            // mapping comes last.
            a.HasKey(StringTable.acsb());
            a.ToTable(StringTable.adns());
        }
    }
}
