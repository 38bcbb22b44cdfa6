/*
 * Describes seven entity types of this migration's target model through EF Core's name-based
 * builder API: their columns, keys, indexes and tables. Each Configure method receives an
 * EntityTypeBuilder already bound to one entity and fills it in place. The methods share no state
 * and do not depend on one another's order. Every property name, table name and column type name
 * comes from a Schema.ColumnTypeMap method rather than a literal, so the text stored in the model
 * is decided there. Within each method the properties come first, then the key and indexes, then
 * the table mapping.
 */
#pragma warning disable CA1869, CA2211, CS0414, IDE0300
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SsoDisk : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures the entity mapped to the table named by adoj(). It has twenty properties,
            /// a Guid key and two single-column indexes. The method returns nothing; all its
            /// effects go into the builder passed in.
            /// </summary>
            internal void ConfigureSsoDiskMain(EntityTypeBuilder builder)
            {
                // The key property. With ValueGeneratedOnAdd, EF creates a value when a new entity
                // still holds the default Guid, so callers need not set one. Every method in this
                // class opens with this same line.
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // Column types follow one pairing in all seven methods. Guid, DateTime, DateOnly
                // and string properties, nullable or not, use the type name from adsz(), while
                // int, long and bool use adtj(). A property added here should keep to that pairing
                // so it matches its neighbours.
                builder.Property<int>(Schema.ColumnTypeMap.aggr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // The properties named by acyt(), admk(), agfn() and agfo() appear in all seven
                // methods with the same CLR types: DateTime, bool, long and DateTime.
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.aggt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aebs()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggu()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aggv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aggw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aggx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Under the #nullable disable at the top, a string property would be optional by
                // default. IsRequired makes its column non-nullable, and every string property in
                // this class carries it. Non-nullable value types such as int, long and Guid are
                // required by EF's own convention.
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggy()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Guid? makes this column nullable, and it is the only optional property of this
                // entity.
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // The key names the same acsb() property declared at the top. The strings must
                // match exactly, or EF would treat them as two different properties.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Neither index calls IsUnique, so several rows may share a value in adpb() or in
                // acva().
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                builder.ToTable(Schema.ColumnTypeMap.adoj());
            }

            /// <summary>
            /// Configures the entity mapped to the table named by adod(). It has thirty-five
            /// properties, a Guid key and three indexes, one of them composite.
            /// </summary>
            internal void ConfigureSsoDiskIndexed(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // Nullable CLR types such as this Guid? map to nullable columns. In this entity,
                // the Guid? properties and the DateOnly? at adow() are the only optional columns;
                // everything else is non-nullable.
                builder.Property<Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // A non-nullable DateOnly that gets its own single-column index below.
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adut()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acry() is a nullable Guid here but a non-nullable Guid in the Token entity, so
                // nullability under one name differs between tables.
                builder.Property<Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // Like every other index in this class, this one is non-unique.
                builder.HasIndex(Schema.ColumnTypeMap.acxy());
                builder.HasIndex(Schema.ColumnTypeMap.acva());
                // A composite index over two int columns, ordered acoz() then adpj(). The order
                // matters because a database can seek on the leading column alone or on both
                // columns together, but generally not on adpj() alone. For example, a filter on
                // acoz() = 3 and adpj() = 7 can use this index, while a filter only on adpj() = 7
                // cannot use its prefix. Swapping the arguments changes which queries benefit.
                builder.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());
                builder.ToTable(Schema.ColumnTypeMap.adod());
            }

            /// <summary>
            /// Configures the entity mapped to the table named by adok(). It has twenty-two
            /// properties, a Guid key and two indexes on Guid columns. Its only nullable column is
            /// the DateOnly? at aghu().
            /// </summary>
            internal void ConfigureSsoDiskAudit(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // A required string, like every string in this entity, so inserts with a null
                // value fail at the database.
                builder.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz() is also a non-nullable Guid in the Token entity. No foreign key between
                // the two is configured by these methods, so matching values are not enforced by
                // this mapping.
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acqh() and acqf() also appear as long columns in the User entity.
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.ToTable(Schema.ColumnTypeMap.adok());
            }

            /// <summary>
            /// Configures the entity mapped to the table named by adol(). It has eight properties,
            /// all non-nullable, with a Guid key and indexes on the two Guid columns adpm() and
            /// adpb().
            /// </summary>
            internal void ConfigureSsoDiskAccount(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // adpb() is a non-nullable Guid here and in the Main and Audit entities, and each
                // of those three indexes it.
                builder.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.HasIndex(Schema.ColumnTypeMap.adpm());
                builder.HasIndex(Schema.ColumnTypeMap.adpb());
                builder.ToTable(Schema.ColumnTypeMap.adol());
            }

            /// <summary>
            /// Configures the widest entity, mapped to the table named by adnb(). It has forty-one
            /// properties, a Guid key and three single-column indexes, all on required string
            /// columns.
            /// </summary>
            internal void ConfigureSsoDiskUser(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpg()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acpr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // This Guid?, together with the Guid? properties at acrk(), acrb() and acpd() and
                // the DateTime? at adtk(), makes up the nullable columns of this entity.
                // Everything else is non-nullable.
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.adao()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acpo()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.aghy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acoz() is an int here as well as in the Indexed entity. In this entity it is not
                // indexed.
                builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acpz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqt()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.acqr()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpu()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // acnk() and acrk() are also declared in the Session entity with the same CLR
                // types and requiredness.
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acpm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // The only nullable DateTime in this class. Every other DateTime property is
                // non-nullable.
                builder.Property<DateTime?>(Schema.ColumnTypeMap.adtk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acqj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acpw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acpi()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acrd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acrf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqx()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acqv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acpd()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adue()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.aduf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.adug()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<int>(Schema.ColumnTypeMap.acqz()).HasColumnType(Schema.ColumnTypeMap.adtj());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // The three indexes here are non-unique, so two rows may hold the same string in
                // acpg(), acnh() or acnk().
                builder.HasIndex(Schema.ColumnTypeMap.acpg());
                builder.HasIndex(Schema.ColumnTypeMap.acnh());
                builder.HasIndex(Schema.ColumnTypeMap.acnk());
                builder.ToTable(Schema.ColumnTypeMap.adnb());
            }

            /// <summary>
            /// Configures the entity mapped to the table named by adna(). It has eight properties
            /// and a Guid key, but no indexes.
            /// </summary>
            internal void ConfigureSsoDiskSession(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The only optional column of this entity. The required string above it is
                // declared exactly as in the User entity.
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrk()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acrm() is an int column that appears only in this entity.
                builder.Property<int>(Schema.ColumnTypeMap.acrm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                // With no HasIndex call, any lookup on a column other than the key, including
                // acnk() and acrk(), has no index from this mapping.
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adna());
            }

            /// <summary>
            /// Configures the entity mapped to the table named by adoe(). It has eight properties,
            /// all non-nullable, with a Guid key and indexes on the two Guid columns acrz() and
            /// acry().
            /// </summary>
            internal void ConfigureSsoDiskToken(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acsa() is a long column that appears only in this entity.
                builder.Property<long>(Schema.ColumnTypeMap.acsa()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());

                builder.HasKey(Schema.ColumnTypeMap.acsb());
                // These two single-column indexes cover lookups by either Guid separately. A query
                // filtering on both acrz() and acry() has no composite index from this mapping to
                // use.
                builder.HasIndex(Schema.ColumnTypeMap.acrz());
                builder.HasIndex(Schema.ColumnTypeMap.acry());
                // The table name comes from adoe(). Like every table name in this class, it is
                // distinct from the other six.
                builder.ToTable(Schema.ColumnTypeMap.adoe());
            }
        }
    }
}
