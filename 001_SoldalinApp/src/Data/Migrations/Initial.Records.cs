/*
 * Describes the columns, keys, indexes and table names of seven tables for the Initial migration,
 * one method per table. Each method fills in an EntityTypeBuilder supplied by its caller. Every
 * property name, column type and table name is read from a StringTable method, so these methods
 * fix only the shape of each table. The methods share no state and do not call one another. Within
 * each method, the properties are declared first, so HasKey and HasIndex refer to properties that
 * already carry a CLR type and a column type.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        private sealed partial class TableDefinitions
        {
            /// <summary>
            /// Maps 18 properties to the table named by admx, with no index beyond the key. The six
            /// string properties are marked IsRequired. With nullable reference types disabled, EF
            /// would otherwise treat a string column as nullable. Value-type properties are
            /// non-nullable unless declared with ?, as acwf is here.
            /// </summary>
            internal void ConfigureBasicRecord(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF supply the Guid when a row is inserted, so code that
                // adds a record need not assign the key. The same acsb property is made the key
                // further down.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvs()).IsRequired().HasColumnType(StringTable.adsz());
                // Column types follow one rule in every method: long, int and bool take adtj,
                // while Guid, string, DateTime and DateOnly take adsz. So the long acvv here and
                // the bool acox below both get adtj, while the Guid key and the DateTime acyt get
                // adsz.
                builder.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acvq()).IsRequired().HasColumnType(StringTable.adsz());
                // acox and admk are bools and so are non-nullable. The property admk is declared
                // in all seven methods.
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvt()).IsRequired().HasColumnType(StringTable.adsz());
                // agfn (long), agfo (DateTime) and acyt (DateTime) also appear in every method,
                // with the same CLR and column types each time.
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // HasKey names the same property as the first Property call. Renaming one of the
                // two without the other would point the key at a different property.
                builder.HasKey(StringTable.acsb());

                // Each method passes a different StringTable method to ToTable: admx, admy, admz,
                // adoo, adon, adoj and adod. As a result, each builder maps to its own table.
                builder.ToTable(StringTable.admx());
            }

            /// <summary>
            /// Maps 10 properties to the table named by admy. It has three date-only columns and no
            /// index beyond the key.
            /// </summary>
            internal void ConfigureDatedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // acvh and acvf are non-nullable DateOnly values, so every row must hold both.
                // aggj, declared as DateOnly?, may be null.
                builder.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // acuq is the only string property in this table, and it is required.
                builder.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());

                builder.ToTable(StringTable.admy());
            }

            /// <summary>
            /// Maps 16 properties to the table named by admz. It mixes int and long counters, which
            /// share the adtj column type despite their different CLR types.
            /// </summary>
            internal void ConfigureCountedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
                // acxg is an int here and is declared as an int under the same name in the table
                // configured by ConfigureLinkedRecord.
                builder.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // acxk comes after the shared agfn and agfo properties. The order of Property
                // calls only sets the order in which the properties are declared. It does not
                // change the key or the indexes.
                builder.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());

                builder.HasKey(StringTable.acsb());

                builder.ToTable(StringTable.admz());
            }

            /// <summary>
            /// Maps 10 properties to the table named by adoo and adds two single-column indexes
            /// next to the key.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // adow is a non-nullable DateOnly here. ConfigureDetailedRecord declares the same
                // name as DateOnly?, so the two tables differ in whether a row may leave it empty.
                builder.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // adoy is a Guid declared and indexed both here and in the table configured by
                // ConfigureLinkedRecord.
                builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());

                // Each HasIndex call builds its own one-column, non-unique index. Lookups on adow
                // alone or on adoy alone can use an index, and duplicate values are allowed in
                // both.
                builder.HasIndex(StringTable.adow());

                builder.HasIndex(StringTable.adoy());

                builder.ToTable(StringTable.adoo());
            }

            /// <summary>
            /// Maps 16 properties to the table named by adon. Two of its Guid properties, aggq and
            /// adql, are nullable, while acva and adoy must always hold a value.
            /// </summary>
            internal void ConfigureLinkedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // aggm is the only string property in this table, and it is required.
                builder.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                // acva is a non-nullable Guid in this table and in the tables of
                // ConfigureAssignedRecord and ConfigureDetailedRecord. It is indexed only in the
                // latter two.
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is a nullable Guid in this table, the assigned table and the detailed
                // table, and none of them indexes it.
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());

                // Only adoy gets an index here. Queries on other columns, such as acva, have no
                // index of their own in this table.
                builder.HasIndex(StringTable.adoy());

                builder.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Maps 20 properties to the table named by adoj and adds two single-column indexes.
            /// </summary>
            internal void ConfigureAssignedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
                // adpb is a Guid used only in this table and indexed below.
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
                // acou and acuy are required strings, and ConfigureDetailedRecord declares both
                // with the same types.
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
                // adpj is an int here. In the detailed table, the same name is the second column
                // of a composite index.
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());

                // The index on adpb and the index on acva are separate, so a query filtering on
                // both can use only one of them at a time.
                builder.HasIndex(StringTable.adpb());

                builder.HasIndex(StringTable.acva());

                builder.ToTable(StringTable.adoj());
            }

            /// <summary>
            /// Maps the largest table, named by adod, with 33 properties. Eight of them are
            /// nullable value types: seven Guid? properties and adow as DateOnly?. The table has
            /// three indexes beside the key.
            /// </summary>
            internal void ConfigureDetailedRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aggz()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.agha()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghc()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.aghd()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acoz is an int and is the leading column of the composite index below.
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acry()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghh()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.aghj()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // aghl is the third required string in this table, next to acou and acuy.
                builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghm()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aghn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                builder.HasKey(StringTable.acsb());

                // acxy is a non-nullable DateOnly that the linked table also declares, but only
                // this table indexes it.
                builder.HasIndex(StringTable.acxy());

                builder.HasIndex(StringTable.acva());

                // The composite index is ordered as acoz and then adpj. Rows with the same acoz
                // are grouped and then ordered by adpj. A filter on acoz alone, or on acoz and
                // adpj together, can use the index, but a filter on adpj alone cannot seek by it.
                builder.HasIndex(StringTable.acoz(), StringTable.adpj());

                // The table name is set last, after all columns and indexes have been declared on
                // the builder.
                builder.ToTable(StringTable.adod());
            }
        }
    }
}
