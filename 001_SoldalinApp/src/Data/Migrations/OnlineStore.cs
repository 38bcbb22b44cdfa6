/*
 * Changes a SQLite database schema by adding text columns to the CompanyProfile and Commodity
 * tables and creating a new FrontImage2 table, and reverses those changes on rollback. Up runs
 * when the migration is applied and Down when it is reverted. Down removes exactly what Up
 * creates: first the new table, then each added column. Both methods only queue operations on the
 * supplied MigrationBuilder, which the framework turns into SQL and runs in the order they were
 * added.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class OnlineStore : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each added column is NOT NULL, and SQLite rejects ADD COLUMN for a NOT NULL column
            // that has no non-null default. The empty-string default meets that rule and gives
            // every existing CompanyProfile row "" for Banner2, Banner3 and Theme.
            migrationBuilder.AddColumn<string>(
                name: "Banner2",
                table: "CompanyProfile",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "Banner3",
                table: "CompanyProfile",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "Theme",
                table: "CompanyProfile",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The same empty-string default covers the five Commodity columns, so existing
            // products start with Color and FrontImage1 through FrontImage4 all set to "". Code
            // that reads them must treat "" as no value, since null never appears.
            migrationBuilder.AddColumn<string>(
                name: "Color",
                table: "Commodity",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "FrontImage1",
                table: "Commodity",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "FrontImage2",
                table: "Commodity",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "FrontImage3",
                table: "Commodity",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "FrontImage4",
                table: "Commodity",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Every setting column in this table is TEXT and required, so an insert must supply a
            // string for each, though an empty string satisfies the constraint. Only DefaultPlate,
            // CreatedBy, UpdatedAt and UpdatedBy may be null. CreatedAt and UpdatedAt hold
            // DateTime values as TEXT, and IsDeleted holds its bool as INTEGER 0 or 1, following
            // the SQLite provider's storage conventions.
            migrationBuilder.CreateTable(
                name: "FrontImage2",
                columns: table => new
                {
                    FrontImage2 = table.Column<string>(type: "TEXT", nullable: false),
                    Banner1 = table.Column<string>(type: "TEXT", nullable: false),
                    Banner2 = table.Column<string>(type: "TEXT", nullable: false),
                    Banner3 = table.Column<string>(type: "TEXT", nullable: false),
                    Theme = table.Column<string>(type: "TEXT", nullable: false),
                    Address = table.Column<string>(type: "TEXT", nullable: false),
                    Phone = table.Column<string>(type: "TEXT", nullable: false),
                    License = table.Column<string>(type: "TEXT", nullable: false),
                    ActivitySubject = table.Column<string>(type: "TEXT", nullable: false),
                    EconomicCode = table.Column<string>(type: "TEXT", nullable: false),
                    RegistrationNumber = table.Column<string>(type: "TEXT", nullable: false),
                    Ceo = table.Column<string>(type: "TEXT", nullable: false),
                    MemoryFormat = table.Column<string>(type: "TEXT", nullable: false),
                    StockRange = table.Column<string>(type: "TEXT", nullable: false),
                    Decimals = table.Column<string>(type: "TEXT", nullable: false),
                    PriceLevel = table.Column<string>(type: "TEXT", nullable: false),
                    ShortName = table.Column<string>(type: "TEXT", nullable: false),
                    RetailDisposal = table.Column<string>(type: "TEXT", nullable: false),
                    NotSaveToDisk = table.Column<string>(type: "TEXT", nullable: false),
                    IsFreezed = table.Column<string>(type: "TEXT", nullable: false),
                    ShowCommoditySearch = table.Column<string>(type: "TEXT", nullable: false),
                    PrintInvoice = table.Column<string>(type: "TEXT", nullable: false),
                    DisableFrontInvoice = table.Column<string>(type: "TEXT", nullable: false),
                    DoNotEnterZero = table.Column<string>(type: "TEXT", nullable: false),
                    CustomInvoice = table.Column<string>(type: "TEXT", nullable: false),
                    TomorrowDate = table.Column<string>(type: "TEXT", nullable: false),
                    DisableAddProduct = table.Column<string>(type: "TEXT", nullable: false),
                    ForceInvoiceClosure = table.Column<string>(type: "TEXT", nullable: false),
                    HideCommodityCode = table.Column<string>(type: "TEXT", nullable: false),
                    SearchSection = table.Column<string>(type: "TEXT", nullable: false),
                    RepetitionOfCommodity = table.Column<string>(type: "TEXT", nullable: false),
                    ProductReferenceCode = table.Column<string>(type: "TEXT", nullable: false),
                    ShowProductCode = table.Column<string>(type: "TEXT", nullable: false),
                    NewCodeRegistration = table.Column<string>(type: "TEXT", nullable: false),
                    DisableAccessPurchasePrice = table.Column<string>(type: "TEXT", nullable: false),
                    ViewPurchasePriceOnFront = table.Column<string>(type: "TEXT", nullable: false),
                    DoNotNotifyLowStock = table.Column<string>(type: "TEXT", nullable: false),
                    InvoiceComment = table.Column<string>(type: "TEXT", nullable: false),
                    DefaultPlate = table.Column<string>(type: "TEXT", nullable: true),
                    LabelColor = table.Column<string>(type: "TEXT", nullable: false),
                    ShowEmptyPrinter = table.Column<string>(type: "TEXT", nullable: false),
                    StockWarning = table.Column<string>(type: "TEXT", nullable: false),
                    BarcodeLength = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Denomination = table.Column<string>(type: "TEXT", nullable: false),
                    DivisionLevel = table.Column<string>(type: "TEXT", nullable: false),
                    DivisionDecimal = table.Column<string>(type: "TEXT", nullable: false),
                    ShowDescription = table.Column<string>(type: "TEXT", nullable: false),
                    ShowRelatedProducts = table.Column<string>(type: "TEXT", nullable: false),
                    ProductsPublications = table.Column<string>(type: "TEXT", nullable: false),
                    ServicesProductGroups = table.Column<string>(type: "TEXT", nullable: false),
                    DescriptionImages = table.Column<string>(type: "TEXT", nullable: false),
                    MainImage = table.Column<string>(type: "TEXT", nullable: false),
                    Images = table.Column<string>(type: "TEXT", nullable: false),
                    AllowCommentaryBasedOnPurchaseProductGroup = table.Column<string>(type: "TEXT", nullable: false),
                    ServiceLines = table.Column<string>(type: "TEXT", nullable: false),
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedBy = table.Column<string>(type: "TEXT", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UpdatedBy = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the key, and the Autoincrement annotation makes SQLite emit INTEGER
                    // PRIMARY KEY AUTOINCREMENT. With that setting, ids of deleted rows are not
                    // handed out again. For example, if rows 1 to 3 exist and row 3 is deleted,
                    // the next insert still gets 4.
                    table.PrimaryKey("PK_FrontImage2", x => x.Id);
                    // A non-null DefaultPlate must match an existing Customer.PersianUniqId value
                    // when SQLite enforces foreign keys. A row whose DefaultPlate is null skips
                    // the check, so the reference is optional.
                    table.ForeignKey(
                        name: "FK_FrontImage2_Customer_DefaultPlate",
                        column: x => x.DefaultPlate,
                        principalTable: "Customer",
                        principalColumn: "PersianUniqId");
                });

            // SQLite does not create indexes on foreign key columns by itself. This index serves
            // lookups by DefaultPlate and the checks SQLite makes against this table when a
            // Customer row is deleted or its PersianUniqId changes.
            migrationBuilder.CreateIndex(
                name: "IX_FrontImage2_DefaultPlate",
                table: "FrontImage2",
                column: "DefaultPlate");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table first also removes its foreign key and its index, so neither
            // needs its own drop step. All settings rows stored in the table are lost.
            migrationBuilder.DropTable(
                name: "FrontImage2");

            // From here Down removes the columns Up added to CompanyProfile. Any banner or theme
            // values saved since Up ran are discarded.
            migrationBuilder.DropColumn(
                name: "Banner2",
                table: "CompanyProfile");

            migrationBuilder.DropColumn(
                name: "Banner3",
                table: "CompanyProfile");

            migrationBuilder.DropColumn(
                name: "Theme",
                table: "CompanyProfile");

            // Dropping the Commodity columns discards any color and image values stored in them.
            // If Up is applied again, they come back as empty strings for every row, not as the
            // earlier data.
            migrationBuilder.DropColumn(
                name: "Color",
                table: "Commodity");

            migrationBuilder.DropColumn(
                name: "FrontImage1",
                table: "Commodity");

            migrationBuilder.DropColumn(
                name: "FrontImage2",
                table: "Commodity");

            migrationBuilder.DropColumn(
                name: "FrontImage3",
                table: "Commodity");

            // FrontImage4 is the last column Up added, so once it is dropped the schema matches
            // its state before this migration.
            migrationBuilder.DropColumn(
                name: "FrontImage4",
                table: "Commodity");
        }
    }
}
