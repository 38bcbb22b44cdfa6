using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

namespace Soldalin.App.Data.Migrations;

public partial class HandoverJobs : Migration
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity("Soldalin.App.Models.ArtifactStep", b =>
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.ToTable(StringTable.admy());
        });

        modelBuilder.Entity("Soldalin.App.Models.BonusReceipt", b =>
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
            b.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());
            b.HasKey(StringTable.acsb());
            b.ToTable(StringTable.admz());
        });

        modelBuilder.Entity("Soldalin.App.Models.HandoverJob", b =>
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly?>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly?>(StringTable.agkt()).HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.agku()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<DateTime?>(StringTable.agkv()).HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.agkw()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.agkx()).HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adtn());
        });

        modelBuilder.Entity("Soldalin.App.Models.HandoverJobDetail", b =>
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            b.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.adow());
            b.HasIndex(StringTable.adoy());

            b.ToTable(StringTable.adoo());
        });

        modelBuilder.Entity("Soldalin.App.Models.HandoverSheet", b =>
        {
            b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
            b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
            b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.adoy());

            b.ToTable(StringTable.adon());
        });

        modelBuilder.Entity("Soldalin.App.Models.HandoverSheetEvent", b =>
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
            b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
            b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
            b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
            b.HasKey(StringTable.acsb());
            b.HasIndex(StringTable.adpb());
            b.HasIndex(StringTable.acva());

            b.ToTable(StringTable.adoj());
        });

        modelBuilder.Entity("Soldalin.App.Models.HandoverSheetRequest", b =>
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
            b.Property<DateOnly?>(StringTable.adow()).HasColumnType(StringTable.adsz());
            b.Property<long>(StringTable.aghf()).HasColumnType(StringTable.adtj());
            b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
            b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
            b.Property<long>(StringTable.aghg()).HasColumnType(StringTable.adtj());
            b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
            b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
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
            b.HasIndex(StringTable.acoz(), StringTable.adpj());

            b.ToTable(StringTable.adod());
        });
    }
}
