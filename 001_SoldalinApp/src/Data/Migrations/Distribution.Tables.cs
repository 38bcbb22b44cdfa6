using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Distribution : Migration
    {
        private sealed partial class TableConfigurations
        {
            internal void ConfigureCounterTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adng());
            }

            internal void ConfigureDateOnlyTable2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnh());
            }

            internal void ConfigureStringHeavyTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmt()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmw()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agmx()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmy()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.agmz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agna()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.agnb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agnc()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adun());
            }

            internal void ConfigureBooleanFlagTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adni());
            }

            internal void ConfigureTimestampedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnj());
            }

            internal void ConfigureFlaggedTable2(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.agiz()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agja()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.acnn());
            }

            internal void ConfigureNullableKeyTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.aglw()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglx()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agly()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglz()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agma()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agmb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.agkr()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.aduh());
            }

            internal void ConfigureSingleIndexTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adpz()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agju()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.agkp()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.adpz());
                builder.HasIndex(StringTable.acvd());
                builder.ToTable(StringTable.adta());
            }

            internal void ConfigureCompositeIndexTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agjb()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agjc()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adtt()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acrz(), StringTable.acvd());
                builder.HasIndex(StringTable.acvd(), StringTable.adpj());
                builder.ToTable(StringTable.adnk());
            }
        }
    }
}
