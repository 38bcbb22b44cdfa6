/*
 * Declares the schema of ten tables for the PartsListsAndAssembly migration's model, one method
 * per table. Each method takes a non-generic EntityTypeBuilder and adds properties by name, then a
 * primary key, any indexes and the table name. Column and table names come from StringTable
 * accessors, so an accessor such as StringTable.acsb() gives the same column name in every table
 * that uses it. Column types come from two accessors: StringTable.adsz() for Guid, string,
 * DateTime and DateOnly values, and StringTable.adtj() for long, int and bool values. The methods
 * hold no shared state and call each other nowhere; each one only changes the builder it is given.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class PartsListsAndAssembly : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures the table with the most columns, named by StringTable.adok(): twenty-two
            /// properties, a Guid key and two non-unique indexes on Guid reference columns.
            /// </summary>
            internal void ConfigureWideRecordTable(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd tells EF Core to produce the key when a new entity is added
                // with the default Guid, so inserting code need not assign it.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
                // Under #nullable disable a string property is optional by default, so IsRequired
                // is what makes this column NOT NULL; every string column in this file that is
                // declared with IsRequired follows the same rule.
                builder.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                // The only DateOnly column in the file; the nullable type lets rows leave it
                // empty, and it is stored with the same column type as strings and Guids.
                builder.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                // A bool column shares StringTable.adtj() with long and int, so at the column
                // level flags are stored with the same type as integers.
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                // The key names the same property declared first; if the two accessor calls
                // stopped matching, the key would no longer point at the declared Guid column.
                builder.HasKey(StringTable.acsb());
                // HasIndex without IsUnique builds a plain index, so several rows may hold the
                // same value in this column.
                builder.HasIndex(StringTable.adpb());
                builder.HasIndex(StringTable.acrz());
                // The table name is set last, after all columns, the key and the indexes are
                // declared on the builder.
                builder.ToTable(StringTable.adok());
            }

            /// <summary>
            /// Configures a narrow table, named by StringTable.adol(), that holds two Guid columns
            /// besides its key plus shared bookkeeping columns, with each of those two Guid columns
            /// indexed.
            /// </summary>
            internal void ConfigureLinkedRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // This Guid is non-nullable, so every row must carry a value here, unlike the
                // Guid? columns used in other tables.
                builder.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Both Guid columns get their own single-column index rather than one composite
                // index, so a lookup by either value alone can use an index.
                builder.HasIndex(StringTable.adpm());
                builder.HasIndex(StringTable.adpb());
                builder.ToTable(StringTable.adol());
            }

            /// <summary>
            /// Configures the catalog-style table named by StringTable.adnb(), with thirty-five
            /// properties: many required strings, three nullable Guid references, one nullable
            /// DateTime and several bool and int columns.
            /// </summary>
            internal void ConfigureCatalogTable(EntityTypeBuilder builder)
            {
                // Same generated Guid key pattern as the other tables; only the compact table uses
                // a long key instead.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
                // Guid? marks an optional reference, so the column accepts NULL; the same holds
                // for the Guid? columns declared further down in this method.
                builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqp()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqo()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acpo()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // The only nullable DateTime in this table, so this timestamp may be absent while
                // the other two DateTime columns must always hold a value.
                builder.Property<DateTime?>(StringTable.adtk()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acqj()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());
                // As in most tables here, the key is the generated Guid column, not any of the
                // required string columns.
                builder.HasKey(StringTable.acsb());
                // Three separate indexes follow, two of them on required string columns; none is
                // unique, so duplicate values are allowed.
                builder.HasIndex(StringTable.acpg());
                builder.HasIndex(StringTable.acnh());
                builder.HasIndex(StringTable.acnk());
                // StringTable.adnb() supplies the table name.
                builder.ToTable(StringTable.adnb());
            }

            /// <summary>
            /// Configures a small table, named by StringTable.adna(), with a generated Guid key,
            /// one required string, one optional Guid, one int and the common bookkeeping columns;
            /// it declares no indexes.
            /// </summary>
            internal void ConfigureKeyedSummaryTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // Optional Guid reference; it is not indexed here, unlike the Guid references in
                // the linked and pair tables.
                builder.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adna());
            }

            /// <summary>
            /// Configures a table named by StringTable.adoe() that pairs two non-nullable Guid
            /// columns, each followed by a long column, and indexes both Guid columns separately.
            /// </summary>
            internal void ConfigureIndexedPairTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // Same accessor as the indexed Guid column in the wide table, so the two tables
                // use the same column name for it.
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acrz());
                builder.HasIndex(StringTable.acry());
                builder.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// Configures the only table whose key is a string chosen by the caller: two string
            /// columns, no generated value and no indexes.
            /// </summary>
            internal void ConfigureMinimalKeyedTable(EntityTypeBuilder builder)
            {
                // No IsRequired here, yet the column is the primary key, and EF Core treats key
                // properties as required anyway.
                builder.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());
                // Because the key is not marked ValueGeneratedOnAdd, every new row must be given
                // its key value before it is saved.
                builder.HasKey(StringTable.actw());
                builder.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures a table named by StringTable.adnd() with three required strings, one
            /// optional Guid, two bools and an int besides the shared columns, and no indexes.
            /// </summary>
            internal void ConfigureDocumentRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                // Nullable Guid, so a row can exist without this reference.
                builder.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// Configures the only table with a numeric key: a long key generated on add, two Guid
            /// columns, a bool and two required strings, without the bookkeeping columns most other
            /// tables carry.
            /// </summary>
            internal void ConfigureCompactRecordTable(EntityTypeBuilder builder)
            {
                // The long key takes the integer column type from StringTable.adtj(), unlike the
                // Guid keys elsewhere that use StringTable.adsz().
                builder.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adne());
            }

            /// <summary>
            /// Configures a table named by StringTable.adtx() with a Guid reference, a long value,
            /// two required strings, two bools and the shared timestamp and bookkeeping columns,
            /// keyed by the generated Guid.
            /// </summary>
            internal void ConfigureTimestampedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // Only the key is declared; the Guid reference column in this table gets no index,
                // unlike the same column name in the wide and pair tables.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adtx());
            }

            /// <summary>
            /// Configures the last table, named by StringTable.adtw(), with two Guid references, a
            /// long and an int whose accessors also appear in the wide table, a required string and
            /// the shared columns.
            /// </summary>
            internal void ConfigureReferenceTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                // A second non-nullable Guid reference; this table declares no indexes for either
                // Guid column.
                builder.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // Like every method in the file, this one finishes by setting the table name.
                builder.ToTable(StringTable.adtw());
            }
        }
    }
}
