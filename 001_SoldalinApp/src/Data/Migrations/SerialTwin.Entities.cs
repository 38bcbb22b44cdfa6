/*
 * Sets up Entity Framework Core table shapes for a migration, with one method per table. Each
 * method takes a non-generic EntityTypeBuilder and works in the same sequence. It declares every
 * property by CLR type and name, assigns a column type, marks the primary key, adds any indexes
 * and finally names the table. Every column name, column type and table name comes from a
 * Schema.ColumnTypeMap member rather than a literal, so methods that call the same member get the
 * same column. Only two column-type values are used: one for Guid, DateTime, DateOnly and string
 * properties, the other for int, long and bool. None of the methods reads or writes fields, so
 * each affects only the builder it is given.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SerialTwin : Migration
    {
        private sealed partial class EntityTableConfigurator
        {
            /// <summary>
            /// Builds a table of twenty properties keyed by the Guid from acsb. It indexes the two
            /// non-nullable Guid columns adpb and acva. Like every other Guid-keyed method here, it
            /// also declares acyt, admk, agfn and agfo with the same CLR types, so changing one of
            /// those shared calls changes the shared column in every table.
            /// </summary>
            internal void ConfigureEntityWithNullableGuidColumns(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core fill the Guid key when an entity is added. An
                // entity added with Guid.Empty receives a fresh Guid, while a non-empty key the
                // caller sets is kept as is.
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aggr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateOnly>(Schema.ColumnTypeMap.aggt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aebs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aggv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.aggw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aggx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // With nullable annotations disabled, a string property would map to a nullable
                // column. IsRequired is what makes acou, and acuy on the next line, non-nullable.
                b.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggy()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Guid? maps to a nullable column. It is the only nullable property in this table,
                // so rows may omit it while every other value-type column must hold a value.
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // The key names the same acsb member that the first property call declared. The
                // key therefore resolves to that Guid property and its column type rather than a
                // differently typed one.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Single-column index on adpb, which lets lookups filtering on that Guid avoid
                // scanning the whole table. The next call does the same for acva.
                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                // ToTable comes last, after all properties, the key and the indexes are attached
                // to this builder. The table name is whatever adoj returns.
                b.ToTable(Schema.ColumnTypeMap.adoj());
            }

            /// <summary>
            /// Builds the widest Guid-keyed table here, with thirty-four properties, many of them
            /// nullable Guid and date columns. It adds two single-column indexes and one two-column
            /// index. Several column members also appear in other methods, such as agho, aghp, aghq
            /// and adql. Because each method configures only its own builder, a column can differ
            /// in type or nullability from table to table.
            /// </summary>
            internal void ConfigureEntityWithThreeIndexes(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Guid? produces a nullable column, unlike the non-nullable Guid properties. The
                // same holds for aghd, aghe, acry, adti, aghj, adql and adqb further down.
                b.Property<Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acxy is a non-nullable DateOnly and must always hold a date, whereas adow on the
                // next line is DateOnly? and may be left empty.
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acry is nullable here but declared as non-nullable Guid in
                // ConfigureEntityWithBoolAndGuidIndexes. The same column member therefore carries
                // different nullability in different tables.
                b.Property<Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // aghl is one of only three strings in this table made non-nullable by IsRequired,
                // along with acou and acuy.
                b.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Index on the non-nullable DateOnly column acxy, the only date column indexed in
                // this method.
                b.HasIndex(Schema.ColumnTypeMap.acxy());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                // Composite index whose leading column is acoz, followed by adpj. A filter on acoz
                // alone, or on acoz and adpj together, can use it. A filter on adpj alone
                // generally cannot, because adpj is not the leading column. Swapping the two
                // arguments changes which queries benefit.
                b.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());

                b.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// Builds a table keyed by the Guid from acsb with twenty-two properties, four of them
            /// required strings. It indexes the two non-nullable Guid columns adpb and acrz. acrz
            /// is indexed in the same way in ConfigureEntityWithBoolAndGuidIndexes.
            /// </summary>
            internal void ConfigureEntityWithDateOnlyColumn(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Required string. aghs, agfy and adsy in this table all reject null because of
                // IsRequired.
                b.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // aghu is the only nullable column in this table, as a DateOnly? that may be left
                // empty. Every other value-type property here must hold a value.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // aghw is an int and takes the same column type as the long and bool properties.
                b.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Index on adpb, mirroring the adpb index in
                // ConfigureEntityWithNullableGuidColumns and ConfigureEntityWithDateTimeColumns.
                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.HasIndex(Schema.ColumnTypeMap.acrz());

                // Table name from adok. Reusing another method's table member would point two
                // configurations at one table.
                b.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// Builds a small Guid-keyed table of eight properties. It adds the two Guid columns
            /// adpm and adpb beside the shared acyt, admk, agfn and agfo columns, and indexes both
            /// Guids.
            /// </summary>
            internal void ConfigureEntityWithDateTimeColumns(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adpm is a non-nullable Guid, so every row must reference a value. It is indexed
                // at the end of the method.
                b.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Separate single-column indexes on adpm and adpb, each usable for a filter on one
                // of the two. No composite index covers both together.
                b.HasIndex(Schema.ColumnTypeMap.adpm());

                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Builds a table keyed by the Guid from acsb with thirty-five properties, the most
            /// string columns of any method here. It indexes the three required strings acpg, acnh
            /// and acnk. Three properties are nullable: the Guid? columns acpb, acrb and acpd and
            /// the DateTime? column adtk.
            /// </summary>
            internal void ConfigureEntityWithManyStringColumns(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acpg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acpr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acqp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acqo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acpo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.aghy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // bool properties such as acox share the integer-style column type adtj with int
                // and long, as every bool in this document does.
                b.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acpz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acqr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acpu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // adtk is a DateTime? and may be empty, unlike the DateTime columns acyt and agfo.
                b.Property<DateTime?>(Schema.ColumnTypeMap.adtk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<string>(Schema.ColumnTypeMap.acqj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acpw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.acrd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.acrb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acrf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.acqx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<bool>(Schema.ColumnTypeMap.acqv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid?>(Schema.ColumnTypeMap.acpd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<int>(Schema.ColumnTypeMap.acqz()).HasColumnType(Schema.ColumnTypeMap.adtj());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // The three string indexes on acpg, acnh and acnk are all on columns marked
                // IsRequired, so none of the indexed values can be null.
                b.HasIndex(Schema.ColumnTypeMap.acpg());

                b.HasIndex(Schema.ColumnTypeMap.acnh());

                b.HasIndex(Schema.ColumnTypeMap.acnk());

                // Table name from adnb.
                b.ToTable(Schema.ColumnTypeMap.adnb());
            }

            /// <summary>
            /// Builds an eight-property table keyed by the Guid from acsb, with no secondary index.
            /// Any query filtering on columns other than the key, such as the nullable Guid acrk,
            /// has no index to use. acnk is indexed in ConfigureEntityWithManyStringColumns but not
            /// in this table.
            /// </summary>
            internal void ConfigureEntityWithoutIndexes(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // acrk is a Guid? and so allows rows without a value.
                b.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Table name from adna. No index is declared before it, so the key is this table's
                // only index.
                b.ToTable(Schema.ColumnTypeMap.adna());
            }

            /// <summary>
            /// Builds an eight-property table keyed by the Guid from acsb, with two non-nullable
            /// Guid columns, acrz and acry, each given its own index. Here acry is required,
            /// whereas in ConfigureEntityWithThreeIndexes the same member is declared nullable.
            /// </summary>
            internal void ConfigureEntityWithBoolAndGuidIndexes(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acsa is a long and uses the same column type as the bool and int properties.
                b.Property<long>(Schema.ColumnTypeMap.acsa()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<Guid>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Indexes on acrz and acry are separate, so a filter on both together can use only
                // one of them as an index.
                b.HasIndex(Schema.ColumnTypeMap.acrz());

                b.HasIndex(Schema.ColumnTypeMap.acry());

                b.ToTable(Schema.ColumnTypeMap.adoe());
            }

            /// <summary>
            /// Builds a two-column table keyed by a string instead of a Guid. It is the only method
            /// here without the shared acyt, admk, agfn and agfo columns.
            /// </summary>
            internal void ConfigureEntityWithTwoStringColumns(EntityTypeBuilder b)
            {
                // No ValueGeneratedOnAdd, so EF Core does not generate this key, and each row
                // needs its actw value supplied before saving. IsRequired is omitted, but as the
                // primary key column actw is still non-nullable.
                b.Property<string>(Schema.ColumnTypeMap.actw()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // aghz is the only other column and is made non-nullable by IsRequired.
                b.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());

                // Key on the string property actw, so two rows cannot share the same actw value.
                b.HasKey(Schema.ColumnTypeMap.actw());

                // Table name from adnc. No index beyond the primary key is declared.
                b.ToTable(Schema.ColumnTypeMap.adnc());
            }
        }
    }
}
