/*
 * Builds the Entity Framework Core model for nine entities using the string-based fluent API on a
 * non-generic EntityTypeBuilder. Each method configures one entity in a fixed order: declare every
 * property by name and CLR type, set the primary key, add any indexes, then map the entity to a
 * table. Every property, key, index and table name is read from a StringTable call, so a change to
 * a returned name renames the column or table the model points at. Column types follow one split:
 * Guid, string, DateTime and DateOnly properties get StringTable.adsz(), while long, int and bool
 * properties get StringTable.adtj().
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ChequeSayadId : Migration
    {
        private sealed partial class EntityTableConfigurator
        {
            /// <summary>
            /// Declares 34 properties keyed by a Guid, then adds two single-column indexes and one
            /// two-column index. Several Guid and DateOnly properties are nullable CLR types, which
            /// EF Core maps to nullable columns. Non-nullable value types are required by
            /// convention.
            /// </summary>
            internal void ConfigureCompositeIndexedEntity(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd on a Guid key means EF Core creates the value on insert when
                // the entity leaves it at Guid.Empty. By default that GUID is generated on the
                // client. The same name is passed to HasKey below.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aggz()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.agha()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghb()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghc()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.aghd()).HasColumnType(StringTable.adsz());
                // DateTime gets the same column type as the Guid and string properties, not the
                // one used by long, int and bool.
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
                // This DateOnly is required, while the one on the next line is declared as
                // DateOnly? and so accepts null.
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
                // The file has #nullable disable, so a string property is optional by convention.
                // IsRequired is what makes this column non-nullable, and the same holds for every
                // string in this file that is marked IsRequired.
                b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                // This name is nullable here, but the configuration of the same name in
                // ConfigureDualIndexedEntityC is a non-nullable Guid. Nullability is set per
                // entity, not per property name.
                b.Property<Guid?>(StringTable.acry()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adti()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghh()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.aghj()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.aghm()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.aghn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                // HasKey names the Guid property declared at the top of the method. The key
                // therefore takes that property's type and its ValueGeneratedOnAdd setting.
                b.HasKey(StringTable.acsb());

                // HasIndex with one name creates a single-column, non-unique index, because
                // IsUnique is not called.
                b.HasIndex(StringTable.acxy());

                b.HasIndex(StringTable.acva());

                // This is a composite index over two int properties, in the order given. A lookup
                // that filters on the first column, or on both, can use it. A lookup on the second
                // column alone generally cannot.
                b.HasIndex(StringTable.acoz(), StringTable.adpj());

                // ToTable sets the table name. Without it, EF Core would fall back to its
                // convention-based table name.
                b.ToTable(StringTable.adod());
            }

            /// <summary>
            /// Configures 22 properties under a generated Guid key, with separate non-unique
            /// indexes on two non-nullable Guid properties. It has no composite index.
            /// </summary>
            internal void ConfigureDualIndexedEntityA(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                // This is the only nullable property in this entity. Every other property is a
                // non-nullable value type or a string marked IsRequired.
                b.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());

                b.HasKey(StringTable.acsb());

                // Two separate single-column indexes are not the same as one composite index. A
                // query filtering on both columns can use at most one of them directly.
                b.HasIndex(StringTable.adpb());

                b.HasIndex(StringTable.acrz());

                b.ToTable(StringTable.adok());
            }

            /// <summary>
            /// A small entity with eight properties. Two non-nullable Guid properties are each
            /// indexed on their own, besides the key and the DateTime, bool, long and DateTime
            /// properties it shares with most entities in this file.
            /// </summary>
            internal void ConfigureDualIndexedEntityB(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // The first of the two Guid indexes. It is non-unique, so many rows may share the
                // same value.
                b.HasIndex(StringTable.adpm());

                b.HasIndex(StringTable.adpb());

                b.ToTable(StringTable.adol());
            }

            /// <summary>
            /// The second 34-property entity. Its three single-column indexes are all on required
            /// string properties rather than on Guids.
            /// </summary>
            internal void ConfigureTripleIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acqp()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acqo()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                // A nullable DateTime. Other DateTime properties in this entity are required.
                b.Property<DateTime?>(StringTable.adtk()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acqj()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());

                b.HasKey(StringTable.acsb());

                // Because the indexed strings are marked IsRequired, none of the three indexed
                // columns can hold null.
                b.HasIndex(StringTable.acpg());

                b.HasIndex(StringTable.acnh());

                b.HasIndex(StringTable.acnk());

                b.ToTable(StringTable.adnb());
            }

            /// <summary>
            /// Declares eight properties, a generated Guid key and a table name, with no secondary
            /// index. Lookups on anything other than the key have no index to use.
            /// </summary>
            internal void ConfigureKeyOnlyEntityA(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // The same string property name is indexed in ConfigureTripleIndexedEntity but not
                // here. An index exists only where HasIndex is called for that entity.
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adna());
            }

            /// <summary>
            /// Configures eight properties and indexes the two non-nullable Guid properties
            /// separately, apart from the generated Guid key.
            /// </summary>
            internal void ConfigureDualIndexedEntityC(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                // Declared as a non-nullable Guid here, so this column rejects null, unlike the
                // nullable property of the same name in ConfigureCompositeIndexedEntity.
                b.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.HasIndex(StringTable.acrz());

                b.HasIndex(StringTable.acry());

                b.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// The only entity in this file keyed by a string, and it has just two properties. Its
            /// key is not marked ValueGeneratedOnAdd, so each row's key must be set before insert.
            /// </summary>
            internal void ConfigureKeyOnlyEntityB(EntityTypeBuilder b)
            {
                // No IsRequired here, yet the value cannot be null, because EF Core treats key
                // properties as required.
                b.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

                // The primary key is this string property, not the Guid key name used by the other
                // methods.
                b.HasKey(StringTable.actw());

                b.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures eleven properties under a generated Guid key with no secondary index.
            /// Three of its strings are marked IsRequired and one Guid is nullable.
            /// </summary>
            internal void ConfigureKeyOnlyEntityC(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                // Required string. Under #nullable disable it would otherwise be optional.
                b.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// The only entity here with a long key rather than a Guid key. It has no secondary
            /// index, and it does not declare the bool and long/DateTime pair that most other
            /// entities share.
            /// </summary>
            internal void ConfigureKeyOnlyEntityD(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd on a long key leaves the value to the database on insert. EF
                // Core holds a temporary key until SaveChanges reads back the real one. The key
                // uses the column type shared by the other long properties.
                b.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());

                // HasKey repeats the same key name as the other entities, but here that property
                // is a long. A query joining on that name across entities therefore compares
                // values of different types.
                b.HasKey(StringTable.acsb());

                // Maps the long-keyed entity to its table, the last step in the same order every
                // method in this class follows.
                b.ToTable(StringTable.adne());
            }
        }
    }
}
