/*
 * Declares, inside the ServiceContracts migration, the columns, primary key, indexes and table for
 * each of several entity types, each through the non-generic EntityTypeBuilder its caller passes
 * in. Every property, key, index and table name comes from a ColumnTypeMap call. Each column gets
 * one of two store types: adsz for Guid, DateTime and DateOnly columns (nullable or not) and for
 * strings, and adtj for bool, int and long columns. The methods share no state and each touches
 * only its own builder, so they can run in any order. Every method except the composite-key one
 * declares the same five columns, acsb, acyt, admk, agfn and agfo, alongside its own.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures an entity keyed by the generated Guid acsb, with required strings actw
            /// and aghz and a non-unique index on actw so lookups by that column can use the index;
            /// the table name comes from adnn.
            /// </summary>
            internal void ConfigureKeyedEntityWithIndexedName(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd has the key filled in when a row is added, so code inserting
                // these entities does not assign it; every single-key method below sets acsb up
                // the same way.
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                // IsRequired makes the string column non-nullable; without it a string property
                // maps to a nullable column, unlike the non-nullable value types around it.
                builder.Property<string>(ColumnTypeMap.actw()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.aghz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                // HasKey and HasIndex refer to properties by the same ColumnTypeMap names used in
                // the Property calls above, so changing the name a Property call uses means
                // changing these calls too.
                builder.HasKey(ColumnTypeMap.acsb());
                builder.HasIndex(ColumnTypeMap.actw());
                // ToTable names the table for the whole entity, so its place after the key and
                // index calls does not limit which columns it covers.
                builder.ToTable(ColumnTypeMap.adnn());
            }

            /// <summary>
            /// Same shape as the first method plus a DateOnly column acxy with its own index, and
            /// the required strings acoz and agkr; the table comes from adtf.
            /// </summary>
            internal void ConfigureEntityWithDateOnlyIndex(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                // DateOnly maps to the same store type, adsz, as the Guid, DateTime and string
                // columns.
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acoz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agkr()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.HasIndex(ColumnTypeMap.acxy());
                builder.ToTable(ColumnTypeMap.adtf());
            }

            /// <summary>
            /// Configures an entity whose primary key is the pair acrz and adqb, so each pair can
            /// appear once while either value alone may repeat. Unlike every other method here,
            /// neither key part has ValueGeneratedOnAdd, so the code inserting a row supplies both
            /// values.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agjp()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                // aghz is a long here but a required string in
                // ConfigureKeyedEntityWithIndexedName; a ColumnTypeMap name does not fix a CLR
                // type across entities.
                builder.Property<long>(ColumnTypeMap.aghz()).HasColumnType(ColumnTypeMap.adtj());
                // The order of the names sets the key's column order: acrz first, then adqb.
                builder.HasKey(ColumnTypeMap.acrz(), ColumnTypeMap.adqb());
                builder.ToTable(ColumnTypeMap.adno());
            }

            /// <summary>
            /// Entity with a nullable Guid adql beside a non-nullable Guid adqb, a bool agjq and
            /// required strings agfy and acuy; only the generated acsb is keyed and no index is
            /// declared. The table comes from adnq.
            /// </summary>
            internal void ConfigureEntityWithNullableGuid(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.agjq()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // Guid? lets adql be null, while adqb on the next line always stores a value.
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnq());
            }

            /// <summary>
            /// Entity with the non-nullable Guid columns agjr and acrz and the long columns agjs
            /// and agjt besides the shared five; it is keyed only by acsb and mapped to table adnp.
            /// </summary>
            internal void ConfigureEntityWithGuidReferences(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.agjr()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agjs()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agjt()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnp());
            }

            /// <summary>
            /// The only entity here with more than one index: nullable Guids adpz and agju, a
            /// nullable DateOnly aghu, an int acoz and several longs. adpz and adqb each get a
            /// single-column index, and a three-column index covers acrz, adqb and acxy in that
            /// order.
            /// </summary>
            internal void ConfigureEntityWithMultipleIndexes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.aghs()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adpz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.agju()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly?>(ColumnTypeMap.aghu()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                // acoz is an int here but a required string in ConfigureEntityWithDateOnlyIndex,
                // so each entity types its names on its own.
                builder.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                // The index is non-unique, like every HasIndex in this file, since none calls
                // IsUnique.
                builder.HasIndex(ColumnTypeMap.adpz());
                // adqb needs its own index because it is only the second column of the composite
                // index below, which serves filters that begin with acrz. For example, a query on
                // adqb alone can use this index, while one on acrz and adqb plus a range on acxy
                // can use the composite.
                builder.HasIndex(ColumnTypeMap.adqb());
                builder.HasIndex(ColumnTypeMap.acrz(), ColumnTypeMap.adqb(), ColumnTypeMap.acxy());
                builder.ToTable(ColumnTypeMap.adoh());
            }

            /// <summary>
            /// Entity with two extra non-nullable Guid columns, agjv and agjw, and the required
            /// strings agfy and acuy; only acsb is keyed, no index is declared, and the table comes
            /// from adns.
            /// </summary>
            internal void ConfigureSimpleEntityWithGuidColumn(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.agjv()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjw()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adns());
            }

            /// <summary>
            /// Entity with the Guid columns acrz and agjx, a long aghv and a required string adsy;
            /// it is keyed by acsb with no indexes and mapped to table adnr.
            /// </summary>
            internal void ConfigureEntityWithTimestampedRefs(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjx()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnr());
            }

            /// <summary>
            /// Entity with a nullable Guid adpb, an int adpj, the required strings acou and acuy
            /// and a Guid agjy; the table comes from adnu.
            /// </summary>
            internal void ConfigureEntityWithNullableDateOnly(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                // adpb is nullable here but a non-nullable Guid in
                // ConfigureEntityWithIntAndNullableDate, so the same name can differ in
                // nullability between tables.
                builder.Property<Guid?>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnu());
            }

            /// <summary>
            /// Entity with the Guid columns acrz and advt, a required string acou, and the long
            /// columns aghv, adur and aghx beyond the shared agfn; the table comes from adnt.
            /// </summary>
            internal void ConfigureEntityWithLongCounters(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.advt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.adur()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghx()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnt());
            }

            /// <summary>
            /// Entity with the int columns agjz, adpj and agkd, a long acvd, the required strings
            /// agka, agkb and aghl, and a nullable DateTime agkc; the table comes from adnv.
            /// </summary>
            internal void ConfigureEntityWithIntAndNullableDate(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.agjz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agka()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agkb()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                // agkc is the only nullable DateTime in this file; every other DateTime column is
                // non-nullable and always stores a value.
                builder.Property<DateTime?>(ColumnTypeMap.agkc()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acvd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.agkd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.aghl()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnv());
            }

            /// <summary>
            /// Largest entity here, with twenty-two properties, mostly longs, strings and
            /// timestamps beyond the shared five; it is keyed only by acsb, declares no index and
            /// is mapped to table aduc.
            /// </summary>
            internal void ConfigureEntityWithManyLongFields(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agli()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aglj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agll()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.aglm()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agln()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.aglo()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aglp()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglq()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglr()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agls()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.aglt()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.adti()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.aglu()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // agfv and adql are this entity's only nullable columns; adql is also a nullable
                // Guid in ConfigureEntityWithNullableGuid.
                builder.Property<Guid?>(ColumnTypeMap.agfv()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.aduc());
            }
        }
    }
}
