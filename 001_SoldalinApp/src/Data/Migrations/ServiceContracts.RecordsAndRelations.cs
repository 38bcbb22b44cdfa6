/*
 * Declares, through EF Core's string-based builder API, the entities and relationships the
 * ServiceContracts migration works against. Each entity method takes a non-generic
 * EntityTypeBuilder, declares properties by name and CLR type, gives each a store column type,
 * then sets the key, any indexes and the table name. The relation methods add required foreign
 * keys whose deletes are restricted. Every name comes from a Schema.ColumnTypeMap call, so
 * renaming a column or table happens there. The methods share no state and none calls another; the
 * caller decides which builder each receives and in what order.
 */
#pragma warning disable CA1861
#pragma warning disable MA0160

namespace Soldalin.App.Data.Migrations;

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

/// <inheritdoc />
public partial class ServiceContracts : Migration
{
    [Serializable]
    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Maps the advb table: a generated Guid key, three optional Guid references (agno, adpb,
        /// agny), a required Guid agik, date values and numeric counters. Nullable Guid? properties
        /// become nullable columns. The non-nullable value types are required, so an insert that
        /// leaves one unset stores its CLR default, for example Guid.Empty or 0.
        /// </summary>
        internal void ConfigureBaseRecord(EntityTypeBuilder builder)
        {
            // ValueGeneratedOnAdd lets EF supply a key when an entity is added without one. Every
            // entity method in this class opens with this same acsb key line and also declares
            // acyt, admk, agfn and agfo.
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agno()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.agik()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // Integer and boolean properties in this class always use the adtj column type, while
            // Guid, date, time and string properties use adsz. A new property should follow the
            // same split by CLR type.
            builder.Property<long>(Schema.ColumnTypeMap.agnx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // adpb is also the foreign key named in ConfigureRequiredPeerRelation and
            // ConfigureDualRelation, so renaming it here means renaming it there too.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agny()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.agns()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // Every entity method ends by keying on acsb and then naming its table, with any
            // HasIndex calls placed between the two.
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // ToTable sets the store name separately from the entity, so changing advb moves the
            // table without touching any property.
            builder.ToTable(Schema.ColumnTypeMap.advb());
        }

        /// <summary>
        /// Maps the adnw table. Its two strings, agfy and acuy, are IsRequired and therefore
        /// non-nullable in the model, so saving a null value fails. The remaining references (adqh,
        /// agke, aghe, acva, adql) are optional Guid? columns.
        /// </summary>
        internal void ConfigureRequiredTextRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            // acva is an optional Guid? here and in ConfigureMultiForeignKeyRecord, but a
            // non-nullable Guid in ConfigureLinkedRecord and ConfigureScheduledRecord2; each table
            // keeps its own nullability.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnw());
        }

        /// <summary>
        /// Maps the adog table. Its one non-nullable Guid, adpm, carries the only secondary index,
        /// so lookups by adpm need not scan every row.
        /// </summary>
        internal void ConfigureIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // adou is the foreign key that ConfigureRequiredOwnerRelation points at the adqy
            // entity.
            builder.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // A HasIndex without IsUnique is non-unique, so several rows may share one adpm value.
            builder.HasIndex(Schema.ColumnTypeMap.adpm());
            builder.ToTable(Schema.ColumnTypeMap.adog());
        }

        /// <summary>
        /// Maps the adnx table, which holds two boolean flags (acrp and admk), one required string
        /// acnk, and the common key and audit-style columns.
        /// </summary>
        internal void ConfigureFlaggedRecord2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnx());
        }

        /// <summary>
        /// Maps the adny table, which has two non-nullable Guids, acva and acyl, and no secondary
        /// index. acva is the column ConfigureRequiredGuidRelation uses as its foreign key.
        /// </summary>
        internal void ConfigureLinkedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // acyn is the only string in this table, and IsRequired makes it non-nullable.
            builder.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adny());
        }

        /// <summary>
        /// Maps the aduv table, which has three required strings (agni, acnk, agnj), two boolean
        /// flags and a non-nullable Guid acyl. ConfigureLinkedRecord also declares acyl, with the
        /// same Guid type.
        /// </summary>
        internal void ConfigureMessageRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agni()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agnj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.aduv());
        }

        /// <summary>
        /// Maps the adoc table and gives it the most indexes of any entity here: one on the date
        /// acxy, one on the Guid adqo, and one composite index.
        /// </summary>
        internal void ConfigureMultiIndexRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.acxy());
            builder.HasIndex(Schema.ColumnTypeMap.adqo());
            // Column order in a composite index matters. Rows are sorted by adqq first and then by
            // adqr, so a query filtering on adqq alone can use this index, but one filtering only
            // on adqr generally cannot. A row with adqq 3 and a null adqr sorts among the other
            // adqq 3 entries.
            builder.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());
            builder.ToTable(Schema.ColumnTypeMap.adoc());
        }

        /// <summary>
        /// Maps the adoi table, which holds four Guid references, each with its own index: adqh and
        /// adql are non-nullable, while acuo and acva are optional. Indexing each one separately
        /// keeps lookups by any single reference from scanning the table.
        /// </summary>
        internal void ConfigureMultiForeignKeyRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // agkm is the only nullable date in this class, so a missing value is stored as null
            // rather than a default date.
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // These four single-column indexes are independent. Filtering on two references at
            // once uses at most one of them, unless the database combines indexes itself.
            builder.HasIndex(Schema.ColumnTypeMap.adqh());
            builder.HasIndex(Schema.ColumnTypeMap.acuo());
            builder.HasIndex(Schema.ColumnTypeMap.acva());
            builder.HasIndex(Schema.ColumnTypeMap.adql());
            builder.ToTable(Schema.ColumnTypeMap.adoi());
        }

        /// <summary>
        /// Maps the adnz table, which has three required strings (acnv, acnh, acnk), three boolean
        /// flags and the common key and audit-style columns.
        /// </summary>
        internal void ConfigureNamedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnz());
        }

        /// <summary>
        /// Maps the adoa table. It has five required strings (acvb, acuy, acvj, acvd, acvl), two
        /// non-nullable DateOnly values (acvh, acvf), a required Guid acva, and two optional Guid
        /// references, agkn and acrz.
        /// </summary>
        internal void ConfigureScheduledRecord2(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            // acrz is the second foreign key that ConfigureDualRelation configures, so a rename
            // must be made in both places.
            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adoa());
        }

        /// <summary>
        /// Adds a relationship to the adsc entity, looked up by name, through the foreign key adqf.
        /// The null navigation name and the empty WithMany mean neither side gets a navigation
        /// property. Restrict refuses to delete an adsc row while dependents still reference it, so
        /// those dependents must be removed or re-pointed first. IsRequired makes the relationship
        /// mandatory.
        /// </summary>
        internal void ConfigureRequiredParentRelation(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRequiredOwnerRelation(EntityTypeBuilder builder)
        {
            // Points adou, the column declared in ConfigureIndexedRecord, at adqy. Deleting an
            // adqy row that is still referenced is refused rather than cascaded.
            builder.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureFirstParentLink(EntityTypeBuilder builder)
        {
            // Ties the builder's entity to adrn through adoy. ConfigureSecondParentLink and
            // ConfigureThirdParentLink have the same body, so only the builder a caller passes
            // makes their results differ.
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureSecondParentLink(EntityTypeBuilder builder)
        {
            // Identical to ConfigureFirstParentLink; the adrn principal and the adoy key are the
            // same, and only the target builder varies.
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureThirdParentLink(EntityTypeBuilder builder)
        {
            // The third copy of the adrn link through adoy; changing one of the three without the
            // others makes them drift apart.
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRequiredPeerRelation(EntityTypeBuilder builder)
        {
            // Links adpb to adro. adpb is the same column named in ConfigureBaseRecord and again
            // in ConfigureDualRelation.
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRequiredGuidRelation(EntityTypeBuilder builder)
        {
            // Links acva to adrx with a restricted delete. acva is declared by several entity
            // methods here, with differing nullability.
            builder.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureDualRelation(EntityTypeBuilder builder)
        {
            // Gives one entity two independent required references, adpb to adro and acrz to adrr.
            // Each is restricted on its own, so deleting either principal is refused while this
            // entity still points at it.
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            // This second relation matches the Guid? acrz column declared in
            // ConfigureScheduledRecord2.
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }
    }
}
