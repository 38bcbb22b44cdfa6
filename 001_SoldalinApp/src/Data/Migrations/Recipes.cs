/*
 * Declares the columns, primary key, optional index and table name for twelve tables through EF
 * Core's non-generic EntityTypeBuilder, one Configure method per table, nested in the partial
 * Recipes migration. Every column name, column type and table name comes from a StringTable call
 * rather than a literal, so a column that several tables share, such as the one named by
 * StringTable.acyt(), is the same call repeated in each method. The methods read no fields and
 * touch only the builder passed in, so they share no state and none depends on another having run
 * first.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using StringTable = Schema.StringTable;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    public partial class Recipes : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Column types follow the CLR type throughout the file: StringTable.adsz() for Guid,
            /// string, DateTime and DateOnly properties, and StringTable.adtj() for bool, int and
            /// long ones. Because nullable annotations are disabled, EF Core treats a string
            /// property as nullable unless IsRequired is called, while non-nullable value types
            /// such as bool and DateTime get non-null columns without it.
            /// </summary>
            internal void ConfigureRecipeTable2(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core supply this Guid when a new row is added
                // without one, so inserting code does not have to create keys itself.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acta()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // Being Guid?, this maps to a nullable column and is the only optional column in
                // this table.
                b.Property<Guid?>(StringTable.acte()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.actc()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // This long and DateTime pair, named by agfn and agfo, appears in every table in
                // this file except the one built by ConfigureTagTable.
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // The key names the same column as the generated Guid above, so the two
                // StringTable calls must stay identical or the key would point at a different
                // column.
                b.HasKey(StringTable.acsb());

                // Each of the twelve methods passes a different StringTable call to ToTable, so no
                // two entity types map to the same table.
                b.ToTable(StringTable.admo());
            }

            /// <summary>
            /// Unlike the tables without an index, this one adds a lookup index on its DateOnly
            /// column, and it has two optional Guid columns, acuo and agfx.
            /// </summary>
            internal void ConfigureIndexedRecipeTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
                // This column is nullable here but a required Guid in ConfigureRecipeLinkTable2,
                // so rows in this table may leave it empty.
                b.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfx()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.agfz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agga()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aggb()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.aggc()).HasColumnType(StringTable.adtj());
                b.Property<DateOnly>(StringTable.acwo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                // Required here, while the same name is a nullable Guid? in
                // ConfigureIndexedLinkTable.
                b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.adtl()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // HasIndex without IsUnique gives a non-unique index, so many rows may share one
                // adow date; it only speeds queries that filter or sort on that column.
                b.HasIndex(StringTable.adow());

                b.ToTable(StringTable.admq());
            }

            /// <summary>
            /// Here acuo is a non-nullable Guid, so every row must carry it, and no index is
            /// declared on it.
            /// </summary>
            internal void ConfigureRecipeLinkTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acur()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acut()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admp());
            }

            /// <summary>
            /// Indexed on the required Guid adou, with three optional Guid columns: acuo, acva and
            /// adql.
            /// </summary>
            internal void ConfigureIndexedLinkTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                // Non-nullable here and indexed below, while ConfigureIndexedOwnerTable declares
                // the same name as Guid?.
                b.Property<Guid>(StringTable.adou()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aggd()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.agge()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // This optional Guid also appears, with the same nullable type, in
                // ConfigureAuditTable.
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Another non-unique index, so several rows may point at the same adou value.
                b.HasIndex(StringTable.adou());

                b.ToTable(StringTable.adob());
            }

            /// <summary>
            /// Indexed on adoy, a required Guid, while adou and aggf stay optional.
            /// </summary>
            internal void ConfigureIndexedOwnerTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                // Nullable in this table, unlike the required, indexed adou in
                // ConfigureIndexedLinkTable.
                b.Property<Guid?>(StringTable.adou()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.aggf()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Non-unique, so repeated adoy values are allowed.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adom());
            }

            /// <summary>
            /// Has two required string columns and three bool columns (acox, admk, actj), each of
            /// which is non-null because bool is a value type.
            /// </summary>
            internal void ConfigureFlaggedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.actj()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admr());
            }

            /// <summary>
            /// Every column except acpb is non-null; the string columns are made so by IsRequired
            /// and the rest by their value types.
            /// </summary>
            internal void ConfigureProductTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // The only nullable column in this table.
                b.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.actu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acua()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acuh()).HasColumnType(StringTable.adtj());
                // The same name, actw, is the primary key in ConfigureTagTable, where it is keyed
                // rather than merely required.
                b.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acty()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuf()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acuj()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adms());
            }

            /// <summary>
            /// Holds both a DateTime (acyt) and a DateOnly (acxy) column, as
            /// ConfigureIndexedLinkTable and ConfigureAuditTable also do.
            /// </summary>
            internal void ConfigureEventTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acxz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acxw()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admt());
            }

            /// <summary>
            /// Two required Guid columns, aggg and adqo, plus the optional adql, with no index
            /// declared on any of them.
            /// </summary>
            internal void ConfigureAuditTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.aggg()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admu());
            }

            /// <summary>
            /// Besides the columns most tables share, it adds only the int column acyf.
            /// </summary>
            internal void ConfigureCategoryTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acyf()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admv());
            }

            /// <summary>
            /// The only table keyed by a string instead of a generated Guid, and the only one
            /// without the acyt, admk, agfn and agfo columns the other tables carry.
            /// </summary>
            internal void ConfigureTagTable(EntityTypeBuilder b)
            {
                // IsRequired is omitted because EF Core makes primary key properties non-nullable
                // anyway, and there is no ValueGeneratedOnAdd, so every row needs its key value
                // set before insert.
                b.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aggh()).HasColumnType(StringTable.adtj());

                // Since actw is the key, two rows with the same actw string cannot both be stored.
                b.HasKey(StringTable.actw());

                b.ToTable(StringTable.admw());
            }

            /// <summary>
            /// Mixes four required string columns with several long counters and one optional date.
            /// </summary>
            internal void ConfigureUserProfileTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvs()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly? gives the only nullable date column in the file; every other DateOnly
                // column is required.
                b.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acvq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvt()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // Keyed by the generated Guid, like every table here except the one from
                // ConfigureTagTable.
                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admx());
            }
        }
    }
}
