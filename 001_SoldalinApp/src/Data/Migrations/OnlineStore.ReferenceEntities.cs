/*
 * Describes ten table shapes for an Entity Framework Core model, one method per table. Each method
 * takes an EntityTypeBuilder and declares columns by name and CLR type, a primary key, any indexes
 * and the table name. Every name comes from a StringTable method, and store types come from only
 * two of them: StringTable.adsz() for every Guid, DateTime, DateOnly and string column, and
 * StringTable.adtj() for every bool, int and long column. The methods share no state and touch
 * only the builder passed in, so they can run in any order, but inside each one the properties are
 * declared before the key and indexes that name them. All ten tables carry the key
 * StringTable.acsb() plus the acyt, admk, agfn and agfo columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class OnlineStore : Migration
{
    private sealed partial class EntityTableConfigurations
    {
        /// <summary>
        /// Maps the StringTable.adnq() table, which has no index; its only optional column is the
        /// Guid? column adql, and it is the only table here with the bool column agjq.
        /// </summary>
        internal void ConfigureNullableGuidEntity2(EntityTypeBuilder builder)
        {
            // The key is marked as generated on add, so a new row can be inserted without first
            // assigning a Guid; the same declaration opens every method below.
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            // EF Core treats a string property as nullable by default, so IsRequired is what makes
            // this column NOT NULL; non-nullable value types such as bool, long and Guid are
            // already required without it.
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.agjq()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            // A nullable CLR type makes the column nullable, so rows may leave adql empty while
            // adqb on the next line must always hold a value.
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            // HasKey refers to the property by its string name, so it must match the name declared
            // first in the method; renaming one side alone leaves the key pointing at a different
            // property.
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnq());
        }

        /// <summary>
        /// Maps the StringTable.adnp() table: three long columns (agjs, agfn, agjt), two Guid
        /// columns besides the key, and no nullable column and no index.
        /// </summary>
        internal void ConfigureLongCounterEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.agjr()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agjs()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agjt()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnp());
        }

        /// <summary>
        /// Maps the StringTable.adoh() table, the only one here with three indexes; it has two
        /// optional Guid columns and one optional DateOnly column.
        /// </summary>
        internal void ConfigureMultiIndexedEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
            // DateOnly? makes aghu the only nullable date column in this table, unlike the
            // required acxy above it.
            builder.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Single-column index on the optional Guid column adpz; rows holding null in adpz are
            // still stored in the table.
            builder.HasIndex(StringTable.adpz());
            // Separate single-column index on adqb, so lookups by adqb alone do not depend on the
            // composite index below, whose leading column is acrz.
            builder.HasIndex(StringTable.adqb());
            // Composite index columns keep this order: a filter on acrz, or on acrz and adqb, or
            // on all three can use it, while a filter on acxy alone matches no leading column.
            builder.HasIndex(StringTable.acrz(), StringTable.adqb(), StringTable.acxy());
            builder.ToTable(StringTable.adoh());
        }

        /// <summary>
        /// Maps the StringTable.adns() table, which has the same acyt, acxy, agfy, admk, acuy, agfn
        /// and agfo columns as the adnq table but adds the Guid columns agjv and agjw; every column
        /// here is non-nullable and there is no index.
        /// </summary>
        internal void ConfigureGuidReferenceEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.agjv()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.agjw()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adns());
        }

        /// <summary>
        /// Maps the StringTable.adnr() table: one required string column adsy, two long columns and
        /// two Guid columns besides the key, with no nullable column and no index.
        /// </summary>
        internal void ConfigureSimpleEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.agjx()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnr());
        }

        /// <summary>
        /// Maps the StringTable.advo() table, which has four required string columns and the only
        /// pair of optional DateOnly columns among these tables, agop and agoq.
        /// </summary>
        internal void ConfigureDateOnlyScheduleEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agon()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.agoo()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            // acsa, acpw and agor are long columns and take the same adtj store type as the bool
            // columns above.
            builder.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly?>(StringTable.agop()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly?>(StringTable.agoq()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agor()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Only acrz is indexed here; in the adoh table the same column name is instead the
            // leading column of a three-column index.
            builder.HasIndex(StringTable.acrz());
            builder.ToTable(StringTable.advo());
        }

        /// <summary>
        /// Maps the StringTable.advq() table, the widest here at 25 properties, eleven of them
        /// required strings and three of them optional Guids.
        /// </summary>
        internal void ConfigureCompositeIndexEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agos()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agot()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agoh()).IsRequired().HasColumnType(StringTable.adsz());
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
            // Among these tables, the int column adpj appears only here and in the adnu table, and
            // it is indexed only here.
            builder.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agoy()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            // Index order puts the int column adpj first and acxy second, so queries on adpj alone
            // or on adpj with acxy can use it.
            builder.HasIndex(StringTable.adpj(), StringTable.acxy());
            builder.ToTable(StringTable.advq());
        }

        /// <summary>
        /// Maps the StringTable.advp() table: two bool columns (agoz and admk), one int column, two
        /// required strings and an indexed Guid column advt.
        /// </summary>
        internal void ConfigureSingleIndexEntity(EntityTypeBuilder builder)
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
            // advt is also declared in the adnt table, but only this table gives it an index.
            builder.HasIndex(StringTable.advt());
            builder.ToTable(StringTable.advp());
        }

        /// <summary>
        /// Maps the StringTable.adnu() table; the optional Guid column adpb and the int column adpj
        /// match columns in the advq table, but nothing is indexed here.
        /// </summary>
        internal void ConfigureOptionalReferenceEntity(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.agjy()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.HasKey(StringTable.acsb());
            builder.ToTable(StringTable.adnu());
        }

        /// <summary>
        /// Maps the StringTable.adnt() table: four long columns, three Guid columns besides the
        /// key, one required string, no nullable column and no index.
        /// </summary>
        internal void ConfigureMinimalEntity(EntityTypeBuilder builder)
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
    }
}
