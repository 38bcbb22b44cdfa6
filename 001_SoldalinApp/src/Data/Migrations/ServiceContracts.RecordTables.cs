/*
 * Describes the shape of ten database tables for Entity Framework Core. Each method receives the
 * non-generic builder of one entity type and declares its columns by name, giving each a CLR type,
 * a nullability and a store column type, then sets its primary key, any indexes and its table
 * name. Column names, table names and column type strings all come from calls on
 * Schema.ColumnTypeMap, so a column name used here has to match what those calls return. Within
 * each method the columns are declared before HasKey, HasIndex and ToTable refer to them by name.
 * The methods share no state and do not call one another.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Declares nineteen columns for the table named by adun(). Like every method here, it
            /// begins with the Guid key acsb() and includes acyt(), admk(), agfn() and agfo().
            /// Those five columns have the same CLR types in all ten tables, so keeping the tables
            /// alike means changing every method together.
            /// </summary>
            internal void ConfigureBaseRecordTable(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd marks the key as produced when a row is inserted, so a
                // caller that adds a row need not assign it.
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The store type follows the CLR type throughout this file: long, int and bool
                // columns get adtj(), while Guid, DateTime, DateOnly and string columns get
                // adsz(). A new column of one of these types keeps that pairing by using the
                // matching call.
                builder.Property<long>(Schema.ColumnTypeMap.agmt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Under #nullable disable a string property carries no nullability of its own, so
                // only IsRequired makes this column non-nullable. An empty string still satisfies
                // the constraint.
                builder.Property<string>(Schema.ColumnTypeMap.agmu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agmv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agmw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The Guid? type is what lets agmx() hold null; it is the only nullable column in
                // this table.
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.agmx()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agmy()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adpb() is a plain Guid and so required here, while the profile table declares
                // adpb() as Guid?. A column name shared between tables does not share its
                // nullability.
                builder.Property<System.Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid>(Schema.ColumnTypeMap.agmz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agna()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // DateOnly columns such as agnb() hold a date with no time part, unlike the
                // DateTime columns acyt() and agfo().
                builder.Property<DateOnly>(Schema.ColumnTypeMap.agnb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.agnc()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The key refers to acsb() by name, so the string must match the Property call
                // above exactly for the generated Guid to become the primary key.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Each of the ten methods takes its table name from a different call on
                // Schema.ColumnTypeMap.
                builder.ToTable(Schema.ColumnTypeMap.adun());
            }

            /// <summary>
            /// Seven columns: the five shared ones plus bool acru() and required string acnk(). The
            /// pair acru() and acnk() also appears in the status table, and acnk() alone in the
            /// boolean-flag and extended tables.
            /// </summary>
            internal void ConfigureFlaggedRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // A bool column is non-nullable by its CLR type, so every row holds true or false;
                // no default value is configured here.
                builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adni());
            }

            /// <summary>
            /// Ten columns: it has acru() and acnk() like the flagged table, and adds the required
            /// strings acsg() and acst() and an int acsn().
            /// </summary>
            internal void ConfigureStatusRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acsg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acst()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // int and long both map to adtj(), but the CLR type still decides the width of the
                // property. A value above 2,147,483,647 fits only in the long columns such as
                // agfn().
                builder.Property<int>(Schema.ColumnTypeMap.acsn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adnj());
            }

            /// <summary>
            /// Nine columns, three of them bool (agiz(), admk() and agfm()), with both strings,
            /// acnk() and agja(), required.
            /// </summary>
            internal void ConfigureBooleanFlagTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.agiz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.agfm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agja()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.acnn());
            }

            /// <summary>
            /// Fifteen columns. The Guid? acpb() is the only one that may be null; every other
            /// column is a non-nullable value type or a required string.
            /// </summary>
            internal void ConfigureExtendedRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.aglw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acox() is also a bool column in the counter table.
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aglx()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agly()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aglz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.agma()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.agmb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // agkr() is the second DateOnly column of this table after aglw(); both are
                // required because DateOnly is not declared nullable.
                builder.Property<DateOnly>(Schema.ColumnTypeMap.agkr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.aduh());
            }

            /// <summary>
            /// Thirteen columns, with two separate single-column indexes. This table and the
            /// composite-index table are the only ones that declare indexes. The Guids adpz() and
            /// agju() may be null, while acrz() and adqb() are required.
            /// </summary>
            internal void ConfigureIndexedContractTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.agkp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acoz() is an int here and in the counter table.
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adqb() is a required Guid here but Guid? in the composite-index table, so code
                // writing this name to both tables must allow null in only one of them.
                builder.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // A single name gives a one-column index. Without IsUnique the index is
                // non-unique, so rows may repeat an adpz() value and, because the column is Guid?,
                // may leave it null.
                builder.HasIndex(Schema.ColumnTypeMap.adpz());
                // This index is separate from the one on adpz(). A filter on both adpz() and
                // acvd() is not served by a combined index in this configuration.
                builder.HasIndex(Schema.ColumnTypeMap.acvd());
                builder.ToTable(Schema.ColumnTypeMap.adta());
            }

            /// <summary>
            /// Twelve columns with two composite indexes. acrz() is a required Guid, while agjb(),
            /// agjc() and adqb() are Guid? and may be null.
            /// </summary>
            internal void ConfigureCompositeIndexTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.agjb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.agjc()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adtt() is the only string besides acvd() in this table, and both are required.
                builder.Property<string>(Schema.ColumnTypeMap.adtt()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // A composite index with acrz() first and acvd() second. Column order is part of
                // the definition, so swapping the arguments defines a different index. Without
                // IsUnique, duplicate (acrz, acvd) pairs are accepted.
                builder.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());
                // acvd() leads this index and is second in the one above. Within this index, rows
                // with the same acvd() are ordered by the int adpj(): for example, ("A", 2) and
                // ("A", 1) sit as ("A", 1) then ("A", 2).
                builder.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());
                builder.ToTable(Schema.ColumnTypeMap.adnk());
            }

            /// <summary>
            /// Fifteen columns and no nullable one. It has two int columns (agnt() and acoz()),
            /// three long columns (agnu(), agnv() and agfn()) and three required strings (acuy(),
            /// acvl() and acuq()).
            /// </summary>
            internal void ConfigureCounterRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.agnt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agnu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agnv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // acva() is a required Guid here and in the profile table.
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.agnw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adva());
            }

            /// <summary>
            /// The widest table, with twenty-nine columns and no index. Five columns may be null:
            /// agje() and agji() as DateOnly?, and adpb(), acrz() and agjk() as Guid?. Nine strings
            /// are required.
            /// </summary>
            internal void ConfigureProfileTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // agje() is DateOnly? and may be null, while agjj() further down is a plain
                // DateOnly and always needs a date.
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz() is Guid? here but a required Guid in the indexed-contract,
                // composite-index and event-log tables.
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acvd() is a required string here as well, but unlike in the indexed-contract and
                // composite-index tables, no index is declared on it for this table.
                builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // adpj() is an int here as in the composite-index table, where it is the second
                // column of the index led by acvd().
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<System.Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adnm());
            }

            /// <summary>
            /// Nine columns, all required: the Guids acsb(), acrz() and agjo(), the longs aghv(),
            /// agfn() and aghx(), plus the shared DateTime and bool columns.
            /// </summary>
            internal void ConfigureEventLogTable(EntityTypeBuilder builder)
            {
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz() is a required Guid here, as in the indexed-contract and composite-index
                // tables, but no index on it is declared for this table.
                builder.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<System.Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adnl());
            }
        }
    }
}
