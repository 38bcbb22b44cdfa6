/*
 * Declares, for an EF Core migration, the columns, primary keys, indexes and table names of eleven
 * entity types, each configured by string property name rather than through a CLR class. Each
 * method receives an EntityTypeBuilder and first declares typed properties, with names and store
 * column types read from Schema.StringTable accessors. It then sets the primary key and any
 * indexes on those properties, and last maps the entity to its table. The methods touch no shared
 * fields and write only to the builder passed in. Every table has the same Guid key acsb plus
 * columns acyt, admk, agfn and agfo, each with the same CLR type in every table.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SmsLog : Migration
    {
        private sealed partial class ConfigurationCache
        {
            /// <summary>
            /// Configures the table named by adnp. It has three Guid columns (agjr, acrz and the
            /// key), three long columns and a required string, but declares no index beyond its
            /// primary key, so lookups on any other column get no index from this model.
            /// </summary>
            internal void ConfigureUnindexedTableA(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd marks the key as a value produced when a row is added, so
                // inserts need not set it; every method in this class opens with this same key
                // line.
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.agjr()).HasColumnType(Schema.StringTable.adsz());
                // Two store types are used throughout: adsz for Guid, DateTime, DateOnly and
                // string columns, and adtj for long, int and bool columns. Changing either
                // accessor's value changes the column type in every table here at once.
                builder.Property<long>(Schema.StringTable.agjs()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                // Under #nullable disable a string property is nullable by default, so IsRequired
                // is what makes this column non-nullable. Value-type properties such as Guid,
                // long, bool and DateTime are non-nullable without it.
                builder.Property<string>(Schema.StringTable.adsy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agjt()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                // HasKey names the same property that was declared first with ValueGeneratedOnAdd,
                // giving a single-column primary key. Declaring the properties before this call
                // means the key refers to the Guid-typed property already set up above.
                builder.HasKey(Schema.StringTable.acsb());

                // Each method passes a different accessor to ToTable, so each of the eleven entity
                // types maps to its own table.
                builder.ToTable(Schema.StringTable.adnp());
            }

            /// <summary>
            /// Configures the table named by adoh, the only table here with three indexes. It mixes
            /// nullable columns (adpz, agju, aghu) with required ones, including the required
            /// strings aghs and agfy and the DateOnly column acxy.
            /// </summary>
            internal void ConfigureIndexedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.aghs()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // Guid? makes adpz and agju nullable columns, so a row may leave them without a
                // value, unlike the plain Guid columns acrz and adqb.
                builder.Property<Guid?>(Schema.StringTable.adpz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.agju()).HasColumnType(Schema.StringTable.adsz());
                // DateOnly? allows a missing date here, while acxy above must always hold one.
                builder.Property<DateOnly?>(Schema.StringTable.aghu()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acoz()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghz()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());
                // None of the three HasIndex calls sets IsUnique, so every index here accepts
                // duplicate values, including on the nullable adpz column.
                builder.HasIndex(Schema.StringTable.adpz());
                builder.HasIndex(Schema.StringTable.adqb());
                // Column order in this composite index matters: it serves filters that start with
                // acrz, then add adqb, then acxy. For example, a filter on acrz alone or on acrz
                // and adqb can use it, while a filter on acxy alone cannot use it as a leading
                // prefix.
                builder.HasIndex(Schema.StringTable.acrz(), Schema.StringTable.adqb(), Schema.StringTable.acxy());

                builder.ToTable(Schema.StringTable.adoh());
            }

            /// <summary>
            /// Configures the table named by adns. It has two required strings (agfy and acuy), two
            /// non-nullable Guid columns (agjv and agjw) and a DateOnly column, and has no index
            /// besides the key.
            /// </summary>
            internal void ConfigureDateOnlyTable2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                // DateOnly uses the same adsz store type as the DateTime and Guid columns. The CLR
                // type declared here is what tells these columns apart in the model.
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.agjv()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agjw()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adns());
            }

            /// <summary>
            /// Configures the table named by adnr. It shares the acrz Guid column and the required
            /// adsy string with the adnp table, and adds the long aghv and the Guid agjx. It has no
            /// index besides the key.
            /// </summary>
            internal void ConfigureFlaggedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.adsy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.agjx()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnr());
            }

            /// <summary>
            /// Configures the table named by adnu. It has a non-nullable DateOnly acxy, a nullable
            /// Guid adpb, two required strings (acou and acuy) and an int column adpj.
            /// </summary>
            internal void ConfigureNullableDateTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                // adpb is nullable here but non-nullable in the adnv table. Each table sets
                // nullability on its own, so changing one declaration leaves the other table
                // unchanged.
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
            /// Configures the table named by adnt. It has a required string acou, two non-nullable
            /// Guid columns (acrz and advt) and three long columns (aghv, agfn and aghx), with no
            /// index besides the key.
            /// </summary>
            internal void ConfigureGuidReferenceTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.advt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghx()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnt());
            }

            /// <summary>
            /// Configures the table named by adnv, the widest here by required strings. It has
            /// three required strings (agka, agkb and aghl), three int columns (agjz, adpj and
            /// agkd), a long acvd, a non-nullable Guid adpb and one optional DateTime.
            /// </summary>
            internal void ConfigureNumberedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.agjz()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.adpb()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agka()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.agkb()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                // DateTime? makes agkc the only nullable DateTime column in these tables, so a row
                // may store no value here, while acyt and agfo must always hold one.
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
            /// Configures the table named by adnw, which has five nullable Guid columns (adqh,
            /// agke, aghe, acva and adql), two required strings and no index besides the key, so
            /// none of those Guid columns is indexed.
            /// </summary>
            internal void ConfigureOptionalReferenceTable(EntityTypeBuilder builder)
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
                // acva is nullable here but declared as a non-nullable Guid in the adny table.
                // Both tables use the same property name with their own nullability.
                builder.Property<Guid?>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aghp()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adnw());
            }

            /// <summary>
            /// Configures the table named by adog. It has one non-nullable Guid adpm that carries
            /// an index, three nullable Guid columns (acuo, adou and agkg), an int acxg, a long
            /// agfw and a required string agkf.
            /// </summary>
            internal void ConfigureIndexedGuidTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfw()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.acuo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adou()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                // adpm is a plain Guid, so every row holds a value for the index declared below.
                builder.Property<Guid>(Schema.StringTable.adpm()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.acxg()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.agkf()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.agkg()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());
                // This single-column index is not unique, so many rows may share one adpm value.
                // The nullable Guid columns stay unindexed.
                builder.HasIndex(Schema.StringTable.adpm());

                builder.ToTable(Schema.StringTable.adog());
            }

            /// <summary>
            /// Configures the table named by adnx, the smallest here. It has a required string acnk
            /// and two bool columns, acrp and the shared admk, alongside the shared key and date
            /// and long columns.
            /// </summary>
            internal void ConfigureSimpleFlagTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                // bool columns use the adtj store type, the same one given to int and long
                // columns.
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
            /// Configures the table named by adny. It has a non-nullable DateOnly acxy, one
            /// nullable Guid agkh, two non-nullable Guid columns (acva and acyl) and a required
            /// string acyn, with no index besides the key.
            /// </summary>
            internal void ConfigureDateOnlyReferenceTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.agkh()).HasColumnType(Schema.StringTable.adsz());
                // Unlike the adnw table, acva here is a plain Guid, so every row of this table
                // must carry a value for it.
                builder.Property<Guid>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acyn()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.acyl()).HasColumnType(Schema.StringTable.adsz());

                builder.HasKey(Schema.StringTable.acsb());

                builder.ToTable(Schema.StringTable.adny());
            }
        }
    }
}
