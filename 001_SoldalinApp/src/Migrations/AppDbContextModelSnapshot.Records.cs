/*
 * Records the database shape of eleven entity types for an Entity Framework Core model snapshot,
 * which EF compares against the current model when it generates the next migration. A caller hands
 * each Configure method the EntityTypeBuilder for one entity type, and the method declares that
 * entity's columns, its primary key, any indexes and its table name. Every column and table name
 * comes from a StringTable method, and each column gets one of two column types: adsz() for Guid,
 * string, DateTime and DateOnly columns, and adtj() for int, long and bool columns. The methods
 * share no state, so they can run in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Schema;

#nullable disable

namespace Migrations;

internal partial class AppDbContextModelSnapshot : ModelSnapshot
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Declares the fifteen columns of the entity mapped to table adva(), keyed on the Guid
        /// column acsb().
        /// </summary>
        internal void ConfigureCoreRecord(EntityTypeBuilder b)
        {
            // ValueGeneratedOnAdd makes EF supply a new Guid when an entity is added with the key
            // still at its default value, so callers do not have to assign one.
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<int>(StringTable.agnt()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agnu()).HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agnv()).HasColumnType(StringTable.adtj());

            // Reference types are null-oblivious here under #nullable disable, so EF would treat a
            // string column as nullable; IsRequired makes it NOT NULL instead. Saving a null here
            // fails.
            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());

            // A non-nullable DateOnly maps to a column that cannot hold null. Compare the
            // DateOnly? columns in ConfigureDetailRecord, which can.
            b.Property<DateOnly>(StringTable.agnw()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // The key names acsb(), a property declared above, so the key column keeps the adsz()
            // type and the generate-on-add setting given there.
            b.HasKey(StringTable.acsb());

            // The table name is set last. Changing it in the snapshot without a matching migration
            // makes EF's next diff think the table was renamed.
            b.ToTable(StringTable.adva());
        }

        /// <summary>
        /// Describes the widest entity here, with twenty-nine columns mapped to table adnm(). It
        /// mixes required strings with nullable Guid? and DateOnly? columns.
        /// </summary>
        internal void ConfigureDetailRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agjd()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.adtp()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            // A nullable value type such as DateOnly? gives a column that accepts null, with no
            // IsRequired call needed. The same holds for the Guid? columns below.
            b.Property<DateOnly?>(StringTable.agje()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agjf()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());

            b.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            // Here acrz() is an optional Guid?. Other entities, such as the one in
            // ConfigureAuditRecord, declare a column of the same name as a required Guid. Each
            // builder is independent, so a shared name does not tie the types together.
            b.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agjg()).HasColumnType(StringTable.adtj());

            b.Property<int>(StringTable.adtq()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.adtr()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agjh()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<DateOnly?>(StringTable.agji()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.agjj()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.adts()).HasColumnType(StringTable.adtj());

            b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<Guid?>(StringTable.agjk()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agjl()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agjm()).HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.agjn()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adnm());
        }

        /// <summary>
        /// Maps to table adnl(). All nine columns are value types, so none of them takes
        /// IsRequired.
        /// </summary>
        internal void ConfigureAuditRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.agjo()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adnl());
        }

        /// <summary>
        /// Configures the entity for table adnn() and adds an index on its required string column
        /// actw().
        /// </summary>
        internal void ConfigureIndexedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            // HasIndex without IsUnique builds a non-unique index. Two rows may share an actw()
            // value, and lookups by that column can still use the index.
            b.HasIndex(StringTable.actw());

            b.ToTable(StringTable.adnn());
        }

        /// <summary>
        /// Configures the entity for table adtf() and indexes its DateOnly column acxy() for
        /// lookups by that date.
        /// </summary>
        internal void ConfigureDatedIndexedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            // The name acoz() is a required string here but an int in ConfigureCoreRecord and
            // ConfigureLookupRecord. The column type follows each entity's own declaration, here
            // adsz().
            b.Property<string>(StringTable.acoz()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.agkr()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.HasIndex(StringTable.acxy());

            b.ToTable(StringTable.adtf());
        }

        /// <summary>
        /// The only entity here with a two-column key and no generated values. It also lacks the
        /// acyt(), admk(), agfn() and agfo() columns that every other method declares.
        /// </summary>
        internal void ConfigureCompositeKeyRecord(EntityTypeBuilder b)
        {
            // Neither key column has ValueGeneratedOnAdd, so the caller must set both acrz() and
            // adqb() before saving. An unset Guid stays at its default value.
            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agjp()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());

            // The name aghz() is a long here but a required string in ConfigureIndexedRecord. Each
            // entity keeps its own type for the name.
            b.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());

            // The primary key is the pair (acrz(), adqb()). Two rows may share either value alone,
            // but saving a second row with the same pair breaks the key.
            b.HasKey(StringTable.acrz(), StringTable.adqb());

            b.ToTable(StringTable.adno());
        }

        /// <summary>
        /// Maps to table adnq(). It keeps an optional Guid? column adql() next to a required Guid
        /// column adqb().
        /// </summary>
        internal void ConfigureSummaryRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.agjq()).HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adnq());
        }

        /// <summary>
        /// Configures the entity for table adnp(). Its key is generated on add, while the other
        /// Guid columns, agjr() and acrz(), must be assigned by the caller.
        /// </summary>
        internal void ConfigureTransactionRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.agjr()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agjs()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agjt()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adnp());
        }

        /// <summary>
        /// Declares sixteen columns for table adoh() and carries the most indexes of any entity
        /// here: two single-column indexes and one three-column index.
        /// </summary>
        internal void ConfigureLookupRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());

            // adpz() is nullable and indexed below. Rows where it is null still get entries in
            // that index.
            b.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            // A non-unique index on adpz() on its own.
            b.HasIndex(StringTable.adpz());

            // A separate non-unique index on adqb(), so lookups by that column alone do not depend
            // on the composite index below, where adqb() is not the first column.
            b.HasIndex(StringTable.adqb());

            // Columns are stored in the order acrz(), adqb(), acxy(). A query can use this index
            // for acrz() alone, for acrz() with adqb(), or for all three, but not for acxy()
            // alone.
            b.HasIndex(StringTable.acrz(), StringTable.adqb(), StringTable.acxy());

            b.ToTable(StringTable.adoh());
        }

        /// <summary>
        /// Maps to table adns(). Besides the generated key it holds two required Guid columns,
        /// agjv() and agjw(), which the caller must fill.
        /// </summary>
        internal void ConfigureOwnedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.agjv()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.agjw()).HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adns());
        }

        /// <summary>
        /// Maps to table adnr(). Its shape matches ConfigureAuditRecord except for the required
        /// string adsy() and the Guid agjx(), which replace that entity's agjo() and aghx().
        /// </summary>
        internal void ConfigureSimpleRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.agjx()).HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            // Last of the table mappings. Renaming a table here needs a matching migration, as
            // with the others.
            b.ToTable(StringTable.adnr());
        }
    }
}
