using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    partial class PosQuickAndScale
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Soldalin.Domain.Entity.Drawer", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("BarcodeValue")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ChangedBy")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("DeletedAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ExpirationDate")
                        .HasColumnType("TEXT");

                    b.Property<long>("ExpireIn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsRecoverable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsTombstone")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LabelsPerCopy")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LastSyncedAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("LastSyncedServerVersion")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("LocalId")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ServerId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("SmartScaleSerolId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("TombstoneAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("BarcodeValue");

                    b.HasIndex("ServerId");

                    b.ToTable("Drawers", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Entity.PosSale", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<decimal>("BinCount")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("CheckoutAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("CheckoutDevice")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ChangedBy")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("CustomerId")
                        .HasColumnType("TEXT");

                    b.Property<string>("CustomerName")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("DeletedAt")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("InvoiceId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsRecoverable")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsTombstone")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Kind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LastSyncedAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("LastSyncedServerVersion")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("LocalId")
                        .HasColumnType("TEXT");

                    b.Property<long>("LocalSaleNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("OccurredAt")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ServerId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("TombstoneAt")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TotalWeight")
                        .HasColumnType("TEXT");

                    b.Property<int>("Version")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("UserId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("LocalSaleNumber");

                    b.HasIndex("ServerId");

                    b.ToTable("PosSales", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Entity.QuickSaleItem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("TEXT");

                    b.Property<long>("ColorValue")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("DefaultWeight")
                        .HasColumnType("TEXT");

                    b.Property<long>("DisplayOrder")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ImageId")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("ItemValuation")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ItemName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("QuickSaleGroupId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ColorHex")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("QuickSaleItems", (string)null);
                });
#pragma warning restore 612, 618
        }

        private static void ConfigureTableWithStringIndexes(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acnh())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.agfm())
                .HasColumnType(StringTable.adtj());

            b.Property<int>(StringTable.actn())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acnk())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<int>(StringTable.acto())
                .HasColumnType(StringTable.adtj());

            b.Property<Guid?>(StringTable.acrk())
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.ador())
                .HasColumnType(StringTable.adsz());

            b.Property<int>(StringTable.actq())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.HasIndex(StringTable.acnh());

            b.HasIndex(StringTable.ador());

            b.ToTable(StringTable.admm());
        }

        private static void ConfigureGuidKeyedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.agfp())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agfq())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime?>(StringTable.agfr())
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.adtm())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.agfs())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.adqf())
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acyv())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.HasIndex(StringTable.adqf());

            b.ToTable(StringTable.adof());
        }

        private static void ConfigureDateOnlyTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<DateOnly>(StringTable.acxy())
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz())
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aglc())
                .HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.agld())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acuy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agle())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acvd())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.adql())
                .HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.adqb())
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adtu());
        }

        private static void ConfigureTimestampedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<Guid>(StringTable.aglf())
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.acxd())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<Guid>(StringTable.acrz())
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.aghv())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.aglg())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.adsy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.adtv());
        }

        private static void ConfigureDateIndexedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acyx())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acyy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.agft())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.agfu())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acyz())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.agfv())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acyv())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.HasIndex(StringTable.acyt());

            b.ToTable(StringTable.admn());
        }

        private static void ConfigureTextColumnsTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.acsb())
                .ValueGeneratedOnAdd()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acta())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acsx())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.acsy())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<DateTime>(StringTable.acyt())
                .HasColumnType(StringTable.adsz());

            b.Property<Guid?>(StringTable.acte())
                .HasColumnType(StringTable.adsz());

            b.Property<string>(StringTable.actc())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<bool>(StringTable.acox())
                .HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.acru())
                .HasColumnType(StringTable.adtj());

            b.Property<bool>(StringTable.admk())
                .HasColumnType(StringTable.adtj());

            b.Property<int>(StringTable.acoz())
                .HasColumnType(StringTable.adtj());

            b.Property<string>(StringTable.acnk())
                .IsRequired()
                .HasColumnType(StringTable.adsz());

            b.Property<long>(StringTable.agfn())
                .HasColumnType(StringTable.adtj());

            b.Property<DateTime>(StringTable.agfo())
                .HasColumnType(StringTable.adsz());

            b.HasKey(StringTable.acsb());

            b.ToTable(StringTable.admo());
        }
    }
}
