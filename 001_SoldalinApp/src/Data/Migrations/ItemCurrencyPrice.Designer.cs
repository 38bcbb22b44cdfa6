#pragma warning disable 1591

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ItemCurrencyPrice : Migration
    {
        private sealed partial class EntityConfigurations
        {
            internal void ConfigureIndexedGuidEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.adou()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.aggf()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adom());
            }

            internal void ConfigureRequiredTextEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.actj()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admr());
            }

            internal void ConfigureNullableGuidEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.actu()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acua()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acuh()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.actw()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acty()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuf()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acuj()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adms());
            }

            internal void ConfigureDateOnlyEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acxz()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acxw()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admt());
            }

            internal void ConfigureGuidPairEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.aggg()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admu());
            }

            internal void ConfigureFlaggedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acyf()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admv());
            }

            internal void ConfigureTwoColumnEntity(EntityTypeBuilder entity)
            {
                entity.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggh()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.actw());
                entity.ToTable(StringTable.admw());
            }

            internal void ConfigureWideEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvs()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acvq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvt()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admx());
            }

            internal void ConfigureDateOnlyTrackedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admy());
            }

            internal void ConfigureNumberedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admz());
            }

            internal void ConfigureMultiIndexEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adow());
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adoo());
            }

            internal void ConfigureReferenceEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adon());
            }
        }
    }
}
