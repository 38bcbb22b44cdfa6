/*
 * Describes the database model for ten entity types by registering, on each entity type builder it
 * receives, the typed columns, the primary key, any single-column indexes and the table name.
 * Every column and table name comes from a StringTable method, and only two column types are used:
 * Guid, string, DateTime and DateOnly properties get the type returned by adsz(), while long, int
 * and bool properties get the one returned by adtj(). The methods share no state and do not depend
 * on each other, so they can run in any order. Each one only adds metadata to the builder it is
 * given.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Schema;

#nullable disable

namespace Migrations
{
    internal partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures the widest entity in this group: forty columns, the Guid key acsb, and
            /// three non-unique indexes on acpg, acnh and acnk. Many of its names (acnh, adao,
            /// acnk, acox, admk, acyt) also appear in ConfigureAuditedEntity2 with the same CLR
            /// types.
            /// </summary>
            internal void ConfigureIndexedMainEntity(EntityTypeBuilder entity)
            {
                // The key is generated when an entity is added, so callers need not set acsb
                // before insert. The same pattern opens every method here except
                // ConfigureSimpleStringEntity and ConfigureLongKeyEntity.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
                // Guid? and DateTime? properties get no IsRequired call, so their columns accept
                // null. Non-nullable value types such as long, int and bool are required by their
                // CLR type alone.
                entity.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // Integer and boolean properties all share the adtj() column type, so changing
                // that string changes the storage of every such column in the model.
                entity.Property<long>(StringTable.acqp()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acqo()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acpo()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acpm()).HasColumnType(StringTable.adtj());
                // adtk is the only nullable DateTime in this entity, whereas acyt and agfo are
                // non-nullable and always hold a value.
                entity.Property<DateTime?>(StringTable.adtk()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acqj()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acpi()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.adue()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aduf()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.adug()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());
                // HasKey and HasIndex refer to properties by name, so each name must match one
                // declared above. Renaming a property means changing the matching key or index
                // call too.
                entity.HasKey(StringTable.acsb());
                // None of these indexes calls IsUnique, so duplicate values in acpg, acnh or acnk
                // are allowed.
                entity.HasIndex(StringTable.acpg());
                entity.HasIndex(StringTable.acnh());
                entity.HasIndex(StringTable.acnk());
                // Each method maps to a different StringTable table-name method (adnb, adna, adoe,
                // aduu, adnc, adnd, adne, adtx, adtw, adnf), so no two entity types here share a
                // table.
                entity.ToTable(StringTable.adnb());
            }

            /// <summary>
            /// Configures an entity with only eight columns and no indexes. Apart from the key, it
            /// carries the same set seen in most methods here: acyt, admk, agfn, agfo, plus acnk
            /// and the nullable acrk.
            /// </summary>
            internal void ConfigureMinimalEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                // acrm is declared only in this method among those here.
                entity.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adna());
            }

            /// <summary>
            /// Configures an entity that holds two non-nullable Guid columns, acrz and acry, each
            /// with its own non-unique index, plus a long acsa. The indexes let lookups by either
            /// Guid avoid a full table scan.
            /// </summary>
            internal void ConfigureIndexedLinkEntity2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // Non-nullable Guid columns are always stored with a value, unlike the Guid?
                // columns elsewhere, which may be null.
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // The two indexes are separate single-column indexes, not one composite index, so
                // a query filtering on both columns can use only one of them directly.
                entity.HasIndex(StringTable.acrz());
                entity.HasIndex(StringTable.acry());
                entity.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// Configures an entity whose acxy column is a DateOnly, which uses the same adsz()
            /// column type as the DateTime columns. It also has three required strings (acuy, agng,
            /// agnh), an int agnf, and no indexes.
            /// </summary>
            internal void ConfigureDateOnlyEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.agnf()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly is the only date type here without a time part, and this method is the
                // only one that declares it.
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agng()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.aduu());
            }

            /// <summary>
            /// Configures a two-column entity keyed by a string rather than a Guid or long. It has
            /// none of the shared acyt, admk, agfn or agfo columns.
            /// </summary>
            internal void ConfigureSimpleStringEntity(EntityTypeBuilder entity)
            {
                // The key actw has no ValueGeneratedOnAdd and no IsRequired call. Because it is
                // the primary key, it is still required, and callers must supply its value before
                // insert.
                entity.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());
                // Unlike every other method here, the key is the string actw and not acsb.
                entity.HasKey(StringTable.actw());
                entity.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures an entity with two booleans (admk, agia), an int actn, three required
            /// strings, and a nullable Guid agic. It declares no indexes.
            /// </summary>
            internal void ConfigureFlaggedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                // agic is a Guid?, so a row can exist without a value in this column.
                entity.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// Configures the only entity here whose key acsb is a long. The key uses the adtj()
            /// integer column type and is generated on add.
            /// </summary>
            internal void ConfigureLongKeyEntity(EntityTypeBuilder entity)
            {
                // Because acsb is declared as long here but as Guid elsewhere, a property with the
                // same name can map to different CLR and column types in different entities.
                entity.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // This entity has agif in place of the admk boolean used by most others, and it
                // lacks agfn and agfo.
                entity.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adne());
            }

            /// <summary>
            /// Configures an entity with three booleans (adup, acox, admk), a non-nullable Guid
            /// acrz, a long aglc, and two required strings. It has no indexes.
            /// </summary>
            internal void ConfigureBooleanFlagsEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.adup()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acrz is declared here without an index, whereas ConfigureIndexedLinkEntity2
                // indexes a property of the same name.
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adtx());
            }

            /// <summary>
            /// Configures an entity with two non-nullable Guids (acrz, agld), three longs (aghv,
            /// agfn, aduq), an int aghw, and one required string aglg. No indexes are declared.
            /// </summary>
            internal void ConfigureGuidReferenceEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                // agld is non-nullable, so every row of this entity carries a value for it.
                entity.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aduq()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adtw());
            }

            /// <summary>
            /// Configures a wide entity of twenty-eight columns, mostly required strings, with the
            /// Guid key acsb, a single nullable Guid acon, and non-unique indexes on acnh, acno and
            /// acnk.
            /// </summary>
            internal void ConfigureAuditedEntity2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
                // acon is the only nullable column in this entity. All of its strings are
                // required, and the other value types cannot be null.
                entity.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // As in ConfigureIndexedMainEntity, acnh and acnk are indexed here, so queries on
                // those names are supported by an index in both entities' tables.
                entity.HasIndex(StringTable.acnh());
                entity.HasIndex(StringTable.acno());
                entity.HasIndex(StringTable.acnk());
                // The table name comes from adnf(), which is distinct from the table names of the
                // other nine methods.
                entity.ToTable(StringTable.adnf());
            }
        }
    }
}
