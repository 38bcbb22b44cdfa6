/*
 * Describes, for EF Core's model snapshot, the columns of seven entity types. Each method takes
 * the EntityTypeBuilder for one entity, declares its properties by name with a column type, sets
 * the primary key, adds any indexes and maps the entity to a table. Every property, column-type
 * and table name comes from a StringTable method, so the code pairs names by call rather than by
 * literal text. Every method declares the same acsb() Guid key, generated on add, plus the common
 * acyt, admk, agfn and agfo columns, and then adds its own columns. The methods share no state and
 * touch only the builder passed to them.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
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
            /// Declares the one entity in this file that gets no index beyond its primary key, so
            /// none of its Guid columns (adpb, agkn, acrz, acva, agkx) is indexed here. The strings
            /// are marked IsRequired, so their columns are created non-nullable. The nullable value
            /// types (DateOnly?, Guid?, DateTime?) map to nullable columns. Non-nullable value
            /// types such as the int acoz or the long agfn are required without an explicit call.
            /// </summary>
            internal void ConfigureUnindexedEntity(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core supply the key value when an entity is added
                // without one. The same pattern opens all seven methods, and each later HasKey
                // call names this property.
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // acxy is nullable in this table but non-nullable in the single-indexed and
                // triple-indexed tables. Nullability is set per table here, not per property name,
                // so check each method before assuming a column may be empty.
                b.Property<DateOnly?>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly?>(StringTable.agkt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agkn())
                    .HasColumnType(StringTable.adsz());

                // Throughout the file, Guid, string, DateTime and DateOnly properties, nullable or
                // not, use the adsz() column type, while bool, int and long use adtj(). Changing a
                // type here makes the next migration that EF Core generates against this snapshot
                // contain an alter-column step.
                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agku())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acno())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime?>(StringTable.agkv())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.adsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.agkw())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.agkx())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // HasKey refers to the key only by the name string that acsb() returns. The key
                // and the Guid property declared first are therefore tied by that call alone.
                b.HasKey(StringTable.acsb());

                // Each of the seven methods maps its entity with a different StringTable method,
                // and this one uses adtn().
                b.ToTable(StringTable.adtn());
            }

            /// <summary>
            /// Declares an entity with two separate single-column indexes, one on the DateOnly adow
            /// and one on the Guid adoy. This is unlike the composite index in
            /// ConfigureTripleIndexedEntity. Here adow is non-nullable, whereas the triple-indexed
            /// table declares it as DateOnly?.
            /// </summary>
            internal void ConfigureDualIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // agfw is a non-nullable long here and in the single-indexed and audited tables.
                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggl())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // HasIndex without IsUnique gives a non-unique index, so several rows may hold the
                // same adow date.
                b.HasIndex(StringTable.adow());

                // adoy is indexed on its own here, and the same Guid name is also indexed in
                // ConfigureSingleIndexedEntity.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adoo());
            }

            /// <summary>
            /// Declares an entity with one secondary index, on the Guid adoy. It is the only table
            /// here with three bool columns (admk, aggn, aggo); every other table has admk alone.
            /// It also carries two nullable Guid columns, aggq and adql, while its other Guid and
            /// value columns are non-nullable.
            /// </summary>
            internal void ConfigureSingleIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // Unlike the unindexed table, acxy is a plain DateOnly here, so every row of this
                // table must hold a date.
                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                // IsRequired makes aggm non-nullable, so a null value for it is rejected by the
                // database column.
                b.Property<string>(StringTable.aggm())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggn())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggo())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acxg())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggp())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aggq())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // adql is a nullable Guid in this table, the keyed-pair table and the
                // triple-indexed table, so rows in all three may leave it unset.
                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Only adoy is indexed in this table. acva is also a Guid here but gets an index
                // only in the keyed-pair and triple-indexed tables.
                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Declares an entity with two single-column indexes, on the Guid columns adpb and
            /// acva, and two required strings, acou and acuy. Apart from adql, every Guid, number
            /// and date column in this table is non-nullable, including the DateOnly aggt.
            /// </summary>
            internal void ConfigureKeyedPairEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggr())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggs())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.aggt())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aebs())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggu())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggv())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggw())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggx())
                    .HasColumnType(StringTable.adtj());

                // acou and acuy are declared as required strings both here and in
                // ConfigureTripleIndexedEntity.
                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggy())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // Each HasIndex call with one name creates a separate index. Passing both names in
                // one call would instead make a composite index, as ConfigureTripleIndexedEntity
                // does for acoz and adpj.
                b.HasIndex(StringTable.adpb());

                b.HasIndex(StringTable.acva());

                b.ToTable(StringTable.adoj());
            }

            /// <summary>
            /// Declares the widest entity in this file, with three indexes: one on acxy, one on
            /// acva and a composite one over acoz then adpj. Most of its extra columns are
            /// non-nullable longs. It has several nullable Guid columns (agha, aghd, aghe, acry,
            /// adti, aghj, adql, adqb) and a nullable DateOnly adow.
            /// </summary>
            internal void ConfigureTripleIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggz())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.agha())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghb())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghc())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aghd())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.aghe())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.adut())
                    .HasColumnType(StringTable.adtj());

                // adow is DateOnly? here but non-nullable in ConfigureDualIndexedEntity.
                b.Property<DateOnly?>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghf())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghg())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.acry())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adti())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghh())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghi())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aghj())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // aghl is the third required string in this table, after acou and acuy.
                b.Property<string>(StringTable.aghl())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aghm())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aghn())
                    .HasColumnType(StringTable.adtj());

                // agho, aghp and aghq are non-nullable longs both here and in
                // ConfigureLinkedRecordEntity.
                b.Property<long>(StringTable.agho())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghp())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghq())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // acxy is a non-nullable DateOnly in this table, so every indexed entry has a
                // date.
                b.HasIndex(StringTable.acxy());

                b.HasIndex(StringTable.acva());

                // The composite index orders acoz before adpj. A B-tree index of this shape can
                // serve filters on acoz alone or on both columns, but not efficiently on adpj
                // alone. Swapping the names defines a different index, which a new migration would
                // create in place of this one.
                b.HasIndex(StringTable.acoz(), StringTable.adpj());

                b.ToTable(StringTable.adod());
            }

            /// <summary>
            /// Declares an entity indexed on two non-nullable Guid columns, adpb and acrz. acrz is
            /// a Guid? in ConfigureUnindexedEntity. Its required strings are aghs, agfy and adsy,
            /// and its only nullable column is the DateOnly aghu.
            /// </summary>
            internal void ConfigureLinkedRecordEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghr())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.aghs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxd())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aght())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly?>(StringTable.aghu())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                // acrz must hold a value in this table because it is a plain Guid. The index on
                // it, declared below, therefore covers every row.
                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                // aghv is a non-nullable long here and in ConfigureUnindexedEntity, and adsy below
                // is a required string in both tables.
                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aghw())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.adsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agho())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acqh())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghp())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghx())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghq())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acqf())
                    .HasColumnType(StringTable.adtj());

                b.HasKey(StringTable.acsb());

                // adpb is indexed here, in the keyed-pair table and in the audited table, but not
                // in the unindexed table that also declares it.
                b.HasIndex(StringTable.adpb());

                b.HasIndex(StringTable.acrz());

                b.ToTable(StringTable.adok());
            }

            /// <summary>
            /// Declares the smallest entity in this file: the shared key and common columns, the
            /// long agfw, and two non-nullable Guid columns, adpm and adpb. Each of the two Guid
            /// columns gets its own single-column index.
            /// </summary>
            internal void ConfigureAuditedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adpm())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // adpm appears only in this table, and this single-column index is its only index.
                b.HasIndex(StringTable.adpm());

                b.HasIndex(StringTable.adpb());

                // EF Core's fluent builder does not depend on call order, so ToTable coming after
                // HasKey and HasIndex here, as in every method, carries no meaning of its own.
                b.ToTable(StringTable.adol());
            }
        }
    }
}
