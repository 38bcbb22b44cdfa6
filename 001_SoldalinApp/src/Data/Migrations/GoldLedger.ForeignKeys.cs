/*
 * Builds Entity Framework Core model configuration for a migration. Two methods declare the
 * columns, key and table of two entity types. The others each add one or two required foreign-key
 * relationships to whatever EntityTypeBuilder they are given. All column, table and relationship
 * names come from Schema.ColumnTypeMap calls rather than literals. Guid, string, DateTime and
 * DateOnly properties get the adsz column type, while bool and long properties get adtj. Every
 * relationship shown is required, has no navigation on either side, and restricts deletion of the
 * principal.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class GoldLedger : Migration
    {
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Declares the columns of the table named by adnz. acsb is the primary key and is
            /// marked ValueGeneratedOnAdd, so an entity added without a key value receives a
            /// generated Guid. The three strings marked IsRequired become non-nullable columns, and
            /// the DateTime, bool and long properties are non-nullable by their CLR types.
            /// </summary>
            internal void ConfigureBaseTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // agfn (long) and agfo (DateTime) also close out ConfigureExtendedTable, so both
                // tables carry this pair of columns with the same types.
                builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.HasKey(Schema.ColumnTypeMap.acsb());
                builder.ToTable(Schema.ColumnTypeMap.adnz());
            }

            /// <summary>
            /// Declares the columns of the table named by adoa, with the same acsb key setup as
            /// ConfigureBaseTable. acyt, admk, agfn and agfo are shared with that table, and the
            /// remaining columns are its own.
            /// </summary>
            internal void ConfigureExtendedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // agkn is declared as Guid?, as is acrz below, so both allow null at the property
                // level; acva is a plain Guid and cannot.
                builder.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                builder.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                // acva is the same column that ConfigureRequiredSourceRelation uses as its foreign
                // key.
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
            /// Each relation method adds a many-to-one link from the entity being built to the type
            /// named by the first argument. A null navigation name and a bare WithMany() give
            /// neither side a navigation property, so the link exists only through the foreign-key
            /// column. IsRequired makes that key non-nullable. With Restrict, deleting a principal
            /// row that still has even one dependent row pointing at it is refused, rather than
            /// removing or nulling that dependent.
            /// </summary>
            internal void ConfigureRequiredOwnerRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRequiredAccountRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRequiredParentRelationA(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Sets up the same target type, foreign key and delete rule as
            /// ConfigureRequiredParentRelationA; the result differs only by which builder is passed
            /// in.
            /// </summary>
            internal void ConfigureRequiredParentRelationB(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRequiredParentRelationC(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// The adro link through adpb also appears in ConfigureDualRelationsA and
            /// ConfigureDualRelationsB.
            /// </summary>
            internal void ConfigureRequiredItemRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRequiredSourceRelation(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Adds two independent required links, one per foreign-key column, so each row must
            /// reference one principal of each type, and each link blocks deletion of its principal
            /// separately.
            /// </summary>
            internal void ConfigureDualRelationsA(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureDualRelationsB(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureDualRelationsC(EntityTypeBuilder builder)
            {
                // The adrr link through acrz is also set up in ConfigureDualRelationsA and
                // ConfigureDualRelationsD; the acry link is the only use of that column here.
                builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureDualRelationsD(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Applies only the first link of ConfigureDualRelationsB, through adpm to adsq.
            /// </summary>
            internal void ConfigureSingleRelationA(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleRelationB(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureDualRelationsE(EntityTypeBuilder builder)
            {
                // The two links target different types through different columns, adqh and adql,
                // so a dependent row needs a valid principal for each.
                builder.HasOne(Schema.ColumnTypeMap.adqu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.adsu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
