/*
 * Describes the stored shape of seven entity types for the SerialMovements migration, one method
 * per entity. Each method receives an untyped EntityTypeBuilder and declares properties by CLR
 * type and name, then the primary key, any secondary indexes and the table name. Every property
 * name, column type and table name comes from a StringTable method rather than a literal, so one
 * StringTable member is reused wherever entities share a column. The methods share no state and
 * never call one another; each only changes the builder it is given. Within each method the key
 * and indexes refer to properties declared above them by the same names, so those names have to
 * stay in step.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <summary>
    /// افزودن jpQuantitySerials به خط سند کالا، serial روی سند کارتن و
    /// جدول‌های حرکات سریالی بسته (PackageSerialMovement) و
    /// سریالی کالا (ProductSerialMovement).
    /// </summary>
    public partial class SerialMovements : Migration
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Configures the entity mapped to StringTable.adon(), which holds a required string,
            /// three bools, an int, several longs and Guids and two nullable Guids. Its only
            /// secondary index is on adoy. The signature matches Action&lt;EntityTypeBuilder&gt;,
            /// so the method can be passed wherever that delegate is expected.
            /// </summary>
            internal void ConfigureEntityOne(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd marks the Guid key as produced when a row is added, so EF
                // Core fills it in on insert if the entity still holds the default Guid.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // Column types follow the CLR type throughout. Guid, DateTime, DateOnly and string
                // properties, nullable or not, get StringTable.adsz(); long, int and bool
                // properties get StringTable.adtj(). A new property should use the one that
                // matches its kind.
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                // Along with the key acsb, the properties acyt, admk, agfn and agfo are declared
                // with the same CLR types in all seven methods. Changing one of them in a single
                // method makes that table differ from the rest.
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // Nullable reference types are disabled here, so by EF Core convention a string
                // property would be nullable. IsRequired makes the column NOT NULL, and every
                // string property in these methods carries it.
                builder.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // The nullable Guid here and the nullable dates elsewhere give columns that may
                // stay empty. Plain Guids such as adoy must always hold a value.
                builder.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is a nullable Guid in this method and in the second and third methods.
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                // The primary key is the single Guid column acsb, which has the same shape in
                // every method.
                builder.HasKey(StringTable.acsb());
                // HasIndex without IsUnique creates a non-unique index, so several rows may share
                // the same adoy value.
                builder.HasIndex(StringTable.adoy());
                // ToTable sets the stored table name separately from the name under which the
                // entity type is registered.
                builder.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Configures the entity mapped to StringTable.adoj(). It shares the required strings
            /// acou and acuy and the int adpj with the third method, and has two separate
            /// single-column indexes, on adpb and on acva.
            /// </summary>
            internal void ConfigureEntityTwo(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
                // acou and acuy are required here and in the third method, so neither table can
                // store a row without both values.
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());
                // The two indexes are separate rather than composite, so each one serves lookups
                // on its own column and neither enforces uniqueness.
                builder.HasIndex(StringTable.adpb());
                builder.HasIndex(StringTable.acva());
                builder.ToTable(StringTable.adoj());
            }

            /// <summary>
            /// Configures the widest entity, mapped to StringTable.adod(). It has many long and int
            /// columns and seven nullable Guids: agha, aghd, aghe, acry, aghj, adql and adqb.
            /// </summary>
            internal void ConfigureEntityThree(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggz()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.agha()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghc()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.aghd()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // adow is the only nullable date in this method; acxy above must always be set.
                builder.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acry()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghh()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.aghj()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // aghl is the third required string here, after acou and acuy.
                builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghm()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aghn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // agho, aghp and aghq also appear as longs in the fourth method.
                builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());
                // acxy gets its own index, which is separate from the composite index below.
                builder.HasIndex(StringTable.acxy());
                builder.HasIndex(StringTable.acva());
                // In this composite index acoz comes first and adpj second. Column order matters:
                // such an index can typically serve filters on acoz alone or on both columns, but
                // not on adpj alone. Swapping the arguments changes which queries it helps.
                builder.HasIndex(StringTable.acoz(), StringTable.adpj());
                builder.ToTable(StringTable.adod());
            }

            /// <summary>
            /// Configures the entity mapped to StringTable.adok(), with indexes on the non-nullable
            /// Guids adpb and acrz. It reuses agho, aghp and aghq from the third method and acqh
            /// and acqf from the sixth.
            /// </summary>
            internal void ConfigureEntityFour(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                // aghu is a nullable DateOnly, so rows may leave it empty; adpb and acrz are plain
                // Guids that every row must carry.
                builder.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());

                builder.HasKey(StringTable.acsb());
                // adpb is also indexed in the second and fifth methods, so each of those tables
                // can be looked up on a column of the same name.
                builder.HasIndex(StringTable.adpb());
                builder.HasIndex(StringTable.acrz());
                builder.ToTable(StringTable.adok());
            }

            /// <summary>
            /// Configures the small entity mapped to StringTable.adol(). Besides the common columns
            /// it holds only the long agfw and two Guids, adpm and adpb, and each Guid has its own
            /// index.
            /// </summary>
            internal void ConfigureEntityFive(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // agfw is also declared as a long in the first method.
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.adpm());
                builder.HasIndex(StringTable.adpb());
                builder.ToTable(StringTable.adol());
            }

            /// <summary>
            /// Configures the entity mapped to StringTable.adnb(). It is mostly required strings,
            /// longs and bools, plus three nullable Guids: acpb, acrb and acpd.
            /// </summary>
            internal void ConfigureEntitySix(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
                // acox, admk, acqx and acqv are non-nullable bools, so every row stores a definite
                // true or false for each.
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
                // acqh and acqf also appear as longs in the fourth method.
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());

                builder.HasKey(StringTable.acsb());
                // Three string columns, acpg, acnh and acnk, each get their own non-unique index,
                // so duplicate values are allowed in all of them.
                builder.HasIndex(StringTable.acpg());
                builder.HasIndex(StringTable.acnh());
                builder.HasIndex(StringTable.acnk());
                builder.ToTable(StringTable.adnb());
            }

            /// <summary>
            /// Configures the smallest entity, mapped to StringTable.adna(). It holds the common
            /// columns plus the required string acnk, a nullable Guid acrk and an int acrm.
            /// </summary>
            internal void ConfigureEntitySeven(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acnk is indexed in the sixth method, but here it is declared without an index.
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());
                // No HasIndex calls appear for this table, so the primary key on acsb is its only
                // index.
                builder.ToTable(StringTable.adna());
            }
        }
    }
}
