/*
 * Builds the model snapshot's per-table setup for Entity Framework Core. A shared set of instance
 * methods each takes an EntityTypeBuilder and, in a fixed order, declares typed properties, then
 * the primary key and any indexes, then the table name. Every column, key, index and table name
 * comes from a StringTable call, so the names all live in one place. Column types use two
 * StringTable values: adsz() for Guid, string, DateTime and DateOnly properties, and adtj() for
 * bool, int and long properties. Static Action<EntityTypeBuilder> slots and a single Instance let
 * callers hold these methods as delegates.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Schema;

#nullable disable

namespace Migrations
{
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        [Serializable]
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Ninety-five static delegate slots, ConfigureEntity01 to ConfigureEntity95, that each
            /// take an EntityTypeBuilder. They share the shape of the internal methods below, so a
            /// method group such as Instance.ConfigureSimpleEntity can be stored in any of them. A
            /// slot that is never assigned stays null, so invoking it directly would throw
            /// NullReferenceException.
            /// </summary>
            public static Action<EntityTypeBuilder> ConfigureEntity01;
            public static Action<EntityTypeBuilder> ConfigureEntity02;
            public static Action<EntityTypeBuilder> ConfigureEntity03;
            public static Action<EntityTypeBuilder> ConfigureEntity04;
            public static Action<EntityTypeBuilder> ConfigureEntity05;
            public static Action<EntityTypeBuilder> ConfigureEntity06;
            public static Action<EntityTypeBuilder> ConfigureEntity07;
            public static Action<EntityTypeBuilder> ConfigureEntity08;
            public static Action<EntityTypeBuilder> ConfigureEntity09;
            public static Action<EntityTypeBuilder> ConfigureEntity10;
            public static Action<EntityTypeBuilder> ConfigureEntity11;
            public static Action<EntityTypeBuilder> ConfigureEntity12;
            public static Action<EntityTypeBuilder> ConfigureEntity13;
            public static Action<EntityTypeBuilder> ConfigureEntity14;
            public static Action<EntityTypeBuilder> ConfigureEntity15;
            public static Action<EntityTypeBuilder> ConfigureEntity16;
            public static Action<EntityTypeBuilder> ConfigureEntity17;
            public static Action<EntityTypeBuilder> ConfigureEntity18;
            public static Action<EntityTypeBuilder> ConfigureEntity19;
            public static Action<EntityTypeBuilder> ConfigureEntity20;
            public static Action<EntityTypeBuilder> ConfigureEntity21;
            public static Action<EntityTypeBuilder> ConfigureEntity22;
            public static Action<EntityTypeBuilder> ConfigureEntity23;
            public static Action<EntityTypeBuilder> ConfigureEntity24;
            public static Action<EntityTypeBuilder> ConfigureEntity25;
            public static Action<EntityTypeBuilder> ConfigureEntity26;
            public static Action<EntityTypeBuilder> ConfigureEntity27;
            public static Action<EntityTypeBuilder> ConfigureEntity28;
            public static Action<EntityTypeBuilder> ConfigureEntity29;
            public static Action<EntityTypeBuilder> ConfigureEntity30;
            public static Action<EntityTypeBuilder> ConfigureEntity31;
            public static Action<EntityTypeBuilder> ConfigureEntity32;
            public static Action<EntityTypeBuilder> ConfigureEntity33;
            public static Action<EntityTypeBuilder> ConfigureEntity34;
            public static Action<EntityTypeBuilder> ConfigureEntity35;
            public static Action<EntityTypeBuilder> ConfigureEntity36;
            public static Action<EntityTypeBuilder> ConfigureEntity37;
            public static Action<EntityTypeBuilder> ConfigureEntity38;
            public static Action<EntityTypeBuilder> ConfigureEntity39;
            public static Action<EntityTypeBuilder> ConfigureEntity40;
            public static Action<EntityTypeBuilder> ConfigureEntity41;
            public static Action<EntityTypeBuilder> ConfigureEntity42;
            public static Action<EntityTypeBuilder> ConfigureEntity43;
            public static Action<EntityTypeBuilder> ConfigureEntity44;
            public static Action<EntityTypeBuilder> ConfigureEntity45;
            public static Action<EntityTypeBuilder> ConfigureEntity46;
            public static Action<EntityTypeBuilder> ConfigureEntity47;
            public static Action<EntityTypeBuilder> ConfigureEntity48;
            public static Action<EntityTypeBuilder> ConfigureEntity49;
            public static Action<EntityTypeBuilder> ConfigureEntity50;
            public static Action<EntityTypeBuilder> ConfigureEntity51;
            public static Action<EntityTypeBuilder> ConfigureEntity52;
            public static Action<EntityTypeBuilder> ConfigureEntity53;
            public static Action<EntityTypeBuilder> ConfigureEntity54;
            public static Action<EntityTypeBuilder> ConfigureEntity55;
            public static Action<EntityTypeBuilder> ConfigureEntity56;
            public static Action<EntityTypeBuilder> ConfigureEntity57;
            public static Action<EntityTypeBuilder> ConfigureEntity58;
            public static Action<EntityTypeBuilder> ConfigureEntity59;
            public static Action<EntityTypeBuilder> ConfigureEntity60;
            public static Action<EntityTypeBuilder> ConfigureEntity61;
            public static Action<EntityTypeBuilder> ConfigureEntity62;
            public static Action<EntityTypeBuilder> ConfigureEntity63;
            public static Action<EntityTypeBuilder> ConfigureEntity64;
            public static Action<EntityTypeBuilder> ConfigureEntity65;
            public static Action<EntityTypeBuilder> ConfigureEntity66;
            public static Action<EntityTypeBuilder> ConfigureEntity67;
            public static Action<EntityTypeBuilder> ConfigureEntity68;
            public static Action<EntityTypeBuilder> ConfigureEntity69;
            public static Action<EntityTypeBuilder> ConfigureEntity70;
            public static Action<EntityTypeBuilder> ConfigureEntity71;
            public static Action<EntityTypeBuilder> ConfigureEntity72;
            public static Action<EntityTypeBuilder> ConfigureEntity73;
            public static Action<EntityTypeBuilder> ConfigureEntity74;
            public static Action<EntityTypeBuilder> ConfigureEntity75;
            public static Action<EntityTypeBuilder> ConfigureEntity76;
            public static Action<EntityTypeBuilder> ConfigureEntity77;
            public static Action<EntityTypeBuilder> ConfigureEntity78;
            public static Action<EntityTypeBuilder> ConfigureEntity79;
            public static Action<EntityTypeBuilder> ConfigureEntity80;
            public static Action<EntityTypeBuilder> ConfigureEntity81;
            public static Action<EntityTypeBuilder> ConfigureEntity82;
            public static Action<EntityTypeBuilder> ConfigureEntity83;
            public static Action<EntityTypeBuilder> ConfigureEntity84;
            public static Action<EntityTypeBuilder> ConfigureEntity85;
            public static Action<EntityTypeBuilder> ConfigureEntity86;
            public static Action<EntityTypeBuilder> ConfigureEntity87;
            public static Action<EntityTypeBuilder> ConfigureEntity88;
            public static Action<EntityTypeBuilder> ConfigureEntity89;
            public static Action<EntityTypeBuilder> ConfigureEntity90;
            public static Action<EntityTypeBuilder> ConfigureEntity91;
            public static Action<EntityTypeBuilder> ConfigureEntity92;
            public static Action<EntityTypeBuilder> ConfigureEntity93;
            public static Action<EntityTypeBuilder> ConfigureEntity94;
            public static Action<EntityTypeBuilder> ConfigureEntity95;

            /// <summary>
            /// A single shared receiver for the instance methods below. None of those methods reads
            /// instance state, so this object exists only to let them be bound as delegates.
            /// </summary>
            public static readonly EntityConfigurations Instance = new EntityConfigurations();

            /// <summary>
            /// Maps the table named by admm(): a Guid key, three required strings, one optional
            /// string, bools, ints, a long and two DateTime columns. It adds two non-unique
            /// secondary indexes, one on acnh() and one on ador().
            /// </summary>
            internal void ConfigureEntityWithTwoIndexes(EntityTypeBuilder b)
            {
                // The key column acsb() is the first property in all five methods.
                // ValueGeneratedOnAdd lets EF Core supply a Guid when an entity is added with the
                // default Guid value.
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                // IsRequired makes this string column non-nullable. String properties without it,
                // such as ador() below, stay nullable because string is a reference type.
                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.agfm())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.actn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acto())
                    .HasColumnType(StringTable.adtj());

                // Guid? makes this column nullable, unlike the non-nullable Guid key above it.
                b.Property<Guid?>(StringTable.acrk())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                // This is an optional string, yet it is also indexed below. Rows with a null value
                // in it still go into that index.
                b.Property<string>(StringTable.ador())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.actq())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // The key and indexes are declared after the properties they name. The same
                // StringTable calls are used, so each name matches a property declared above; a
                // different string here would not refer to that property.
                b.HasKey(StringTable.acsb());

                // HasIndex with only a name builds a non-unique index. Duplicate acnh() values are
                // therefore allowed unless IsUnique is added.
                b.HasIndex(StringTable.acnh());

                b.HasIndex(StringTable.ador());

                // ToTable comes last and names the physical table. Each of the five methods passes
                // a different StringTable call here.
                b.ToTable(StringTable.admm());
            }

            /// <summary>
            /// Maps the table named by adof(): a Guid key, nullable Guid and DateTime columns,
            /// required strings and flags. It adds one index, on the non-nullable Guid column
            /// adqf().
            /// </summary>
            internal void ConfigureEntityWithIndexOnGuid(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // agfp() and agfr() below are the only nullable columns in this method besides the
                // optional columns elsewhere. Every other property here is a non-nullable value
                // type or a required string.
                b.Property<Guid?>(StringTable.agfp())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime?>(StringTable.agfr())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.adtm())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.agfs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adqf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acyv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // This is a non-unique index on adqf(). Several rows may hold the same Guid value,
                // and lookups filtered by that column can use it.
                b.HasIndex(StringTable.adqf());

                b.ToTable(StringTable.adof());
            }

            /// <summary>
            /// Maps the table named by adtu(), the only one here with a DateOnly column. It
            /// declares a key but no secondary indexes. It holds four non-nullable Guid columns and
            /// one nullable Guid column besides the key.
            /// </summary>
            internal void ConfigureEntityWithDateOnly(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                // DateOnly is given the same adsz() column type as the string, Guid and DateTime
                // properties. The choice of column type depends only on the StringTable value, not
                // on the CLR type.
                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aglc())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.agld())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agle())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvd())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                // adql() is Guid? and so accepts null, while adqb() just below is a plain Guid and
                // must always have a value.
                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adtu());
            }

            /// <summary>
            /// Maps the table named by adtv(): a Guid key, two more Guid columns, three long
            /// columns, two required strings, one bool and two DateTime columns. It has no
            /// secondary index and no nullable column.
            /// </summary>
            internal void ConfigureSimpleEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.aglf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxd())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acrz())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghv())
                    .HasColumnType(StringTable.adtj());

                // Both strings in this method, aglg() and adsy(), are required. An insert with a
                // null in either one would break the non-null rule this mapping sets.
                b.Property<string>(StringTable.aglg())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.adsy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.adtv());
            }

            /// <summary>
            /// Maps the table named by admn(): five required strings, two nullable Guids, a bool, a
            /// long and two DateTime columns. It is the only method that indexes a DateTime column.
            /// </summary>
            internal void ConfigureEntityWithDateIndex(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acyx())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acyy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                // agft() and agfv() below are the only nullable columns in this method. Each is a
                // Guid? that may be left empty.
                b.Property<Guid?>(StringTable.agft())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.agfu())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acyz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.agfv())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acyv())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                // This is a non-unique index on the DateTime column acyt(). Many rows may share
                // one timestamp, and queries that filter or sort by it can use the index.
                b.HasIndex(StringTable.acyt());

                // Every method here names its own table and declares acsb(), acyt(), admk(),
                // agfn() and agfo() with the same CLR types. Renaming one of those shared names
                // would affect all five tables.
                b.ToTable(StringTable.admn());
            }
        }
    }
}
