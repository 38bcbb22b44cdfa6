/*
 * Up builds three SQLite tables for drawers, point-of-sale sales and quick-sale items, seeds three
 * drawer rows, then adds lookup indexes; Down drops the three tables again. Statements run in
 * order, so each CreateTable must come before the InsertData and CreateIndex calls that use its
 * table. Guid, DateTime and decimal columns are stored as TEXT and bool, int and long as INTEGER.
 * The only constraints are primary keys, so no table depends on another.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class PosQuickAndScale : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Besides the drawer fields, this table carries soft-delete (IsDeleted, DeletedAt),
            // tombstone and sync columns (Version, LastSyncedServerVersion, LastSyncedAt,
            // ServerId, LocalId, ChangedBy), the same set PosSales uses; only Description,
            // DeletedAt, TombstoneAt, ServerId and ChangedBy may be null.
            migrationBuilder.CreateTable(
                name: "Drawers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SmartScaleSerolId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    BarcodeValue = table.Column<string>(type: "TEXT", nullable: false),
                    LabelsPerCopy = table.Column<int>(type: "INTEGER", nullable: false),
                    ExpireIn = table.Column<long>(type: "INTEGER", nullable: false),
                    ExpirationDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsRecoverable = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeletedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IsTombstone = table.Column<bool>(type: "INTEGER", nullable: false),
                    TombstoneAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Version = table.Column<int>(type: "INTEGER", nullable: false),
                    LastSyncedServerVersion = table.Column<int>(type: "INTEGER", nullable: false),
                    LastSyncedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LocalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangedBy = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the sole constraint, so SmartScaleSerolId is not a foreign key and the
                    // database does not check that it points at an existing row.
                    table.PrimaryKey("PK_Drawers", x => x.Id);
                });

            // CustomerId, CustomerName, CheckoutAt, CheckoutDevice, UserId and InvoiceId are
            // nullable, so a sale row can be inserted without any customer, checkout, user or
            // invoice data. TotalWeight's precision 18 and scale 6 allow 12 digits before the
            // point and 6 after, for example 123.456789.
            migrationBuilder.CreateTable(
                name: "PosSales",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    LocalSaleNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    OccurredAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Kind = table.Column<string>(type: "TEXT", nullable: false),
                    CustomerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CustomerName = table.Column<string>(type: "TEXT", nullable: true),
                    TotalWeight = table.Column<decimal>(type: "TEXT", precision: 18, scale: 6, nullable: false),
                    BinCount = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckoutAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CheckoutDevice = table.Column<string>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsRecoverable = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeletedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IsTombstone = table.Column<bool>(type: "INTEGER", nullable: false),
                    TombstoneAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Version = table.Column<int>(type: "INTEGER", nullable: false),
                    LastSyncedServerVersion = table.Column<int>(type: "INTEGER", nullable: false),
                    LastSyncedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LocalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangedBy = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The customer, user and invoice id columns are plain values, not foreign
                    // keys, so deleting a referenced row elsewhere leaves them unchanged.
                    table.PrimaryKey("PK_PosSales", x => x.Id);
                });

            // Unlike the other two tables, this one has no soft-delete, tombstone or sync columns,
            // and QuickSaleGroupId gets neither an index nor a foreign key.
            migrationBuilder.CreateTable(
                name: "QuickSaleItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    QuickSaleGroupId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DisplayOrder = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemName = table.Column<string>(type: "TEXT", nullable: false),
                    ItemValuation = table.Column<long>(type: "INTEGER", nullable: false),
                    DefaultWeight = table.Column<decimal>(type: "TEXT", precision: 18, scale: 6, nullable: false),
                    ImageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ColorHex = table.Column<string>(type: "TEXT", nullable: false),
                    ColorValue = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key; nothing stops two items from sharing a DisplayOrder
                    // within one group.
                    table.PrimaryKey("PK_QuickSaleItems", x => x.Id);
                });

            // Values are matched to the columns array by position, not to the table's column
            // order, so each row must follow that array exactly. All three rows share one
            // SmartScaleSerolId, LabelsPerCopy 1, ExpireIn 17 and Version 0, and have a null
            // ServerId. LastSyncedAt holds the minimum DateTime, and ExpirationDate is CreatedAt
            // plus 17 days, equal to ExpireIn.
            migrationBuilder.InsertData(
                table: "Drawers",
                columns: new[] { "Id", "BarcodeValue", "ChangedBy", "CreatedAt", "DeletedAt", "Description", "ExpirationDate", "ExpireIn", "IsDeleted", "IsRecoverable", "IsTombstone", "LabelsPerCopy", "LastSyncedAt", "LastSyncedServerVersion", "LocalId", "Name", "ServerId", "SmartScaleSerolId", "TombstoneAt", "Version" },
                values: new object[,]
                {
                    { new Guid("01a3c987-9e9a-43c9-9acf-5a03aa432d17"), "00001", null, new DateTime(2026, 11, 14, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(8700), null, null, new DateTime(2026, 12, 1, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(8900), 17, false, true, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc), 0, new Guid("cb2c2e43-52ec-4452-91d9-0683290e185e"), "کشوی ۱", null, new Guid("f76e16e4-1553-43e6-82de-18ceb4bd9cfb"), null, 0 },
                    { new Guid("7ef07aeb-9f6e-4461-980a-5e1978cfe513"), "00003", null, new DateTime(2026, 11, 14, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(9400), null, null, new DateTime(2026, 12, 1, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(9500), 17, false, true, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc), 0, new Guid("09ddebcb-1af2-4f22-ba4b-c56518b76464"), "کشوی ۳", null, new Guid("f76e16e4-1553-43e6-82de-18ceb4bd9cfb"), null, 0 },
                    { new Guid("d0a52ba4-3c6c-4cd2-a333-13f60b729f3c"), "00002", null, new DateTime(2026, 11, 14, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(9200), null, null, new DateTime(2026, 12, 1, 11, 31, 33, 76, DateTimeKind.Utc).AddTicks(9400), 17, false, true, false, 1, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc), 0, new Guid("bff6ee43-1707-46f7-a380-25f2b43c9e68"), "کشوی ۲", null, new Guid("f76e16e4-1553-43e6-82de-18ceb4bd9cfb"), null, 0 }
                });

            // The index is not unique, so two drawers may share a barcode; it only speeds up
            // lookups by BarcodeValue.
            migrationBuilder.CreateIndex(
                name: "IX_Drawers_BarcodeValue",
                table: "Drawers",
                column: "BarcodeValue");

            // ServerId is nullable, so every seeded row starts out with a null entry in this
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_Drawers_ServerId",
                table: "Drawers",
                column: "ServerId");

            // LocalSaleNumber is indexed without a unique constraint, so duplicate sale numbers
            // are not rejected.
            migrationBuilder.CreateIndex(
                name: "IX_PosSales_LocalSaleNumber",
                table: "PosSales",
                column: "LocalSaleNumber");

            // This index serves lookups of sales by ServerId; rows not yet assigned one hold null
            // here.
            migrationBuilder.CreateIndex(
                name: "IX_PosSales_ServerId",
                table: "PosSales",
                column: "ServerId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // With no foreign keys between these tables, they can be dropped in any order; the
            // seeded drawer rows and all indexes go with their tables.
            migrationBuilder.DropTable(
                name: "Drawers");

            // Dropping PosSales also removes both of its indexes, so Down needs no DropIndex
            // calls.
            migrationBuilder.DropTable(
                name: "PosSales");

            // QuickSaleItems has no indexes of its own, so dropping the table is all that is
            // needed.
            migrationBuilder.DropTable(
                name: "QuickSaleItems");
        }
    }
}
