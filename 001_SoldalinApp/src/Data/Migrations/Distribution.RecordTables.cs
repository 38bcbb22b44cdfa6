/*
 * Declares, through EF Core's non-generic EntityTypeBuilder, the column layout of twelve entities
 * for the Distribution migration's model. Each internal method receives a builder for one entity.
 * It declares that entity's properties by name and CLR type, gives each a store type, sets the
 * primary key and any indexes, and finally maps the entity to a table. Column names, store type
 * names and table names all come from Schema.ColumnTypeMap calls, so the same call names the same
 * column wherever it recurs. The methods share no state and do not call one another, so their
 * relative order does not matter.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class Distribution : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Builds the widest entity of the set, with twenty-nine properties: a generated Guid key,
        /// many required strings, nullable and non-nullable DateOnly columns, several nullable
        /// Guids, and a mix of long, int and bool columns.
        /// </summary>
        internal void ConfigureFullRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            // ValueGeneratedOnAdd tells EF Core that the key value is produced when a row is
            // added, so inserts need not set it. The same acsb() key pattern opens eleven of the
            // twelve methods; ConfigureCompositeKeyTable is the exception.
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            // With #nullable disable in force, a string property would otherwise map to a nullable
            // column, so IsRequired is what makes it NOT NULL. Every string property in these
            // methods carries IsRequired.
            a.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            // Non-nullable value types such as DateTime, long, int, bool and plain Guid are
            // required by EF Core convention, which is why only the string properties call
            // IsRequired.
            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            // The type argument DateOnly? is what lets this column hold NULL. By contrast, agjj()
            // further down is declared as plain DateOnly and is therefore required.
            a.Property<System.DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            // Store types follow the CLR type throughout: long, int and bool columns use adtj(),
            // while Guid, string, DateTime and DateOnly columns use adsz(). A property whose CLR
            // type changes to the other group should switch its HasColumnType argument to keep
            // this pattern.
            a.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            // acrz() is nullable only in this table. The Slim, Linked, Assignment, Reference and
            // Tracked tables declare it as a required Guid, and ConfigureCompositeKeyTable uses it
            // as half of its key.
            a.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            // The key name must match the acsb() property declared above. Because all properties
            // are declared first, HasKey and HasIndex refer to columns whose CLR and store types
            // are already set.
            a.HasKey(Schema.ColumnTypeMap.acsb());

            // Each method passes a different ColumnTypeMap member to ToTable, and this call fixes
            // the table name for the entity.
            a.ToTable(Schema.ColumnTypeMap.adnm());
        }
        /// <summary>
        /// Shares acsb, acyt, admk, acrz, aghv, agfn and agfo with ConfigureReferenceTable. The two
        /// differ only in a few columns: this one has its final Guid agjo() and the extra long
        /// aghx(), while that one has agjx() and the string adsy().
        /// </summary>
        internal void ConfigureSlimRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnl());
        }
        /// <summary>
        /// Adds a required string actw() and indexes it. Here aghz() is a string, but
        /// ConfigureCompositeKeyTable and ConfigureAssignmentTable declare it as a long, so each
        /// method's own declaration decides that column's type in its table.
        /// </summary>
        internal void ConfigureIndexedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            // A single-name HasIndex creates a non-unique index, so duplicate actw() values remain
            // allowed while lookups on that column can use the index.
            a.HasIndex(Schema.ColumnTypeMap.actw());

            a.ToTable(Schema.ColumnTypeMap.adnn());
        }
        /// <summary>
        /// Adds a required DateOnly acxy() and indexes it on its own, so equality filters and date
        /// ranges on that column can use the index.
        /// </summary>
        internal void ConfigureDateIndexedTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            // acoz() is a required string in this table but an int in ConfigureAssignmentTable.
            a.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            // The index is non-unique, so any number of rows may share the same acxy() date.
            a.HasIndex(Schema.ColumnTypeMap.acxy());

            a.ToTable(Schema.ColumnTypeMap.adtf());
        }
        /// <summary>
        /// Unlike every other method, this one has no generated acsb() key and none of the shared
        /// acyt, admk, agfn and agfo columns. Rows are identified by the pair acrz(), adqb(). Both
        /// are plain Guids that the caller must supply, since neither is marked
        /// ValueGeneratedOnAdd.
        /// </summary>
        internal void ConfigureCompositeKeyTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());

            // Composite primary key: two rows may share acrz() as long as adqb() differs. For
            // example, (G1, G2) and (G1, G3) both insert, but a second (G1, G2) violates the key.
            a.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());

            a.ToTable(Schema.ColumnTypeMap.adno());
        }
        /// <summary>
        /// Combines a required DateOnly acxy() and string agfy() with two bools, agjq() and admk(),
        /// a nullable Guid adql() and a required Guid adqb(). Unlike ConfigureAssignmentTable, it
        /// declares no index on adqb().
        /// </summary>
        internal void ConfigureDocumentTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            // adql() is the only nullable column in this table; adqb() on the next property is
            // required.
            a.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnq());
        }
        /// <summary>
        /// Holds two required Guids, agjr() and acrz(), alongside the required string adsy() and
        /// the long columns agjs(), agfn() and agjt(). Apart from the key, no index is declared.
        /// </summary>
        internal void ConfigureLinkedRecordTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnp());
        }
        /// <summary>
        /// The most heavily indexed entity, with three non-unique indexes beside the key. It also
        /// carries two nullable Guids, adpz() and agju(), and a nullable DateOnly aghu().
        /// </summary>
        internal void ConfigureAssignmentTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            // Single-column non-unique index on the nullable adpz().
            a.HasIndex(Schema.ColumnTypeMap.adpz());

            // adqb() needs its own index because the composite index below leads with acrz(). An
            // index only serves lookups on a leading prefix of its columns, so a filter on adqb()
            // alone could not use that one.
            a.HasIndex(Schema.ColumnTypeMap.adqb());

            // Column order matters here. This index serves filters on acrz(), on acrz() plus
            // adqb(), and on all three, such as one acrz(), one adqb() and a range of acxy()
            // dates. It does not serve a filter on acxy() alone.
            a.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy());

            a.ToTable(Schema.ColumnTypeMap.adoh());
        }
        /// <summary>
        /// Configures ten columns around two required Guids, agjv() and agjw(), a required DateOnly
        /// acxy() and the required strings agfy() and acuy(). Apart from the key, it declares no
        /// index.
        /// </summary>
        internal void ConfigureScheduledTable2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.Guid>(Schema.ColumnTypeMap.agjv()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.agjw()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adns());
        }
        /// <summary>
        /// Nine columns. The required string adsy() also appears in ConfigureLinkedRecordTable, and
        /// agjx() is a Guid that no other method declares.
        /// </summary>
        internal void ConfigureReferenceTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.agjx()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnr());
        }
        /// <summary>
        /// Keeps a nullable Guid adpb(), required strings acou() and acuy(), an int adpj() and a
        /// required Guid agjy(). The first four share both name and CLR type with the same columns
        /// in ConfigureFullRecordTable.
        /// </summary>
        internal void ConfigureAmountTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.agjy()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnu());
        }
        /// <summary>
        /// Eleven columns: the required Guids acrz() and advt(), the required string acou(), and
        /// four long columns aghv(), adur(), agfn() and aghx(). aghv() and aghx() are also declared
        /// as long in ConfigureSlimRecordTable.
        /// </summary>
        internal void ConfigureTrackedTable(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<System.Guid>(Schema.ColumnTypeMap.advt()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.adur()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());

            a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

            a.HasKey(Schema.ColumnTypeMap.acsb());

            a.ToTable(Schema.ColumnTypeMap.adnt());
        }
    }
}
