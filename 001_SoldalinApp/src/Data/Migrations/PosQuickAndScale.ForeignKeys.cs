#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

namespace Soldalin.App.Data.Migrations
{
    public partial class PosQuickAndScale : Migration
    {
        [Serializable]
        private sealed partial class CachedConfigurations
        {
            internal void ConfigureIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adou()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agkf()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.agkg()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adpm());
                entity.ToTable(StringTable.adog());
            }

            internal void ConfigureBasicEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acrp()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnx());
            }

            internal void ConfigureDatedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.agkh()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acyn()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acyl()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adny());
            }

            internal void ConfigureCompositeIndexEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.adqq()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.adqr()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agki()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.acxy());
                entity.HasIndex(StringTable.adqo());
                entity.HasIndex(StringTable.adqq(), StringTable.adqr());
                entity.ToTable(StringTable.adoc());
            }

            internal void ConfigureMultiIndexEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqh()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.acuo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agke()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.agkl()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.agkm()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adqh());
                entity.HasIndex(StringTable.acuo());
                entity.HasIndex(StringTable.acva());
                entity.HasIndex(StringTable.adql());
                entity.ToTable(StringTable.adoi());
            }

            internal void ConfigureRequiredTextEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adnz());
            }

            internal void ConfigureLargeEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvb()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvj()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acvl()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adoa());
            }

            internal void ConfigureSingleForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adsc(), null).WithMany().HasForeignKey(StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureOptionalForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adqy(), null).WithMany().HasForeignKey(StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRecordReference(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRecordLink(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureRecordBinding(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrn(), null).WithMany().HasForeignKey(StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureOwnerForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureValueForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrx(), null).WithMany().HasForeignKey(StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureDualForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureTwinForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adro(), null).WithMany().HasForeignKey(StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureLinkedForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsa(), null).WithMany().HasForeignKey(StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSplitForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrr(), null).WithMany().HasForeignKey(StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsw(), null).WithMany().HasForeignKey(StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleIndexForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adsq(), null).WithMany().HasForeignKey(StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureAssignedForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adrj(), null).WithMany().HasForeignKey(StringTable.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigurePairedForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(StringTable.adqu(), null).WithMany().HasForeignKey(StringTable.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(StringTable.adsu(), null).WithMany().HasForeignKey(StringTable.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
