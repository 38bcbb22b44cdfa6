#pragma warning disable CS0219, CS0612, CS1591, CS9113

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class UserMustChangePassword : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures a table whose three secondary indexes, on acnh, acno and acnk, are all
            /// single-column indexes over required string columns. None is declared unique, so rows
            /// may repeat a value in any of them.
            /// </summary>
            internal void ConfigureTableWithThreeIndexes(EntityTypeBuilder builder)
            {
                // acsb is the generated key column of every table in this file. Every Guid, string
                // and date column is stored with adsz, and every bool, int and long column with
                // adtj.
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // IsRequired() with no argument is the same as IsRequired(true). The column is
                // created NOT NULL, and inserting a row that leaves it null fails at the database.
                builder.Property<string>(Schema.ColumnTypeMap.acnv())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acol())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.acoq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // acyt, admk, agfn and agfo are declared in every table of this file with the same
                // CLR and storage types. A change to any of them has to be repeated in each
                // method.
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.acog())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.adao())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acoc())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // These bools are stored with adtj, the same storage type as the int and long
                // columns. Raw SQL must therefore compare them the way it compares those columns.
                builder.Property<bool>(Schema.ColumnTypeMap.acox())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.acoj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.agfm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acno())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnz())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.acnm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acnr())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnx())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acon is the only nullable column in this table. Under SQL comparison rules, rows
                // with NULL here match no equality filter on it.
                builder.Property<Guid?>(Schema.ColumnTypeMap.acon())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnt())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acoe())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.acnn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.acos())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                // These are three separate indexes. A filter that combines two of these columns
                // has no index keyed on both, so only one of them can drive a seek.
                builder.HasIndex(Schema.ColumnTypeMap.acnh());

                builder.HasIndex(Schema.ColumnTypeMap.acno());

                builder.HasIndex(Schema.ColumnTypeMap.acnk());

                builder.ToTable(Schema.ColumnTypeMap.adnf());
            }

            /// <summary>
            /// Configures a table made up mostly of long columns, with no secondary index. Any
            /// lookup other than by acsb, including by the Guid columns agik and agis, scans the
            /// table.
            /// </summary>
            internal void ConfigureCounterColumnsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agih())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agii())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agij())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid>(Schema.ColumnTypeMap.agik())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agil())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agim())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agin())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agio())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agip())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agiq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agir())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<Guid>(Schema.ColumnTypeMap.agis())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agit())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.adng());
            }

            /// <summary>
            /// Configures a table with a non-nullable DateOnly acxy and no secondary index. adql is
            /// its only nullable column.
            /// </summary>
            internal void ConfigureDateOnlyFlagsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The nullable-Guids table declares acxy the same way and does not index it
                // either, so date filters on acxy scan in both tables.
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.agiu())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<int>(Schema.ColumnTypeMap.agiv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<int>(Schema.ColumnTypeMap.agiw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agix())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agiy())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.adnh());
            }

            /// <summary>
            /// Configures a table holding the key, the four columns every table here shares, acru
            /// and a required acnk. It has no secondary index.
            /// </summary>
            internal void ConfigureSeveralColumnsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.acru())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // acnk is a required string in four tables of this file, but only the three-index
                // table has an index on it.
                builder.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.adni());
            }

            /// <summary>
            /// Configures a table with three required string columns and no secondary index.
            /// </summary>
            internal void ConfigureStringColumnsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acsg())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.acru())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acst())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.acsn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.adnj());
            }

            /// <summary>
            /// Configures a table with three bool columns and two required strings, without a
            /// secondary index.
            /// </summary>
            internal void ConfigureFlagsAndStringsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.agiz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.agfm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.agja())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.acnn());
            }

            /// <summary>
            /// Configures a table indexed on the nullable adpz and the required string acvd. Rows
            /// whose adpz is NULL stay in the table but match no equality lookup on it.
            /// </summary>
            internal void ConfigureNullableGuidsTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.adpz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.agju())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.agkp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // acrz is a non-nullable Guid here and in the second composite-index table, but
                // Guid? in the wide table. Code that uses the name across tables must not assume
                // one nullability.
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adqb is non-nullable here but declared Guid? in the second composite-index
                // table.
                builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.HasIndex(Schema.ColumnTypeMap.adpz());

                builder.HasIndex(Schema.ColumnTypeMap.acvd());

                builder.ToTable(Schema.ColumnTypeMap.adta());
            }

            /// <summary>
            /// Configures a table with two composite indexes that share acvd. The Guid? pair agjb
            /// and agjc has no index.
            /// </summary>
            internal void ConfigureCompositeIndexTable2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.agjb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.agjc())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                // acrz leads this index and acvd is its second key. A filter on acvd alone cannot
                // seek here, but it can through the next index.
                builder.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());

                // acvd leads here, with adpj second. A filter on adpj alone is served by neither
                // index, and swapping the column order in either call changes which queries can
                // seek.
                builder.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());

                builder.ToTable(Schema.ColumnTypeMap.adnk());
            }

            /// <summary>
            /// Configures a 25-column table with no secondary index, so every lookup other than by
            /// acsb scans the table.
            /// </summary>
            internal void ConfigureWideTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.agjd())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // agje and agji are nullable DateOnly columns and agjj is non-nullable. Rows with
                // NULL drop out of range comparisons on the nullable pair.
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.agje())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acvb())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.agjf())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.aght())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<Guid?>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<Guid?>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agjg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<string>(Schema.ColumnTypeMap.agjh())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateOnly?>(Schema.ColumnTypeMap.agji())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<DateOnly>(Schema.ColumnTypeMap.agjj())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acvd is required and indexed in two other tables of this file, but here it has
                // no index.
                builder.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<Guid?>(Schema.ColumnTypeMap.agjk())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.Property<long>(Schema.ColumnTypeMap.agjl())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<long>(Schema.ColumnTypeMap.agjm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<bool>(Schema.ColumnTypeMap.agjn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());

                builder.ToTable(Schema.ColumnTypeMap.adnm());
            }
        }
    }
}
