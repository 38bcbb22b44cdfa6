/*
 * Builds the Entity Framework Core model for a set of tables, one method per table, each taking an
 * EntityTypeBuilder and setting column types, the primary key, any indexes and the table name. The
 * methods share no state and do not call one another, so each can run on its own builder in any
 * order. Inside each method the order is the same: properties are declared first, then the key and
 * indexes that name them, then the table mapping. Every column type comes from one of two
 * StringTable values: adsz for Guid, DateTime, DateOnly and string columns, adtj for bool, int and
 * long columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class TicketDeviceLock : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Maps a table keyed by a generated Guid, with two further Guid columns, acrz and
            /// acry, that each get their own index; the remaining columns are a DateTime, a bool,
            /// two longs and a second DateTime.
            /// </summary>
            internal void ConfigureGuidKeyWithTwoIndexes(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd means EF Core supplies the key when a new row is inserted,
                // so callers can leave it unset; it is stored with the same adsz type as the other
                // Guid and DateTime columns.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // The key reuses the acsb property declared at the top of the method, so the key
                // column keeps the Guid type and generation setting given there.
                entity.HasKey(StringTable.acsb());
                // These are two separate single-column indexes, not one composite index; neither
                // calls IsUnique, so repeated values in acrz or acry are allowed.
                entity.HasIndex(StringTable.acrz());
                entity.HasIndex(StringTable.acry());
                // Without ToTable, EF Core would name the table by its own convention instead of
                // the adoe value.
                entity.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// Unlike most tables here, the key is the string column actw, and it has no
            /// ValueGeneratedOnAdd, so every inserted row must already carry its key value.
            /// </summary>
            internal void ConfigureStringKeyTable(EntityTypeBuilder entity)
            {
                entity.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                // With nullable reference types disabled, EF Core treats string properties as
                // optional by default; IsRequired is what makes aghz a NOT NULL column.
                entity.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.actw());
                entity.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Maps a Guid-keyed table with two bool flags, an int, a long, two DateTimes, one
            /// optional Guid and three required strings; no indexes are declared.
            /// </summary>
            internal void ConfigureRequiredStringsTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                // Declared as Guid?, so agic is the only nullable column in this table; the value
                // types bool, int and long below cannot hold null.
                entity.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// Maps a table whose acsb key is a generated long instead of a Guid, so it takes the
            /// adtj type used for the other integer columns; it has two plain Guid columns and two
            /// required strings.
            /// </summary>
            internal void ConfigureLongKeyTable(EntityTypeBuilder entity)
            {
                // Because the key type differs from the Guid acsb keys elsewhere in this file,
                // code that reads acsb generically must not assume a Guid for this table.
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
            /// Maps the widest table in this file: a generated Guid key, many required strings,
            /// several bool, int and long columns, one nullable Guid, and three single-column
            /// indexes.
            /// </summary>
            internal void ConfigureLargeRequiredFieldsTable(EntityTypeBuilder entity)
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
                entity.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
                // acon is the only nullable column here; each string in this method is marked
                // IsRequired and so stored as NOT NULL.
                entity.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // Three independent non-unique indexes cover the string columns acnh, acno and
                // acnk; a filter on two of them together is not served by a composite index.
                entity.HasIndex(StringTable.acnh());
                entity.HasIndex(StringTable.acno());
                entity.HasIndex(StringTable.acnk());
                entity.ToTable(StringTable.adnf());
            }

            /// <summary>
            /// Maps a Guid-keyed table made up mainly of long columns, plus three non-nullable
            /// Guids, two DateTimes and one bool; it declares no indexes, so lookups other than by
            /// key have none to use.
            /// </summary>
            internal void ConfigureLongCountersTable(EntityTypeBuilder entity)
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
                // agit is declared after agfo, but column order in the model does not change how
                // the key or table mapping below behave.
                entity.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adng());
            }

            /// <summary>
            /// Maps a Guid-keyed table that adds a DateOnly column, two bools, two ints, three
            /// longs, a required string and a nullable Guid, with no indexes.
            /// </summary>
            internal void ConfigureDateOnlyTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly is stored with the adsz type used for DateTime and Guid columns.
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
                // adql is declared as Guid?, so rows may leave it null while every other
                // non-string column must hold a value.
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnh());
            }

            /// <summary>
            /// Maps a small Guid-keyed table with two bools, one required string acnk, a long and
            /// two DateTimes.
            /// </summary>
            internal void ConfigureSimpleAuditTable(EntityTypeBuilder entity)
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
            /// Same shape as the previous table with two more required strings, acsg and acst, and
            /// an int acsn; no indexes are declared.
            /// </summary>
            internal void ConfigureStatusTable(EntityTypeBuilder entity)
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
            /// Maps a Guid-keyed table with three bool columns, two required strings, a long and
            /// two DateTimes.
            /// </summary>
            internal void ConfigureFlaggedTable(EntityTypeBuilder entity)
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
                // The acnn value also names an int column in ConfigureLargeRequiredFieldsTable, so
                // changing what acnn returns renames both that column and this table.
                entity.ToTable(StringTable.acnn());
            }

            /// <summary>
            /// Maps a Guid-keyed table carrying a DateOnly, two nullable Guids, two bools, an int,
            /// a required string and two non-nullable Guids, with indexes on adpz and acvd.
            /// </summary>
            internal void ConfigureNullableGuidIndexedTable(EntityTypeBuilder entity)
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
                // adqb is non-nullable here but declared as Guid? in ConfigureCompositeIndexTable,
                // so the same name does not carry the same nullability across tables.
                entity.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());
                // The index on the nullable adpz column is non-unique, so any number of rows may
                // share a value, including null.
                entity.HasIndex(StringTable.adpz());
                entity.HasIndex(StringTable.acvd());
                entity.ToTable(StringTable.adta());
            }

            /// <summary>
            /// Maps a Guid-keyed table whose two indexes each span two columns, together with
            /// nullable Guids agjb, agjc and adqb.
            /// </summary>
            internal void ConfigureCompositeIndexTable(EntityTypeBuilder entity)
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
                // Column order inside a composite index matters: this index is sorted by acrz
                // first, so it serves filters on acrz or on acrz with acvd, but a filter on acvd
                // alone cannot seek through it.
                entity.HasIndex(StringTable.acrz(), StringTable.acvd());
                // Here acvd is the leading column, so filters on acvd alone, or on acvd with adpj,
                // can use this index; together the two indexes cover acvd both as a first and as a
                // second column.
                entity.HasIndex(StringTable.acvd(), StringTable.adpj());
                // Table name comes from adnk; as in the other methods, the mapping is set only
                // after every column, key and index is declared.
                entity.ToTable(StringTable.adnk());
            }
        }
    }
}
