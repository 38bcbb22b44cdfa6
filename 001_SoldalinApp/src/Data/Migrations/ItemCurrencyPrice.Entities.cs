/*
 * Declares, for the ItemCurrencyPrice migration, the columns, primary key, indexes and table of
 * ten entity types, one method per type, each working on an untyped EntityTypeBuilder passed in by
 * its caller. Every property name, column type and table name comes from a Schema.StringTable
 * accessor rather than a literal, so properties are addressed by name and no CLR entity class is
 * needed. Each method keeps the same order: declare each property with its CLR type and column
 * type, make the property declared first the primary key, add any indexes, then map the table.
 * Throughout, Guid, Guid?, DateTime, DateOnly and string properties take the column type from
 * adsz, while bool, int and long take it from adtj. The methods shown read and write no fields and
 * do not call each other, so each can run on its own builder in any order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class ItemCurrencyPrice : Migration
{
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Configures an entity with a generated Guid key and eleven properties in all; the strings
        /// agib, agid and acuq are required, so agic, a nullable Guid, is the only column here that
        /// accepts null.
        /// </summary>
        internal void ConfigureBasicEntity(EntityTypeBuilder builder)
        {
            // ValueGeneratedOnAdd marks the key as produced when a row is inserted; HasKey further
            // down must name the same acsb accessor, or the key would point at some other
            // property.
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            // A non-nullable CLR type such as bool, int, long, DateTime or Guid makes the column
            // required without any IsRequired call.
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.agia()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<int>(Schema.StringTable.actn()).HasColumnType(Schema.StringTable.adtj());
            // With nullable annotations disabled, a string property is optional by convention;
            // IsRequired turns the column non-nullable, so saving a null into it fails.
            builder.Property<string>(Schema.StringTable.agib()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            // Declaring the type as Guid? is what makes this column nullable; the same name with
            // Guid would make it required.
            builder.Property<Guid?>(Schema.StringTable.agic()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.agid()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acuq()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            // HasKey reuses the name of the first declared property, giving a single-column
            // primary key; ToTable then maps the entity to the table named by adnd.
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adnd());
        }

        /// <summary>
        /// The only configuration whose key is a long instead of a Guid, which is why its key takes
        /// the adtj column type like the other integer properties; it is also the only one of the
        /// ten that declares none of admk, agfn and agfo.
        /// </summary>
        internal void ConfigureCompactEntity(EntityTypeBuilder builder)
        {
            // For an integer key, ValueGeneratedOnAdd leaves the value to be generated on insert,
            // so code adding rows does not choose the number itself.
            builder.Property<long>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adtj());
            builder.Property<Guid>(Schema.StringTable.agie()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.agif()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<Guid>(Schema.StringTable.agft()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.agfu()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.agig()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adne());
        }

        /// <summary>
        /// Configures the widest entity here, with twenty-seven properties, most of them required
        /// strings; acon, a nullable Guid, is the only column that allows null.
        /// </summary>
        internal void ConfigureIndexedEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnv()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acol()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.acoq()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.acog()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.adao()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acoc()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.acox()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.acoj()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.agfm()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acno()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnz()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<int>(Schema.StringTable.acnm()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acnr()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnx()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            // The one nullable column of this entity.
            builder.Property<Guid?>(Schema.StringTable.acon()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnt()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acoe()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<int>(Schema.StringTable.acnn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.acos()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            // Each HasIndex call with a single name builds its own non-unique index on a required
            // string column, so duplicate values in acnh, acno or acnk are still accepted.
            builder.HasIndex(Schema.StringTable.acnh());
            builder.HasIndex(Schema.StringTable.acno());
            builder.HasIndex(Schema.StringTable.acnk());
            builder.ToTable(Schema.StringTable.adnf());
        }

        /// <summary>
        /// Configures an entity made almost entirely of long columns plus three Guid columns (the
        /// key, agik and agis); it has no string and no nullable property, so every column is
        /// required.
        /// </summary>
        internal void ConfigureCounterEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agih()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agii()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agij()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid>(Schema.StringTable.agik()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agil()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agim()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agin()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agio()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agip()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agiq()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agir()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<Guid>(Schema.StringTable.agis()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            // agit is declared after agfo, out of step with the other methods, which end their
            // property list with agfn and agfo (or adql, adqb); property order here does not
            // affect the key or table mapping.
            builder.Property<long>(Schema.StringTable.agit()).HasColumnType(Schema.StringTable.adtj());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adng());
        }

        /// <summary>
        /// Configures an entity that adds a DateOnly property acxy; agiv and agiw are int columns,
        /// acuy the one required string, and adql a nullable Guid that is the only optional column.
        /// </summary>
        internal void ConfigureDateOnlyEntity2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            // DateOnly uses adsz, the same column type accessor as DateTime, Guid and string, not
            // the adtj type used for numbers and bools.
            builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.agiu()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<int>(Schema.StringTable.agiv()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<int>(Schema.StringTable.agiw()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agix()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agiy()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adnh());
        }

        /// <summary>
        /// Configures a small entity of seven properties: the generated Guid key, acyt, two bools,
        /// the required string acnk, and the long and DateTime pair agfn and agfo shared with most
        /// other methods.
        /// </summary>
        internal void ConfigureShortEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adni());
        }

        /// <summary>
        /// Extends the shape of ConfigureShortEntity with two more required strings, acsg and acst,
        /// and an int acsn; like it, the entity has no nullable column and no index.
        /// </summary>
        internal void ConfigureTextEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acsg()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acst()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<int>(Schema.StringTable.acsn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.adnj());
        }

        /// <summary>
        /// Configures an entity with three bools (agiz, admk, agfm) and two required strings (acnk,
        /// agja); every column is required.
        /// </summary>
        internal void ConfigureFlaggedEntity2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.agiz()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.agfm()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.agja()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            builder.ToTable(Schema.StringTable.acnn());
        }

        /// <summary>
        /// Configures an entity with a DateOnly acxy, two nullable Guids adpz and agju, and two
        /// required Guids acrz and adqb.
        /// </summary>
        internal void ConfigureDateOnlyLinkedEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.adpz()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.agju()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.agkp()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<int>(Schema.StringTable.acoz()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<string>(Schema.StringTable.acvd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            // adqb is declared here as Guid, so it is required in this entity, whereas
            // ConfigureCompositeIndexEntity declares the same name as Guid? and lets it be null.
            builder.Property<Guid>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            // Two separate single-column, non-unique indexes, one on the nullable adpz and one on
            // the required string acvd, unlike the composite pairs in
            // ConfigureCompositeIndexEntity.
            builder.HasIndex(Schema.StringTable.adpz());
            builder.HasIndex(Schema.StringTable.acvd());
            builder.ToTable(Schema.StringTable.adta());
        }

        /// <summary>
        /// Configures an entity with the required Guid acrz, three nullable Guids (agjb, agjc,
        /// adqb), the required string acvd and the int adpj, and adds two composite indexes that
        /// share acvd.
        /// </summary>
        internal void ConfigureCompositeIndexEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
            builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<Guid>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.agjb()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.agjc()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<string>(Schema.StringTable.acvd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
            builder.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
            builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
            builder.Property<Guid?>(Schema.StringTable.adqb()).HasColumnType(Schema.StringTable.adsz());
            builder.HasKey(Schema.StringTable.acsb());
            // Passing two names makes one composite index whose column order follows the
            // arguments: (acrz, acvd) can serve lookups on acrz alone or on both columns, while
            // (acvd, adpj) can serve lookups on acvd alone or with adpj; swapping the arguments
            // changes which column leads.
            builder.HasIndex(Schema.StringTable.acrz(), Schema.StringTable.acvd());
            builder.HasIndex(Schema.StringTable.acvd(), Schema.StringTable.adpj());
            builder.ToTable(Schema.StringTable.adnk());
        }
    }
}
