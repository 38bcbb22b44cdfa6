/*
 * Declares the column layout of nine tables on the EF Core migration model, one method per table,
 * through a private nested configuration class. Each method takes a non-generic EntityTypeBuilder,
 * declares properties by name and CLR type, sets the primary key, adds any indexes, and finally
 * names the table. Column names, table names and store types all come from StringTable accessors.
 * Every table has a generated Guid key and the same four shared columns (acyt, admk, agfn, agfo),
 * so a change to one of those usually belongs in all nine methods.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class PartsListsAndAssembly : Migration
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Configures the widest string-heavy table. Properties are declared by name, with no CLR
        /// entity class, so each name and type here fully defines the column. The body keeps the
        /// order used by every method in this class: properties first, then the key, then the
        /// indexes, then ToTable.
        /// </summary>
        internal void ConfigurePartsListTable2(EntityTypeBuilder builder)
        {
            // A Guid key with ValueGeneratedOnAdd lets EF Core supply a new Guid when a row is
            // added and the key is left at its default. The store type follows one pattern in
            // every method: Guid, string, DateTime and DateOnly columns, nullable or not, use
            // adsz, while long, int and bool columns use adtj.
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // Under #nullable disable a string property would otherwise be optional, so IsRequired
            // is what makes the column non-nullable. Value-type properties such as long and bool
            // are already required, while Guid? and DateOnly? properties stay optional.
            builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
            // This is the only nullable column in this table, and its Guid? type is what lets rows
            // store no value here.
            builder.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // HasKey refers to the Guid property by its name, so that name must match the accessor
            // used for the first Property call. A key property must also be non-nullable, which
            // the Guid type satisfies.
            builder.HasKey(StringTable.acsb());
            // These three single-column indexes are non-unique because IsUnique is not called, so
            // duplicate values in the indexed string columns are still accepted.
            builder.HasIndex(StringTable.acnh());
            builder.HasIndex(StringTable.acno());
            builder.HasIndex(StringTable.acnk());
            // ToTable sets the stored table name. If it were removed, EF Core would fall back to a
            // name derived from the entity type.
            builder.ToTable(StringTable.adnf());
        }
        /// <summary>
        /// Apart from the shared columns, this table is made up almost entirely of long values and
        /// two required Guid columns (agik and agis). It defines no indexes besides the primary
        /// key.
        /// </summary>
        internal void ConfigureAssemblyTable2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());
            // The key is set after all properties are declared, following the same order as the
            // other methods.
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adng());
        }
        /// <summary>
        /// Mixes a DateOnly column (acxy) with int and long counters. It also has one optional Guid
        /// reference (adql), which may be left empty.
        /// </summary>
        internal void ConfigureRevisionTable2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // DateOnly is stored with the same adsz store type as the text and DateTime columns,
            // not the numeric one.
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnh());
        }
        /// <summary>
        /// This is the smallest table in the class: the key, the four shared columns, one extra
        /// bool (acru) and one required string (acnk).
        /// </summary>
        internal void ConfigureAuditTable2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adni());
        }
        /// <summary>
        /// Like the table in ConfigureAuditTable2, it has the acru bool and the required acnk
        /// string. It adds two more required strings (acsg, acst) and an int (acsn), and it has no
        /// secondary indexes.
        /// </summary>
        internal void ConfigureDocumentTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnj());
        }
        /// <summary>
        /// Declares two bool columns (agiz, agfm) besides the shared admk flag, plus two required
        /// strings. Its table name comes from StringTable.acnn().
        /// </summary>
        internal void ConfigureMaterialTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.agiz()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agja()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.acnn());
        }
        /// <summary>
        /// Links rows through Guid columns. acrz and adqb are required, while adpz and agju are
        /// optional. It also holds an int (acoz) and a required string (acvd).
        /// </summary>
        internal void ConfigureAssemblyLinkTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            // Indexing a nullable Guid is allowed. Rows with no value still get an index entry.
            builder.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.agkp()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Two separate single-column indexes are declared here, so each of adpz and acvd can
            // be looked up on its own.
            builder.HasIndex(StringTable.adpz());
            builder.HasIndex(StringTable.acvd());
            builder.ToTable(StringTable.adta());
        }
        /// <summary>
        /// Compared with the table in ConfigureAssemblyLinkTable, this one makes adqb optional and
        /// adds two more optional Guid columns (agjb, agjc). Besides the key it carries two
        /// composite indexes.
        /// </summary>
        internal void ConfigureBomEntryTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agjb()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agjc()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adtt()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Column order matters in a composite index. The (acrz, acvd) index can serve lookups
            // that filter on acrz alone or on both columns, but not on acvd alone.
            builder.HasIndex(StringTable.acrz(), StringTable.acvd());
            // This second index puts acvd first and covers lookups by acvd, optionally narrowed by
            // adpj. For example, filtering on acvd and then on adpj can use it, which the index
            // declared just above cannot do for acvd alone.
            builder.HasIndex(StringTable.acvd(), StringTable.adpj());
            builder.ToTable(StringTable.adnk());
        }
        /// <summary>
        /// The largest mixed table in the class, with required strings, optional Guid and DateOnly
        /// columns, counters and flags. Unlike the tables in ConfigureAssemblyLinkTable and
        /// ConfigureBomEntryTable, it defines no secondary indexes.
        /// </summary>
        internal void ConfigureWorkOrderTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agjd()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.adtp()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            // DateOnly? makes this date optional. agji is also optional, while agjj uses
            // non-nullable DateOnly, so every row needs a value for it.
            builder.Property<DateOnly?>(StringTable.agje()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agjf()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            // Here acrz is Guid?, so it is optional. In ConfigureAssemblyLinkTable and
            // ConfigureBomEntryTable the same name is a required Guid, so the column's nullability
            // differs between tables.
            builder.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agjg()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.adtq()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adtr()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            // acva is the only required Guid in this table besides the key.
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agjh()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateOnly?>(StringTable.agji()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.agjj()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.adts()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.agjk()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agjl()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agjm()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.agjn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // Only the primary key is defined here, so queries filtering on any other column of
            // this table have no index to use.
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnm());
        }
    }
}
