/*
 * Declares, for an EF Core migration model, the columns, primary key, indexes and table name of
 * eleven entity types, one per method of the nested DelegateCache class. Each method receives an
 * EntityTypeBuilder, adds typed properties by name, then sets the key, any indexes and the table
 * name. Every property, key, index and table name, and every column type, comes from a StringTable
 * call. The methods share no state and do not call one another, so each can run against its own
 * builder in any order. Only two column type values occur: adsz for Guid, string, DateTime and
 * DateOnly properties, and adtj for long, int and bool properties.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SerialMovements : Migration
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// The widest table in the set, with 25 properties. Seven strings are marked IsRequired
            /// and so become non-null columns. The Guid? and DateOnly? properties map to nullable
            /// columns. The remaining value-type properties are non-null because their CLR types
            /// cannot hold null.
            /// </summary>
            internal void ConfigureFullEntity(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd means a value is generated when the row is added, so callers
                // need not set the key. Every method except ConfigureCompositeKeyEntity opens with
                // this same acsb line.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agjd()).IsRequired().HasColumnType(StringTable.adsz());
                // acyt, admk, agfn and agfo, together with acsb, appear with the same CLR types in
                // every method except ConfigureCompositeKeyEntity, so changing one of them here
                // leaves the other tables untouched.
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.agje()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agjf()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // Here acrz is Guid?, so this table's column accepts null. Every other method that
                // declares acrz uses a non-nullable Guid.
                entity.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agjg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agjh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.agji()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.agjj()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.agjk()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agjl()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agjm()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agjn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key names the same property as the first line, giving a single-column
                // primary key on the generated Guid.
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnm());
            }

            /// <summary>
            /// Nine properties, all non-nullable value types and no strings, so none needs
            /// IsRequired to become a non-null column.
            /// </summary>
            internal void ConfigureSlimEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agjo()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnl());
            }

            /// <summary>
            /// Two required string columns. HasIndex without IsUnique creates a non-unique index,
            /// so several rows may share the same actw value.
            /// </summary>
            internal void ConfigureIndexedEntity2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // The index refers to actw by the same name used in the property declaration
                // above, so both must change together.
                entity.HasIndex(StringTable.actw());
                entity.ToTable(StringTable.adnn());
            }

            /// <summary>
            /// This table has no generated acsb key. The primary key is the pair (acrz, adqb), and
            /// since neither is ValueGeneratedOnAdd, both must be set before insert. For example,
            /// rows (A, B) and (A, C) can coexist, but a second (A, B) breaks the key.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agjp()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                // aghz is a long here but a string in ConfigureIndexedEntity2. Each builder
                // configures its own table, so one name can carry different types.
                entity.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acrz(), StringTable.adqb());
                entity.ToTable(StringTable.adno());
            }

            /// <summary>
            /// adql is the only nullable column in this table. adqb is a plain Guid, so every row
            /// must carry a value for it.
            /// </summary>
            internal void ConfigureDatedEntity2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                // Two bool columns, agjq and admk, are stored with the integer-style column type
                // adtj like the other bools.
                entity.Property<bool>(StringTable.agjq()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnq());
            }

            /// <summary>
            /// Besides the shared agfn, this table holds two more long counters, agjs and agjt, and
            /// a required string adsy that ConfigureReferenceEntity also declares.
            /// </summary>
            internal void ConfigureEventEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.agjr()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agjs()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agjt()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnp());
            }

            /// <summary>
            /// The most heavily indexed table: three non-unique indexes on top of the primary key.
            /// It mixes nullable Guids (adpz, agju) and a nullable DateOnly (aghu) with required
            /// strings and non-null numbers.
            /// </summary>
            internal void ConfigureMultiIndexEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghz()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // adpz is a Guid?, so this index covers a nullable column.
                entity.HasIndex(StringTable.adpz());
                // adqb gets its own index as well as appearing second in the composite index
                // below. A lookup on adqb alone therefore has an index whose leading column is
                // adqb.
                entity.HasIndex(StringTable.adqb());
                // Column order matters: entries sort by acrz, then adqb, then acxy. This suits
                // filters that fix acrz, or acrz and adqb, optionally narrowed by the acxy date.
                entity.HasIndex(StringTable.acrz(), StringTable.adqb(), StringTable.acxy());
                entity.ToTable(StringTable.adoh());
            }

            /// <summary>
            /// Three non-null Guid columns (acsb, agjv and agjw) and two required strings, agfy and
            /// acuy.
            /// </summary>
            internal void ConfigureAssignmentEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.agjv()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agjw()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adns());
            }

            /// <summary>
            /// Like ConfigureSlimEntity, but with a required string adsy and a Guid agjx in place
            /// of Slim's agjo and aghx.
            /// </summary>
            internal void ConfigureReferenceEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agjx()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnr());
            }

            /// <summary>
            /// Shares adpb (Guid?), acou, acuy and adpj (int) with ConfigureFullEntity, with the
            /// same types and nullability, plus a non-null acxy date and a Guid agjy.
            /// </summary>
            internal void ConfigureRecordEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.agjy()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnu());
            }

            /// <summary>
            /// Matches ConfigureSlimEntity's columns except that agjo is dropped and a required
            /// string acou and a Guid advt are added.
            /// </summary>
            internal void ConfigureLinkedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.advt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // ToTable only sets the table name. The property and key calls above do not depend
                // on it, so its place at the end is the pattern rather than a requirement.
                entity.ToTable(StringTable.adnt());
            }
        }
    }
}
