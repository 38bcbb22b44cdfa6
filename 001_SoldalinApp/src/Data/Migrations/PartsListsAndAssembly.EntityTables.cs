/*
 * Describes the column layout of twelve tables for an Entity Framework Core migration model. Each
 * method takes a non-generic EntityTypeBuilder and declares typed columns, a primary key, any
 * single-column indexes and a table name, with every name taken from a StringTable member. The
 * methods share no state and do not call one another, so they can run in any order. Inside each
 * method the Property calls come before HasKey and HasIndex, which refer back to those same
 * columns by name. Every Guid, string, DateTime and DateOnly column, nullable or not, gets the
 * StringTable.adsz column type, and every bool, int and long column gets StringTable.adtj.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class PartsListsAndAssembly : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps a Guid-keyed table with several required strings, one optional Guid column
            /// (acte) and a set of bool, int and long columns, then names the table with
            /// StringTable.admo.
            /// </summary>
            internal void ConfigureBaseEntityTable(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd on a Guid key lets EF Core generate the value when an entity
                // is added with the default Guid. Every method except
                // ConfigureKeyedTextEntityTable reuses acsb as this generated key.
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // With nullable annotations disabled, string columns would be optional by default.
                // IsRequired turns each marked string into a NOT NULL column, so a null there
                // cannot be stored.
                b.Property<string>(StringTable.acta())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acsx())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Non-nullable value types such as this DateTime, and the bool, int and long
                // columns below, are required without an IsRequired call. Only the nullable Guid?
                // on the next property may hold null in this table.
                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.acte())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.actc())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Bool, int and long columns switch to the StringTable.adtj column type, and every
                // method keeps this split. A new column should follow it.
                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acru())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // Every method except ConfigureKeyedTextEntityTable declares this long agfn and
                // DateTime agfo pair, along with the acyt DateTime and admk bool columns. Tables
                // therefore share these column names and types.
                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // HasKey names the column through the same StringTable member as its Property
                // call. The two must stay in step, or the key refers to a different column.
                b.HasKey(StringTable.acsb());

                // Each method passes a different StringTable member to ToTable, and that member's
                // value becomes the table name in the model.
                b.ToTable(StringTable.admo());
            }

            /// <summary>
            /// Maps a Guid-keyed table with two optional Guids (acuo, agfx), several required
            /// strings, two DateOnly columns and a mix of counters and flags. It adds one index on
            /// the adow date column and targets StringTable.admq.
            /// </summary>
            internal void ConfigureEntityTableWithDateOnlyIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // The long agfw column also appears in ConfigureIndexedOptionalEntityTable and
                // ConfigureReferenceEntityTable with the same type.
                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acsx())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.acuo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agfx())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.agfz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.agga())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // DateOnly columns use the same adsz column type as the Guid and string columns,
                // not adtj.
                b.Property<DateOnly>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggb())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggc())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.acwo())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // acva is a required Guid here but a nullable Guid? in
                // ConfigureIndexedLinkEntityTable. A shared column name therefore does not imply
                // shared nullability across tables.
                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.adtl())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // HasIndex without IsUnique gives a non-unique index, so several rows may carry
                // the same adow date. It must name the DateOnly property declared above.
                b.HasIndex(StringTable.adow());

                b.ToTable(StringTable.admq());
            }

            /// <summary>
            /// Maps a Guid-keyed table whose acuo reference column is required, then targets
            /// StringTable.admp.
            /// </summary>
            internal void ConfigureGuidReferenceEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // acuo is a required Guid here but Guid? in ConfigureEntityTableWithDateOnlyIndex
                // and ConfigureIndexedLinkEntityTable, so rows in this table cannot leave it null.
                b.Property<Guid>(StringTable.acuo())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acur())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acut())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // acuq is the only string column in this table, and IsRequired makes it NOT NULL.
                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admp());
            }

            /// <summary>
            /// Maps a Guid-keyed table with a required adou Guid that is indexed, several optional
            /// Guids, a DateOnly column and counters, then targets StringTable.adob.
            /// </summary>
            internal void ConfigureIndexedLinkEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.acuo())
                    .HasColumnType(StringTable.adsz());

                // adou is a required Guid in this table and carries the index declared after the
                // key.
                b.Property<Guid>(StringTable.adou())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggd())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.agge())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // The optional adql Guid also appears, with the same nullable type, in
                // ConfigureReferenceEntityTable.
                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // A non-unique index on adou, so duplicate values are allowed. It depends on the
                // adou property declared above.
                b.HasIndex(StringTable.adou());

                b.ToTable(StringTable.adob());
            }

            /// <summary>
            /// Maps a Guid-keyed table where adou is optional and the required adoy Guid carries
            /// the index, then targets StringTable.adom.
            /// </summary>
            internal void ConfigureIndexedOptionalEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                // Here adou is Guid? and not indexed, the reverse of
                // ConfigureIndexedLinkEntityTable, where adou is required and indexed.
                b.Property<Guid?>(StringTable.adou())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.aggf())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // The index is on adoy, a required Guid, not on the optional adou column above. It
                // is non-unique because IsUnique is not called.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adom());
            }

            /// <summary>
            /// Maps a Guid-keyed table with two required strings and three bool flags (acox, admk,
            /// actj), then targets StringTable.admr.
            /// </summary>
            internal void ConfigureFlaggedEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // The required acnh string is shared with ConfigureLargeEntityTable.
                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.actj())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admr());
            }

            /// <summary>
            /// Maps a Guid-keyed table with four required strings, three bool flags, two int
            /// columns and one optional Guid, then targets StringTable.adms.
            /// </summary>
            internal void ConfigureWideEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // acpb is the only nullable column in this table. All other columns are either
                // required strings or non-nullable value types.
                b.Property<Guid?>(StringTable.acpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.actu())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acua())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acuh())
                    .HasColumnType(StringTable.adtj());

                // actw is a required column here, while ConfigureKeyedTextEntityTable uses the
                // same name as its primary key.
                b.Property<string>(StringTable.actw())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acty())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuf())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acuj())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acrm())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adms());
            }

            /// <summary>
            /// Maps a small Guid-keyed table with a required acxy date, a long counter and one
            /// required string, then targets StringTable.admt.
            /// </summary>
            internal void ConfigureDateOnlyEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // acxy is a required DateOnly in this table, as it is in
                // ConfigureIndexedLinkEntityTable and ConfigureReferenceEntityTable.
                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acxz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acxw())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admt());
            }

            /// <summary>
            /// Maps a Guid-keyed table with two required Guid columns (aggg, adqo), one optional
            /// Guid and a DateOnly column, then targets StringTable.admu. No index is declared on
            /// either required Guid.
            /// </summary>
            internal void ConfigureReferenceEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                // aggg and adqo below are non-nullable Guids, so every row must carry a value, but
                // no uniqueness or index is configured for them.
                b.Property<Guid>(StringTable.aggg())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adqo())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admu());
            }

            /// <summary>
            /// Maps a minimal Guid-keyed table with two bool flags, one required string and one int
            /// column, then targets StringTable.admv.
            /// </summary>
            internal void ConfigureSimpleEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // acyf is this table's only int column and, as a value type, is stored as
                // required.
                b.Property<int>(StringTable.acyf())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admv());
            }

            /// <summary>
            /// This is the only method here whose key is a string rather than a generated Guid. The
            /// table holds that key and one long value and targets StringTable.admw.
            /// </summary>
            internal void ConfigureKeyedTextEntityTable(EntityTypeBuilder b)
            {
                // No IsRequired is set, but EF Core treats key columns as required, so this string
                // still cannot be null. Without ValueGeneratedOnAdd, the caller must supply each
                // key value.
                b.Property<string>(StringTable.actw())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggh())
                    .HasColumnType(StringTable.adtj());

                // The key is actw, so two rows with the same string cannot coexist in this table.
                b.HasKey(StringTable.actw());

                b.ToTable(StringTable.admw());
            }

            /// <summary>
            /// Maps a Guid-keyed table with six required strings, six long columns, two bool flags
            /// and an optional date, then targets StringTable.admx.
            /// </summary>
            internal void ConfigureLargeEntityTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acvv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // acwf is a nullable DateOnly? and the only column in this table that may hold
                // null. It still uses the adsz column type like the non-nullable dates.
                b.Property<DateOnly?>(StringTable.acwf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acwd())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acvz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acwb())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acvx())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvt())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // The key is declared only after all the columns, so the acsb property already
                // exists when HasKey looks it up by name.
                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admx());
            }
        }
    }
}
