using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class Distribution : Migration
{
    private sealed partial class TableConfigurations
    {
        internal void ConfigureTableWithoutIndexes(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly?>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly?>(StringTable.agkt()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agku()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<DateTime?>(StringTable.agkv()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.agkw()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.agkx()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());

            builder.ToTable(StringTable.adtn());
        }

        internal void ConfigureDateOnlyIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.adow());
            builder.HasIndex(StringTable.adoy());

            builder.ToTable(StringTable.adoo());
        }

        internal void ConfigureTableWithOneIndex(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.adoy());

            builder.ToTable(StringTable.adon());
        }

        internal void ConfigureGuidPairIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.adpb());
            builder.HasIndex(StringTable.acva());

            builder.ToTable(StringTable.adoj());
        }

        internal void ConfigureCompositeIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aggz()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.agha()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghb()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghc()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.aghd()).HasColumnType(StringTable.adsz());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.aghe()).HasColumnType(StringTable.adsz());
            builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.adut()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.acry()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adti()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghh()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghi()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.aghj()).HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.aghl()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<int>(StringTable.aghm()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.aghn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
            builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            builder.Property<Guid?>(StringTable.adqb()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.acxy());
            builder.HasIndex(StringTable.acva());
            builder.HasIndex(StringTable.acoz(), StringTable.adpj());

            builder.ToTable(StringTable.adod());
        }

        internal void ConfigureParentGuidIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
            builder.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
            builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.adpb());
            builder.HasIndex(StringTable.acrz());

            builder.ToTable(StringTable.adok());
        }

        internal void ConfigureSubjectIndexedTable(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
            builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

            builder.HasKey(StringTable.acsb());
            builder.HasIndex(StringTable.adpm());
            builder.HasIndex(StringTable.adpb());

            builder.ToTable(StringTable.adol());
        }
    }
}
