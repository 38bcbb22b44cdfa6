using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261112191330_SmsLog")]
    public partial class SmsLog : Migration
    {
        private sealed partial class ConfigurationCache
        {
            internal void ConfigureCoreTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvs())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acvv())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly?>(StringTable.acwf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acwd())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acvz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acwb())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acvq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.acox())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acvx())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acvt())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admx());
            }

            internal void ConfigureDateOnlyTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acvh())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.aggi())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly?>(StringTable.aggj())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acvf())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admy());
            }

            internal void ConfigureCounterTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxo())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.acxb())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxd())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.acxq())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acwz())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acxg())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.acxm())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.acxe())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.acxk())
                    .HasColumnType(StringTable.adtj());

                b.HasKey(StringTable.acsb());

                b.ToTable(StringTable.admz());
            }

            internal void ConfigureDoubleIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggl())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.HasIndex(StringTable.adow());

                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adoo());
            }

            internal void ConfigureNullableReferenceTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfw())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.aggm())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggn())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.aggo())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acxg())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggp())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adoy())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aggq())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.HasIndex(StringTable.adoy());

                b.ToTable(StringTable.adon());
            }

            internal void ConfigureTwoIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aggr())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggs())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateOnly>(StringTable.aggt())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aebs())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggu())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggv())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aggw())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aggx())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggy())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.HasIndex(StringTable.adpb());

                b.HasIndex(StringTable.acva());

                b.ToTable(StringTable.adoj());
            }

            internal void ConfigureCompositeIndexTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aggz())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.agha())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghb())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghc())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aghd())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.aghe())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType(StringTable.adsz());

                b.Property<DateOnly?>(StringTable.adow())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghf())
                    .HasColumnType(StringTable.adtj());

                b.Property<bool>(StringTable.admk())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.acoz())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghg())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.acou())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<string>(StringTable.acuy())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid>(StringTable.acva())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.acry())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghh())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghi())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.aghj())
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.adpj())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghk())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agfn())
                    .HasColumnType(StringTable.adtj());

                b.Property<string>(StringTable.aghl())
                    .IsRequired()
                    .HasColumnType(StringTable.adsz());

                b.Property<int>(StringTable.aghm())
                    .HasColumnType(StringTable.adtj());

                b.Property<int>(StringTable.aghn())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.agho())
                    .HasColumnType(StringTable.adtj());

                b.Property<long>(StringTable.aghp())
                    .HasColumnType(StringTable.adtj());

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType(StringTable.adsz());

                b.Property<long>(StringTable.aghq())
                    .HasColumnType(StringTable.adtj());

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType(StringTable.adsz());

                b.Property<Guid?>(StringTable.adqb())
                    .HasColumnType(StringTable.adsz());

                b.HasKey(StringTable.acsb());

                b.HasIndex(StringTable.acxy());

                b.HasIndex(StringTable.acva());

                b.HasIndex(StringTable.acoz(), StringTable.adpj());

                b.ToTable(StringTable.adod());
            }
        }
    }
}
