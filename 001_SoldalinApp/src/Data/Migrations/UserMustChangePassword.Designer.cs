using Microsoft.EntityFrameworkCore;
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class UserMustChangePassword : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.8");

            modelBuilder.Entity(StringTable.adrv(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acnh())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.acox())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.agfm())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.actn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acnk())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.acto())
                        .HasColumnType(StringTable.adtj());

                    x.Property<Guid?>(StringTable.acrk())
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.ador())
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.actq())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.acnh());

                    x.HasIndex(StringTable.ador());

                    x.ToTable(StringTable.admm());
                });

            modelBuilder.Entity(StringTable.adrw(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.agfp())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.agfq())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.acox())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime?>(StringTable.agfr())
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.adtm())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.agfs())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid>(StringTable.adqf())
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acyv())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.adqf());

                    x.ToTable(StringTable.adof());
                });

            modelBuilder.Entity(StringTable.adrx(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acyx())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acyy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.agft())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.agfu())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acyz())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.agfv())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acyv())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.acyt());

                    x.ToTable(StringTable.admn());
                });

            modelBuilder.Entity(StringTable.adry(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acta())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acsx())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acsy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.acte())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.actc())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.acox())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.acru())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.acoz())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acnk())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.ToTable(StringTable.admo());
                });

            modelBuilder.Entity(StringTable.adrz(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfw())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acsx())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acsy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.acuo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.agfx())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.agfy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.agfz())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.agga())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateOnly>(StringTable.adow())
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.aggb())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.aggc())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateOnly>(StringTable.acwo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acuy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid>(StringTable.acva())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.adtl())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.adpj())
                        .HasColumnType(StringTable.adtj());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.adow());

                    x.ToTable(StringTable.admq());
                });

            modelBuilder.Entity(StringTable.adsa(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid>(StringTable.acuo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.acur())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.acox())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.acut())
                        .HasColumnType(StringTable.adtj());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acuq())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.ToTable(StringTable.admp());
                });

            modelBuilder.Entity(StringTable.adsb(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.acuo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid>(StringTable.adou())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateOnly>(StringTable.acxy())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.agfy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.aggd())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<Guid?>(StringTable.acva())
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.agge())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.adql())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.adou());

                    x.ToTable(StringTable.adob());
                });

            modelBuilder.Entity(StringTable.adrr(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfw())
                        .HasColumnType(StringTable.adtj());

                    x.Property<Guid?>(StringTable.adou())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.agfy())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.aggf())
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.acoz())
                        .HasColumnType(StringTable.adtj());

                    x.Property<Guid>(StringTable.adoy())
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.HasIndex(StringTable.adoy());

                    x.ToTable(StringTable.adom());
                });

            modelBuilder.Entity(StringTable.adqu(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acnh())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.acox())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.actj())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.acnk())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.ToTable(StringTable.admr());
                });

            modelBuilder.Entity(StringTable.adrs(), x =>
                {
                    x.Property<Guid>(StringTable.acsb())
                        .ValueGeneratedOnAdd()
                        .HasColumnType(StringTable.adsz());

                    x.Property<Guid?>(StringTable.acpb())
                        .HasColumnType(StringTable.adsz());

                    x.Property<DateTime>(StringTable.acyt())
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.actu())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<int>(StringTable.acua())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.admk())
                        .HasColumnType(StringTable.adtj());

                    x.Property<bool>(StringTable.acuh())
                        .HasColumnType(StringTable.adtj());

                    x.Property<string>(StringTable.actw())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acty())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<string>(StringTable.acuf())
                        .IsRequired()
                        .HasColumnType(StringTable.adsz());

                    x.Property<bool>(StringTable.acuj())
                        .HasColumnType(StringTable.adtj());

                    x.Property<int>(StringTable.acrm())
                        .HasColumnType(StringTable.adtj());

                    x.Property<long>(StringTable.agfn())
                        .HasColumnType(StringTable.adtj());

                    x.Property<DateTime>(StringTable.agfo())
                        .HasColumnType(StringTable.adsz());

                    x.HasKey(StringTable.acsb());

                    x.ToTable(StringTable.adms());
                });
#pragma warning restore 612, 618
        }
    }
}
