/*
 * Describes eleven database entities to Entity Framework Core by property name, as part of the
 * model that this migration targets. Each ConfigureEntityNN method takes the builder for one
 * entity type and does three things in order: it declares the columns with their CLR types and
 * column types, then sets the primary key, then adds any indexes, and finally names the table. The
 * methods share no state; they all read names from StringTable. Every Guid, DateTime, DateOnly and
 * string column uses the column type StringTable.adsz(), and every bool, int and long column uses
 * StringTable.adtj().
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class KitchenTickets : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Declares thirteen columns, a single-column key, two separate single-column indexes
            /// and the table name for the first entity. The five columns acsb, acyt, admk, agfn and
            /// agfo recur in every method except ConfigureEntity07, so a change to one of them
            /// usually has to be repeated in ten places.
            /// </summary>
            internal void ConfigureEntity01(EntityTypeBuilder b)
            {
                // The key column is marked as generated on add, so an inserted row gets its Guid
                // from EF Core and does not need one from the caller.
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // The Guid? columns are nullable. Non-nullable value types such as Guid, bool and
                // long become NOT NULL columns without needing IsRequired.
                b.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.agkp()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                // Strings have no nullability information under #nullable disable, so IsRequired
                // is the only thing that makes this column NOT NULL.
                b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                // HasKey and HasIndex look properties up by the same strings used above, so
                // renaming a column means changing every reference to it.
                b.HasKey(StringTable.acsb());
                // The two indexes on adpz and acvd are independent and neither is unique. A query
                // that filters on both columns can use only one of them as the leading column.
                b.HasIndex(StringTable.adpz());
                b.HasIndex(StringTable.acvd());
                // ToTable fixes the table name. With no schema argument, the table goes into the
                // provider's default schema.
                b.ToTable(StringTable.adta());
            }

            /// <summary>
            /// Unlike the first entity, this one makes adqb a nullable Guid?. The same column name
            /// can therefore have different nullability in different entities.
            /// </summary>
            internal void ConfigureEntity02(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                // agjb and agjc are optional Guid references. Neither one is indexed here.
                b.Property<Guid?>(StringTable.agjb()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agjc()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.adtt()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // This is a composite index with acrz leading. A lookup on acrz alone, or on acrz
                // together with acvd, can use it; a lookup on acvd alone cannot use it as a
                // leading key.
                b.HasIndex(StringTable.acrz(), StringTable.acvd());
                // acvd also leads this second index, which adds the int adpj. Filtering on acvd
                // and then on a range of adpj can be answered from this index.
                b.HasIndex(StringTable.acvd(), StringTable.adpj());
                b.ToTable(StringTable.adnk());
            }

            /// <summary>
            /// This is the widest entity, with twenty-nine columns. Apart from the key it has no
            /// index, so every lookup on another column reads the whole table.
            /// </summary>
            internal void ConfigureEntity03(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agjd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.adtp()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly?>(StringTable.agje()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agjf()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acrz is nullable in this entity, although it is a required Guid in every other
                // method that declares it.
                b.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agjg()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.adtq()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.adtr()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agjh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateOnly?>(StringTable.agji()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.agjj()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.adts()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.agjk()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agjl()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agjm()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agjn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // The key is the only constraint declared.
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnm());
            }

            /// <summary>
            /// Has nine columns, a generated Guid key and no indexes.
            /// </summary>
            internal void ConfigureEntity04(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                // aghv is a long here and in ConfigureEntity07 and ConfigureEntity10. All three
                // use the same column type, adtj.
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agjo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnl());
            }

            /// <summary>
            /// Has seven columns and a single index on the string column actw.
            /// </summary>
            internal void ConfigureEntity05(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // This single-column, non-unique index allows repeated actw values.
                b.HasIndex(StringTable.actw());
                b.ToTable(StringTable.adnn());
            }

            /// <summary>
            /// Has eight columns and an index on the DateOnly column acxy.
            /// </summary>
            internal void ConfigureEntity06(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // acoz is a string here but an int in ConfigureEntity01 and ConfigureEntity10. Its
                // column type changes with it, from adtj to adsz.
                b.Property<string>(StringTable.acoz()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agkr()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // Indexing acxy serves equality and range filters on that date.
                b.HasIndex(StringTable.acxy());
                b.ToTable(StringTable.adtf());
            }

            /// <summary>
            /// This is the only entity without the shared acsb Guid key or the common audit-style
            /// columns. Its five columns are two Guids and three longs.
            /// </summary>
            internal void ConfigureEntity07(EntityTypeBuilder b)
            {
                // Neither Guid is marked as generated, so both must be set before insert.
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agjp()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());

                // The composite key is (acrz, adqb). Each pair may occur only once, while either
                // Guid may repeat on its own. For example, (G1, H1) and (G1, H2) can both exist,
                // but a second (G1, H1) would violate the key.
                b.HasKey(StringTable.acrz(), StringTable.adqb());
                b.ToTable(StringTable.adno());
            }

            /// <summary>
            /// Has eleven columns, a generated key and no indexes.
            /// </summary>
            internal void ConfigureEntity08(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.agjq()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // adql is an optional Guid, while adqb at the next line is required.
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnq());
            }

            /// <summary>
            /// Has ten columns, a generated key and no indexes.
            /// </summary>
            internal void ConfigureEntity09(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // agjr is a required Guid and agjs a long. Neither is indexed.
                b.Property<Guid>(StringTable.agjr()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agjs()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agjt()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adnp());
            }

            /// <summary>
            /// Has sixteen columns and three indexes. It shares adpz, agju and acoz with
            /// ConfigureEntity01, with the same types.
            /// </summary>
            internal void ConfigureEntity10(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
                // aghu is a nullable date, whereas acxy is always present.
                b.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());
                // Like ConfigureEntity01, this entity indexes the nullable adpz on its own.
                b.HasIndex(StringTable.adpz());
                // adqb gets its own index because the composite index below leads with acrz and
                // cannot serve a lookup on adqb alone.
                b.HasIndex(StringTable.adqb());
                // The three-column index lets a query narrow by acrz, then adqb, then a range of
                // acxy. For example, it can fetch one acrz and adqb pair across a span of dates.
                b.HasIndex(StringTable.acrz(), StringTable.adqb(), StringTable.acxy());
                b.ToTable(StringTable.adoh());
            }

            /// <summary>
            /// Has ten columns, a generated key and no indexes. It carries two required Guids, agjv
            /// and agjw.
            /// </summary>
            internal void ConfigureEntity11(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.agjv()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agjw()).HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                // As in the other methods, the key uses the generated acsb, and the table name
                // comes from StringTable.adns().
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adns());
            }
        }
    }
}
