using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    partial class Consignments
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.3");

            modelBuilder.Entity("Soldalin.Domain.Consignments.BorderoColis", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<long>("AmountDue")
                        .HasColumnType("INTEGER")
                        .HasColumnName("amount_due");

                    b.Property<DateTime?>("CopiedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("copied_at");

                    b.Property<string>("City")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT")
                        .HasColumnName("city");

                    b.Property<string>("ConsignmentCode")
                        .IsRequired()
                        .HasMaxLength(40)
                        .HasColumnType("TEXT")
                        .HasColumnName("consignment_code");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<int>("DeliveryStatus")
                        .HasColumnType("INTEGER")
                        .HasColumnName("delivery_status");

                    b.Property<Guid?>("DestinationBranchId")
                        .HasColumnType("TEXT")
                        .HasColumnName("destination_branch_id");

                    b.Property<string>("Notes")
                        .HasMaxLength(500)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes");

                    b.Property<DateTime?>("PackedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("packed_at");

                    b.Property<string>("PackingOwner")
                        .HasMaxLength(300)
                        .HasColumnType("TEXT")
                        .HasColumnName("packing_owner");

                    b.Property<int>("PackingStatus")
                        .HasColumnType("INTEGER")
                        .HasColumnName("packing_status");

                    b.Property<string>("RecipientName")
                        .IsRequired()
                        .HasMaxLength(300)
                        .HasColumnType("TEXT")
                        .HasColumnName("recipient_name");

                    b.Property<string>("RecipientPhone")
                        .HasMaxLength(40)
                        .HasColumnType("TEXT")
                        .HasColumnName("recipient_phone");

                    b.Property<Guid?>("TransferLoadingId")
                        .HasColumnType("TEXT")
                        .HasColumnName("transfer_loading_id");

                    b.Property<decimal>("VolumeM3")
                        .HasPrecision(9, 4)
                        .HasColumnType("TEXT")
                        .HasColumnName("volume_m3");

                    b.Property<decimal>("WeightKg")
                        .HasPrecision(9, 3)
                        .HasColumnType("TEXT")
                        .HasColumnName("weight_kg");

                    b.HasKey("Id");

                    b.HasIndex("ConsignmentCode");

                    b.ToTable("bordero_colis", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Consignments.ColisTierPrice", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<long>("Amount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("amount");

                    b.Property<Guid>("DestinationBranchId")
                        .HasColumnType("TEXT")
                        .HasColumnName("destination_branch_id");

                    b.Property<DateTime>("LastAutoUpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("last_auto_updated_at");

                    b.Property<Guid>("OriginBranchId")
                        .HasColumnType("TEXT")
                        .HasColumnName("origin_branch_id");

                    b.Property<int>("TierKind")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tier_kind");

                    b.HasKey("Id");

                    b.HasIndex("TierKind", "OriginBranchId", "DestinationBranchId")
                        .IsUnique();

                    b.ToTable("colis_tier_prices", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Consignments.ColisTierPriceHistory", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<long>("Amount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("amount");

                    b.Property<DateTime>("ChangedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("changed_at");

                    b.Property<Guid>("ChangedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("changed_by");

                    b.Property<Guid>("DestinationBranchId")
                        .HasColumnType("TEXT")
                        .HasColumnName("destination_branch_id");

                    b.Property<Guid>("OriginBranchId")
                        .HasColumnType("TEXT")
                        .HasColumnName("origin_branch_id");

                    b.Property<long?>("PreviousAmount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("previous_amount");

                    b.Property<int>("TierKind")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tier_kind");

                    b.HasKey("Id");

                    b.ToTable("colis_tier_prices_history", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Consignments.ConsignmentSettings", b =>
                {
                    b.Property<string>("Key")
                        .HasMaxLength(20)
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    b.Property<int>("GraceHours")
                        .HasColumnType("INTEGER")
                        .HasColumnName("grace_hours");

                    b.Property<long>("PerDiem")
                        .HasColumnType("INTEGER")
                        .HasColumnName("per_diem");

                    b.Property<long>("CommissionDefault")
                        .HasColumnType("INTEGER")
                        .HasColumnName("commission_default");

                    b.Property<Guid>("SingletonCode")
                        .HasColumnType("TEXT")
                        .HasColumnName("singleton_code");

                    b.Property<bool>("UseActualWeightForPricing")
                        .HasColumnType("INTEGER")
                        .HasColumnName("use_actual_weight_for_pricing");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("updated_at");

                    b.HasKey("Key");

                    b.ToTable("consignment_settings", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.Consignments.ShippingOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<bool>("IsService")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_service");

                    b.Property<long>("OrderNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order_number");

                    b.Property<List<string>>("Products")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("products");

                    b.Property<Guid>("BorderoColisId")
                        .HasColumnType("TEXT")
                        .HasColumnName("bordero_colis_id");

                    b.Property<string>("ServiceReferenceFilePath")
                        .HasMaxLength(500)
                        .HasColumnType("TEXT")
                        .HasColumnName("service_reference_file_path");

                    b.Property<int?>("ServiceReferenceType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("service_reference_type");

                    b.Property<decimal?>("ServiceReferenceValue")
                        .HasColumnType("TEXT")
                        .HasColumnName("service_reference_value");

                    b.HasKey("Id");

                    b.ToTable("shipping_orders", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
