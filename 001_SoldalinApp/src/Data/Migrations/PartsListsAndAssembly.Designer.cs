using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    partial class PartsListsAndAssembly
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Soldalin.Domain.Shared.StockProductNumberSequence", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("LastIssuedDate")
                        .HasColumnType("TEXT");

                    b.Property<long>("LastNumber")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ProductType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("stock_product_number_sequences", t =>
                        {
                            t.HasCheckConstraint("ck_stock_product_number_sequences_last_number_non_neg", "\"last_number\" >= 0");
                            t.HasCheckConstraint("ck_stock_product_number_sequences_product_type", "\"product_type\" IN ('Finished', 'SemiFinished', 'BillOfMaterials')");
                            t.HasCheckConstraint("ck_stock_product_number_sequences_version_pos", "\"row_version\" >= 1");
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Shared.PartsList", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<long>("ClientVersionStamp")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("CreatedAtDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDirty")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastModifiedAtDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("parts_lists", t =>
                        {
                            t.HasCheckConstraint("ck_parts_lists_client_version_pos", "\"client_version_stamp\" >= 1");
                            t.HasCheckConstraint("ck_parts_lists_row_version_pos", "\"row_version\" >= 1");
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Shared.PartsListLine", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<long>("ClientVersionStamp")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDirty")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("PartsListId")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Quantity")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("StockProductId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("parts_list_lines", t =>
                        {
                            t.HasCheckConstraint("ck_parts_list_lines_client_version_pos", "\"client_version_stamp\" >= 1");
                            t.HasCheckConstraint("ck_parts_list_lines_row_version_pos", "\"row_version\" >= 1");
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Stock.StockLedgerEntry", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<int>("ExecutedByTechnicianId")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("LogDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("MovementQuantity")
                        .HasColumnType("TEXT");

                    b.Property<long>("MovementSign")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("PostMovementBalance")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ReversalOfLedgerEntryId")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("ServerDateAtSaveOnly")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ServerTimestampAtSaveUtc")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("SourceDeviceId")
                        .HasColumnType("TEXT");

                    b.Property<int>("SourceModuleArticleId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SourceModuleArticleNameSnapshot")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SourceModuleKey")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("SourceOrigin")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("SourceSyncBatchId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("StockProductId")
                        .HasColumnType("TEXT");

                    b.Property<string>("StockProductNumberSnapshot")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ServerTimestampAtSaveUtc");

                    b.HasIndex("SourceModuleArticleId");

                    b.HasIndex("StockProductId");

                    b.ToTable("stock_ledger_entries", t =>
                        {
                            t.HasCheckConstraint("ck_stock_ledger_movement_qty_nonzero", "\"movement_quantity\" <> 0 AND \"movement_sign\" IN (-1, 1)");
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Stock.StockProduct", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<long>("ClientVersionStamp")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<string>("DefaultCustomsTariffCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("DefaultCustomsUnit")
                        .HasColumnType("TEXT");

                    b.Property<string>("DefaultUneceUnit")
                        .HasColumnType("TEXT");

                    b.Property<string>("DrawingNumber")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDirty")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("LastModifiedAtDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<string>("MaterialSpecification")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("NumberAssignedAtDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<long?>("NumberSequenceIndex")
                        .HasColumnType("INTEGER");

                    b.Property<long>("OpeningBalance")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("ProductCreatedAtDateOnly")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductNumber")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("INTEGER");

                    b.Property<string>("TreatmentSpecification")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<bool>("TreeAssemblyRequired")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("TreeAssemblyUpToDateFlag")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Variant")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("TreeAssemblyRequired", "TreeAssemblyUpToDateFlag");

                    b.HasIndex("ProductType", "ProductNumber")
                        .IsUnique();

                    b.ToTable("stock_products", t =>
                        {
                            t.HasCheckConstraint("ck_stock_products_client_version_pos", "\"client_version_stamp\" >= 1");
                            t.HasCheckConstraint("ck_stock_products_product_type", "\"product_type\" IN ('Finished', 'SemiFinished', 'BillOfMaterials')");
                            t.HasCheckConstraint("ck_stock_products_row_version_pos", "\"row_version\" >= 1");
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Stock.StockReservation", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAtUtc")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("ReservedQuantity")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("StockLedgerEntryId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("StockProductId")
                        .HasColumnType("TEXT");

                    b.Property<string>("StockProductNumberSnapshot")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("WorkOrder")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("StockLedgerEntryId");

                    b.HasIndex("StockProductId", "WorkOrder");

                    b.ToTable("stock_reservations", t =>
                        {
                            t.HasCheckConstraint("ck_stock_reservations_qty_pos", "\"reserved_quantity\" > 0");
                        });
                });
#pragma warning restore 612, 618
        }

        private sealed partial class EntityConfigurations
        {
            internal void ConfigureBasicEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acvh())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.aggi())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.aggj())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acvf())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acuq())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.admy());
            }

            internal void ConfigureSequencedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acxo())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acxd())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.acxq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acwz())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.acxg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.acxm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.acxe())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.acxk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.admz());
            }

            internal void ConfigureDetailedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acnv())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.agkt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.agkn())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.agku())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acno())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime?>(Schema.ColumnTypeMap.agkv())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.agkw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.agkx())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.ToTable(Schema.ColumnTypeMap.adtn());
            }

            internal void ConfigureDateIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.adow())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.adoy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aggk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aggl())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.adow());

                b.HasIndex(Schema.ColumnTypeMap.adoy());

                b.ToTable(Schema.ColumnTypeMap.adoo());
            }

            internal void ConfigureSingleIndexEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.aggm())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.aggn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.aggo())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acxg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.adoy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.aggq())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.adoy());

                b.ToTable(Schema.ColumnTypeMap.adon());
            }

            internal void ConfigureGuidIndexedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aggr())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggs())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateOnly>(Schema.ColumnTypeMap.aggt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aebs())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggu())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aggv())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aggw())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aggx())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggy())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.adpb());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                b.ToTable(Schema.ColumnTypeMap.adoj());
            }

            internal void ConfigureCompositeIndexEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aggz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.agha())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghb())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghc())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghd())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateTime>(Schema.ColumnTypeMap.acyt())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghe())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<DateOnly?>(Schema.ColumnTypeMap.adow())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghf())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<bool>(Schema.ColumnTypeMap.admk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghg())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.acry())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adti())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghh())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghi())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.aghj())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghk())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agfn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<string>(Schema.ColumnTypeMap.aghl())
                    .IsRequired()
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<int>(Schema.ColumnTypeMap.aghm())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<int>(Schema.ColumnTypeMap.aghn())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.agho())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<long>(Schema.ColumnTypeMap.aghp())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<DateTime>(Schema.ColumnTypeMap.agfo())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<long>(Schema.ColumnTypeMap.aghq())
                    .HasColumnType(Schema.ColumnTypeMap.adtj());

                b.Property<Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.Property<Guid?>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType(Schema.ColumnTypeMap.adsz());

                b.HasKey(Schema.ColumnTypeMap.acsb());

                b.HasIndex(Schema.ColumnTypeMap.acxy());

                b.HasIndex(Schema.ColumnTypeMap.acva());

                b.HasIndex(Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj());

                b.ToTable(Schema.ColumnTypeMap.adod());
            }
        }
    }
}
