/*
 * Declares the table shapes of seven entity types. Each internal method takes an EntityTypeBuilder
 * and declares typed properties, a Guid primary key, any indexes and the table name. Every
 * property, column type and table name comes from a ColumnTypeMap call, so renaming a column means
 * changing what that call returns. The methods share no state and touch only the builder they are
 * given, so they can run in any order. Five properties appear with the same CLR type in all seven:
 * acsb (Guid key), acyt (DateTime), admk (bool), agfn (long) and agfo (DateTime).
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class Recipes : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Builds table admy with ten properties and no indexes. Guid, DateTime, DateOnly and
        /// string columns use column type adsz, while bool and long columns use adtj; every method
        /// here splits types the same way.
        /// </summary>
        internal void ConfigureBasicEntity(EntityTypeBuilder b)
        {
            // acsb is the primary key in every method. ValueGeneratedOnAdd lets EF Core supply the
            // Guid when an entity is added without one.
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly>(ColumnTypeMap.acvh()).HasColumnType(ColumnTypeMap.adsz());
            // bool, int and long all map to adtj throughout, so any change to what adtj returns
            // alters every flag and counter column in all seven tables.
            b.Property<bool>(ColumnTypeMap.aggi()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            // The nullable DateOnly? makes aggj an optional column, whereas acvh and acvf are
            // non-nullable DateOnly and so required.
            b.Property<DateOnly?>(ColumnTypeMap.aggj()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly>(ColumnTypeMap.acvf()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            // Under #nullable disable a string property would be optional by default, so
            // IsRequired is what makes acuq non-nullable.
            b.Property<string>(ColumnTypeMap.acuq()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            // Both the Property call and HasKey use ColumnTypeMap.acsb(), which keeps the key on
            // the column declared above.
            b.HasKey(ColumnTypeMap.acsb());
            b.ToTable(ColumnTypeMap.admy());
        }

        /// <summary>
        /// Builds table admz with sixteen properties: five long, two int, two bool, three required
        /// strings, one DateOnly, two DateTime and the Guid key. None is nullable, and no index is
        /// declared.
        /// </summary>
        internal void ConfigureCountedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.acxo()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateOnly>(ColumnTypeMap.acxb()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.acnh()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.acxd()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<bool>(ColumnTypeMap.acxq()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<string>(ColumnTypeMap.acwz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // acxg is an int here and also in ConfigureOwnedEntity, so a type change must be made
            // in both methods.
            b.Property<int>(ColumnTypeMap.acxg()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.acxm()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.acxe()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.acxk()).HasColumnType(ColumnTypeMap.adtj());
            b.HasKey(ColumnTypeMap.acsb());
            b.ToTable(ColumnTypeMap.admz());
        }

        /// <summary>
        /// Builds table adul with fifteen properties. Besides the key, acva is a required Guid,
        /// while adqr and adql are nullable Guids. None of them is indexed here, unlike acva in
        /// ConfigureRatedEntity.
        /// </summary>
        internal void ConfigureLinkedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agkj()).HasColumnType(ColumnTypeMap.adtj());
            // acxy is a non-nullable DateOnly here and in ConfigureOwnedEntity, but DateOnly? in
            // ConfigureDetailedEntity, so its nullability differs per table.
            b.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agkk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agmr()).HasColumnType(ColumnTypeMap.adtj());
            // Guid? yields a nullable column; the non-nullable Guid acva two lines above must
            // always hold a value.
            b.Property<Guid?>(ColumnTypeMap.adqr()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
            b.HasKey(ColumnTypeMap.acsb());
            b.ToTable(ColumnTypeMap.adul());
        }

        /// <summary>
        /// Builds table adtn, the widest here, with twenty-two properties. Six are nullable (acxy,
        /// agkt, agkn, acrz, agkv, agkx), five are required strings, and adpb and acva are required
        /// Guids with no index.
        /// </summary>
        internal void ConfigureDetailedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.acnv()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly?>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly?>(ColumnTypeMap.agkt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid?>(ColumnTypeMap.agkn()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid?>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.agku()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<string>(ColumnTypeMap.acno()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            // agkv is the only nullable DateTime in the file, so rows may leave it empty while
            // acyt and agfo are always set.
            b.Property<DateTime?>(ColumnTypeMap.agkv()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.agkw()).HasColumnType(ColumnTypeMap.adtj());
            // adpj is also an int in ConfigureRatedEntity.
            b.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid?>(ColumnTypeMap.agkx()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.HasKey(ColumnTypeMap.acsb());
            b.ToTable(ColumnTypeMap.adtn());
        }

        /// <summary>
        /// Builds table adoo with ten properties and two indexes.
        /// </summary>
        internal void ConfigureIndexedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly>(ColumnTypeMap.adow()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid>(ColumnTypeMap.adoy()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.aggk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<int>(ColumnTypeMap.aggl()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.HasKey(ColumnTypeMap.acsb());
            // Two separate HasIndex calls give two single-column indexes on adow and adoy, not one
            // composite index. A composite index would need both names in a single call.
            b.HasIndex(ColumnTypeMap.adow());
            b.HasIndex(ColumnTypeMap.adoy());
            b.ToTable(ColumnTypeMap.adoo());
        }

        /// <summary>
        /// Builds table adon with sixteen properties, including three bools (admk, aggn, aggo) and
        /// one required string. Only adoy is indexed, although acva and the nullable aggq and adql
        /// are Guids as well.
        /// </summary>
        internal void ConfigureOwnedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.aggm()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<bool>(ColumnTypeMap.aggn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<bool>(ColumnTypeMap.aggo()).HasColumnType(ColumnTypeMap.adtj());
            // acxg has the same int type as in ConfigureCountedEntity.
            b.Property<int>(ColumnTypeMap.acxg()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.aggp()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid>(ColumnTypeMap.adoy()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid?>(ColumnTypeMap.aggq()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
            b.HasKey(ColumnTypeMap.acsb());
            // adoy is indexed here just as in ConfigureIndexedEntity, where it is also a required
            // Guid.
            b.HasIndex(ColumnTypeMap.adoy());
            b.ToTable(ColumnTypeMap.adon());
        }

        /// <summary>
        /// Builds table adoj with twenty properties: four int, seven long, two required strings,
        /// two required Guids besides the key and one nullable Guid. It indexes adpb and acva,
        /// which ConfigureDetailedEntity declares with the same types but does not index.
        /// </summary>
        internal void ConfigureRatedEntity(EntityTypeBuilder b)
        {
            b.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.aggr()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.aggs()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateOnly>(ColumnTypeMap.aggt()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<int>(ColumnTypeMap.aebs()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.aggu()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.aggv()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<int>(ColumnTypeMap.aggw()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.aggx()).HasColumnType(ColumnTypeMap.adtj());
            // acou is a required string here and in ConfigureDetailedEntity.
            b.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<long>(ColumnTypeMap.aggy()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
            b.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
            b.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
            b.HasKey(ColumnTypeMap.acsb());
            // Each HasIndex call names one column, so adpb and acva get separate indexes; the key
            // on acsb needs no HasIndex.
            b.HasIndex(ColumnTypeMap.adpb());
            b.HasIndex(ColumnTypeMap.acva());
            b.ToTable(ColumnTypeMap.adoj());
        }
    }
}
