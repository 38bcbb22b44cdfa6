/*
 * Builds the SQLite schema for nine tables when the migration is applied and removes it when it is
 * rolled back, as the Sqlite:Autoincrement annotation and the INTEGER and TEXT column types show.
 * Up creates the parent Consignments table first, then five tables with no foreign keys, then
 * three child tables whose ConsignmentId references Consignments.Id with cascading delete, and
 * finally one index on each of those foreign-key columns. Down reverses this, dropping the three
 * child tables before any other and Consignments last, so no drop removes a table that a remaining
 * foreign key still points at.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Consignments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is the only long key among these tables; with Sqlite:Autoincrement the column
            // becomes INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite hands out ever-increasing
            // values and does not reuse the id of a deleted row. The three child tables created
            // below declare ConsignmentId as long to match it. CompanyId, WarehouseId, PartnerId,
            // ResponsiblePersonId and VacancyOwnerId may be NULL; every other column is NOT NULL,
            // and the two bool columns hold 0 or 1.
            migrationBuilder.CreateTable(
                name: "Consignments",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PartnerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PoolType = table.Column<int>(type: "INTEGER", nullable: false),
                    WholesaleLauncher = table.Column<bool>(type: "INTEGER", nullable: false),
                    RetailLauncher = table.Column<bool>(type: "INTEGER", nullable: false),
                    ResponsiblePersonId = table.Column<long>(type: "INTEGER", nullable: true),
                    ResponsiblePersonExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ResponsiblePersonName = table.Column<string>(type: "TEXT", nullable: false),
                    VacancyOwnerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    VacancyOwnerName = table.Column<string>(type: "TEXT", nullable: false),
                    InventoryBalance = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Consignments", x => x.Id));

            // No autoincrement annotation is set here, so the Guid Id stored as TEXT has to arrive
            // with each insert. ReceptorId is the only nullable column, and IsDraft is a bool held
            // as INTEGER 0 or 1.
            migrationBuilder.CreateTable(
                name: "CustomerOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Number = table.Column<long>(type: "INTEGER", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDraft = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReceptorId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_CustomerOrders", x => x.Id));

            // The four decimal columns (TotalPrice, TotalVat, CreditBalance, DebitBalance) are
            // stored as TEXT, which keeps each value's decimal digits as written instead of
            // converting them to a binary floating-point REAL. The nine buyer, seller, carrier,
            // storage, approver, fiscal invoice and customer order ids are nullable Guids, while
            // both warehouse ids and names are required. No foreign key is declared, so SQLite
            // checks none of these ids against another table.
            migrationBuilder.CreateTable(
                name: "InventoryTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Number = table.Column<long>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TotalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    TotalVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    TransactionType = table.Column<string>(type: "TEXT", nullable: false),
                    InventoryType = table.Column<string>(type: "TEXT", nullable: false),
                    Direction = table.Column<string>(type: "TEXT", nullable: false),
                    Status = table.Column<string>(type: "TEXT", nullable: false),
                    BuyerCompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    BuyerCustomerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SellerCompanyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SellerCustomerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    WarehouseFromId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseFromName = table.Column<string>(type: "TEXT", nullable: false),
                    WarehouseToId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseToName = table.Column<string>(type: "TEXT", nullable: false),
                    CarrierId = table.Column<Guid>(type: "TEXT", nullable: true),
                    StorageId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ApprovedUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreditBalance = table.Column<decimal>(type: "TEXT", nullable: false),
                    DebitBalance = table.Column<decimal>(type: "TEXT", nullable: false),
                    FiscalInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    FiscalPrintInvoice = table.Column<bool>(type: "INTEGER", nullable: false),
                    CustomerOrderId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_InventoryTransactions", x => x.Id));

            // GoodsServicesId, BatchNo, CustomerOrderId and InventoryTransactionId are the
            // nullable columns. ExpirationDate is a DateOnly held as TEXT, and Price, ProfitRate
            // and Tax are long INTEGER columns, so they take whole numbers only, unlike the
            // decimal columns of InventoryTransactions. None of the id columns carries a foreign
            // key, so SQLite accepts any Guid, or NULL where allowed, in them.
            migrationBuilder.CreateTable(
                name: "LaunchTransactions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    GoodsServicesId = table.Column<long>(type: "INTEGER", nullable: true),
                    GoodsServicesExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    VacancyOwnerId = table.Column<Guid>(type: "TEXT", nullable: false),
                    VacancyOwnerName = table.Column<string>(type: "TEXT", nullable: false),
                    Type = table.Column<string>(type: "TEXT", nullable: false),
                    LaunchTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    LaunchTypeName = table.Column<string>(type: "TEXT", nullable: false),
                    PackingTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    PackingTypeName = table.Column<string>(type: "TEXT", nullable: false),
                    BatchNo = table.Column<long>(type: "INTEGER", nullable: true),
                    ExpirationDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    ProfitRate = table.Column<long>(type: "INTEGER", nullable: false),
                    Tax = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CustomerOrderId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsReturn = table.Column<bool>(type: "INTEGER", nullable: false),
                    WarehouseTypeName = table.Column<string>(type: "TEXT", nullable: false),
                    WarehouseTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InventoryTransactionId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_LaunchTransactions", x => x.Id));

            // ConsignmentId is a long like Consignments.Id and ConsignmentExternalId a Guid, but
            // neither has a foreign key, so deleting a Consignments row leaves TaxFolders rows in
            // place, unlike the cascading child tables below. Every column is NOT NULL, including
            // ErrorList, Error and RawResponse, so even a row without an error must supply
            // non-null values for them.
            migrationBuilder.CreateTable(
                name: "TaxFolders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<long>(type: "INTEGER", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseName = table.Column<string>(type: "TEXT", nullable: false),
                    SerialNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Url = table.Column<string>(type: "TEXT", nullable: false),
                    IsReturn = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsCorrective = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrganId = table.Column<Guid>(type: "TEXT", nullable: false),
                    VoucherId = table.Column<long>(type: "INTEGER", nullable: false),
                    TransactionType = table.Column<string>(type: "TEXT", nullable: false),
                    Status = table.Column<long>(type: "INTEGER", nullable: false),
                    LaunchTransactionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ErrorList = table.Column<string>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalVat = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Error = table.Column<string>(type: "TEXT", nullable: false),
                    RawResponse = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_TaxFolders", x => x.Id));

            // WarehouseId is the only nullable column; it is a Guid like the table's own key but
            // has no foreign key, so SQLite does not check it against Warehouses.Id. IsEnabled,
            // ConsignmentRegistrationAllowed and IsMain are bools stored as INTEGER.
            migrationBuilder.CreateTable(
                name: "Warehouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    IsEnabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    WarehouseType = table.Column<string>(type: "TEXT", nullable: false),
                    TaxCode = table.Column<string>(type: "TEXT", nullable: false),
                    ConsignmentRegistrationAllowed = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsMain = table.Column<bool>(type: "INTEGER", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_Warehouses", x => x.Id));

            // First of the three child tables: ConsignmentId is a required long matching the
            // autoincremented parent key, and ExpireWarningDate is the only nullable column.
            migrationBuilder.CreateTable(
                name: "ConsignmentBankAccounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<long>(type: "INTEGER", nullable: false),
                    BankName = table.Column<string>(type: "TEXT", nullable: false),
                    BranchName = table.Column<string>(type: "TEXT", nullable: false),
                    Iban = table.Column<string>(type: "TEXT", nullable: false),
                    Pan = table.Column<string>(type: "TEXT", nullable: false),
                    AccountNumber = table.Column<string>(type: "TEXT", nullable: false),
                    AccountOwnerName = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    AuthorizationReceived = table.Column<bool>(type: "INTEGER", nullable: false),
                    ExpireWarningDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsignmentBankAccounts", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ConsignmentBankAccounts_Consignments_ConsignmentId",
                        column: x => x.ConsignmentId,
                        principalTable: "Consignments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Twenty columns, all NOT NULL, so each row needs every value including
            // LastLaunchTransactionId and CodingId. Only ConsignmentId is tied to another table;
            // ConsignmentExternalId and LastLaunchTransactionId are plain columns that SQLite does
            // not check.
            migrationBuilder.CreateTable(
                name: "ConsignmentLaunches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<long>(type: "INTEGER", nullable: false),
                    ConsignmentExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentFullPath = table.Column<string>(type: "TEXT", nullable: false),
                    TSetId = table.Column<long>(type: "INTEGER", nullable: false),
                    CodingId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LaunchTypeId = table.Column<long>(type: "INTEGER", nullable: false),
                    PackingTypeId = table.Column<long>(type: "INTEGER", nullable: false),
                    WarehouseTypeId = table.Column<long>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Tax = table.Column<long>(type: "INTEGER", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    ProfitRate = table.Column<long>(type: "INTEGER", nullable: false),
                    WarehouseUnitId = table.Column<long>(type: "INTEGER", nullable: false),
                    TaxPackingConversionFactor = table.Column<long>(type: "INTEGER", nullable: false),
                    WarehouseInventory = table.Column<long>(type: "INTEGER", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastLaunchTransactionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsignmentLaunches", x => x.Id);
                    // Same cascading foreign key as for the bank accounts, so removing a
                    // consignment removes its launch rows too.
                    table.ForeignKey(
                        name: "FK_ConsignmentLaunches_Consignments_ConsignmentId",
                        column: x => x.ConsignmentId,
                        principalTable: "Consignments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Province, city and area codes are int columns paired with required name columns;
            // AreaRegioncode is the only nullable column and, despite its name, is a Guid.
            migrationBuilder.CreateTable(
                name: "ConsignmentOperatingAddresses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<long>(type: "INTEGER", nullable: false),
                    ProvinceCode = table.Column<int>(type: "INTEGER", nullable: false),
                    ProvinceName = table.Column<string>(type: "TEXT", nullable: false),
                    CityCode = table.Column<int>(type: "INTEGER", nullable: false),
                    CityName = table.Column<string>(type: "TEXT", nullable: false),
                    CityArea = table.Column<string>(type: "TEXT", nullable: false),
                    AreaCode = table.Column<int>(type: "INTEGER", nullable: false),
                    AreaName = table.Column<string>(type: "TEXT", nullable: false),
                    AreaRegioncode = table.Column<Guid>(type: "TEXT", nullable: true),
                    Address = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsignmentOperatingAddresses", x => x.Id);
                    // Third cascading foreign key to Consignments; with the two above, these are
                    // the only foreign keys this migration creates.
                    table.ForeignKey(
                        name: "FK_ConsignmentOperatingAddresses_Consignments_ConsignmentId",
                        column: x => x.ConsignmentId,
                        principalTable: "Consignments",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQLite does not create indexes for foreign-key columns on its own, so each child
            // table gets a non-unique index on ConsignmentId; without it, a cascading delete or a
            // lookup of one consignment's rows would scan the whole child table.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentBankAccounts_ConsignmentId",
                table: "ConsignmentBankAccounts",
                column: "ConsignmentId");

            // Non-unique, since nothing here limits a consignment to one launch row.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentLaunches_ConsignmentId",
                table: "ConsignmentLaunches",
                column: "ConsignmentId");

            // Same reasoning for addresses: many rows may share one ConsignmentId, so the index
            // stays non-unique.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentOperatingAddresses_ConsignmentId",
                table: "ConsignmentOperatingAddresses",
                column: "ConsignmentId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The three tables holding foreign keys to Consignments go first, so Consignments is
            // only dropped once no remaining table references it. DropTable also removes each
            // table's own indexes, so the three IX_ indexes need no separate drop.
            migrationBuilder.DropTable(
                name: "ConsignmentBankAccounts");

            migrationBuilder.DropTable(
                name: "ConsignmentLaunches");

            migrationBuilder.DropTable(
                name: "ConsignmentOperatingAddresses");

            // CustomerOrders through Warehouses have no foreign keys among them, so their order
            // relative to one another does not matter.
            migrationBuilder.DropTable(
                name: "CustomerOrders");

            migrationBuilder.DropTable(
                name: "InventoryTransactions");

            migrationBuilder.DropTable(
                name: "LaunchTransactions");

            migrationBuilder.DropTable(
                name: "TaxFolders");

            migrationBuilder.DropTable(
                name: "Warehouses");

            // Consignments goes last, once every table with a foreign key to it is gone.
            migrationBuilder.DropTable(
                name: "Consignments");
        }
    }
}
