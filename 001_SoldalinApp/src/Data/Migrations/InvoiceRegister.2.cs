#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20261113073759_InvoiceRegister")]
public partial class InvoiceRegister : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Part is created before anything that references it, and ProductParts points at it later
        // in this method. InvoiceId is nullable and has no foreign key, so a part can exist
        // without an invoice and deleting an invoice is not blocked by its parts.
        migrationBuilder.CreateTable(
            name: AppDbContext.PartTable,
            columns: table => new
            {
                PartId = table.Column<Guid>(type: "TEXT", nullable: false),
                PartCode = table.Column<Guid>(type: "TEXT", nullable: true),
                TaxTypeCode = table.Column<Guid>(type: "TEXT", nullable: true),
                TaxRateCode = table.Column<Guid>(type: "TEXT", nullable: true),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                ComputedImportedProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                ComputedTaxProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                InvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                ShoePartCode = table.Column<string>(type: "TEXT", nullable: false),
                HasTax = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                Unit = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                ShoePartCount = table.Column<string>(type: "TEXT", nullable: false),
                ImportedProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                PartTotalGrossAmount = table.Column<long>(type: "INTEGER", nullable: false),
                PartTotalNetAmount = table.Column<long>(type: "INTEGER", nullable: false),
                PartCreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_Part", x => x.PartId);
            });

        // Status is stored as a byte in an INTEGER column. Amounts are long integers and are never
        // decimals, and PartCount defaults to 0 for rows inserted without it.
        migrationBuilder.CreateTable(
            name: "Invoices",
            columns: table => new
            {
                InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                Status = table.Column<byte>(type: "INTEGER", nullable: false),
                PartCount = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                TotalGrossAmount = table.Column<long>(type: "INTEGER", nullable: false),
                TotalNetAmount = table.Column<long>(type: "INTEGER", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_Invoices", x => x.InvoiceId);
            });

        migrationBuilder.CreateTable(
            name: AppDbContext.ProductTable,
            columns: table => new
            {
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsExempt = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                ComputedTaxProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                ComputedImportedProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                InvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                ShoeProductCode = table.Column<string>(type: "TEXT", nullable: false),
                HasTax = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                Unit = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                TotalAmountPerProduct = table.Column<long>(type: "INTEGER", nullable: false),
                ImportedProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                ProductVersion = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                Count = table.Column<long>(type: "INTEGER", nullable: false),
                ProductTotalGrossAmount = table.Column<long>(type: "INTEGER", nullable: false),
                ProductTotalNetAmount = table.Column<long>(type: "INTEGER", nullable: false),
                ProductCreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_Products", x => x.ProductId);
                // Products may share a ShoeProductCode and Unit as long as ProductVersion differs,
                // so a new version of a product is inserted as a new row rather than by
                // overwriting the old one. Dropping ProductVersion from this key would make the
                // second version fail on insert.
                table.UniqueConstraint(name: "AK_Products_ShoeProductCode_Unit", columns: x => new { x.ShoeProductCode, x.Unit, x.ProductVersion });
            });

        migrationBuilder.CreateTable(
            name: AppDbContext.ShoeSellerTable,
            columns: table => new
            {
                ShoeSellerId = table.Column<Guid>(type: "TEXT", nullable: false),
                TaxPayerId = table.Column<string>(type: "TEXT", nullable: false),
                GtaxPayerCode = table.Column<string>(type: "TEXT", nullable: false),
                SellerCode = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ShoeSellers", x => x.ShoeSellerId);
            });

        // TaxRateId is the key that other tables reference, and ShoeTaxRateId is only an ordinary
        // numeric column.
        migrationBuilder.CreateTable(
            name: "ShoeTaxRates",
            columns: table => new
            {
                TaxRateId = table.Column<Guid>(type: "TEXT", nullable: false),
                ShoeTaxRateId = table.Column<long>(type: "INTEGER", nullable: false),
                Description = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ShoeTaxRates", x => x.TaxRateId);
            });

        // Percent is a decimal stored as TEXT, because SQLite has no exact decimal type.
        // RemainingAmount is also stored as text, not as a number.
        migrationBuilder.CreateTable(
            name: "ShoeTaxTypes",
            columns: table => new
            {
                AppTaxTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                Code = table.Column<string>(type: "TEXT", nullable: false),
                Description = table.Column<string>(type: "TEXT", nullable: false),
                OtherProductText = table.Column<string>(type: "TEXT", nullable: false),
                Percent = table.Column<decimal>(type: "TEXT", nullable: false),
                RemainingAmount = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ShoeTaxTypes", x => x.AppTaxTypeId);
            });

        migrationBuilder.CreateTable(
            name: "ProductAggregations",
            columns: table => new
            {
                ProductAggregationId = table.Column<Guid>(type: "TEXT", nullable: false),
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                Month = table.Column<int>(type: "INTEGER", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                GroupComputedImportedProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                GroupComputedTaxProductCode = table.Column<Guid>(type: "TEXT", nullable: true),
                Year = table.Column<int>(type: "INTEGER", nullable: false),
                Unit = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                GroupShoeProductCode = table.Column<string>(type: "TEXT", nullable: false),
                GroupCount = table.Column<long>(type: "INTEGER", nullable: false),
                GroupTotalGrossAmount = table.Column<long>(type: "INTEGER", nullable: false),
                GroupTotalNetAmount = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ProductAggregations", x => x.ProductAggregationId);
                // Restrict means a product cannot be deleted while any aggregation row still
                // refers to it. Delete the aggregations first.
                table.ForeignKey(
                    name: "FK_ProductAggregations_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: AppDbContext.ProductTable,
                    principalColumn: "ProductId",
                    onDelete: ReferentialAction.Restrict);
            });

        migrationBuilder.CreateTable(
            name: "ProductImportedProducts",
            columns: table => new
            {
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                ImportedProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                AssignedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                PurchasedMonth = table.Column<int>(type: "INTEGER", nullable: false),
                PurchasedDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // The composite key allows each product and imported product pair only once.
                // Recording the same pair twice fails rather than adding a second amount.
                table.PrimaryKey(name: "PK_ProductImportedProducts", x => new { x.ProductId, x.ImportedProductId });
                table.ForeignKey(
                    name: "FK_ProductImportedProducts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: AppDbContext.ProductTable,
                    principalColumn: "ProductId",
                    onDelete: ReferentialAction.Restrict);
            });

        migrationBuilder.CreateTable(
            name: "ProductParts",
            columns: table => new
            {
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                PartId = table.Column<Guid>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // This is a many-to-many link between products and parts. The composite key stops
                // a part from being linked to the same product twice, and both foreign keys block
                // deleting either side while the link exists.
                table.PrimaryKey(name: "PK_ProductParts", x => new { x.ProductId, x.PartId });
                table.ForeignKey(
                    name: "FK_ProductParts_Part_PartId",
                    column: x => x.PartId,
                    principalTable: AppDbContext.PartTable,
                    principalColumn: "PartId",
                    onDelete: ReferentialAction.Restrict);
                table.ForeignKey(
                    name: "FK_ProductParts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: AppDbContext.ProductTable,
                    principalColumn: "ProductId",
                    onDelete: ReferentialAction.Restrict);
            });

        migrationBuilder.CreateTable(
            name: "ProductTransactions",
            columns: table => new
            {
                ProductTransactionId = table.Column<Guid>(type: "TEXT", nullable: false),
                AssignedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                TransactionType = table.Column<byte>(type: "INTEGER", nullable: false),
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                ImportedProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                TransactionDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                Quantity = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ProductTransactions", x => x.ProductTransactionId);
                // InvoiceId is nullable, so a transaction can be stored without an invoice, and
                // the foreign key is checked only when a value is present. An invoice that any
                // transaction points at cannot be deleted.
                table.ForeignKey(
                    name: "FK_ProductTransactions_Invoices_InvoiceId",
                    column: x => x.InvoiceId,
                    principalTable: "Invoices",
                    principalColumn: "InvoiceId",
                    onDelete: ReferentialAction.Restrict);
                table.ForeignKey(
                    name: "FK_ProductTransactions_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: AppDbContext.ProductTable,
                    principalColumn: "ProductId",
                    onDelete: ReferentialAction.Restrict);
            });

        // SettlementDate is the only nullable date in this table. Both foreign keys are required
        // Guids, so a tax paper cannot be inserted until its rate and type rows exist.
        migrationBuilder.CreateTable(
            name: AppDbContext.ShoeTaxPaperTable,
            columns: table => new
            {
                ShoeTaxPaperId = table.Column<Guid>(type: "TEXT", nullable: false),
                TaxPid = table.Column<string>(type: "TEXT", nullable: false),
                SettlementStatus = table.Column<string>(type: "TEXT", nullable: false),
                SettlementDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                ShoePaymentCode = table.Column<string>(type: "TEXT", nullable: false),
                RemainingAmount = table.Column<string>(type: "TEXT", nullable: false),
                ShoeTaxRateId = table.Column<Guid>(type: "TEXT", nullable: false),
                Description = table.Column<string>(type: "TEXT", nullable: false),
                ShoeTaxTypeID = table.Column<Guid>(type: "TEXT", nullable: false),
                BatchNo = table.Column<string>(type: "TEXT", nullable: false),
                TaxPaperDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                Amount = table.Column<string>(type: "TEXT", nullable: false),
                OriginTaxPid = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey(name: "PK_ShoeTaxPaper", x => x.ShoeTaxPaperId);
                // Each tax paper must point at an existing ShoeTaxRates row through TaxRateId, the
                // surrogate Guid key. It does not point at the numeric ShoeTaxRateId column in
                // that table.
                table.ForeignKey(
                    name: "FK_ShoeTaxPaper_ShoeTaxRates_ShoeTaxRateId",
                    column: x => x.ShoeTaxRateId,
                    principalTable: "ShoeTaxRates",
                    principalColumn: "TaxRateId",
                    onDelete: ReferentialAction.Restrict);
                // The principal column is AppTaxTypeId. Note that the foreign key column here is
                // spelled ShoeTaxTypeID, with a capital D, and later index and mapping names
                // depend on that exact spelling.
                table.ForeignKey(
                    name: "FK_ShoeTaxPaper_ShoeTaxTypes_ShoeTaxTypeID",
                    column: x => x.ShoeTaxTypeID,
                    principalTable: "ShoeTaxTypes",
                    principalColumn: "AppTaxTypeId",
                    onDelete: ReferentialAction.Restrict);
            });

        migrationBuilder.CreateIndex(
            name: "IX_Part_InvoiceDate",
            table: AppDbContext.PartTable,
            column: "InvoiceDate");

        // The index is named for InvoiceId but is built on PartId.
        migrationBuilder.CreateIndex(
            name: "IX_Part_InvoiceId",
            table: AppDbContext.PartTable,
            column: "PartId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductAggregations_ProductId",
            table: "ProductAggregations",
            column: "ProductId");

        // ProductId is the leading column, so this index serves lookups by product alone as well
        // as by product, year and month together. The index on line 293 covers the same leading
        // column.
        migrationBuilder.CreateIndex(
            name: "IX_ProductAggregations_Year_Month",
            table: "ProductAggregations",
            columns: ["ProductId", "Year", "Month"]);

        migrationBuilder.CreateIndex(
            name: "IX_ProductImportedProducts_ImportedProductId",
            table: "ProductImportedProducts",
            column: "ImportedProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductParts_PartId",
            table: "ProductParts",
            column: "PartId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductParts_ProductId",
            table: "ProductParts",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTransactions_InvoiceId",
            table: "ProductTransactions",
            column: "InvoiceId");

        // The index name says InvoiceDate, but the columns are ShoeProductCode, ProductVersion and
        // Unit. These are the same three columns as the unique constraint on Products, in a
        // different order.
        migrationBuilder.CreateIndex(
            name: "IX_Products_InvoiceDate",
            table: AppDbContext.ProductTable,
            columns: ["ShoeProductCode", "ProductVersion", "Unit"]);

        migrationBuilder.CreateIndex(
            name: "IX_Products_ProductCreatedAt",
            table: AppDbContext.ProductTable,
            column: "ProductCreatedAt");

        migrationBuilder.CreateIndex(
            name: "IX_Products_ProductId",
            table: AppDbContext.ProductTable,
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTransactions_ProductId",
            table: "ProductTransactions",
            column: "ProductId");

        migrationBuilder.CreateIndex(
            name: "IX_ShoeSellers_ShoeSellerId",
            table: AppDbContext.ShoeSellerTable,
            column: "ShoeSellerId");

        // TaxPid leads this index, so a query that filters on SettlementStatus alone cannot seek
        // on it.
        migrationBuilder.CreateIndex(
            name: "IX_ShoeTaxPaper_SettlementStatus",
            table: AppDbContext.ShoeTaxPaperTable,
            columns: ["TaxPid", "SettlementStatus"]);

        migrationBuilder.CreateIndex(
            name: "IX_ShoeTaxPaper_ShoeTaxRateId",
            table: AppDbContext.ShoeTaxPaperTable,
            column: "ShoeTaxRateId");

        migrationBuilder.CreateIndex(
            name: "IX_ShoeTaxPaper_ShoeTaxTypeID",
            table: AppDbContext.ShoeTaxPaperTable,
            column: "ShoeTaxTypeID");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Tables are dropped children first: the link tables ProductAggregations,
        // ProductImportedProducts, ProductParts and ProductTransactions, then Invoices, Part and
        // Products, which they reference. The order is needed because every foreign key here is
        // Restrict, so a parent cannot be dropped while dependents still point at it.
        migrationBuilder.DropTable(
            name: "ProductAggregations");

        migrationBuilder.DropTable(
            name: "ProductImportedProducts");

        migrationBuilder.DropTable(
            name: "ProductParts");

        migrationBuilder.DropTable(
            name: "ProductTransactions");

        migrationBuilder.DropTable(
            name: AppDbContext.ShoeSellerTable);

        // The tax paper table references ShoeTaxRates and ShoeTaxTypes, so it has to go before
        // those two tables, which are dropped last.
        migrationBuilder.DropTable(
            name: AppDbContext.ShoeTaxPaperTable);

        migrationBuilder.DropTable(
            name: "Invoices");

        migrationBuilder.DropTable(
            name: AppDbContext.PartTable);

        migrationBuilder.DropTable(
            name: AppDbContext.ProductTable);

        migrationBuilder.DropTable(
            name: "ShoeTaxRates");

        migrationBuilder.DropTable(
            name: "ShoeTaxTypes");
    }

    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Each Configure method maps one record type by column names taken from
        /// Schema.ColumnTypeMap. The key property is always generated on add, and every type is
        /// mapped to one of two column types. Keep these mappings in step with the CreateTable
        /// calls above, or the model snapshot will differ from the database.
        /// </summary>
        internal void ConfigureDatedGuidRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // The key is the same property that is configured as ValueGeneratedOnAdd on the first
            // line. If the key is changed, that line has to change with it.
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnw());
        }

        internal void ConfigureIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // This is a plain, non-unique index, so duplicate values in this column are allowed.
            builder.HasIndex(Schema.ColumnTypeMap.adpm());
            builder.ToTable(Schema.ColumnTypeMap.adog());
        }

        internal void ConfigureFlaggedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnx());
        }

        internal void ConfigureDateOnlyRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adny());
        }

        internal void ConfigureMultiIndexedDateRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.HasIndex(Schema.ColumnTypeMap.acxy());
            builder.HasIndex(Schema.ColumnTypeMap.adqo());
            // This is one composite index over two columns in this order, not two separate
            // indexes. A lookup on the second column alone does not seek on it.
            builder.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());
            builder.ToTable(Schema.ColumnTypeMap.adoc());
        }

        internal void ConfigureGuidIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            // This is the only nullable DateOnly in these mappings, matching a date that may not
            // yet be set.
            builder.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            // This method declares four single-column indexes, one per lookup column. Each
            // relation that uses one of these columns as a foreign key can then use its index.
            builder.HasIndex(Schema.ColumnTypeMap.adqh());
            builder.HasIndex(Schema.ColumnTypeMap.acuo());
            builder.HasIndex(Schema.ColumnTypeMap.acva());
            builder.HasIndex(Schema.ColumnTypeMap.adql());
            builder.ToTable(Schema.ColumnTypeMap.adoi());
        }

        internal void ConfigureTextRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adnz());
        }

        internal void ConfigureDocumentRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            builder.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            builder.HasKey(Schema.ColumnTypeMap.acsb());
            builder.ToTable(Schema.ColumnTypeMap.adoa());
        }

        /// <summary>
        /// Each relation method declares a required, many-to-one link with no navigation property
        /// on either side. Restrict makes deleting a principal fail while any dependent row still
        /// references it, instead of cascading or setting the key to null.
        /// </summary>
        internal void ConfigureRelationOne(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationTwo(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationThree(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// This is identical to ConfigureRelationThree and ConfigureRelationFive. Each is applied
        /// to a different dependent record type that shares the same principal and foreign key
        /// column name.
        /// </summary>
        internal void ConfigureRelationFour(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationFive(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationSix(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationSeven(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        /// <summary>
        /// This sets up two required links from one record type. Both use Restrict, so neither
        /// principal can be deleted while this row exists.
        /// </summary>
        internal void ConfigureDoubleRelationOne(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureDoubleRelationTwo(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureDoubleRelationThree(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureDoubleRelationFour(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationEight(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureRelationNine(EntityTypeBuilder builder)
        {
            builder.HasOne(Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }

        internal void ConfigureDoubleRelationFive(EntityTypeBuilder builder)
        {
            // Both links are required. Note that the second foreign key column is configured as a
            // nullable Guid in ConfigureDatedGuidRecord but as a non-null Guid in
            // ConfigureGuidIndexedRecord, so IsRequired applies to the record type that this
            // method is given.
            builder.HasOne(Schema.ColumnTypeMap.adqu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            builder.HasOne(Schema.ColumnTypeMap.adsu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
        }
    }
}
