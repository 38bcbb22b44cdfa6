/*
 * Describes nine database tables for the ChequeSayadId migration, using Entity Framework Core's
 * string-based model builder. Each method of the nested configurator receives one untyped
 * EntityTypeBuilder. It declares properties by CLR type under names returned from
 * Schema.ColumnTypeMap, sets a single-column Guid primary key, adds any indexes and maps the
 * entity to its table. Every method declares the same five shared columns (acsb, acyt, admk, agfn,
 * agfo) alongside its own. The methods share no state and never call one another, so they can run
 * in any order.
 */
namespace Soldalin.App.Data.Migrations;
using System;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

public partial class ChequeSayadId : Migration
{
    #pragma warning disable 1591, 612, 618
    private sealed partial class EntityTableConfigurator
    {
        /// <summary>
        /// Declares the widest column set in this file, and the only table here with three
        /// single-column indexes. Every string column is marked required, which leaves the nullable
        /// Guid at acon as the one optional non-key column.
        /// </summary>
        internal void ConfigureSayadRecord(EntityTypeBuilder entity)
        {
            // Every Guid, string, DateTime and DateOnly column in this file uses adsz() as its
            // column type, while every long, int and bool uses adtj(); a new column should follow
            // the same split. ValueGeneratedOnAdd lets EF Core supply a new Guid when an entity is
            // added without one, so callers need not assign the key.
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // IsRequired makes the string column non-nullable. Non-nullable value types such as
            // the long, int, bool and DateTime properties below are already required by their CLR
            // type, which is why they carry no IsRequired call.
            entity.Property<string>(Schema.ColumnTypeMap.acnv())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acol())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnh())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.acoq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.acog())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adao())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acoc())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // The four bool columns in this method (acox, acoj, admk, agfm) share the adtj()
            // column type with the long and int columns rather than having a type of their own.
            entity.Property<bool>(Schema.ColumnTypeMap.acox())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.acoj())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.agfm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acno())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnz())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acou())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acnm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acnr())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnx())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // Guid? makes this column nullable, so a row may leave it empty. Changing it to Guid
            // would make the column required and every row would then need a value.
            entity.Property<Guid?>(Schema.ColumnTypeMap.acon())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnt())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acoe())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acnn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.acos())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // The key names the same column as the Guid property declared first, so both calls
            // must resolve to the same string. The key is that one column alone; no composite key
            // is used anywhere in this file.
            entity.HasKey(Schema.ColumnTypeMap.acsb());

            // A plain HasIndex without IsUnique gives a non-unique index, so several rows may hold
            // the same acnh value.
            entity.HasIndex(Schema.ColumnTypeMap.acnh());

            entity.HasIndex(Schema.ColumnTypeMap.acno());

            // acnk is also a required string in the flag, status and attachment tables, but only
            // this table gets an index on it.
            entity.HasIndex(Schema.ColumnTypeMap.acnk());

            // Maps the entity to the table whose name adnf() returns; each of the nine methods
            // passes a different ColumnTypeMap accessor to ToTable.
            entity.ToTable(Schema.ColumnTypeMap.adnf());
        }

        /// <summary>
        /// Has no string columns and no secondary index. Apart from the key, every column is a
        /// long, Guid, DateTime or bool, and none is nullable, so every column must be filled on
        /// insert.
        /// </summary>
        internal void ConfigureSayadKeyOnly(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agih())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agii())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agij())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // Unlike the key, this Guid and the one at agis have no ValueGeneratedOnAdd, so EF
            // Core leaves them at whatever the entity carries; the code inserting rows must set
            // them.
            entity.Property<Guid>(Schema.ColumnTypeMap.agik())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agil())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agim())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agin())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agio())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agip())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agiq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agir())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agis())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agit())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            // No HasIndex call appears here, so lookups on any non-key column of this table rely
            // on the key or a full scan.
            entity.ToTable(Schema.ColumnTypeMap.adng());
        }

        /// <summary>
        /// Holds one DateOnly column, two bool and two int columns, one required string and a
        /// nullable Guid, with no secondary index.
        /// </summary>
        internal void ConfigureDateOnlyRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // DateOnly maps to the same adsz() type as DateTime, so the date-only value shares its
            // column type with the timestamp columns.
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.agiu())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.agiv())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.agiw())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agix())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agiy())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // The only nullable column in this table; a row may have no adql value, while every
            // other column must be set.
            entity.Property<Guid?>(Schema.ColumnTypeMap.adql())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            entity.ToTable(Schema.ColumnTypeMap.adnh());
        }

        /// <summary>
        /// The smallest table here, with seven columns: the shared five, the bool acru and the
        /// required string acnk.
        /// </summary>
        internal void ConfigureFlagRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // The same acru bool column appears in the status table, which repeats this table's
            // seven columns.
            entity.Property<bool>(Schema.ColumnTypeMap.acru())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            entity.ToTable(Schema.ColumnTypeMap.adni());
        }

        /// <summary>
        /// Carries every column of ConfigureFlagRecord and adds two required strings (acsg, acst)
        /// and an int (acsn). No index is declared, so unlike the Sayad record table the acnk
        /// column here is not indexed.
        /// </summary>
        internal void ConfigureStatusRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acsg())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.acru())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acst())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acsn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            entity.ToTable(Schema.ColumnTypeMap.adnj());
        }

        /// <summary>
        /// Combines three bool columns (agiz, admk, agfm) with two required strings (acnk, agja).
        /// The key is its only index.
        /// </summary>
        internal void ConfigureAttachmentRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // agiz appears only in this table; its bool column uses adtj() like the others.
            entity.Property<bool>(Schema.ColumnTypeMap.agiz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.agfm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agja())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            entity.ToTable(Schema.ColumnTypeMap.acnn());
        }

        /// <summary>
        /// Links to other rows through Guid columns, of which adpz and agju are nullable while acrz
        /// and adqb must always be set. It indexes one nullable Guid and one required string.
        /// </summary>
        internal void ConfigureReferenceRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // Nullable, and also indexed further down; rows with no adpz value still fit in the
            // non-unique index.
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agju())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.agkp())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acoz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // adqb is a required Guid here but a nullable Guid? in ConfigureCompositeIndexRecord,
            // so the same column name has different nullability in the two tables.
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            // Single-column, non-unique index on the nullable adpz Guid.
            entity.HasIndex(Schema.ColumnTypeMap.adpz());

            // Indexes the required string acvd, which also leads the second composite index of
            // ConfigureCompositeIndexRecord.
            entity.HasIndex(Schema.ColumnTypeMap.acvd());

            entity.ToTable(Schema.ColumnTypeMap.adta());
        }

        /// <summary>
        /// The only table here with multi-column indexes. Its two composite indexes both contain
        /// acvd but in different positions, so each serves a different kind of filter.
        /// </summary>
        internal void ConfigureCompositeIndexRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            // acrz is a required Guid here and in ConfigureReferenceRecord, but a nullable Guid?
            // in ConfigureScheduleRecord.
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // agjb and agjc are both optional Guid columns; neither is indexed.
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjc())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.adpj())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            entity.HasKey(Schema.ColumnTypeMap.acsb());

            // Column order matters: this index leads with acrz, so a filter on acrz alone, or on
            // acrz together with acvd, can use it. A filter on acvd alone cannot. For example, a
            // query for rows with a given acrz and acvd matches both index columns in order.
            entity.HasIndex(new string[] { Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd() });

            // This index leads with acvd, which covers lookups on acvd alone and on acvd with
            // adpj. Together with the index above, both acrz-first and acvd-first lookups have an
            // index to use.
            entity.HasIndex(new string[] { Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj() });

            // Both composite indexes are non-unique, so several rows may share the same pair of
            // values.
            entity.ToTable(Schema.ColumnTypeMap.adnk());
        }

        /// <summary>
        /// The broadest type mix in this file: required and optional DateOnly columns, nullable and
        /// required Guids, long and int counters, bool flags and several required strings. It has
        /// no index beyond the key.
        /// </summary>
        internal void ConfigureScheduleRecord(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // agje and agji are nullable DateOnly columns, while agjj below is a required
            // DateOnly, so only agjj must always be present.
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agje())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvb())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjf())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aght())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            // acrz is nullable here, unlike in the reference and composite-index tables, so a row
            // of this table may have no acrz value.
            entity.Property<Guid?>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjg())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acou())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // acva is a required Guid without ValueGeneratedOnAdd; the inserting code must assign
            // it.
            entity.Property<Guid>(Schema.ColumnTypeMap.acva())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjh())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agji())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.agjj())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            // acvd and adpj are the same pair that ConfigureCompositeIndexRecord indexes together,
            // but this table declares no index on them.
            entity.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.adpj())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            // agjk is an optional Guid; it is the last nullable column of this table and is not
            // indexed.
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjk())
                .HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjl())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agjm())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            // agjn is a bool column and, like every bool here, uses the adtj() column type.
            entity.Property<bool>(Schema.ColumnTypeMap.agjn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // The key is the Guid acsb column alone, the same as in every other method of this
            // class.
            entity.HasKey(Schema.ColumnTypeMap.acsb());

            // Maps the entity to the table named by adnm(), the last of the nine table names used
            // in this file.
            entity.ToTable(Schema.ColumnTypeMap.adnm());
        }
    }
}
