/*
 * Configures, through EF Core's EntityTypeBuilder, the columns, primary keys, indexes and table
 * names of a set of tables for the TicketDeviceLock migration. Every column name, table name and
 * store type comes from Schema.ColumnTypeMap. Each method takes one entity builder and declares
 * its properties with a CLR type and a store type, then sets the key, any indexes and the table
 * name. The methods share no state and none calls another. Store types follow one pattern
 * throughout: Guid, string, DateTime and DateOnly values, nullable or not, use adsz, while long,
 * int and bool use adtj.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    public partial class TicketDeviceLock : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the table named by adom, keyed by acsb, with one index on adoy.
            /// Nullability comes from the type argument. adou and aggf are Guid? and accept null,
            /// while adoy is a plain Guid and must always hold a value. The one string, agfy, is
            /// made non-null by IsRequired(true). Like every acsb-keyed table here, it also carries
            /// the acyt and agfo DateTime columns, the admk bool and the agfn long.
            /// </summary>
            internal void ConfigureIndexedRecordTable(EntityTypeBuilder entity)
            {
                // Marks the Guid key as generated on add, so an inserted entity need not carry its
                // own key value. The same declaration opens every method here that keys on acsb.
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.aggf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // HasKey names the acsb property declared above, so the primary key is that single
                // Guid column.
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // HasIndex with one property name gives a single-column index, which is non-unique
                // because IsUnique is not called. IndexedLogTable also indexes an adoy column, but
                // each index belongs to its own table.
                entity.HasIndex(Schema.ColumnTypeMap.adoy());
                // Sets the table name from adom. The property and key declarations above do not
                // depend on it.
                entity.ToTable(Schema.ColumnTypeMap.adom());
            }

            /// <summary>
            /// Configures the admr table. It has three bools (acox, admk, actj), two required
            /// strings (acnh, acnk) and no Guid column besides the key. Only the primary key is
            /// indexed.
            /// </summary>
            internal void ConfigureFlagRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acox also appears as a bool in the status and large tables, each time stored
                // with adtj.
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.actj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admr());
            }

            /// <summary>
            /// Configures the adms table. acpb is its only nullable column, because it is declared
            /// as Guid?. The four strings actu, actw, acty and acuf are all required, so an insert
            /// with any of them null is rejected. The table also holds two ints, acua and acrm, and
            /// three bools, admk, acuh and acuj.
            /// </summary>
            internal void ConfigureDeviceRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.actu()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.acua()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.acuh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // actw is an ordinary required column here, while ConfigureKeyValueTable uses a
                // property of the same name as its primary key.
                entity.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acty()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acuf()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acuj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adms());
            }

            /// <summary>
            /// Configures the admt table with one DateOnly column, acxy, alongside the shared
            /// DateTime columns. Both kinds use the adsz store type, so they differ only in the CLR
            /// type EF Core maps them to. acxz is a long and acxw a required string.
            /// </summary>
            internal void ConfigureDateOnlyRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acxy is non-null here, but ConfigureAssignmentTable declares a column of the
                // same name as DateOnly?, so the two tables differ in whether it may be empty.
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.acxz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acxw()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admt());
            }

            /// <summary>
            /// Configures the admu table with three Guid columns besides the key. aggg and adqo are
            /// plain Guid and must be set, while adql is Guid? and may be null. None of them is
            /// indexed, so only lookups by acsb use an index. The table also stores agfw as a long
            /// and acxy as a non-null DateOnly.
            /// </summary>
            internal void ConfigureGuidRefRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.aggg()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adql is declared after agfo, unlike the other methods where agfo comes last.
                // Property order in the builder does not change which columns exist or their
                // types.
                entity.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admu());
            }

            /// <summary>
            /// Configures the admv table. It has two bools (acox, admk), one required string (acnk)
            /// and an int, acyf, in addition to the key and the shared DateTime and long columns.
            /// </summary>
            internal void ConfigureStatusRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.acyf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admv());
            }

            /// <summary>
            /// Configures the admw table, the only one here not keyed by acsb. Its key is the
            /// string actw with no ValueGeneratedOnAdd, so each row's key must come from the
            /// caller. Its only other column is aggh, a long.
            /// </summary>
            internal void ConfigureKeyValueTable(EntityTypeBuilder entity)
            {
                // IsRequired is not called, but HasKey below makes actw the primary key, and EF
                // Core treats key properties as non-nullable, so the column still ends up
                // non-null.
                entity.Property<string>(Schema.ColumnTypeMap.actw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.aggh()).HasColumnType(Schema.ColumnTypeMap.adtj());

                entity.HasKey(Schema.ColumnTypeMap.actw());
                entity.ToTable(Schema.ColumnTypeMap.admw());
            }

            /// <summary>
            /// Configures the admx table with eighteen properties. Six are required strings: acvs,
            /// acnh, acvq, acnk, acnz and acvt. Six are longs: acvv, acwd, acvz, acwb, acvx and
            /// agfn. acwf is its one nullable column, a DateOnly?, so a row may omit that date
            /// while every other column must be filled.
            /// </summary>
            internal void ConfigureLargeRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acvs()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acvv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.acwf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acwd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.acvz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.acwb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acvq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.acvx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acvt()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admx());
            }

            /// <summary>
            /// Configures the admy table with two non-null DateOnly columns, acvh and acvf, and one
            /// nullable DateOnly?, aggj. For example, a row can set acvh and acvf and leave aggj
            /// null, but leaving acvh unset is not possible because a DateOnly always holds a
            /// value. aggi is a bool and acuq a required string.
            /// </summary>
            internal void ConfigureScheduleTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.aggi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.aggj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admy());
            }

            /// <summary>
            /// Configures the admz table with sixteen properties. There are five longs (acxo, acxd,
            /// acxm, acxe, agfn), two ints (acxg, acxk), one DateOnly (acxb) and three required
            /// strings (acnh, acwz, acnk). It has no nullable column, so every insert must supply
            /// all of them.
            /// </summary>
            internal void ConfigureSequencedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acxo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.acxq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acwz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acxm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.acxe()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acxk is declared after agfo. Its position in the builder has no effect on its
                // type or nullability.
                entity.Property<int>(Schema.ColumnTypeMap.acxk()).HasColumnType(Schema.ColumnTypeMap.adtj());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admz());
            }

            /// <summary>
            /// Configures the adtn table, the widest here at twenty-two properties. Six are
            /// nullable: the DateOnly? columns acxy and agkt, the Guid? columns agkn, acrz and
            /// agkx, and the DateTime? column agkv. adpb and acva are plain Guids that must be set.
            /// The five strings acnv, agku, acno, acou and adsy are all required. No column besides
            /// the key is indexed.
            /// </summary>
            internal void ConfigureAssignmentTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.agkt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agku()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acno()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                // agkv is the only nullable DateTime in this code, stored with adsz like the
                // non-null acyt and agfo.
                entity.Property<DateTime?>(Schema.ColumnTypeMap.agkv()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.agkw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agkx()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adtn());
            }

            /// <summary>
            /// Configures the adoo table, which has two indexes. Two separate HasIndex calls
            /// produce two single-column indexes, one on adow (DateOnly) and one on adoy (Guid),
            /// rather than one index over the pair. Both indexed columns are non-null. aggk and
            /// aggl are ints and agfw is a long.
            /// </summary>
            internal void ConfigureIndexedLogTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.aggk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.aggl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // Each HasIndex call takes one property name. Passing both names to a single call
                // would instead build one composite index whose column order matters.
                entity.HasIndex(Schema.ColumnTypeMap.adow());
                entity.HasIndex(Schema.ColumnTypeMap.adoy());
                entity.ToTable(Schema.ColumnTypeMap.adoo());
            }
        }
    }
}
