/*
 * Builds the EF Core model for a migration: four methods each shape one entity type (its columns,
 * primary key, indexes and table name), and a set of relationship methods each add one or two
 * required foreign keys to an entity type. Every method only mutates the EntityTypeBuilder it is
 * handed and reads no fields, so the methods share no state. The caller decides which builder each
 * relationship method receives, so passing the wrong entity type puts the foreign key on the wrong
 * table. All column and table names come from StringTable calls rather than literals.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class HandoverJobs : Migration
    {
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Maps the job entity. Every property uses one of only two column types: adsz for
            /// Guid, DateTime, DateOnly and string values, and adtj for bool, int and long values.
            /// </summary>
            internal void ConfigureHandoverJobTable(EntityTypeBuilder builder)
            {
                // acsb is the primary key in all four table methods, and ValueGeneratedOnAdd means
                // EF Core supplies the Guid when a row is inserted unless one is already set.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                // Without IsRequired a string property would map to a nullable column.
                // Non-nullable value types such as Guid, int and long are already required, so
                // they need no call.
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adqq()).HasColumnType(StringTable.adtj());
                // The Guid? type makes adqr a nullable column, unlike the plain Guid adqo two
                // lines above.
                builder.Property<Guid?>(StringTable.adqr()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agki()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // HasKey must name a property declared above, acsb here, or the model would add a
                // new one.
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acxy());
                // adqo is also the foreign key name that RequireJobRelation uses, so this index
                // serves lookups and joins on that column.
                builder.HasIndex(StringTable.adqo());
                // This composite index keys on adqq first and adqr second. A filter on adqq alone,
                // or on both columns, can use it. A filter on adqr alone cannot, because adqr is
                // not the leading column.
                builder.HasIndex(StringTable.adqq(), StringTable.adqr());
                // ToTable fixes the table name instead of leaving EF Core to derive one from the
                // entity type name.
                builder.ToTable(StringTable.adoc());
            }

            /// <summary>
            /// Maps the job item entity. Like the other three table methods, it declares acyt,
            /// admk, agfn and agfo with the same CLR types they have elsewhere.
            /// </summary>
            internal void ConfigureHandoverJobItemTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                // acuo and agke are Guid?, so both may be null, while adqh and adql are required
                // Guids.
                builder.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agkl()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                // DateOnly? with adsz makes a nullable column, the only optional date among these
                // four entities.
                builder.Property<DateOnly?>(StringTable.agkm()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adql()).HasColumnType(StringTable.adsz());
                // The primary key gets its own unique index, so it needs no HasIndex call.
                builder.HasKey(StringTable.acsb());
                // Four separate single-column indexes follow. adqh and adql match the foreign keys
                // set by RequireTwoOwnerRelations, and acva matches the key used by
                // RequireAssignmentRelation.
                builder.HasIndex(StringTable.adqh());
                builder.HasIndex(StringTable.acuo());
                builder.HasIndex(StringTable.acva());
                builder.HasIndex(StringTable.adql());
                builder.ToTable(StringTable.adoi());
            }

            /// <summary>
            /// Maps the note entity. It declares no HasIndex, so apart from the primary key every
            /// lookup on this table scans by column.
            /// </summary>
            internal void ConfigureHandoverNoteTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // acsb is the only key, and nothing below adds a secondary index.
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnz());
            }

            /// <summary>
            /// Maps the log entity. It holds five required string columns and three DateOnly
            /// columns, and like the note table it has no secondary index.
            /// </summary>
            internal void ConfigureHandoverLogTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                // agkn and acrz are the nullable Guid columns here, while acva is a required Guid.
                builder.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvj()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // The table name comes from StringTable.adoa, distinct from the adoc, adoi and
                // adnz used by the other three table methods.
                builder.ToTable(StringTable.adoa());
            }

            /// <summary>
            /// Each relationship method follows one pattern. HasOne receives the related entity
            /// type name and a null navigation, and WithMany has no argument, so neither side gets
            /// a navigation property. HasForeignKey names the column. Restrict blocks deleting a
            /// principal row while dependents still reference it. IsRequired makes the foreign key
            /// mandatory.
            /// </summary>
            internal void RequireParentRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adsc(), null).WithMany().HasForeignKey(StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void RequireOwnerRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adqy(), null).WithMany().HasForeignKey(StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This method and the next two apply identical configuration: the adrn principal
            /// through the adoy foreign key.
            /// </summary>
            internal void RequireTargetRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Any of the three identical target methods yields the same relationship when applied
            /// to a given builder.
            /// </summary>
            internal void RequireSecondTargetRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void RequireThirdTargetRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void RequireSourceRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// The foreign key here is acva, the name both the job item and log entities declare.
            /// </summary>
            internal void RequireAssignmentRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrx(), null).WithMany().HasForeignKey(StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Configures two required foreign keys on one entity, adpb to adro and acrz to adrr.
            /// RequireSourceRelation configures the first of these on its own.
            /// </summary>
            internal void RequireSourceAndTargetRelations(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adpm to adsq plus adpb to adro. RequireSingleParentRelation holds the adpm
            /// relationship alone.
            /// </summary>
            internal void RequireRequesterAndSourceRelations(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Both relationships, acrz to adrr and acry to adsa, restrict deletes independently. A
            /// principal row on either side cannot be removed while this entity references it.
            /// </summary>
            internal void RequireTargetAndDestinationRelations(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adsa(), null).WithMany().HasForeignKey(StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void RequireTargetAndSwapRelations(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adsw(), null).WithMany().HasForeignKey(StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Same configuration as the first relationship in RequireRequesterAndSourceRelations,
            /// for entities that need only that one.
            /// </summary>
            internal void RequireSingleParentRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Ties adqo to adrj with a required foreign key and no cascade, so deleting an adrj
            /// row fails while any dependent still holds its key.
            /// </summary>
            internal void RequireJobRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adrj(), null).WithMany().HasForeignKey(StringTable.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Two distinct principals, adqu through adqh and adsu through adql. Both foreign key
            /// names match required Guid columns declared in ConfigureHandoverJobItemTable.
            /// </summary>
            internal void RequireTwoOwnerRelations(EntityTypeBuilder builder)
            {
                builder.HasOne(StringTable.adqu(), null).WithMany().HasForeignKey(StringTable.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(StringTable.adsu(), null).WithMany().HasForeignKey(StringTable.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
