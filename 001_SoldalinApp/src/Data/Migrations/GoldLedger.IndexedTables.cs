/*
 * Builds the Entity Framework Core model for eleven tables inside the GoldLedger migration. Each
 * internal method takes an EntityTypeBuilder and, for that entity, declares the properties with
 * their CLR types, gives each a column type string, sets the primary key, adds any indexes and
 * finally names the table. Property names, column types and table names all come from calls on
 * Schema.ColumnTypeMap, and several of those names, such as acsb(), admk() and agfn(), recur in
 * most tables. One column type rule holds throughout: Guid, DateTime, DateOnly and string
 * properties take adsz(), while bool, int and long take adtj(). The methods share no state and
 * never call each other, so each can run in any order against its own builder.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

public partial class GoldLedger : Migration
{
    [Serializable]
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Configures a table keyed by the Guid acsb() with two composite indexes that both contain
        /// acvd(). Column order inside an index matters. The (acrz, acvd) index serves lookups on
        /// acrz() alone or on both columns. It cannot serve a lookup on acvd() alone, and the
        /// (acvd, adpj) index covers that case. agjb(), agjc() and adqb() are Guid? and so map to
        /// nullable columns, while the two string properties are IsRequired and reject null.
        /// </summary>
        internal void ConfigureDoubleIndexTable(EntityTypeBuilder entity)
        {
            // ValueGeneratedOnAdd lets EF Core supply the key when a new entity is added with the
            // key left unset, so callers need not assign it. The same line opens every method
            // except ConfigureCompositeKeyTable.
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjc()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adtt()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // HasKey names the property configured above, so the primary key is that Guid column
            // with the adsz() column type.
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());
            entity.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());
            // ToTable sets the table name explicitly. Without it, EF Core would fall back to its
            // naming convention based on the entity.
            entity.ToTable(Schema.ColumnTypeMap.adnk());
        }

        /// <summary>
        /// Configures the widest entity, with thirty properties and a single Guid key but no
        /// secondary index, so any query filtering on a column other than acsb() has no index to
        /// use. All nine string properties are IsRequired. The date columns differ in nullability:
        /// agje() and agji() are DateOnly? and accept null, while agjj() is a plain DateOnly and
        /// always needs a value.
        /// </summary>
        internal void ConfigureLargeEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // Here acrz() is Guid?, a nullable column, whereas the other tables declare it as a
            // non-nullable Guid. Each builder keeps its own type for a name, so changing one table
            // does not change another.
            entity.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnm());
        }

        /// <summary>
        /// Configures a table keyed by the Guid acsb() that holds only Guid, long, bool and
        /// DateTime columns. It has no string properties, so no IsRequired calls are needed; value
        /// types are non-nullable without them.
        /// </summary>
        internal void ConfigureSimpleEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnl());
        }

        /// <summary>
        /// Configures a table with one secondary index, on the required string actw(). aghz() is a
        /// string here but a long in ConfigureCompositeKeyTable and ConfigureMultiIndexTable, so a
        /// value copied between these tables needs a conversion.
        /// </summary>
        internal void ConfigureSingleIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            // A single-column index suits lookups by actw() alone. Dropping it leaves the primary
            // key as the only index on this table.
            entity.HasIndex(Schema.ColumnTypeMap.actw());
            entity.ToTable(Schema.ColumnTypeMap.adnn());
        }

        /// <summary>
        /// Configures a table indexed on the DateOnly acxy(), which lets lookups and ranges by that
        /// date use the index. acoz() is a required string here, while ConfigureMultiIndexTable
        /// declares a property of the same name as int.
        /// </summary>
        internal void ConfigureDateOnlyIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.acxy());
            entity.ToTable(Schema.ColumnTypeMap.adtf());
        }

        /// <summary>
        /// Configures the only table in this class without acsb(). Its primary key is the pair
        /// (acrz, adqb), and neither column has ValueGeneratedOnAdd, so callers must set both
        /// Guids. For example, rows (A, B) and (A, C) can coexist, but a second (A, B) is rejected
        /// as a duplicate key. The remaining three columns are non-nullable longs.
        /// </summary>
        internal void ConfigureCompositeKeyTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // The key's column order puts acrz() first, so the key's index also serves lookups on
            // acrz() alone but not on adqb() alone.
            entity.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());
            entity.ToTable(Schema.ColumnTypeMap.adno());
        }

        /// <summary>
        /// Configures a table keyed by the Guid acsb() with no secondary index. adql() is Guid? and
        /// may be null, while adqb() is a plain Guid and always holds a value.
        /// </summary>
        internal void ConfigureMediumEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnq());
        }

        /// <summary>
        /// Configures a table keyed by the Guid acsb() that holds a further Guid, agjr(), next to
        /// three long columns, agjs(), agfn() and agjt(). adsy() is the only string and it is
        /// IsRequired, matching how ConfigureEventTable declares the same name.
        /// </summary>
        internal void ConfigureReferenceTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnp());
        }

        /// <summary>
        /// Configures the most heavily indexed table, with three secondary indexes. Because adpz()
        /// is Guid?, its index also holds rows where it is null. agju() and aghu() are the other
        /// nullable properties; the remaining value-type properties are non-nullable.
        /// </summary>
        internal void ConfigureMultiIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.adpz());
            // This separate index is needed for lookups on adqb() alone. In the three-column index
            // below, adqb() is not the leading column, so that index cannot serve such lookups.
            entity.HasIndex(Schema.ColumnTypeMap.adqb());
            // Serves filters on acrz(), on acrz() with adqb(), or on all three columns, where
            // acxy() is usually a date condition, for example one acrz() and adqb() pair within a
            // range of acxy() values.
            entity.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy());
            entity.ToTable(Schema.ColumnTypeMap.adoh());
        }

        /// <summary>
        /// Configures a table keyed by the Guid acsb() that holds two non-nullable Guid columns,
        /// agjv() and agjw(), along with the date, string and long columns. Both strings, agfy()
        /// and acuy(), are IsRequired.
        /// </summary>
        internal void ConfigureSummaryTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjv()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjw()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adns());
        }

        /// <summary>
        /// Configures a table keyed by the Guid acsb() with the same base columns as
        /// ConfigureSimpleEntityTable plus the required string adsy() and the Guid agjx(). It has
        /// no secondary index, so lookups by acrz() or agjx() have no index to use.
        /// </summary>
        internal void ConfigureEventTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjx()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnr());
        }
    }
}
