/*
 * Records the shape of nine entity types for EF Core migrations as part of the model snapshot.
 * Each method receives a non-generic EntityTypeBuilder and declares, in turn, the entity's
 * properties with their CLR and column types, its primary key, any index and its table. Every
 * property name, column type and table name comes from a StringTable accessor, so the same
 * accessor call stands for the same name wherever it recurs. All nine methods share a Guid key
 * generated on add and the properties named by admk, agfn, acyt and agfo. Migrations diffs the
 * live model against this snapshot, so edits here change what the next migration generates.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Schema;

#nullable disable

namespace Migrations;

internal partial class AppDbContextModelSnapshot : ModelSnapshot
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Configures the table named by advo: four required strings, two nullable DateOnly values
        /// and several long values besides the shared fields; it is the only method here that
        /// indexes the Guid acrz.
        /// </summary>
        internal void ConfigureIndexedEntity2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            // ValueGeneratedOnAdd lets EF Core supply the key when an entity is added with a
            // default Guid; every method here opens this way and later passes the same name to
            // HasKey.
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            // Strings are the only properties marked IsRequired, which makes their columns
            // non-nullable; non-nullable value types are required already, and nullable ones stay
            // optional through their CLR type.
            builder.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agon()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());

            // Only two column-type accessors occur in this file: adsz for Guid, string, DateTime
            // and DateOnly properties, nullable or not, and adtj for bool, int and long, so a new
            // property's accessor follows from its CLR type.
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            // Booleans share the adtj column type with the int and long properties rather than
            // using a separate type.
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.agoo()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());

            // DateOnly? keeps this column nullable without any IsRequired call, unlike acxy in
            // other methods, which is a plain DateOnly and so required.
            builder.Property<DateOnly?>(StringTable.agop()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());

            builder.Property<DateOnly?>(StringTable.agoq()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.agor()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // HasKey and HasIndex name properties declared above, so renaming a property means
            // changing these calls as well.
            builder.HasKey(StringTable.acsb());

            // HasIndex without IsUnique builds a non-unique index, so many rows may share one acrz
            // value.
            builder.HasIndex(StringTable.acrz());

            // Each of the nine methods maps its entity to a different table accessor.
            builder.ToTable(StringTable.advo());
        }

        /// <summary>
        /// Configures the table named by advq, the widest entity here with 25 properties, mostly
        /// required strings plus three nullable Guids (adpb, acva, agox) and a composite index.
        /// </summary>
        internal void ConfigureCompositeIndexEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agos()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agot()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agoh()).IsRequired().HasColumnType(StringTable.adsz());

            // adpb is a nullable Guid here, in ConfigureDateOnlyEntity2 and in
            // ConfigureOptionalGuidEntity, but a non-nullable Guid in ConfigureNullableDateEntity,
            // so one name does not carry one nullability across tables.
            builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.agoi()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agou()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.agov()).HasColumnType(StringTable.adtj());

            builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agow()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agkf()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.agox()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agoy()).HasColumnType(StringTable.adtj());

            // adpj is an int and becomes the leading column of this table's composite index.
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            // One index over adpj then acxy; argument order is column order, so rows are sorted by
            // adpj first, which helps lookups on adpj alone or on both columns, but the index is
            // not ordered by acxy alone.
            builder.HasIndex(StringTable.adpj(), StringTable.acxy());

            builder.ToTable(StringTable.advq());
        }

        /// <summary>
        /// Configures the table named by advp: ten properties, including the int acoz and two
        /// bools, with a non-unique index on the Guid advt.
        /// </summary>
        internal void ConfigureSingleIndexEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agoh()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.agoz()).HasColumnType(StringTable.adtj());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());

            builder.Property<Guid>(StringTable.advt()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agkf()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            // advt also appears in ConfigureGuidReferenceEntity2, but only this table indexes it.
            builder.HasIndex(StringTable.advt());

            builder.ToTable(StringTable.advp());
        }

        /// <summary>
        /// Configures the table named by adnu with eleven properties, where acxy is a required
        /// DateOnly, and no index besides the primary key.
        /// </summary>
        internal void ConfigureDateOnlyEntity2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            // Guid? leaves adpb nullable, in contrast to the non-nullable Guid agjy further down.
            builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<Guid>(StringTable.agjy()).HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // The primary key gets its own index from the database, so no separate HasIndex
            // appears for acsb.
            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.adnu());
        }

        /// <summary>
        /// Configures the table named by adnt: eleven properties, four of them long, and two
        /// non-nullable Guids, acrz and advt, neither of which is indexed here.
        /// </summary>
        internal void ConfigureGuidReferenceEntity2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<Guid>(StringTable.advt()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.adur()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.adnt());
        }

        /// <summary>
        /// Configures the table named by adnv with fourteen properties and three ints; it holds the
        /// only nullable DateTime in this file, agkc.
        /// </summary>
        internal void ConfigureNullableDateEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<int>(StringTable.agjz()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            // adpb is a plain Guid in this table, so every row must carry a value for it.
            builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.agka()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agkb()).IsRequired().HasColumnType(StringTable.adsz());

            // DateTime? leaves agkc optional, while the shared acyt and agfo stay required because
            // they are plain DateTime.
            builder.Property<DateTime?>(StringTable.agkc()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.acvd()).HasColumnType(StringTable.adtj());

            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());

            builder.Property<int>(StringTable.agkd()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.adnv());
        }

        /// <summary>
        /// Configures the table named by aduc with twenty-two properties: required strings, several
        /// long values, two further DateTime values (aglm, agls) and two nullable Guids, with no
        /// secondary index.
        /// </summary>
        internal void ConfigureLargeEntity2(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agli()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.aglj()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aglk()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.agll()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.aglm()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.agln()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.aglo()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.aglp()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aglq()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aglr()).HasColumnType(StringTable.adtj());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.agls()).HasColumnType(StringTable.adsz());

            builder.Property<int>(StringTable.aglt()).HasColumnType(StringTable.adtj());

            builder.Property<Guid>(StringTable.adti()).HasColumnType(StringTable.adsz());

            builder.Property<int>(StringTable.aglu()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            // agfv and adql are nullable Guids; adql is declared the same way in
            // ConfigureNullableReferenceEntity.
            builder.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.aduc());
        }

        /// <summary>
        /// Configures the table named by advb with twelve properties and no strings, so nothing
        /// needs IsRequired; its only nullable columns are the Guid? values agno, adpb and agny.
        /// </summary>
        internal void ConfigureOptionalGuidEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.agno()).HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            // agik is a plain Guid, so its column is required without any IsRequired call.
            builder.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.agnx()).HasColumnType(StringTable.adtj());

            builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            builder.Property<Guid?>(StringTable.agny()).HasColumnType(StringTable.adsz());

            builder.Property<int>(StringTable.agns()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.advb());
        }

        /// <summary>
        /// Configures the table named by adnw with fifteen properties, five of them nullable Guids,
        /// more than in any other method here.
        /// </summary>
        internal void ConfigureNullableReferenceEntity(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.adqh()).HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());

            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());

            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());

            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());

            // acoz is an int here, as in ConfigureSingleIndexEntity.
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());

            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());

            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());

            builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());

            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            // As in every method, the generated Guid acsb is the key; this table declares no
            // secondary index.
            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.adnw());
        }
    }
}
