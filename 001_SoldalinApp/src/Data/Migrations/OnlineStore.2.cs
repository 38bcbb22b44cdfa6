using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261123105331_OnlineStore")]
    public partial class OnlineStore : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Money columns such as Price and ConsultationFeePrice are stored as long integers, so
            // amounts are held as whole units with no fractional part.
            migrationBuilder.CreateTable(
                name: "OnlineCatalogItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    ShortDescriptionHtml = table.Column<string>(type: "TEXT", nullable: false),
                    DescriptionHtml = table.Column<string>(type: "TEXT", nullable: false),
                    PrintingInstructionsHtml = table.Column<string>(type: "TEXT", nullable: false),
                    RelatedItemIds = table.Column<string>(type: "TEXT", nullable: false),
                    WarehouseStockMode = table.Column<int>(type: "INTEGER", nullable: false),
                    StockCount = table.Column<int>(type: "INTEGER", nullable: true),
                    InventoryThreshold = table.Column<int>(type: "INTEGER", nullable: true),
                    HideQuantityInStore = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPinned = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsBestseller = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsNew = table.Column<bool>(type: "INTEGER", nullable: false),
                    StoreStartDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    StoreEndDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ConsultationFeePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    ConsultationFeeDueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    OnlineRowVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only the primary key is declared, and Code is indexed without being unique,
                    // so two catalogue items may share a code.
                    table.PrimaryKey("PK_OnlineCatalogItem", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "OnlineCatalogPriceHistory",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RowVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    EffectiveDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnlineCatalogPriceHistory", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "OnlineCatalogNameHistory",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RowVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    EffectiveDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnlineCatalogNameHistory", x => x.Id);
                });

            // The snapshot columns copy name, price, consultation fee and due date at the time of
            // sale. This keeps a recorded sale unchanged when the catalogue item is later edited.
            migrationBuilder.CreateTable(
                name: "OnlineSaleRecord",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RowVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SaleDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    OnlineOrderNumber = table.Column<string>(type: "TEXT", nullable: false),
                    OnlineCatalogItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CatalogItemNameSnapshot = table.Column<string>(type: "TEXT", nullable: false),
                    CatalogItemPriceSnapshot = table.Column<long>(type: "INTEGER", nullable: false),
                    ConsultationFeePriceSnapshot = table.Column<long>(type: "INTEGER", nullable: false),
                    FileUnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    ConsultationFeeQuantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ConsultationFeeDueDateSnapshot = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    LineNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Note = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnlineSaleRecord", x => x.Id);
                });

            // No foreign keys are declared here, so the Guid columns pointing at allocations,
            // sales and catalogue items are not checked by the database. Rows can reference ids
            // that do not exist, and deleting a sale leaves its decrease rows in place.
            migrationBuilder.CreateTable(
                name: "OnlineCatalogStockDecreaseRecord",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OnlineStockAllocationRecordId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OnlineSaleRecordId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OnlineCatalogItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    UsageRecord = table.Column<long>(type: "INTEGER", nullable: false),
                    StockCount = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    StockCountAfterIncrease = table.Column<int>(type: "INTEGER", nullable: false),
                    WarehouseStockMode = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnlineCatalogStockDecreaseRecord", x => x.Id);
                });

            // The three rollback columns are nullable and start empty for a live allocation.
            // Whether they are filled together or independently is not enforced here.
            migrationBuilder.CreateTable(
                name: "OnlineStockAllocationRecord",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OnlineSaleRecordId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OnlineCatalogItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseStockRecordId = table.Column<Guid>(type: "TEXT", nullable: false),
                    UsageRecord = table.Column<long>(type: "INTEGER", nullable: false),
                    RemainingUsage = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    RollbackReason = table.Column<int>(type: "INTEGER", nullable: true),
                    RolledBackAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    RolledBackByOnlineSaleRecordId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnlineStockAllocationRecord", x => x.Id);
                });

            // This index is not unique, so it speeds lookups by code but does not stop duplicate
            // codes.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogItem_Code",
                table: "OnlineCatalogItem",
                column: "Code");

            // This single-column index overlaps with the leading column of the unique composite
            // index below, which can serve the same lookups by Code.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogPriceHistory_Code",
                table: "OnlineCatalogPriceHistory",
                column: "Code");

            // The unique key on Code, EffectiveDate and RowVersion allows several price rows for
            // one code on the same day, provided each has its own RowVersion. Inserting a second
            // row with the same three values fails with a constraint error instead of silently
            // duplicating.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogPriceHistory_Code_EffectiveDate_RowVersion",
                table: "OnlineCatalogPriceHistory",
                columns: new[] { "Code", "EffectiveDate", "RowVersion" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogNameHistory_Code",
                table: "OnlineCatalogNameHistory",
                column: "Code");

            // This mirrors the price history key: one code may have several name rows per
            // effective date, distinguished only by RowVersion, and an exact repeat of all three
            // values is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogNameHistory_Code_EffectiveDate_RowVersion",
                table: "OnlineCatalogNameHistory",
                columns: new[] { "Code", "EffectiveDate", "RowVersion" },
                unique: true);

            // Sale rows are unique per SaleDate and RowVersion together, so RowVersion only has to
            // be distinct within a single sale date. Two sales on different dates may share a
            // RowVersion.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineSaleRecord_SaleDate_RowVersion",
                table: "OnlineSaleRecord",
                columns: new[] { "SaleDate", "RowVersion" },
                unique: true);

            // Lookups by sale alone are also covered by the leading column of the unique pair
            // index that follows.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogStockDecreaseRecord_OnlineSaleRecordId",
                table: "OnlineCatalogStockDecreaseRecord",
                column: "OnlineSaleRecordId");

            // This makes the pair of sale and allocation unique, so one allocation can be
            // decreased at most once per sale. Retrying the same decrease for the same sale fails
            // at insert rather than lowering stock twice.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogStockDecreaseRecord_OnlineSaleRecordId_OnlineStockAllocationRecordId",
                table: "OnlineCatalogStockDecreaseRecord",
                columns: new[] { "OnlineSaleRecordId", "OnlineStockAllocationRecordId" },
                unique: true);

            // This index supports finding every decrease made against one allocation, regardless
            // of sale.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineCatalogStockDecreaseRecord_OnlineStockAllocationRecordId",
                table: "OnlineCatalogStockDecreaseRecord",
                column: "OnlineStockAllocationRecordId");

            // Allocations are indexed by item, by sale and by warehouse stock record, so each can
            // be searched from any of the three ids. None of these indexes is unique, so one sale
            // may hold many allocations.
            migrationBuilder.CreateIndex(
                name: "IX_OnlineStockAllocationRecord_OnlineCatalogItemId",
                table: "OnlineStockAllocationRecord",
                column: "OnlineCatalogItemId");

            migrationBuilder.CreateIndex(
                name: "IX_OnlineStockAllocationRecord_OnlineSaleRecordId",
                table: "OnlineStockAllocationRecord",
                column: "OnlineSaleRecordId");

            migrationBuilder.CreateIndex(
                name: "IX_OnlineStockAllocationRecord_WarehouseStockRecordId",
                table: "OnlineStockAllocationRecord",
                column: "WarehouseStockRecordId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because no table references another through a constraint, the drop order does not
            // matter. Every row in these six tables is lost on rollback.
            migrationBuilder.DropTable(
                name: "OnlineCatalogItem");

            migrationBuilder.DropTable(
                name: "OnlineCatalogPriceHistory");

            migrationBuilder.DropTable(
                name: "OnlineCatalogNameHistory");

            migrationBuilder.DropTable(
                name: "OnlineSaleRecord");

            migrationBuilder.DropTable(
                name: "OnlineCatalogStockDecreaseRecord");

            migrationBuilder.DropTable(
                name: "OnlineStockAllocationRecord");
        }

        [Serializable]
        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Each Configure method below maps one entity's properties to column types. All of
            /// them give the Guid key value generation on add, and they name properties and tables
            /// through StringTable lookups, so the real names must match the columns created in Up.
            /// </summary>
            internal void ConfigureBasicEntity(EntityTypeBuilder entity)
            {
                // The key property is marked ValueGeneratedOnAdd, which lets EF Core fill in a new
                // Guid client-side when none is set.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key is set after all the properties are declared, so the property it points
                // at already exists on the builder.
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admy());
            }

            internal void ConfigureCountedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
                // Properties marked IsRequired map to non-null columns, so saving null into them
                // fails at the database.
                entity.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.admz());
            }

            internal void ConfigureNullableGuidEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agkj()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agkk()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agmr()).HasColumnType(StringTable.adtj());
                // This property is a nullable Guid, so the reference it holds is optional. A null
                // means no link, not an empty Guid.
                entity.Property<Guid?>(StringTable.adqr()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adul());
            }

            internal void ConfigureMultiFieldEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly?>(StringTable.agkt()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.agku()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<DateTime?>(StringTable.agkv()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.agkw()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.agkx()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.ToTable(StringTable.adtn());
            }

            internal void ConfigureDoubleIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // Two separate single-column indexes are declared here instead of one composite
                // index, so each column can be filtered on its own.
                entity.HasIndex(StringTable.adow());
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adoo());
            }

            internal void ConfigureSingleIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                entity.HasIndex(StringTable.adoy());
                entity.ToTable(StringTable.adon());
            }

            internal void ConfigureDualIndexedEntity(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                entity.HasKey(StringTable.acsb());
                // As above, the two columns are indexed independently and neither index enforces
                // uniqueness.
                entity.HasIndex(StringTable.adpb());
                entity.HasIndex(StringTable.acva());
                entity.ToTable(StringTable.adoj());
            }
        }
    }
}
