/*
 * Describes the column layout of nine tables for Entity Framework Core's model builder through
 * methods nested in the migration class. Each method takes a non-generic EntityTypeBuilder and
 * registers properties by name, each with a CLR type and a store column type. It then makes the
 * generated Guid acsb the primary key, adds at most one secondary index and names the table.
 * Column names, table names and column type strings all come from ColumnTypeMap calls. The methods
 * share no state beyond that helper, and each one only records model configuration on the builder
 * it receives.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class RemoteOrders : Migration
    {
        [Serializable]
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures the table named by aduj(), the widest here. It mixes required strings,
            /// long and int counters, Boolean flags, DateOnly and DateTime values, and both
            /// required and nullable Guids. It adds no index besides the primary key. As in every
            /// method here, all properties are declared on the builder first, and HasKey and
            /// ToTable come last.
            /// </summary>
            internal void ConfigureCoreTable(EntityTypeBuilder b)
            {
                // Every method starts with this key column. ValueGeneratedOnAdd lets EF Core
                // supply a Guid when an entity is added with the key left at Guid.Empty. The same
                // acsb name is passed to HasKey at the end, so the generated column and the key
                // must stay the same name.
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                // IsRequired makes this string column non-nullable. Under #nullable disable, EF
                // Core's convention treats a plain string as optional, so this call is what
                // forbids null in the column.
                b.Property<string>(ColumnTypeMap.agli())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // Long, int and bool properties take their column type from adtj(), while Guid,
                // string, DateTime and DateOnly properties take adsz(). Editing either return
                // value changes every column of that group in all nine tables at once.
                b.Property<long>(ColumnTypeMap.agmd())
                    .HasColumnType(ColumnTypeMap.adtj());

                // acyt, admk, agfn and agfo are declared with the same CLR type and column type in
                // all nine methods. A change to one of those ColumnTypeMap names therefore renames
                // that column in every table.
                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                // DateOnly is a non-nullable value type, so EF Core makes this column required by
                // convention without an IsRequired call.
                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.adow())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agme())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agmf())
                    .HasColumnType(ColumnTypeMap.adtj());

                // Guid? leaves this column nullable, so a row may hold no value here. The plain
                // Guid columns below, such as acrz and acva, are required by their type alone.
                b.Property<Guid?>(ColumnTypeMap.adpb())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.acrz())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.agmg())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agmh())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid?>(ColumnTypeMap.agmi())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.agmj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.agmk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agml())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.agmm())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.agmn())
                    .HasColumnType(ColumnTypeMap.adtj());

                // agmo is the only nullable date column in this table; acyt, acxy, adow and agfo
                // are all non-nullable.
                b.Property<DateTime?>(ColumnTypeMap.agmo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acuq())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aghp())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agmp())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // The key is a single column, acsb, the same name declared with
                // ValueGeneratedOnAdd at the top of the method.
                b.HasKey(ColumnTypeMap.acsb());

                // Each method passes a different ColumnTypeMap call to ToTable, so each of the
                // nine configurations maps to its own table.
                b.ToTable(ColumnTypeMap.aduj());
            }

            /// <summary>
            /// Configures the admo() table around the generated Guid key. It holds five required
            /// string columns, one nullable Guid (acte), three Boolean flags, one int and the
            /// timestamp pair shared by every table. It declares no secondary index.
            /// </summary>
            internal void ConfigureStatusTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acta())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // acsx and acsy appear together here and in the admq() table, and both are
                // required strings in each.
                b.Property<string>(ColumnTypeMap.acsx())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acte())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.actc())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acru())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acoz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                // The key is set only after every property is declared, the same order used
                // throughout.
                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admo());
            }

            /// <summary>
            /// Configures the admq() table, one of three methods that add a secondary index. Here
            /// the index is on the non-nullable DateOnly column adow. The table also holds two
            /// nullable Guids, several required strings, int counters and two Boolean flags.
            /// </summary>
            internal void ConfigureDateIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acsx())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // acuo is Guid? here and in the adob() table, but a required Guid in the admp()
                // table. Each method declares its own nullability for the name, so changing one
                // table leaves the others as they are.
                b.Property<Guid?>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.agfx())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.agfz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.agga())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                // adow is the column indexed below. As a non-nullable DateOnly, every row carries
                // a date for it.
                b.Property<DateOnly>(ColumnTypeMap.adow())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggb())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.aggc())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateOnly>(ColumnTypeMap.acwo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.adtl())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.adpj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // HasIndex with a single property name builds a non-unique index by EF Core
                // default. Several rows may therefore share the same adow date.
                b.HasIndex(ColumnTypeMap.adow());

                b.ToTable(ColumnTypeMap.admq());
            }

            /// <summary>
            /// Configures the admp() table, the shortest here. Besides the key it holds a required
            /// Guid acuo, two Boolean flags, long and int columns, a required string acuq and the
            /// shared timestamp columns. It has no index besides the key.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                // Unlike the admq() and adob() tables, acuo is a plain Guid here, so no row can
                // omit it.
                b.Property<Guid>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acur())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acut())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                // acuq is a required string both here and in the aduj() table.
                b.Property<string>(ColumnTypeMap.acuq())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admp());
            }

            /// <summary>
            /// Configures the adob() table, the second method with a secondary index, here on the
            /// required Guid adou. In this table acuo, acva and adql are nullable Guids, while acsb
            /// and adou are the only non-nullable Guid columns.
            /// </summary>
            internal void ConfigureUserIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.adou())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggd())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                // acva is Guid? only in this table. The aduj(), admq() and advh() tables all
                // declare it as a required Guid.
                b.Property<Guid?>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.agge())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // This index is non-unique by default, so many rows may share one adou value.
                b.HasIndex(ColumnTypeMap.adou());

                b.ToTable(ColumnTypeMap.adob());
            }

            /// <summary>
            /// Configures the adom() table, the third method with a secondary index. The index is
            /// on the required Guid adoy, not on adou, which is nullable in this table. The table
            /// also carries a nullable Guid aggf, a long agfw also found in admq(), and an int acoz
            /// also found in admo().
            /// </summary>
            internal void ConfigureGuidIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                // adou is Guid? here, while it is a required, indexed Guid in the adob() table.
                // The index in this table is placed on adoy instead.
                b.Property<Guid?>(ColumnTypeMap.adou())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.aggf())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acoz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.adoy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // This index on adoy is non-unique by EF Core default.
                b.HasIndex(ColumnTypeMap.adoy());

                b.ToTable(ColumnTypeMap.adom());
            }

            /// <summary>
            /// Configures the advh() table. It holds a DateTime and DateOnly pair, required strings
            /// acou and acuy that share their names with the aduj() table, two required Guids (acva
            /// and adqb) and one nullable Guid, agjx. It has no secondary index.
            /// </summary>
            internal void ConfigureTimestampedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                // agfz is an int here and in the admq() table.
                b.Property<int>(ColumnTypeMap.agfz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid?>(ColumnTypeMap.agjx())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.adqb())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.advh());
            }

            /// <summary>
            /// Configures the advg() table. Besides the key it holds two required Guids (agoc and
            /// acrz), five long columns, one int, a Boolean flag and a required string adsy. It
            /// adds no index.
            /// </summary>
            internal void ConfigureLinkedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                // agoc is a required Guid in both this table and the advi() table. Neither method
                // declares an index or a relationship on it.
                b.Property<Guid>(ColumnTypeMap.agoc())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agod())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.acrz())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aghv())
                    .HasColumnType(ColumnTypeMap.adtj());

                // agoe is a long here but a bool in the advi() table. The two methods configure
                // their tables independently, so each keeps its own CLR type and column type for
                // the name.
                b.Property<long>(ColumnTypeMap.agoe())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.aghw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.aghx())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.advg());
            }

            /// <summary>
            /// Configures the advi() table. It shares agoc, aghv, adsy and the common timestamp and
            /// flag columns with the advg() table, and adds a DateOnly acxy, a nullable Guid adpz
            /// and a required Guid agof. It has no secondary index.
            /// </summary>
            internal void ConfigureScheduledTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.agoc())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.adpz())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.agof())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aghv())
                    .HasColumnType(ColumnTypeMap.adtj());

                // agoe is a bool stored with the adtj() column type here, unlike the long of the
                // same name in the advg() table.
                b.Property<bool>(ColumnTypeMap.agoe())
                    .HasColumnType(ColumnTypeMap.adtj());

                // adsy is a required string in both the advg() and advi() tables.
                b.Property<string>(ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                // The key is the generated Guid acsb, as in the other eight methods.
                b.HasKey(ColumnTypeMap.acsb());

                // advi() gives the ninth table name. Together with aduj(), admo(), admq(), admp(),
                // adob(), adom(), advh() and advg(), these calls name nine distinct tables.
                b.ToTable(ColumnTypeMap.advi());
            }
        }
    }
}
