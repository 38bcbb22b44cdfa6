using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class RemoteOrders : Migration
    {
        private sealed partial class TableConfigurations
        {
            internal void ConfigureTable01(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.agno())
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.adpb())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.agnp())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.agnq())
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable(StringTable.aduy());
            }

            internal void ConfigureTable02(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfw())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.agno())
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.adow())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agnr())
                    .HasColumnType("INTEGER");

                b.Property<Guid?>(StringTable.adpb())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.aghw())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.agns())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.aduz());
            }

            internal void ConfigureTable03(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.actj())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admr());
            }

            internal void ConfigureTable04(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.acpb())
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.actu())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acua())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.acuh())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.actw())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acty())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acuf())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acuj())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.acrm())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.adms());
            }

            internal void ConfigureTable05(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.acxz())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acxw())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admt());
            }

            internal void ConfigureTable06(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfw())
                    .HasColumnType("INTEGER");

                b.Property<Guid>(StringTable.aggg())
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acxy())
                    .HasColumnType("TEXT");

                b.Property<Guid>(StringTable.adqo())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<Guid?>(StringTable.adql())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admu());
            }

            internal void ConfigureTable07(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<int>(StringTable.adus())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acyf())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admv());
            }

            internal void ConfigureTable08(EntityTypeBuilder b)
            {
                b.Property<string>(StringTable.actw())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.aggh())
                    .HasColumnType("INTEGER");

                b.HasKey(StringTable.actw());

                b.ToTable(StringTable.admw());
            }

            internal void ConfigureTable09(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acvs())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acvv())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acwk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateOnly?>(StringTable.acwq())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acwh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acws())
                    .HasColumnType("INTEGER");

                b.Property<DateOnly?>(StringTable.acwf())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acwd())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.acvz())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.acwb())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acvq())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<DateOnly?>(StringTable.acwo())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acwm())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acvx())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnz())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acvt())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acwu())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admx());
            }

            internal void ConfigureTable10(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acvh())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.aggi())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<DateOnly?>(StringTable.aggj())
                    .HasColumnType("TEXT");

                b.Property<DateOnly>(StringTable.acvf())
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acuq())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(StringTable.admy());
            }

            internal void ConfigureTable11(EntityTypeBuilder b)
            {
                b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acxo())
                    .HasColumnType("INTEGER");

                b.Property<DateOnly>(StringTable.acxb())
                    .HasColumnType("TEXT");

                b.Property<string>(StringTable.acnh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acxd())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.acyt())
                    .HasColumnType("TEXT");

                b.Property<bool>(StringTable.admk())
                    .HasColumnType("INTEGER");

                b.Property<bool>(StringTable.acxq())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acwz())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acxg())
                    .HasColumnType("INTEGER");

                b.Property<string>(StringTable.acnk())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(StringTable.acxm())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.acxe())
                    .HasColumnType("INTEGER");

                b.Property<long>(StringTable.agfn())
                    .HasColumnType("INTEGER");

                b.Property<DateTime>(StringTable.agfo())
                    .HasColumnType("TEXT");

                b.Property<int>(StringTable.acxk())
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable(StringTable.admz());
            }
        }
    }
}
