/*
 * Declares EF Core model shapes for several tables used by the RemoteOrders migration. Each method
 * takes a non-generic entity builder and configures it in a fixed order: first its string-named
 * properties, each with a CLR type and a column type from Schema.ColumnTypeMap, then its primary
 * key, any indexes, and finally its table name. The methods share no state, so they can run in any
 * order, each on its own builder. Bool, int and long properties take the adtj column type, and
 * Guid, DateTime, DateOnly and string properties take adsz, with nullable forms included.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class RemoteOrders : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures a table with a generated single-column key and two separate single-column
            /// indexes, on adpz and acvd. The key and index lists reuse the same accessors as the
            /// Property calls above them, so they resolve to those properties by name.
            /// </summary>
            internal void ConfigureEntityWithThreeIndexes(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                // ValueGeneratedOnAdd tells EF Core that the key value is produced when a row is
                // inserted. In every method in this class that has a single-column acsb key, that
                // key is configured this way.
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // A nullable Guid makes this column nullable. The non-nullable value types beside
                // it, such as the DateOnly on the line above, are required by EF Core convention
                // without any IsRequired call.
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.agkp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Strings are reference types and would otherwise map as nullable, so
                // IsRequired(true) makes this column NOT NULL. Every string property in this class
                // is configured the same way.
                moddel.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // The primary key is the single acsb column configured first, so the builder
                // already knows its type when the key is declared.
                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // This index sits on a nullable Guid column. HasIndex without IsUnique creates a
                // non-unique index, so several rows may share a value or hold null.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.adpz() });
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.acvd() });
                // ToTable comes last in every method here, after all properties, keys and indexes
                // are in place on the builder.
                moddel.ToTable(Schema.ColumnTypeMap.adta());
            }

            /// <summary>
            /// Configures a table whose two indexes are both composite and share acvd, once as the
            /// second column and once as the first. Unlike the previous table, adqb is a nullable
            /// Guid here, so nullability is decided per table and not per accessor.
            /// </summary>
            internal void ConfigureCompositeIndexedEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.agjb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.agjc()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.adtt()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // Column order in a composite index matters. An index on (acrz, acvd) can serve
                // filters on acrz alone or on acrz and acvd together, but on typical relational
                // providers it does not serve a filter on acvd alone.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd() });
                // With acvd leading, this index covers lookups by acvd alone, or by acvd and adpj,
                // which the index on the previous line cannot serve by its leading column.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj() });
                moddel.ToTable(Schema.ColumnTypeMap.adnk());
            }

            /// <summary>
            /// Configures a table with only a primary key and no secondary indexes. It mixes int,
            /// long and bool counters with required strings, a non-nullable Guid and a non-nullable
            /// DateOnly.
            /// </summary>
            internal void ConfigureNumericAuditEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<int>(Schema.ColumnTypeMap.agnt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agnu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agnv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.agnw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                moddel.ToTable(Schema.ColumnTypeMap.adva());
            }

            /// <summary>
            /// Configures the widest table in this class. It has the same acsb key and no secondary
            /// indexes, and it uses several nullable DateOnly and Guid columns alongside required
            /// strings.
            /// </summary>
            internal void ConfigureProfileEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // DateOnly? permits rows without this date. The non-nullable DateOnly configured
                // later by agjj must always hold a value.
                moddel.Property<System.DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz is a nullable Guid in this table, while the other methods that declare acrz
                // make it a non-nullable Guid. Code that reads this column must therefore handle a
                // null value.
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // Maps the entity to the table name returned by adnm. Changing that accessor
                // renames the table for this configuration only.
                moddel.ToTable(Schema.ColumnTypeMap.adnm());
            }

            /// <summary>
            /// Configures a small table with the acsb key. It has two non-nullable Guids, acrz and
            /// agjo, plus three long columns, and it declares no indexes.
            /// </summary>
            internal void ConfigureLinkedEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                moddel.ToTable(Schema.ColumnTypeMap.adnl());
            }

            /// <summary>
            /// Configures a table keyed by acsb with two required strings. Only the string actw is
            /// indexed.
            /// </summary>
            internal void ConfigureIndexedNameEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // actw is a required string and is indexed below, so every row contributes a
                // non-null value to that index.
                moddel.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // In this table aghz is a required string, while ConfigureCompositeKeyEntity and
                // ConfigureExtendedEntity declare aghz as a long. The column type follows the CLR
                // type, giving adsz here and adtj there.
                moddel.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // A non-unique single-column index on actw. Duplicate actw values remain allowed.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.actw() });
                moddel.ToTable(Schema.ColumnTypeMap.adnn());
            }

            /// <summary>
            /// Configures a table with a single index on its DateOnly column acxy, next to the
            /// generated acsb key.
            /// </summary>
            internal void ConfigureDateIndexedEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Here acoz is a required string with the adsz type, although other tables declare
                // acoz as an int with the adtj type. Values are not interchangeable across these
                // tables.
                moddel.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // Indexes the non-nullable DateOnly acxy, for example for lookups of rows on one
                // date.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.acxy() });
                moddel.ToTable(Schema.ColumnTypeMap.adtf());
            }

            /// <summary>
            /// Configures the only table here without the acsb key and without ValueGeneratedOnAdd.
            /// Its identity is the pair of Guids acrz and adqb, which the inserting code must
            /// supply.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());

                // The composite primary key allows at most one row per (acrz, adqb) pair. For
                // example, rows (g1, g2) and (g1, g3) can both exist, but a second (g1, g2) row
                // would violate the key. The key declares its columns in the order acrz then adqb.
                moddel.HasKey(new[] { Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb() });
                moddel.ToTable(Schema.ColumnTypeMap.adno());
            }

            /// <summary>
            /// Configures a table keyed by acsb with two required strings, two bools and three Guid
            /// columns. It declares no secondary indexes.
            /// </summary>
            internal void ConfigureSimpleEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adql is nullable, while adqb on the next line is a non-nullable Guid. Only adqb
                // must be set on every row.
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                moddel.ToTable(Schema.ColumnTypeMap.adnq());
            }

            /// <summary>
            /// Configures a table keyed by acsb with two non-nullable Guids, agjr and acrz, one
            /// required string and three long columns. It declares no indexes.
            /// </summary>
            internal void ConfigureOperationEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                moddel.ToTable(Schema.ColumnTypeMap.adnp());
            }

            /// <summary>
            /// Configures the table with the most indexes in this class: two single-column indexes
            /// and one three-column index. Its nullable Guid columns adpz and agju match those of
            /// ConfigureEntityWithThreeIndexes, but it adds more columns and indexes.
            /// </summary>
            internal void ConfigureExtendedEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder moddel)
            {
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<System.Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // aghu is a nullable DateOnly, so rows may leave it empty, unlike acxy, which is
                // non-nullable and takes part in the composite index below.
                moddel.Property<System.DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                moddel.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                moddel.Property<System.Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                moddel.HasKey(new[] { Schema.ColumnTypeMap.acsb() });
                // Indexes the nullable adpz on its own, like the first table in this class. Rows
                // with a null adpz are still stored.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.adpz() });
                // adqb gets its own index because it is the second column of the composite index
                // below, which cannot serve lookups on adqb alone by its leading column.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.adqb() });
                // The three-column index is ordered acrz, adqb, acxy. It can serve filters on
                // acrz; on acrz and adqb; or on all three, for example one acrz and adqb pair
                // within a date range on acxy.
                moddel.HasIndex(new[] { Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy() });
                // Maps the entity to the table name returned by adoh. This is the last step after
                // the key and all three indexes are declared.
                moddel.ToTable(Schema.ColumnTypeMap.adoh());
            }
        }
    }
}
