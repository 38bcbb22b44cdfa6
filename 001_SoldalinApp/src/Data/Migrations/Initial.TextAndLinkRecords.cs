/*
 * Declares the column layout of twelve tables for the Initial migration's model. Each method
 * receives an untyped EntityTypeBuilder and registers properties by name, each with a CLR type and
 * a column type. It then marks non-nullable strings as required, sets the primary key, adds any
 * indexes and names the table. Every name comes from a Schema.StringTable accessor, so a column
 * shared by several tables is one accessor reused, and changing that accessor changes the column
 * in each table. Within each method, properties are registered before HasKey, HasIndex and ToTable
 * refer to them by the same names. The CA1861 analyzer warning is switched off for the whole file.
 */
#pragma warning disable CA1861

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class Initial : Migration
{
    private sealed partial class TableDefinitions
    {
        /// <summary>
        /// Besides the key and the columns shared by most tables here (acyt, admk, agfn, agfo),
        /// this table holds a required DateOnly acxy, two more bools, two ints, two more longs, a
        /// required string acuy and a nullable Guid adql.
        /// </summary>
        internal void ConfigureDateOnlyAndCounters(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	// The Guid key is marked ValueGeneratedOnAdd, so EF Core produces its value when a row is
	// added instead of expecting the caller to set it. The same pattern holds in every method:
	// Guid, DateTime, DateOnly and string columns, nullable or not, take the adsz column type,
	// while bool, int and long take adtj.
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.agiu()).HasColumnType(Schema.StringTable.adtj());
	a.Property<int>(Schema.StringTable.agiv()).HasColumnType(Schema.StringTable.adtj());
	a.Property<int>(Schema.StringTable.agiw()).HasColumnType(Schema.StringTable.adtj());
	// With nullable reference types disabled, a string property would be treated as optional.
	// IsRequired makes the column non-null, so saving a row with null here fails.
	a.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agix()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agiy()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
	// Guid? maps to a nullable column, whereas the non-nullable value types above become required
	// columns without any IsRequired call.
	a.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());

	// Single-column primary key on the generated Guid; every table here except the composite-key
	// link is keyed on acsb this way.
	a.HasKey(Schema.StringTable.acsb());

	// This table-name accessor is used by no other method in this class, and the same holds for
	// each method's ToTable call.
	a.ToTable(Schema.StringTable.adnh());
        }
        /// <summary>
        /// Smallest of the single-key tables: two bools and one required string alongside the
        /// shared columns.
        /// </summary>
        internal void ConfigureFlaggedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adni());
        }
        /// <summary>
        /// Three required strings and an int column acsn alongside two bools; no index is declared,
        /// so none of these columns gets one from this builder.
        /// </summary>
        internal void ConfigureTextualRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.acsg()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.acst()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<int>(Schema.StringTable.acsn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adnj());
        }
        /// <summary>
        /// Three bool columns and two required strings; acnk is also a required string in the
        /// flagged and textual tables above.
        /// </summary>
        internal void ConfigureFlagsAndTextRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.agiz()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.agfm()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agja()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.acnn());
        }
        /// <summary>
        /// Holds a required Guid acrz and two optional Guids, and is the first table here with a
        /// secondary index.
        /// </summary>
        internal void ConfigureIndexedLinkRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	// Both this and the next column are nullable, so a row may omit them; among the Guid
	// references, acrz is the only mandatory one.
	a.Property<Guid?>(Schema.StringTable.agjb()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid?>(Schema.StringTable.agjc()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.acvd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid?>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	// Non-unique composite index led by acrz. A lookup on acrz alone, or on acrz plus acvd, can
	// seek it, but one on acvd alone cannot use it as a leading seek. Duplicate (acrz, acvd) pairs
	// are allowed because IsUnique is not called.
	a.HasIndex(Schema.StringTable.acrz(), Schema.StringTable.acvd());

	a.ToTable(Schema.StringTable.adnk());
        }
        /// <summary>
        /// Widest table here with 25 properties: seven required strings, two nullable and one
        /// required DateOnly, three nullable Guids and one required Guid, five longs, one int and
        /// two bools.
        /// </summary>
        internal void ConfigureWideRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agjd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly?>(Schema.StringTable.agje()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.acvb()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agjf()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.aght()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid?>(Schema.StringTable.adpb()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	// Unlike every other table here that declares acrz, this one makes it Guid?, so rows may leave
	// it null.
	a.Property<Guid?>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agjg()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agjh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly?>(Schema.StringTable.agji()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly>(Schema.StringTable.agjj()).HasColumnType(Schema.StringTable.adsz());
	// The same acvd and adpj pair as the indexed link table, but no index is declared on them in
	// this table.
	a.Property<string>(Schema.StringTable.acvd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid?>(Schema.StringTable.agjk()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agjl()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agjm()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.agjn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adnm());
        }
        /// <summary>
        /// Two non-null Guid columns (acrz, agjo) and three long columns; no index is declared.
        /// </summary>
        internal void ConfigureReferenceRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.agjo()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.aghx()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adnl());
        }
        /// <summary>
        /// Only table here with an index on a string column, a non-unique index on actw.
        /// </summary>
        internal void ConfigureIndexedTextRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.actw()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
	// aghz is a required string here but a long in the composite-key and indexed document tables,
	// so one accessor names columns of different types in different tables.
	a.Property<string>(Schema.StringTable.aghz()).IsRequired().HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.HasIndex(Schema.StringTable.actw());

	a.ToTable(Schema.StringTable.adnn());
        }
        /// <summary>
        /// Only table without a generated surrogate key: a row is identified by the pair of
        /// non-null Guids acrz and adqb and carries three long columns.
        /// </summary>
        internal void ConfigureCompositeKeyLink(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agjp()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.aghz()).HasColumnType(Schema.StringTable.adtj());

	// Composite primary key with acrz as the leading column. A second row with the same (acrz,
	// adqb) pair is rejected, while either Guid may repeat with a different partner; for example
	// (A, B) and (A, C) can coexist, but a second (A, B) cannot.
	a.HasKey(Schema.StringTable.acrz(), Schema.StringTable.adqb());

	a.ToTable(Schema.StringTable.adno());
        }
        /// <summary>
        /// Shares the DateOnly acxy, the required string acuy and the nullable adql with the first
        /// table, and adds a required string agfy, a bool agjq and a non-null Guid adqb; no index
        /// is declared.
        /// </summary>
        internal void ConfigureDatedRecord2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.agjq()).HasColumnType(Schema.StringTable.adtj());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adnq());
        }
        /// <summary>
        /// Two non-null Guids (agjr, acrz) and three long columns around the shared set.
        /// </summary>
        internal void ConfigureCountedRecord2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid>(Schema.StringTable.agjr()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agjs()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agjt()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	a.ToTable(Schema.StringTable.adnp());
        }
        /// <summary>
        /// Most heavily indexed table: three non-unique indexes over its Guid and date columns.
        /// </summary>
        internal void ConfigureIndexedDocumentRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
	a.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.aghs()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
	a.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid?>(Schema.StringTable.adpz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<Guid?>(Schema.StringTable.agju()).HasColumnType(Schema.StringTable.adsz());
	a.Property<DateOnly?>(Schema.StringTable.aghu()).HasColumnType(Schema.StringTable.adsz());
	a.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
	a.Property<int>(Schema.StringTable.acoz()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.aghv()).HasColumnType(Schema.StringTable.adtj());
	a.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
	a.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
	a.Property<long>(Schema.StringTable.aghz()).HasColumnType(Schema.StringTable.adtj());
	a.Property<Guid>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());

	a.HasKey(Schema.StringTable.acsb());

	// Index on the nullable Guid adpz; rows where it is null are still stored and indexed.
	a.HasIndex(Schema.StringTable.adpz());

	// The separate index on adqb serves lookups by adqb alone, which the composite index below
	// cannot seek because adqb is not its leading column.
	a.HasIndex(Schema.StringTable.adqb());

	// Three-column index ordered acrz, adqb, acxy. A query with acrz = X and adqb = Y can seek
	// straight to those rows and read them in acxy order. A query filtering on acxy alone gets no
	// seek from it.
	a.HasIndex(Schema.StringTable.acrz(), Schema.StringTable.adqb(), Schema.StringTable.acxy());

	// Table-name accessor for the last table; like the others, it differs from every other
	// method's ToTable accessor.
	a.ToTable(Schema.StringTable.adoh());
        }
    }
}
