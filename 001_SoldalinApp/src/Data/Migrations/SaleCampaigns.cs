/*
 * Creates the tables for sale campaigns and everything attached to them, and removes them again,
 * as an Entity Framework Core migration that uses TEXT and INTEGER storage types. Up creates the
 * SaleCampaigns root first, then its child tables, then the tables that hang off those children,
 * and finally one index per foreign-key column. Down drops the same tables in reverse dependency
 * order. Cascading foreign keys tie each child row to its parent, so deleting a campaign reaches
 * the whole tree. A nested configurator maps twelve entity shapes to properties, keys, indexes and
 * table names taken from Schema.StringTable entries; its methods share no state and each works
 * only on the builder passed in.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class SaleCampaigns : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Creates nine tables in dependency order, so a table is always created before any table
        /// whose foreign key points at it. Invoices and InvoiceDetails are not created here, but
        /// SaleCampaignInstances references them, so they must already exist when this runs.
        /// Indexes are created last, after every table they name exists.
        /// </summary>
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Root table of the tree: every other table in this migration reaches it through
            // CampaignId, either directly or through a parent table. Guids, strings and DateTimes
            // are stored as TEXT, and bools, ints and longs as INTEGER. StartDate and EndDate are
            // the only nullable columns, so a campaign can be stored without one or both bounds,
            // while Kind, Scope and DaysOfWeek are required text. IsDeleted, CreatedAt, Rev and
            // UpdatedAt appear as required columns on every table here with no default declared,
            // so every insert has to supply them.
            migrationBuilder.CreateTable(
                name: "SaleCampaigns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Kind = table.Column<string>(type: "TEXT", nullable: false),
                    Scope = table.Column<string>(type: "TEXT", nullable: false),
                    StartDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DaysOfWeek = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    Priority = table.Column<int>(type: "INTEGER", nullable: false),
                    Stackable = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid Id is the only key; nothing here makes Name or any other column
                    // unique, so two campaigns may share a name.
                    table.PrimaryKey("PK_SaleCampaigns", x => x.Id);
                });

            // BuyProductId is required and GetProductId may be null. Neither product column has a
            // foreign key, so the database does not check them against a product table. The schema
            // puts no CHECK on BuyQty, GetQty or GetDiscountPercent, so their ranges are not
            // enforced at the database level.
            migrationBuilder.CreateTable(
                name: "CampaignBuyXGetYs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    BuyProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    BuyQty = table.Column<int>(type: "INTEGER", nullable: false),
                    GetProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    GetQty = table.Column<int>(type: "INTEGER", nullable: false),
                    GetDiscountPercent = table.Column<int>(type: "INTEGER", nullable: false),
                    Mode = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignBuyXGetYs", x => x.Id);
                    // Cascade delete: when foreign keys are enforced, removing a campaign row also
                    // removes all of its buy-x-get-y rows.
                    table.ForeignKey(
                        name: "FK_CampaignBuyXGetYs_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MinQty and UnitPrice are 64-bit integers, so a price is held as a whole number and
            // not as a decimal. Unit is required text. Nothing makes ProductId, Unit or MinQty
            // unique, so one product can have several rows in one campaign, for example one per
            // unit or per quantity threshold.
            migrationBuilder.CreateTable(
                name: "CampaignPackagePrices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Unit = table.Column<string>(type: "TEXT", nullable: false),
                    MinQty = table.Column<long>(type: "INTEGER", nullable: false),
                    UnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignPackagePrices", x => x.Id);
                    // Package prices are removed together with their campaign.
                    table.ForeignKey(
                        name: "FK_CampaignPackagePrices_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // KategoriID and ProductId are both nullable, and no check links them, so one row may
            // name a category, a product, both or neither. Neither column has a foreign key, so a
            // target row stays in place when the category or product it names is deleted.
            migrationBuilder.CreateTable(
                name: "CampaignTargets",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    KategoriID = table.Column<Guid>(type: "TEXT", nullable: true),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignTargets", x => x.Id);
                    // Targets are removed together with their campaign.
                    table.ForeignKey(
                        name: "FK_CampaignTargets_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RedeemedInstanceId, RedeemedAt and ExpiresAt are nullable, so a voucher that has not
            // been redeemed and has no expiry stores nulls in all three. RedeemedInstanceId has no
            // foreign key to SaleCampaignInstances, so deleting an instance leaves the id
            // unchanged. ExpiresAt is a DateOnly, holding a day without a time, while RedeemedAt
            // holds a full DateTime. Code gets no index or unique constraint in this migration.
            migrationBuilder.CreateTable(
                name: "CampaignVouchers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    RedeemedInstanceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    RedeemedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ExpiresAt = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Vouchers are keyed by their own Guid. The voucher code is not a key.
                    table.PrimaryKey("PK_CampaignVouchers", x => x.Id);
                    // Vouchers are removed together with their campaign, and this cascade in turn
                    // reaches CampaignVoucherIssuers.
                    table.ForeignKey(
                        name: "FK_CampaignVouchers_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each tier pairs a MinQty with a DiscountPercent. Both are 32-bit here, while MinQty
            // in CampaignPackagePrices is 64-bit. The schema does not order tiers, and it does not
            // stop two tiers of one campaign from having the same MinQty.
            migrationBuilder.CreateTable(
                name: "CampaignVolumeTiers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MinQty = table.Column<int>(type: "INTEGER", nullable: false),
                    DiscountPercent = table.Column<int>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignVolumeTiers", x => x.Id);
                    // Volume tiers are removed together with their campaign.
                    table.ForeignKey(
                        name: "FK_CampaignVolumeTiers_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Hangs off CampaignVouchers and not off a campaign directly, so it is two cascade
            // steps away from SaleCampaigns. InvoiceType and RefId are required, but RefId has no
            // foreign key, so the database does not check it against any table. UsedStoreId and
            // UsedAt are nullable.
            migrationBuilder.CreateTable(
                name: "CampaignVoucherIssuers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignVoucherId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceType = table.Column<string>(type: "TEXT", nullable: false),
                    RefId = table.Column<Guid>(type: "TEXT", nullable: false),
                    UsedStoreId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UsedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CampaignVoucherIssuers", x => x.Id);
                    // Deleting a campaign cascades to its vouchers and then from each voucher to
                    // its issuer rows. For example, one campaign with 2 vouchers that each have 3
                    // issuers removes 1 + 2 + 6 = 9 rows.
                    table.ForeignKey(
                        name: "FK_CampaignVoucherIssuers_CampaignVouchers_CampaignVoucherId",
                        column: x => x.CampaignVoucherId,
                        principalTable: "CampaignVouchers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Records a campaign applied to an invoice, with an optional invoice detail. ApplyDate
            // is a required DateTime, and TotalDiscount is a required 64-bit integer amount. This
            // table needs SaleCampaigns, Invoices and InvoiceDetails to exist before it is
            // created.
            migrationBuilder.CreateTable(
                name: "SaleCampaignInstances",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CampaignId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ApplyDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TotalDiscount = table.Column<long>(type: "INTEGER", nullable: false),
                    DetailId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SaleCampaignInstances", x => x.Id);
                    // The detail link is optional and sets no onDelete, so it takes the builder's
                    // default action and does not cascade. Removing a referenced invoice detail
                    // therefore does not remove the instance row.
                    table.ForeignKey(
                        name: "FK_SaleCampaignInstances_InvoiceDetails_DetailId",
                        column: x => x.DetailId,
                        principalTable: "InvoiceDetails",
                        principalColumn: "Id");
                    // Deleting an invoice cascades to its instances and from there to
                    // SaleCampaignInstanceGifts, so while foreign keys are enforced no instance
                    // outlives its invoice.
                    table.ForeignKey(
                        name: "FK_SaleCampaignInstances_Invoices_InvoiceId",
                        column: x => x.InvoiceId,
                        principalTable: "Invoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // An instance is removed when either its invoice or its campaign is deleted,
                    // whichever happens first.
                    table.ForeignKey(
                        name: "FK_SaleCampaignInstances_SaleCampaigns_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "SaleCampaigns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Quantity is a 64-bit integer with no range check. ProductId is required but has no
            // foreign key.
            migrationBuilder.CreateTable(
                name: "SaleCampaignInstanceGifts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SaleCampaignInstanceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Rev = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Gift rows have their own Guid key, so one instance can hold several gifts
                    // for the same product.
                    table.PrimaryKey("PK_SaleCampaignInstanceGifts", x => x.Id);
                    // Gifts are removed together with their instance, so deleting either a
                    // campaign or an invoice clears them through SaleCampaignInstances.
                    table.ForeignKey(
                        name: "FK_SaleCampaignInstanceGifts_SaleCampaignInstances_SaleCampaignInstanceId",
                        column: x => x.SaleCampaignInstanceId,
                        principalTable: "SaleCampaignInstances",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One non-unique index is created per foreign-key column. SQLite does not index
            // foreign-key columns by itself, so without these indexes cascading deletes and
            // parent-to-child lookups would scan the whole child table.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignBuyXGetYs_CampaignId",
                table: "CampaignBuyXGetYs",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignPackagePrices_CampaignId",
                table: "CampaignPackagePrices",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignTargets_CampaignId",
                table: "CampaignTargets",
                column: "CampaignId");

            // Indexes the issuer-to-voucher link. That cascade is the second step of a campaign
            // delete.
            migrationBuilder.CreateIndex(
                name: "IX_CampaignVoucherIssuers_CampaignVoucherId",
                table: "CampaignVoucherIssuers",
                column: "CampaignVoucherId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignVouchers_CampaignId",
                table: "CampaignVouchers",
                column: "CampaignId");

            migrationBuilder.CreateIndex(
                name: "IX_CampaignVolumeTiers_CampaignId",
                table: "CampaignVolumeTiers",
                column: "CampaignId");

            // Lets the cascade from an instance find its gift rows without a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_SaleCampaignInstanceGifts_SaleCampaignInstanceId",
                table: "SaleCampaignInstanceGifts",
                column: "SaleCampaignInstanceId");

            // SaleCampaignInstances gets three indexes, one for each of its foreign keys, so
            // lookups by campaign, by detail and by invoice each use their own index.
            migrationBuilder.CreateIndex(
                name: "IX_SaleCampaignInstances_CampaignId",
                table: "SaleCampaignInstances",
                column: "CampaignId");

            // DetailId is nullable, and instances without a detail are still entered in this index
            // under a null key.
            migrationBuilder.CreateIndex(
                name: "IX_SaleCampaignInstances_DetailId",
                table: "SaleCampaignInstances",
                column: "DetailId");

            // Serves the invoice cascade and lookups of all instances that belong to one invoice.
            migrationBuilder.CreateIndex(
                name: "IX_SaleCampaignInstances_InvoiceId",
                table: "SaleCampaignInstances",
                column: "InvoiceId");
        }

        /// <summary>
        /// Drops the nine tables so that each child goes before the table it references:
        /// CampaignVoucherIssuers before CampaignVouchers, SaleCampaignInstanceGifts before
        /// SaleCampaignInstances, and all of them before SaleCampaigns. This way no step leaves a
        /// foreign key pointing at a table that is already gone. Indexes need no separate drop,
        /// because dropping a table drops its indexes. Invoices and InvoiceDetails are left
        /// untouched, and all rows in the dropped tables are lost.
        /// </summary>
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Tables that no other table references go first. Their order among themselves does
            // not matter.
            migrationBuilder.DropTable(
                name: "CampaignBuyXGetYs");

            migrationBuilder.DropTable(
                name: "CampaignPackagePrices");

            migrationBuilder.DropTable(
                name: "CampaignTargets");

            migrationBuilder.DropTable(
                name: "CampaignVoucherIssuers");

            migrationBuilder.DropTable(
                name: "CampaignVolumeTiers");

            migrationBuilder.DropTable(
                name: "SaleCampaignInstanceGifts");

            // CampaignVouchers is dropped only after CampaignVoucherIssuers, which references it,
            // is gone.
            migrationBuilder.DropTable(
                name: "CampaignVouchers");

            // SaleCampaignInstances is dropped only after SaleCampaignInstanceGifts, which
            // references it, is gone.
            migrationBuilder.DropTable(
                name: "SaleCampaignInstances");

            // The root table goes last, after every table that holds a CampaignId foreign key to
            // it.
            migrationBuilder.DropTable(
                name: "SaleCampaigns");
        }

        private sealed partial class EntityConfigurator
        {
            /// <summary>
            /// Maps one entity to the table named by admo. The acsb entry names a Guid key that is
            /// generated when an entity is added. Each property takes its column type from one of
            /// two entries: adsz for Guid, string and date values, and adtj for bool, int and long
            /// values. Strings are marked required, value types are required because of their CLR
            /// type, and the single Guid? property, acte, is nullable. Every method below follows
            /// this pattern with the acsb Guid key, except ConfigureStringKeyedEntity.
            /// </summary>
            internal void ConfigureKeyedEntity(EntityTypeBuilder b)
            {
                // ValueGeneratedOnAdd lets EF Core create a Guid for a new entity whose key still
                // holds the default value, so the key need not be set before the entity is added.
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acta())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acsx())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acsy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                // The only nullable property in this entity; its nullability comes from Guid?
                // because IsRequired is not called.
                b.Property<Guid?>(Schema.StringTable.acte())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.actc())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                // Bool properties use the adtj column type, the same entry used for int and long.
                b.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.acru())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<int>(Schema.StringTable.acoz())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acnk())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                // The key names the same entry as the generated Guid property, so changing the
                // value acsb returns renames the key property and its column in every method that
                // uses that entry.
                b.HasKey(Schema.StringTable.acsb());

                // Each method here ends with a ToTable call on a different StringTable entry, so
                // no two of them map to the same table.
                b.ToTable(Schema.StringTable.admo());
            }

            /// <summary>
            /// Maps the table named by admq and adds an index on the DateOnly property named by
            /// adow. It has two nullable Guid? properties, acuo and agfx. Some entries used here
            /// have a different type in other methods: acuo is Guid? here but a required Guid in
            /// ConfigureFlaggedEntity, and acva is a required Guid here but Guid? in
            /// ConfigureEntityIndexedByGuid. Each entity therefore sets its own nullability for a
            /// shared name.
            /// </summary>
            internal void ConfigureEntityIndexedByDateOnly(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                // The long named by agfw appears only here, in
                // ConfigureEntityIndexedByGuidReference and in ConfigureGuidReferencedEntity.
                b.Property<long>(Schema.StringTable.agfw())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acsx())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acsy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.acuo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.agfx())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.agfy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.agfz())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.agga())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                // This DateOnly property is required and is the one this method indexes.
                b.Property<DateOnly>(Schema.StringTable.adow())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.aggb())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.aggc())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateOnly>(Schema.StringTable.acwo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acuy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid>(Schema.StringTable.acva())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.adtl())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.adpj())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                // HasIndex without IsUnique builds a non-unique index, so many rows may share the
                // same adow day.
                b.HasIndex(Schema.StringTable.adow());

                b.ToTable(Schema.StringTable.admq());
            }

            /// <summary>
            /// Maps the table named by admp. Here acuo is a required Guid, unlike in the two
            /// methods before it, and the entity declares no nullable property, so every column is
            /// NOT NULL.
            /// </summary>
            internal void ConfigureFlaggedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                // Declared as Guid and not Guid?, so this entity has to carry a value in it.
                b.Property<Guid>(Schema.StringTable.acuo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.acur())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<int>(Schema.StringTable.acut())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acuq())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.admp());
            }

            /// <summary>
            /// Maps the table named by adob and indexes the required Guid named by adou. Three
            /// properties are nullable Guid?: acuo, acva and adql. Its only string, agfy, is
            /// required.
            /// </summary>
            internal void ConfigureEntityIndexedByGuid(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.acuo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid>(Schema.StringTable.adou())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.agfy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.aggd())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<Guid?>(Schema.StringTable.acva())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<int>(Schema.StringTable.agge())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.adql())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                // The index on adou speeds up lookups by that Guid but does not stop two rows from
                // sharing a value.
                b.HasIndex(Schema.StringTable.adou());

                b.ToTable(Schema.StringTable.adob());
            }

            /// <summary>
            /// Maps the table named by adom. Here adou is a nullable Guid?, the opposite of
            /// ConfigureEntityIndexedByGuid, and the index goes on the required Guid named by adoy.
            /// </summary>
            internal void ConfigureEntityIndexedByGuidReference(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfw())
                    .HasColumnType(Schema.StringTable.adtj());

                // Same entry as the indexed required Guid in the method above, but nullable here
                // and not indexed.
                b.Property<Guid?>(Schema.StringTable.adou())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.agfy())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.aggf())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<int>(Schema.StringTable.acoz())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<Guid>(Schema.StringTable.adoy())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                // Non-unique index on adoy, the required Guid of this entity.
                b.HasIndex(Schema.StringTable.adoy());

                b.ToTable(Schema.StringTable.adom());
            }

            /// <summary>
            /// Maps the table named by admr with a Guid key, two required strings named by acnh and
            /// acnk, three bool flags, and the DateTime, long and DateTime entries shared with the
            /// other Guid-keyed methods. It declares no index and no nullable property.
            /// </summary>
            internal void ConfigureSimpleEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acnh())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.actj())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acnk())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.admr());
            }

            /// <summary>
            /// Maps the table named by adms. Its nullable Guid named by acpb appears in no other
            /// method. It also uses actw as a required string, the same entry that
            /// ConfigureStringKeyedEntity uses as its key.
            /// </summary>
            internal void ConfigureExtendedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid?>(Schema.StringTable.acpb())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.actu())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.acua())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.acuh())
                    .HasColumnType(Schema.StringTable.adtj());

                // Required here through IsRequired; in ConfigureStringKeyedEntity the same entry
                // is required because it is the key.
                b.Property<string>(Schema.StringTable.actw())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acty())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acuf())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.acuj())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<int>(Schema.StringTable.acrm())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.adms());
            }

            /// <summary>
            /// Maps the table named by admt. On top of the Guid key and the shared entries, it has
            /// a required DateOnly named by acxy, a long named by acxz and a required string named
            /// by acxw. It declares no index.
            /// </summary>
            internal void ConfigureDatedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.acxz())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acxw())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.admt());
            }

            /// <summary>
            /// Maps the table named by admu. aggg and adqo are required Guids, and adql is the only
            /// nullable one. This method declares no index, although ConfigureEntityIndexedByGuid
            /// uses the same adql entry.
            /// </summary>
            internal void ConfigureGuidReferencedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfw())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<Guid>(Schema.StringTable.aggg())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateOnly>(Schema.StringTable.acxy())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<Guid>(Schema.StringTable.adqo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                // Nullable through its Guid? type, matching how ConfigureEntityIndexedByGuid
                // declares the same entry.
                b.Property<Guid?>(Schema.StringTable.adql())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.admu());
            }

            /// <summary>
            /// Maps the table named by admv with one required string named by acnk, one int named
            /// by acyf, two bool flags and the shared DateTime and long entries. It declares no
            /// index.
            /// </summary>
            internal void ConfigureCountedEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acnk())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<int>(Schema.StringTable.acyf())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                b.ToTable(Schema.StringTable.admv());
            }

            /// <summary>
            /// Maps the table named by admw with only two properties: a string key named by actw
            /// and a long named by aggh. The key has no ValueGeneratedOnAdd, and EF Core generates
            /// no values for string keys by default, so it must be set before saving. It is
            /// required because it is the key, even without IsRequired. This is the only method
            /// that leaves out the admk, acyt, agfn and agfo entries used by every other method.
            /// </summary>
            internal void ConfigureStringKeyedEntity(EntityTypeBuilder b)
            {
                b.Property<string>(Schema.StringTable.actw())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.aggh())
                    .HasColumnType(Schema.StringTable.adtj());

                // The key is the string itself, so two rows can never share the same actw value.
                b.HasKey(Schema.StringTable.actw());

                b.ToTable(Schema.StringTable.admw());
            }

            /// <summary>
            /// Maps the table named by admx: six required strings, five longs besides the shared
            /// agfn, two bool flags, and a nullable DateOnly? named by acwf on top of the Guid key.
            /// </summary>
            internal void ConfigureLargeEntity(EntityTypeBuilder b)
            {
                b.Property<Guid>(Schema.StringTable.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acvs())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.acvv())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acnh())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<DateTime>(Schema.StringTable.acyt())
                    .HasColumnType(Schema.StringTable.adsz());

                // The only nullable DateOnly in the class, so a null stays null and is not
                // replaced with a default day.
                b.Property<DateOnly?>(Schema.StringTable.acwf())
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.acwd())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.acvz())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.acwb())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acvq())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<bool>(Schema.StringTable.acox())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<bool>(Schema.StringTable.admk())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<long>(Schema.StringTable.acvx())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<string>(Schema.StringTable.acnk())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acnz())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<string>(Schema.StringTable.acvt())
                    .IsRequired(true)
                    .HasColumnType(Schema.StringTable.adsz());

                b.Property<long>(Schema.StringTable.agfn())
                    .HasColumnType(Schema.StringTable.adtj());

                b.Property<DateTime>(Schema.StringTable.agfo())
                    .HasColumnType(Schema.StringTable.adsz());

                b.HasKey(Schema.StringTable.acsb());

                // Table name for the last shape. As in every method here, it is set after the key.
                b.ToTable(Schema.StringTable.admx());
            }
        }
    }
}
