/*
 * Declares the columns, primary keys, indexes and table names of six entity types for the
 * BuildOrders migration of AppDbContext, using EF Core's string-based EntityTypeBuilder API. Each
 * method of the nested EntityConfigurations class takes one builder and sets it up in the same
 * order: properties, then the key, then indexes, then the table mapping. Every column name, column
 * type and table name comes from a Schema.ColumnTypeMap method rather than a literal, so changing
 * what those methods return changes the schema described here. The methods share no state and do
 * not call one another, so the order in which they are called makes no difference to the result.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114123937_BuildOrders")]
    public partial class BuildOrders : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures sixteen properties, a Guid key on acsb(), one index on adoy() and the
            /// table adon(). Five properties recur with the same CLR types in all six methods: the
            /// acsb() key, the DateTime acyt(), the bool admk(), the long agfn() and the DateTime
            /// agfo(). A change to that shared set usually has to be repeated in every method.
            /// Column types follow one split throughout this class: adsz() for each Guid, DateTime,
            /// DateOnly and string property, and adtj() for each long, int and bool property.
            /// </summary>
            internal void ConfigureSixteenColumnEntity(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core supply the Guid when an added entity still
                // holds the default value, so code that inserts rows need not assign the key
                // first. The same acsb() name is passed to HasKey below, so both calls must keep
                // returning one name.
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // A non-nullable DateOnly column. Because the CLR type cannot hold null, EF Core
                // treats it as required without an IsRequired call.
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Strings are nullable references to EF Core, so IsRequired is what makes this
                // column NOT NULL. Without it, a null string would be stored instead of being
                // rejected on save.
                b.Property<string>(Schema.ColumnTypeMap.aggm())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // Three bool properties follow in a row. Each maps to the adtj() column type, like
                // the integer properties.
                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.aggn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.aggo())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acxg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // The Guid adoy() is the only column indexed in this entity (see HasIndex below).
                // Renaming it means changing both calls.
                b.Property<Guid>(Schema.ColumnTypeMap.adoy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // Guid? makes this column nullable, so a row may leave it empty. adql() below is
                // nullable in the same way, and the other Guid columns here are not.
                b.Property<Guid?>(Schema.ColumnTypeMap.aggq())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // The primary key is the single acsb() column. It is not composite, so any row is
                // found by that Guid alone.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // HasIndex without IsUnique builds a non-unique index, so several rows may share
                // the same adoy() value. It speeds filters and joins on that column.
                b.HasIndex(Schema.ColumnTypeMap.adoy());

                // Maps the entity to the table named by adon(). Until this call, the builder would
                // fall back to EF Core's default table naming.
                b.ToTable(Schema.ColumnTypeMap.adon());
            }

            /// <summary>
            /// Configures twenty properties, a Guid key, separate indexes on adpb() and acva(), and
            /// the table adoj(). The required strings acou() and acuy() and the int adpj() are also
            /// declared, with the same types, in the thirty-four-column method, so those entities
            /// share part of their shape. adql() is the only nullable column here.
            /// </summary>
            internal void ConfigureTwentyColumnEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aggr())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggs())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateOnly>(Schema.ColumnTypeMap.aggt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aebs())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // adpb() is a non-nullable Guid and is indexed below. The same name is indexed in
                // two other methods of this class as well.
                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggu())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aggv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aggw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aggx())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // acou() and acuy() are both required strings, so each inserted row must carry a
                // non-null value for both.
                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggy())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // Two separate single-column indexes, on adpb() and on acva(). Each one serves
                // filters on its own column. A query that filters on both can use either index,
                // but not one combined index.
                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                // Maps the entity to the table named by adoj().
                b.ToTable(Schema.ColumnTypeMap.adoj());
            }

            /// <summary>
            /// Configures thirty-four properties, a Guid key, two single-column indexes on acxy()
            /// and acva(), one composite index on acoz() and adpj(), and the table adod(). This
            /// method has the most nullable columns of any here. Those are the Guid? columns
            /// agha(), aghd(), aghe(), acry(), adti(), aghj(), adql() and adqb(), plus the
            /// DateOnly? column adow().
            /// </summary>
            internal void ConfigureThirtyFourColumnEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // A nullable Guid, so rows may omit it. The plain Guid acva() further down may
                // not.
                b.Property<Guid?>(Schema.ColumnTypeMap.agha())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghb())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghc())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghd())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghe())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acxy() is a required DateOnly and is indexed below, whereas adow() on the next
                // property is an optional DateOnly.
                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.adow())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghf())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // The int acoz() is the leading column of the composite index declared near the
                // end of this method.
                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.acry())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adti())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghh())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghi())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghj())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // aghl() is the only required string in this entity apart from acou() and acuy().
                b.Property<string>(Schema.ColumnTypeMap.aghl())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aghm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aghn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agho())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                // A non-unique index on the DateOnly column acxy(), useful for filtering or
                // ordering rows by that date.
                b.HasIndex(Schema.ColumnTypeMap.acxy());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                // A single index over acoz() then adpj(), in that order. Like other ordered
                // multi-column indexes, it can serve filters on acoz() alone or on both columns,
                // but not filters on adpj() alone. Swapping the two arguments therefore changes
                // which queries it helps.
                b.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());

                // Maps the entity to the table named by adod().
                b.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// Configures twenty-two properties, a Guid key, single-column indexes on adpb() and
            /// acrz(), and the table adok(). Its only nullable property is the DateOnly? aghu().
            /// Every other column is either a non-nullable value type or a string marked
            /// IsRequired. It shares agho(), aghp() and aghq() with the thirty-four-column entity,
            /// and acqh() and acqf() with the last method.
            /// </summary>
            internal void ConfigureTwentyTwoColumnEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghr())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // aghs(), agfy() and adsy() are the three required strings of this entity. Each is
                // declared with the adsz() column type.
                b.Property<string>(Schema.ColumnTypeMap.aghs())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acxd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aght())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // DateOnly? is the one optional column here, so a row may leave this date empty
                // while all other columns must hold a value.
                b.Property<DateOnly?>(Schema.ColumnTypeMap.aghu())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // The Guid acrz() is indexed below, alongside adpb().
                b.Property<Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aghw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agho())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqh())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghx())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqf())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // The key again uses acsb(), matching the ValueGeneratedOnAdd property at the top
                // of this method.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.HasIndex(Schema.ColumnTypeMap.acrz());

                // Maps the entity to the table named by adok().
                b.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// Configures the smallest entity: eight properties, a Guid key, and non-unique indexes
            /// on the two Guid columns adpm() and adpb(), stored in the table adol(). Apart from
            /// agfw() and those two Guids, its columns are the set that every method here declares.
            /// It has no nullable or string columns.
            /// </summary>
            internal void ConfigureEightColumnEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adpm() and the next property, adpb(), are both non-nullable Guids, and each gets
                // its own index below.
                b.Property<Guid>(Schema.ColumnTypeMap.adpm())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.adpm());

                b.HasIndex(Schema.ColumnTypeMap.adpb());

                // Maps the entity to the table named by adol().
                b.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Configures the entity stored in the table adnb(). It has a Guid key and indexes on
            /// three required string columns, acpg(), acnh() and acnk(). Most of its text columns
            /// are required strings. Its nullable columns are the Guid? properties acpb(), acrk(),
            /// acrb() and acpd(), and the DateTime? property adtk().
            /// </summary>
            internal void ConfigureThirtySixColumnEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acpg() is a required string and is indexed below, so lookups by this text value
                // use that index.
                b.Property<string>(Schema.ColumnTypeMap.acpg())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acpr())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.acpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acnh() is also a required, indexed string. Because the index is non-unique, two
                // rows may hold the same value.
                b.Property<string>(Schema.ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acqp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.adao())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acqo())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acpo())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.aghy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.acox())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acpz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqt())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqb())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acqr())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acpu())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // acnk() is the third indexed string in this entity.
                b.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.acrk())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.acpm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // This is the only nullable DateTime declared in this class. acyt() and agfo()
                // above and below stay non-nullable.
                b.Property<DateTime?>(Schema.ColumnTypeMap.adtk())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acqj())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acpw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acpi())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acrd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.acrb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acrf())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acqh())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.acqx())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.acqv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.acpd())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                // adue(), aduf() and adug() are three consecutive required strings. Each needs a
                // non-null value when a row is saved.
                b.Property<string>(Schema.ColumnTypeMap.adue())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.aduf())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.adug())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acqf())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acqz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                // The single-column Guid key on acsb() is the same as in every other method of
                // this class.
                b.HasKey(Schema.ColumnTypeMap.acsb());

                // These three separate indexes each cover one string column. A filter on any one
                // of them can use its own index, but no single index covers combinations of them.
                b.HasIndex(Schema.ColumnTypeMap.acpg());

                b.HasIndex(Schema.ColumnTypeMap.acnh());

                b.HasIndex(Schema.ColumnTypeMap.acnk());

                // Maps the entity to the table named by adnb(). It is the last of the six table
                // mappings in this class.
                b.ToTable(Schema.ColumnTypeMap.adnb());
            }
        }
    }
}
