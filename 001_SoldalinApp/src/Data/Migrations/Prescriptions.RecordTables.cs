/*
 * Builds the Entity Framework Core model for a set of tables, one method per entity type. Each
 * method takes an EntityTypeBuilder and declares the columns by name and CLR type, using the
 * string-name Property<T> overload, with names taken from Schema.ColumnTypeMap. It then sets the
 * primary key, any indexes and the table name. In every property declared here, Guid, DateTime,
 * DateOnly and string columns get the store type returned by adsz, while bool, int and long
 * columns get the one returned by adtj. The methods share no state, and no builder depends on
 * another, so they can run in any order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class Prescriptions : Migration
{
    private sealed partial class TableConfigurator
    {
        /// <summary>
        /// Configures the table named by acnn. It has a generated Guid key, two DateTime columns,
        /// three bool flags, two required strings and a long. These five columns appear in every
        /// method except ConfigureCompositeKeyTable: acsb as the Guid key, acyt and agfo as
        /// DateTime, admk as bool and agfn as long.
        /// </summary>
        internal void ConfigureRecordTable(EntityTypeBuilder builder)
        {
            // ValueGeneratedOnAdd lets EF Core supply the key when an entity is added without one.
            // HasKey below then makes this column the sole primary key, so each generated value
            // must be unique in the table.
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

            // The property type is string, a reference type, so without IsRequired the column
            // would allow null. IsRequired makes it NOT NULL, and saving a row whose value is null
            // fails.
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

            // The key refers to acsb by name, so the name here must match the property declared
            // with ValueGeneratedOnAdd above.
            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // The table name comes from acnn. If the returned name changes, the model maps to a
            // different table.
            builder.ToTable(Schema.ColumnTypeMap.acnn());
        }

        /// <summary>
        /// Configures the table named by aduh. It has the generated Guid key, an optional Guid, two
        /// DateOnly dates, bool flags, two required strings, three long counters and an int.
        /// </summary>
        internal void ConfigureExtendedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // Guid? is a nullable value type, so this column accepts null. The non-nullable Guid,
            // DateTime, DateOnly, bool, int and long properties in this file are required without
            // an IsRequired call.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acpb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // DateOnly holds only a calendar date, with no time part. It uses the same adsz store
            // type as the DateTime and Guid columns.
            builder.Property<DateOnly>(Schema.ColumnTypeMap.aglw())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.acox())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.aglx())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agly())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acnk())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aglz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<int>(Schema.ColumnTypeMap.agma())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.agmb())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.agkr())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // Only acsb forms the key here. No index is declared, so lookups on other columns get
            // no index from this method.
            builder.ToTable(Schema.ColumnTypeMap.aduh());
        }

        /// <summary>
        /// Configures the table named by adta. It has the generated key, a date, two optional
        /// Guids, a required Guid (acrz), an int, a required string (acvd) and a Guid (adqb). Two
        /// separate single-column indexes are declared.
        /// </summary>
        internal void ConfigureIndexedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // adpz is nullable, and it is also indexed below. Rows with a null value still appear
            // in that index.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid?>(Schema.ColumnTypeMap.agju())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.agkp())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // acrz is a non-nullable Guid here. In ConfigureDetailedRecordTable the same name is
            // declared as Guid?, because each builder sets nullability for its own table only.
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

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // HasIndex without IsUnique makes a non-unique index, so duplicate adpz values are
            // allowed.
            builder.HasIndex(Schema.ColumnTypeMap.adpz());

            // This index is separate from the adpz one. A query filtering on both columns can use
            // each index on its own, but there is no combined (adpz, acvd) index.
            builder.HasIndex(Schema.ColumnTypeMap.acvd());

            builder.ToTable(Schema.ColumnTypeMap.adta());
        }

        /// <summary>
        /// Configures the table named by adnk. It has the generated key, a required Guid (acrz),
        /// two optional Guids, a required string (acvd), an int (adpj) and a nullable adqb. Two
        /// composite indexes share acvd.
        /// </summary>
        internal void ConfigureCompositeIndexTable(EntityTypeBuilder builder)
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

            builder.Property<string>(Schema.ColumnTypeMap.adtt())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // adqb is Guid? here. In ConfigureIndexedRecordTable, ConfigureCompositeKeyTable and
            // ConfigureAuditedTable it is declared as a non-nullable Guid.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // Column order matters in a composite index. This one is ordered acrz then acvd, so it
            // serves filters on acrz alone or on acrz and acvd, but not on acvd alone.
            builder.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());

            // The second index leads with acvd and then adpj. It covers lookups by acvd, including
            // those that also filter or sort by adpj, which the index above cannot serve by acvd
            // alone.
            builder.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());

            builder.ToTable(Schema.ColumnTypeMap.adnk());
        }

        /// <summary>
        /// Configures the widest table, named by adnm. It has about thirty columns: many required
        /// strings, optional and required Guids, two nullable dates, one required date, longs, ints
        /// and bools. Only the primary key is declared, with no indexes.
        /// </summary>
        internal void ConfigureDetailedRecordTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agjd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.adtp())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // DateOnly? makes this date optional. agji below is also nullable, while agjj is
            // required.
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

            // acrz is nullable in this table. The other builders that declare acrz make it a
            // required Guid.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjg())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<int>(Schema.ColumnTypeMap.adtq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.adtr())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acou())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // acva is a plain Guid. It is not marked ValueGeneratedOnAdd, so the value comes from
            // the code that creates the row, unlike the acsb key.
            builder.Property<Guid>(Schema.ColumnTypeMap.acva())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agjh())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agji())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.agjj())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.acvd())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.adts())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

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

            // The wide table is keyed on acsb alone, and every other column is declared above
            // without an index.
            builder.ToTable(Schema.ColumnTypeMap.adnm());
        }

        /// <summary>
        /// Configures the table named by adnl. Besides the generated key and the shared columns, it
        /// holds a required Guid (acrz), a second Guid (agjo) and long values (aghv, aghx).
        /// </summary>
        internal void ConfigureCountedLogTable(EntityTypeBuilder builder)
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

            builder.Property<long>(Schema.ColumnTypeMap.aghv())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.agjo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.aghx())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // This table also has only the single acsb key and no indexes.
            builder.ToTable(Schema.ColumnTypeMap.adnl());
        }

        /// <summary>
        /// Configures the table named by adnn. It has the generated key, two required strings (actw
        /// and aghz) and the common timestamp, flag and counter columns. actw is indexed on its
        /// own.
        /// </summary>
        internal void ConfigureSingleIndexTable2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.actw())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.aghz())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // This is a non-unique index on the required string actw, so several rows may share
            // the same actw value.
            builder.HasIndex(Schema.ColumnTypeMap.actw());

            builder.ToTable(Schema.ColumnTypeMap.adnn());
        }

        /// <summary>
        /// Configures the table named by adtf. It has the generated key, a required date (acxy),
        /// two required strings (acoz and agkr) and the shared columns. acxy is indexed.
        /// </summary>
        internal void ConfigureDateIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // acoz is a required string in this table. ConfigureIndexedRecordTable declares a
            // property with the same name as int, and each type applies only to its own table.
            builder.Property<string>(Schema.ColumnTypeMap.acoz())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // agkr is a required string here, but a DateOnly in ConfigureExtendedRecordTable.
            // Changing one declaration does not change the other.
            builder.Property<string>(Schema.ColumnTypeMap.agkr())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // This is a single-column, non-unique index on the date acxy. Several rows can share a
            // date.
            builder.HasIndex(Schema.ColumnTypeMap.acxy());

            builder.ToTable(Schema.ColumnTypeMap.adtf());
        }

        /// <summary>
        /// Configures the table named by adno. It is the only table here with no acsb column. Its
        /// key is the pair acrz and adqb, and it has three long values.
        /// </summary>
        internal void ConfigureCompositeKeyTable(EntityTypeBuilder builder)
        {
            // Neither key part is marked ValueGeneratedOnAdd here, so both Guids must be set
            // before the row is added.
            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjp())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.aghv())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // aghz is a long in this table, while ConfigureSingleIndexTable2 declares the same
            // name as a required string.
            builder.Property<long>(Schema.ColumnTypeMap.aghz())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            // This is a composite primary key, so each (acrz, adqb) pair may occur only once. For
            // example, two rows with the same acrz and different adqb are allowed, but a repeated
            // pair fails on save.
            builder.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());

            builder.ToTable(Schema.ColumnTypeMap.adno());
        }

        /// <summary>
        /// Configures the table named by adnq. It has the generated key, a required date, two
        /// required strings, two bool flags, an optional Guid (adql) and a required Guid (adqb).
        /// Only the primary key is declared.
        /// </summary>
        internal void ConfigureAuditedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.agfy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.agjq())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<string>(Schema.ColumnTypeMap.acuy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // adql is the only optional Guid in this table. adqb below must always have a value.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adql())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<Guid>(Schema.ColumnTypeMap.adqb())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            builder.ToTable(Schema.ColumnTypeMap.adnq());
        }

        /// <summary>
        /// Configures the table named by adnp. It has the generated key, two further required Guids
        /// (agjr and acrz), a required string (adsy) and three long values (agjs, agfn and agjt).
        /// </summary>
        internal void ConfigureSimpleTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            // agjr is a plain Guid without ValueGeneratedOnAdd, so only acsb gets a value supplied
            // on add.
            builder.Property<Guid>(Schema.ColumnTypeMap.agjr())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agjs())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<bool>(Schema.ColumnTypeMap.admk())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<Guid>(Schema.ColumnTypeMap.acrz())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<string>(Schema.ColumnTypeMap.adsy())
                .IsRequired()
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.Property<long>(Schema.ColumnTypeMap.agfn())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<long>(Schema.ColumnTypeMap.agjt())
                .HasColumnType(Schema.ColumnTypeMap.adtj());

            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                .HasColumnType(Schema.ColumnTypeMap.adsz());

            builder.HasKey(Schema.ColumnTypeMap.acsb());

            // As in most of these tables, the only key is acsb, and no index is declared for acrz
            // or agjr.
            builder.ToTable(Schema.ColumnTypeMap.adnp());
        }
    }
}
