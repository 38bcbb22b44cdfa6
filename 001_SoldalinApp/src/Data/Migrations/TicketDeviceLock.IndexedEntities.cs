/*
 * Seven methods each describe one table layout for the TicketDeviceLock migration through EF
 * Core's string-based EntityTypeBuilder API, so no entity classes are referenced and every
 * property, key, index and table name comes from a StringTable accessor. Each method receives a
 * builder already bound to one entity type, adds its properties with a CLR type and a column type,
 * then sets the key, adds any indexes and names the table. The methods share no state and don't
 * call one another; within each one the key and indexes reuse the accessors of properties declared
 * above. Every method declares the same Guid key column plus the acyt, admk, agfn and agfo
 * columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class TicketDeviceLock : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Builds the layout whose single index is on the Guid column adoy; with no IsUnique call
        /// the index is non-unique, so many rows may share one adoy value.
        /// </summary>
        internal void ConfigureEntityWithOneIndex(EntityTypeBuilder b)
        {
            // Every method starts with this Guid column and later makes it the key;
            // ValueGeneratedOnAdd tells EF Core the value is assigned when a row is inserted
            // rather than supplied by the caller.
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            // The column type follows the CLR type in every method here: long, int and bool
            // properties take StringTable.adtj, while Guid, DateTime, DateOnly, string and their
            // nullable forms take StringTable.adsz. A new property should copy the pattern of one
            // with the same CLR type.
            b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            // The file runs under #nullable disable, so EF Core would treat a string property as
            // optional; IsRequired makes the column non-nullable, and every string property in
            // these methods carries it.
            b.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            // Guid? columns such as aggq are optional because the CLR type can hold null, while
            // plain Guid columns like acva and adoy are required without any IsRequired call.
            b.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            // The key names the acsb property through the same accessor as its Property call, so
            // renaming the column means changing both places.
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.adoy());
            // ToTable only sets the table name; the entity type itself is fixed by the builder
            // passed in.
            b.ToTable(StringTable.adon());
        }

        /// <summary>
        /// Builds a layout with two separate single-column indexes, on adpb and acva; a query
        /// filtering on both can use either index, but there is no combined index over the pair.
        /// </summary>
        internal void ConfigureEntityWithTwoIndexes2(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
            b.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
            // adpj is a plain int column here; only the composite-index layout indexes it, and
            // there it is the second column of the composite index.
            b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            // Two HasIndex calls give two independent indexes; no name is set, so EF Core derives
            // each index name from the table and column by its default convention.
            b.HasIndex(StringTable.adpb());
            b.HasIndex(StringTable.acva());
            b.ToTable(StringTable.adoj());
        }

        /// <summary>
        /// Builds the widest layout here: three non-unique indexes, two single-column ones on acxy
        /// and acva and one composite over acoz followed by adpj.
        /// </summary>
        internal void ConfigureEntityWithCompositeIndex(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggz()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.agha()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghb()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghc()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.aghd()).HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            // adow is a nullable DateOnly, so unlike acxy above it may be left empty, and only
            // acxy is indexed.
            b.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            // This layout has eight nullable Guid columns, from agha to adqb; each accepts null,
            // so rows can leave any of them empty, while acva just above is required.
            b.Property<Guid?>(StringTable.acry()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adti()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghh()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.aghj()).HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghk()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.aghm()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.aghn()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.acxy());
            b.HasIndex(StringTable.acva());
            // Column order matters in this composite index: a filter on acoz alone, or on acoz
            // together with adpj, can use it, while a filter on adpj alone generally cannot. For
            // example acoz = 3 and adpj = 7 can seek directly into the index, but adpj = 7 by
            // itself gains little from it.
            b.HasIndex(StringTable.acoz(), StringTable.adpj());
            b.ToTable(StringTable.adod());
        }

        /// <summary>
        /// Builds a layout with two non-unique single-column indexes on the required Guid columns
        /// adpb and acrz, alongside three required strings, aghs, agfy and adsy.
        /// </summary>
        internal void ConfigureEntityWithIndexedKeys(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
            // aghu is the only optional column in this layout; every other column apart from the
            // generated key is required, either through IsRequired on strings or through a
            // non-nullable value type.
            b.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            // agho, aghp and aghq also appear as long columns in the composite-index layout, and
            // acqh and acqf in the three-index layout; reusing the same accessors keeps those
            // column names identical across the tables.
            b.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.adpb());
            b.HasIndex(StringTable.acrz());
            b.ToTable(StringTable.adok());
        }

        /// <summary>
        /// Builds a small layout of eight columns with non-unique indexes on its two required Guid
        /// columns, adpm and adpb.
        /// </summary>
        internal void ConfigureEntityWithSharedKeyIndexes(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            // Each of adpm and adpb gets its own index, so a lookup by either column alone can use
            // an index, but no index covers both together.
            b.HasIndex(StringTable.adpm());
            b.HasIndex(StringTable.adpb());
            b.ToTable(StringTable.adol());
        }

        /// <summary>
        /// Builds a layout with many required string columns and three non-unique indexes, all of
        /// them on strings: acpg, acnh and acnk.
        /// </summary>
        internal void ConfigureEntityWithThreeIndexes(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acqp()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acqo()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acpo()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            // adtk is the only nullable DateTime in these methods; acyt and agfo, the other
            // DateTime columns, are required in every layout.
            b.Property<DateTime?>(StringTable.adtk()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acqj()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());
            b.HasKey(StringTable.acsb());
            // None of these three string indexes is unique, so several rows may hold the same
            // acpg, acnh or acnk value.
            b.HasIndex(StringTable.acpg());
            b.HasIndex(StringTable.acnh());
            b.HasIndex(StringTable.acnk());
            b.ToTable(StringTable.adnb());
        }

        /// <summary>
        /// Builds a layout with no HasIndex calls, so apart from the key on acsb there is no index
        /// for lookups by any other column.
        /// </summary>
        internal void ConfigureEntityWithoutIndexes(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            // acnk is a required string here as in the three-index layout, but only that layout
            // indexes it; filtering this table on acnk has no index to use.
            b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.ToTable(StringTable.adna());
        }
    }
}
