/*
 * Describes ten database tables to Entity Framework Core for the KitchenTickets migration, one
 * method per table on a private nested class that only the enclosing migration can reach. Each
 * method takes an untyped EntityTypeBuilder, declares columns by name and CLR type, sets a primary
 * key and maps the entity to a table. Column names, column types and table names all come from
 * StringTable methods rather than literals, so one changed string can alter several tables at
 * once. The methods share no state and need no order among themselves, but each declares its
 * properties before the key and indexes that name them. Every table has a Guid key under acsb that
 * gets a value on add, plus acyt (DateTime), admk (bool), agfn (long) and agfo (DateTime) columns
 * of the same types.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;


#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class KitchenTickets : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps an 11-column table: two Guids including the key, three bools, two DateTimes,
            /// two longs and two required strings. It is internal on a private class, so only code
            /// inside the KitchenTickets migration can call it.
            /// </summary>
            internal void ConfigureTable01(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd makes EF Core supply the key when an entity is added without
                // one; without it, the calling code would have to assign every key itself.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // Throughout all ten methods, bool, int and long properties use the adtj column
                // type, while Guid, Guid?, DateTime, DateOnly and string use adsz, so editing
                // either string changes the storage of every matching column.
                entity.Property<bool>(StringTable.adup()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                // With #nullable disable, a string property would be optional by convention, so
                // IsRequired is what makes this column NOT NULL; dropping it lets nulls through.
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key names acsb, which was declared above with its Guid type, so HasKey binds
                // to that configured column rather than introducing a new one.
                entity.HasKey(StringTable.acsb());
                // The table name is resolved at model-building time from StringTable, like the
                // column names.
                entity.ToTable(StringTable.adtx());
            }

            /// <summary>
            /// Maps 11 columns and reuses the acrz Guid column name from the first table; no
            /// relationship or foreign key is declared here, so the two tables are linked only if
            /// code elsewhere joins them.
            /// </summary>
            internal void ConfigureTable02(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                // The one int column in this table; the other numeric columns (aghv, agfn, aduq)
                // are long.
                entity.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aduq()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adtw());
            }

            /// <summary>
            /// Maps the widest table, 27 columns, and is the only method here that adds secondary
            /// indexes. Thirteen of its columns are required strings.
            /// </summary>
            internal void ConfigureTable03(EntityTypeBuilder entity)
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
                // Every string in this method is IsRequired and the other value types cannot hold
                // null, which leaves this Guid? as the table's one optional column.
                entity.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // HasIndex without IsUnique yields a non-unique index, so duplicate acnh values
                // are allowed; each of the three indexes covers a single column rather than
                // forming a composite.
                entity.HasIndex(StringTable.acnh());
                entity.HasIndex(StringTable.acno());
                // acnk also appears as a required string in five other tables, but only this table
                // indexes it.
                entity.HasIndex(StringTable.acnk());
                // Table name for the 27-column entity.
                entity.ToTable(StringTable.adnf());
            }

            /// <summary>
            /// Maps 18 columns with no strings at all: twelve longs, three Guids, two DateTimes and
            /// one bool. Because every property is a non-nullable value type, each column is
            /// required without any IsRequired call.
            /// </summary>
            internal void ConfigureTable04(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // agik and agis (below) are plain Guid columns with no key or index on them here,
                // so lookups by them are not covered by this configuration.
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
                entity.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acsb());
                // Table name for the long-heavy entity.
                entity.ToTable(StringTable.adng());
            }

            /// <summary>
            /// Maps 13 columns, including a DateOnly column, two ints, three longs and one optional
            /// Guid.
            /// </summary>
            internal void ConfigureTable05(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly shares the adsz column type with the DateTime and Guid columns rather
                // than having a type of its own.
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
                // acuy is also a required string in the next table, so a change to it affects
                // both.
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // Guid? makes adql the only nullable column here; the required-ness of the others
                // follows from their non-nullable types or from IsRequired.
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnh());
            }

            /// <summary>
            /// Maps 19 columns: three Guids plus an optional one, two DateOnly values, five
            /// required strings, five longs, two DateTimes and a bool.
            /// </summary>
            internal void ConfigureTable06(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agmt()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agmu()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agmv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agmw()).IsRequired().HasColumnType(StringTable.adsz());
                // Nullable, unlike the adpb and agmz Guids declared below, which must always hold
                // a value.
                entity.Property<Guid?>(StringTable.agmx()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agmy()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.agmz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agna()).HasColumnType(StringTable.adtj());
                // A second DateOnly column alongside acxy; both use adsz.
                entity.Property<DateOnly>(StringTable.agnb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agnc()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // Table name for the 19-column entity.
                entity.ToTable(StringTable.adun());
            }

            /// <summary>
            /// Maps the smallest table, 7 columns: the key, the four columns every table shares, an
            /// acru bool and a required acnk string.
            /// </summary>
            internal void ConfigureTable07(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // acru is declared with the same bool type in the next table as well.
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adni());
            }

            /// <summary>
            /// Maps 10 columns; it repeats the previous table's columns and adds required acsg and
            /// acst strings and an int acsn.
            /// </summary>
            internal void ConfigureTable08(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // int rather than long, so values are limited to the Int32 range (up to
                // 2,147,483,647) on the CLR side.
                entity.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnj());
            }

            /// <summary>
            /// Maps 9 columns: the shared set, two more bools (agiz, agfm) and two required strings
            /// (acnk, agja).
            /// </summary>
            internal void ConfigureTable09(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.agiz()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // agfm is also a bool column in the third table.
                entity.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agja()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // The table name comes from acnn, the same StringTable method that names the int
                // column acnn in the third table, so both resolve to one string.
                entity.ToTable(StringTable.acnn());
            }

            /// <summary>
            /// Maps 15 columns, including two DateOnly columns, an int, three longs and an optional
            /// Guid declared right after the key.
            /// </summary>
            internal void ConfigureTable10(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // Guid? lets acpb stay null; it is the only optional column in this table.
                entity.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.aglw()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.aglx()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agly()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aglz()).HasColumnType(StringTable.adtj());
                // The single int column here, next to the longs agly, aglz and agfn.
                entity.Property<int>(StringTable.agma()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agmb()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // Second DateOnly column, stored with the adsz type like aglw.
                entity.Property<DateOnly>(StringTable.agkr()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // Table name for the last entity; as in every method, ToTable runs after the key
                // is set.
                entity.ToTable(StringTable.aduh());
            }
        }
    }
}
