/*
 * Declares, through Entity Framework Core's string-based builder API, the shape of nine tables for
 * the Recipes migration. Each internal method receives an EntityTypeBuilder and declares that
 * entity's properties with their CLR types and column types, then its primary key, any indexes and
 * finally its table name. Every property name, column type and table name is a string returned by
 * a Schema.ColumnTypeMap method. The methods share no state and do not call one another, and each
 * touches only the builder it is given. Across all of them, Guid, DateTime and DateOnly properties
 * (nullable or not) and string properties take their column type from adsz, while long, int and
 * bool take it from adtj.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Recipes : Migration
    {
        [Serializable]
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Builds the largest mixed entity here: a Guid key, many long, int and Guid? columns,
            /// three required strings, and three indexes, one of which spans two columns.
            /// Nullability comes from the CLR type for value types and from IsRequired for strings.
            /// </summary>
            internal void ConfigureEntityWithCompositeIndex(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd marks the Guid key as produced when the entity is added, so
                // inserts need not supply it, and EF Core creates Guid key values itself before
                // saving.
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Guid? makes this column nullable, while the non-nullable Guid, long, int, bool,
                // DateTime and DateOnly properties become required without any IsRequired call.
                builder.Property<Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // DateOnly, and its nullable form on the next line, share the adsz column type
                // with the Guid and DateTime columns.
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // The bool flag shares the adtj column type with the long and int columns.
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Under #nullable disable a string property is optional by convention, so
                // IsRequired is what makes this column non-nullable, and dropping it would let
                // nulls through.
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // HasKey refers to the Guid declared first by name, so the type and generation
                // rule set above apply to the key.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Plain HasIndex calls create non-unique indexes, so duplicate acxy or acva values
                // are still allowed.
                builder.HasIndex(Schema.ColumnTypeMap.acxy());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                // The composite index keys on acoz first and then adpj. Rows (acoz=3, adpj=1) and
                // (acoz=3, adpj=2) therefore sit next to each other, so a lookup on acoz alone or
                // on both columns can use the index, while a lookup on adpj alone cannot seek
                // through it. Swapping the arguments changes which queries benefit.
                builder.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());
                // Maps the entity to the table named by adod instead of a name EF Core would
                // otherwise derive from the entity.
                builder.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// Configures an entity with a Guid key, the required strings aghs, agfy and adsy, a
            /// nullable DateOnly aghu, and two single-column indexes on the non-nullable Guid
            /// columns adpb and acrz.
            /// </summary>
            internal void ConfigureEntityWithTwoIndexes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adpb is a non-nullable Guid, so every row must carry a value for it, and it is
                // one of the two indexed columns below.
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // These are two separate single-column indexes rather than one composite, so adpb
                // and acrz can each be searched on their own, and neither is unique.
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                // The table name comes from adok.
                builder.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// Declares a small entity with a Guid key, the non-nullable Guid columns adpm and
            /// adpb, a long agfw, and the acyt, admk, agfn and agfo columns that seven of the nine
            /// methods share. It also declares two non-unique single-column indexes, on adpm and
            /// adpb.
            /// </summary>
            internal void ConfigureEntityWithThreeIndexes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // adpm and adpb each get their own index, so a query filtering on both has no
                // composite index to use in this table.
                builder.HasIndex(Schema.ColumnTypeMap.adpm());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Configures the widest entity: a Guid key, many required string columns, several bool
            /// flags, long and int columns, nullable Guid and DateTime values, and three
            /// single-column indexes on the string columns acpg, acnh and acnk.
            /// </summary>
            internal void ConfigureWideEntityWithIndexes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                // acpg is required and is also indexed below, and because that index is not
                // unique, repeated values are accepted.
                builder.Property<string>(Schema.ColumnTypeMap.acpg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acpo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acpz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acpm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adtk is the only DateTime? in these methods, so it is the one date-time column
                // that may hold null.
                builder.Property<DateTime?>(Schema.ColumnTypeMap.adtk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acqj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acpw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpi()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acrd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acrf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adue()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.aduf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adug()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acqz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Each index covers one required string column, so filtering on any one of them
                // alone can use an index, but no pair of them shares a composite index.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.acpg());
                builder.HasIndex(Schema.ColumnTypeMap.acnh());
                builder.HasIndex(Schema.ColumnTypeMap.acnk());
                // The table name comes from adnb.
                builder.ToTable(Schema.ColumnTypeMap.adnb());
            }

            /// <summary>
            /// Configures an entity with a Guid key and no secondary indexes. acnk and acrk appear
            /// here with the same types as in the wide entity, but acnk is not indexed in this
            /// table.
            /// </summary>
            internal void ConfigureEntityWithKeyOnly(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Because there are no HasIndex calls, this configuration declares no index for
                // lookups other than by acsb.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // The table name comes from adna.
                builder.ToTable(Schema.ColumnTypeMap.adna());
            }

            /// <summary>
            /// Configures an entity keyed by a Guid, with two non-nullable Guid columns, acrz and
            /// acry, that each get their own non-unique index. It also has a long acsa and the
            /// shared acyt, admk, agfn and agfo columns.
            /// </summary>
            internal void ConfigureEntityWithTwoIndexesAndTimestamp(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acsa()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acry is a required Guid here, while the composite-index entity declares a
                // property of the same name as Guid?. Each builder configures only its own entity,
                // so nullability differs per table and must be changed in the method for the table
                // concerned.
                builder.Property<Guid>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.HasIndex(Schema.ColumnTypeMap.acry());
                // The table name comes from adoe.
                builder.ToTable(Schema.ColumnTypeMap.adoe());
            }

            /// <summary>
            /// Configures a two-column entity keyed by the string actw rather than a generated
            /// Guid. It has no indexes and no value generation, so every key value must be supplied
            /// before insert.
            /// </summary>
            internal void ConfigureEntityWithNamedKeyAndIndexes(EntityTypeBuilder builder)
            {
                // actw has no IsRequired, yet because it becomes the key below, EF Core treats it
                // as required. Without HasKey it would be optional under #nullable disable.
                builder.Property<string>(Schema.ColumnTypeMap.actw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // aghz is the only other column, and IsRequired keeps it non-null.
                builder.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.actw());
                // The table name comes from adnc.
                builder.ToTable(Schema.ColumnTypeMap.adnc());
            }

            /// <summary>
            /// Configures an entity with a Guid key and no indexes. It has the required strings
            /// agib, agid and acuq, a nullable Guid agic, a bool agia beside the shared admk flag,
            /// and an int actn.
            /// </summary>
            internal void ConfigureEntityWithRequiredText(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adsz()).ValueGeneratedOnAdd();
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.agia()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.actn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.agib()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.agic()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agid()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // The table name comes from adnd.
                builder.ToTable(Schema.ColumnTypeMap.adnd());
            }

            /// <summary>
            /// Configures the only entity here whose key is a long rather than a Guid or string. It
            /// has no indexes and carries the Guid columns agie and agft, a bool agif, and the
            /// required strings agfu and agig.
            /// </summary>
            internal void ConfigureEntityWithSeveralTextColumns(EntityTypeBuilder builder)
            {
                // EF Core does not create long key values on the client, so ValueGeneratedOnAdd
                // leaves the database to assign the key on insert, with a temporary value held
                // until SaveChanges reads the real one back. The key uses the adtj column type
                // like the other integer columns.
                builder.Property<long>(Schema.ColumnTypeMap.acsb()).HasColumnType(Schema.ColumnTypeMap.adtj()).ValueGeneratedOnAdd();
                builder.Property<Guid>(Schema.ColumnTypeMap.agie()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.agif()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.agft()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agfu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agig()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // The table name comes from adne.
                builder.ToTable(Schema.ColumnTypeMap.adne());
            }
        }
    }
}
