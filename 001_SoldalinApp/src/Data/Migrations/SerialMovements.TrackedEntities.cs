#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SerialMovements : Migration
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Configures a Guid-keyed entity with two more non-nullable Guid columns, acrz and
            /// acry, and gives each of them its own index. The lookups used here for the key, the
            /// DateTime acyt, the bool admk and the closing long agfn / DateTime agfo pair come
            /// back in most of the methods below.
            /// </summary>
            internal void ConfigureSerialMovementEntity(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd marks the key as generated when an entity is added. For a
                // Guid key, EF Core creates the value on the client when none is set, so code that
                // adds rows does not need to supply one.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // Only two column-type entries are used in this file: adsz for every Guid,
                // DateTime, DateOnly and string property, and adtj for every bool, int and long
                // property. Changing either entry changes the type of every column that shares it.
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // HasKey, HasIndex and ToTable repeat the same StringTable calls as the Property
                // lines. Renaming a property therefore means updating every call that repeats its
                // lookup, in this method and in the others.
                entity.HasKey(StringTable.acsb());
                // HasIndex without IsUnique creates a non-unique index, so many rows may hold the
                // same acrz value. acry below gets its own separate index, not a combined one.
                entity.HasIndex(StringTable.acrz());
                entity.HasIndex(StringTable.acry());
                // ToTable sets the table name for whatever entity the builder passed in stands
                // for. The method itself does not choose which entity type that is.
                entity.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// Configures the only entity here whose key is a string. The key actw has no value
            /// generation, so every insert must supply it. EF Core treats key properties as
            /// required, which is why actw needs no IsRequired.
            /// </summary>
            internal void ConfigureNamedEntity(EntityTypeBuilder entity)
            {
                entity.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                // Because the file sets #nullable disable, string properties are optional by
                // default. IsRequired is what makes this column NOT NULL, and the same holds for
                // every required string below.
                entity.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.actw());
                entity.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures a Guid-keyed entity that has no secondary indexes, so queries on any
            /// column other than the key scan the table adnd. It mixes bools, an int, three
            /// required strings and one optional Guid.
            /// </summary>
            internal void ConfigureFlaggedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                // Guid? maps to a nullable column, so a row may leave agic without a value. The
                // plain Guid properties elsewhere always hold one.
                entity.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// Configures an entity that uses the same key lookup acsb as the other methods, but as
            /// a long. It also leaves out the agfn / agfo pair that most other entities carry.
            /// </summary>
            internal void ConfigureSequencedEntity(EntityTypeBuilder entity)
            {
                // The key here is a long stored with the adtj column type. For an integer key
                // marked ValueGeneratedOnAdd, EF Core expects the database to produce the value on
                // insert instead of generating it on the client.
                entity.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adne());
            }

            /// <summary>
            /// Configures the widest entity in the file. It has a Guid key, many required strings,
            /// several longs, ints and bools, and one optional Guid, acon. Only three of its
            /// columns are indexed.
            /// </summary>
            internal void ConfigureDetailedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                // acnn is declared here as an int property name. The same lookup is used as a
                // table name in ConfigureFlaggedRecordEntity, so changing that entry affects both
                // places.
                entity.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // These are three separate single-column, non-unique indexes on acnh, acno and
                // acnk. A lookup on any one of these columns can use its own index.
                entity.HasIndex(StringTable.acnh());
                entity.HasIndex(StringTable.acno());
                entity.HasIndex(StringTable.acnk());
                entity.ToTable(StringTable.adnf());
            }

            /// <summary>
            /// Configures a Guid-keyed entity made up mostly of long columns, plus two further
            /// non-nullable Guids, agik and agis. It has no secondary index, so only lookups by key
            /// are indexed.
            /// </summary>
            internal void ConfigureTrackedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // agit is declared after the shared agfn / agfo pair. Property order in this
                // builder does not affect how EF Core maps the columns.
                entity.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adng());
            }

            /// <summary>
            /// Configures a Guid-keyed entity that carries a DateOnly property, acxy, next to the
            /// DateTime acyt. It also has two int counters, two extra longs and one optional Guid,
            /// adql.
            /// </summary>
            internal void ConfigureDatedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // The DateOnly property uses the same adsz column type as the Guid, DateTime and
                // string columns, not the adtj type used for numbers and bools.
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnh());
            }

            /// <summary>
            /// Configures the smallest Guid-keyed shape in the file. It holds the bools acru and
            /// admk, one required string acnk and the shared DateTime and long columns, and has no
            /// secondary indexes.
            /// </summary>
            internal void ConfigureActivatableEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adni());
            }

            /// <summary>
            /// Configures an entity shaped like ConfigureActivatableEntity, with the same acru,
            /// admk and acnk lookups. On top of those it adds two more required strings, acsg and
            /// acst, and an int, acsn.
            /// </summary>
            internal void ConfigureCodedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnj());
            }

            /// <summary>
            /// Configures a Guid-keyed entity with three bools, agiz, admk and agfm, two required
            /// strings, acnk and agja, and the shared DateTime and long pair. It has no secondary
            /// indexes.
            /// </summary>
            internal void ConfigureFlaggedRecordEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.agiz()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agja()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // The table name for this entity comes from the same acnn lookup used as a
                // property name in ConfigureDetailedEntity.
                entity.ToTable(StringTable.acnn());
            }

            /// <summary>
            /// Configures a Guid-keyed entity that links to other records through Guid columns.
            /// acrz and adqb are non-nullable, while adpz and agju may be empty. It is indexed on
            /// the nullable adpz and on the required string acvd.
            /// </summary>
            internal void ConfigureIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.agkp()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adqb is a non-nullable Guid here but Guid? in ConfigureCompositeIndexEntity. The
                // two tables therefore differ in whether that column accepts nulls.
                entity.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // Indexing the nullable adpz is allowed. The index stays non-unique, so rows that
                // share a value, or have none, do not conflict.
                entity.HasIndex(StringTable.adpz());
                entity.HasIndex(StringTable.acvd());
                entity.ToTable(StringTable.adta());
            }

            /// <summary>
            /// Configures an entity that shares the acrz / acvd pairing with
            /// ConfigureIndexedEntity. Here it is indexed by two composite indexes instead of
            /// single columns, and it adds two optional Guids, agjb and agjc, and an int, adpj.
            /// </summary>
            internal void ConfigureCompositeIndexEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agjb()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agjc()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // Passing two names builds one composite index with its columns in the order acrz,
                // then acvd. It serves filters on acrz alone or on both columns, but not filters
                // on acvd alone.
                entity.HasIndex(StringTable.acrz(), StringTable.acvd());
                // The second composite index leads with acvd, followed by adpj. Lookups that start
                // from acvd, optionally narrowed by adpj, are covered here rather than by the
                // index above.
                entity.HasIndex(StringTable.acvd(), StringTable.adpj());
                // Both composite indexes are non-unique, so duplicate column pairs are allowed in
                // the table named by adnk.
                entity.ToTable(StringTable.adnk());
            }
        }
    }
}
