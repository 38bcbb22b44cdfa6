/*
 * Declares, through a series of EntityTypeBuilder calls, the shape of several tables in this
 * migration's model: their columns, CLR types, store column types, keys, indexes and foreign-key
 * links. Each Configure…Record method maps one table, and each link method adds required,
 * navigation-less relationships that use DeleteBehavior.Restrict. The methods keep no state of
 * their own; they only mutate the builder passed in, so each must receive the builder of the
 * entity whose columns it names. Every column, table and type name comes from
 * Schema.ColumnTypeMap, so renaming there changes the model here.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class TicketDeviceLock : Migration
{
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Maps one table. Every Guid, DateTime, DateOnly and string property in this file gets the
        /// store type from adsz(), and every int, long and bool property gets it from adtj(); keep
        /// that split when adding columns or the model will disagree with the generated schema.
        /// </summary>
        internal void ConfigureLockRecord(EntityTypeBuilder b)
        {
            // EF Core supplies a value for the key on insert when the entity's Guid is still
            // default, so callers may leave it unset.
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<int>(Schema.ColumnTypeMap.agjz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // IsRequired on a string makes the column non-nullable; inserting a null here fails at
            // save time instead of storing NULL.
            b.Property<string>(Schema.ColumnTypeMap.agka()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.agkb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            // The nullable DateTime? makes this column nullable, unlike the non-nullable DateTime
            // columns around it.
            b.Property<DateTime?>(Schema.ColumnTypeMap.agkc()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.acvd()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<int>(Schema.ColumnTypeMap.agkd()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // The key must name the same column declared with ValueGeneratedOnAdd above; pointing
            // it elsewhere would leave the generated Guid unkeyed.
            b.HasKey(Schema.ColumnTypeMap.acsb());
            // ToTable comes last so all columns declared above land in this table name.
            b.ToTable(Schema.ColumnTypeMap.adnv());
        }

        /// <summary>
        /// Maps a table whose Guid? columns are optional references; a null there means no linked
        /// row, while the non-nullable Guid key is always present.
        /// </summary>
        internal void ConfigureGuidLinkedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // DateOnly maps through adsz() like the other date and text columns, so it is stored
            // with the same store type as DateTime.
            b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            b.ToTable(Schema.ColumnTypeMap.adnw());
        }

        /// <summary>
        /// Maps a table with one secondary index; the remaining columns follow the same per-type
        /// store mapping as the other tables.
        /// </summary>
        internal void ConfigureIndexedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            // HasIndex without IsUnique builds a non-unique index, so many rows may share the same
            // adpm() value; this is also the column ConfigureTwoParentLinks and
            // ConfigureSingleLink use as a foreign key.
            b.HasIndex(Schema.ColumnTypeMap.adpm());
            b.ToTable(Schema.ColumnTypeMap.adog());
        }

        /// <summary>
        /// Maps the smallest table here: the shared key, timestamps, flags and one required string
        /// column.
        /// </summary>
        internal void ConfigureSimpleRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            b.ToTable(Schema.ColumnTypeMap.adnx());
        }

        /// <summary>
        /// Maps a table whose reference columns mix required Guid and optional Guid? types, so
        /// acva() and acyl() must always hold a value while agkh() may be null.
        /// </summary>
        internal void ConfigureDateOnlyRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            b.ToTable(Schema.ColumnTypeMap.adny());
        }

        /// <summary>
        /// Maps a table that carries three secondary indexes, one of them composite, in addition to
        /// the primary key.
        /// </summary>
        internal void ConfigureMultiIndexedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            // Each single-column HasIndex is separate, so a query filtering on acxy() and adqo()
            // together can use only one of them.
            b.HasIndex(Schema.ColumnTypeMap.acxy());
            b.HasIndex(Schema.ColumnTypeMap.adqo());
            // Column order matters in a composite index: adqq() leads, so the index also serves
            // lookups on adqq() alone, but not lookups on adqr() alone.
            b.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());
            b.ToTable(Schema.ColumnTypeMap.adoc());
        }

        /// <summary>
        /// Maps a table with four single-column indexes, each on a Guid or Guid? reference column,
        /// which keeps lookups by any one of those references indexed.
        /// </summary>
        internal void ConfigureQuadIndexedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // A nullable DateOnly? column, the only optional date in this table.
            b.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            // Indexes on nullable columns such as acuo() and acva() still include rows where the
            // value is null, since the index is not filtered.
            b.HasIndex(Schema.ColumnTypeMap.adqh());
            b.HasIndex(Schema.ColumnTypeMap.acuo());
            b.HasIndex(Schema.ColumnTypeMap.acva());
            b.HasIndex(Schema.ColumnTypeMap.adql());
            b.ToTable(Schema.ColumnTypeMap.adoi());
        }

        /// <summary>
        /// Maps a table made of two required strings, three bool flags, one more required string
        /// and the shared key and timestamp columns.
        /// </summary>
        internal void ConfigureFlaggedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            b.ToTable(Schema.ColumnTypeMap.adnz());
        }

        /// <summary>
        /// Maps the table with the most required string columns; every one of them rejects null on
        /// save.
        /// </summary>
        internal void ConfigureDetailedRecord(EntityTypeBuilder b)
        {
            b.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            // acvd() is a string here but a long in ConfigureLockRecord; the same map entry names
            // a column in two tables with different CLR and store types, so each table's mapping
            // must be changed on its own.
            b.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            b.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            b.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            b.HasKey(Schema.ColumnTypeMap.acsb());
            b.ToTable(Schema.ColumnTypeMap.adoa());
        }

        /// <summary>
        /// HasOne with a null navigation and an empty WithMany() creates a relationship with no
        /// navigation property on either side, so it exists only through the foreign-key column.
        /// </summary>
        internal void ConfigureOptionalParentLink(EntityTypeBuilder b)
        {
            // Restrict means deleting a principal row does not cascade; the delete fails while
            // dependent rows still reference it. IsRequired makes the foreign key mandatory in the
            // model.
            b.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Links the adou() column, declared as Guid? in ConfigureIndexedRecord, to the principal
        /// named by adqy().
        /// </summary>
        internal void ConfigureParentLinkOne(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// ConfigureParentLinkTwo, Three and Four have identical bodies linking adoy() to adrn(); a
        /// change to that relationship must be repeated in each method where it should apply.
        /// </summary>
        internal void ConfigureParentLinkTwo(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureParentLinkThree(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureParentLinkFour(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Links adpb() to adro(); ConfigureLockRecord declares adpb() as a non-nullable Guid,
        /// which matches this required link.
        /// </summary>
        internal void ConfigureOtherParentLink(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Links acva() to adrx(); acva() is Guid in some tables above and Guid? in others, so the
        /// builder passed in decides which column type the link sits on.
        /// </summary>
        internal void ConfigureColumnParentLink(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Applies two independent relationships to one entity; their order does not matter, as
        /// each names its own principal and foreign-key column.
        /// </summary>
        internal void ConfigureDualParentLinks(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            // The acrz() to adrr() link also appears in ConfigureSecondaryLinks and
            // ConfigureLinkPair, so it is set on each entity that uses one of those three methods.
            b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Pairs the adpm() link, which uses the column ConfigureIndexedRecord indexes, with the
        /// adpb() to adro() link shared with ConfigureOtherParentLink and ConfigureDualParentLinks.
        /// </summary>
        internal void ConfigureTwoParentLinks(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            b.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Adds the shared acrz() link plus a second link from acry() to adsa().
        /// </summary>
        internal void ConfigureSecondaryLinks(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            b.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Adds the shared acrz() link plus a second link from adqb() to adsw().
        /// </summary>
        internal void ConfigureLinkPair(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            b.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// Adds only the adpm() to adsq() link, the same one ConfigureTwoParentLinks sets first,
        /// for an entity that needs no adro() link.
        /// </summary>
        internal void ConfigureSingleLink(EntityTypeBuilder b)
        {
            b.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }
    }
}
