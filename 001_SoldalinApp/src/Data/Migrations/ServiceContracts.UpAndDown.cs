/*
 * Creates thirteen tables for contractors, contract price indexes and shifts, commodity codes and
 * their maps, invoice credit ledgers, messaging subscribers, scheduled messages and service
 * contracts with their catalog items, renewals and invoices, then adds three non-unique
 * single-column indexes; Down drops the same thirteen tables. Each table carries a non-null
 * SyncVersion long and SyncModifiedAt DateTime, and every table except MessagingSubscribers is
 * keyed by a Guid Id and has a CreatedAt column. No foreign keys are declared, so the tables can
 * be created and dropped in any order. The nested EntityConfigurations class holds
 * EntityTypeBuilder routines that declare properties, store types, a key and one table name each
 * through ColumnTypeMap.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class ServiceContracts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column here is NOT NULL except LegalEntityId, so an insert must supply a value
            // for each string column while LegalEntityId may be left unset. Guid and DateTime
            // values are declared with store type TEXT, and bool and int columns with INTEGER.
            migrationBuilder.CreateTable(
                name: "Contractors",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    LegalEntityId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    PersonType = table.Column<int>(type: "INTEGER", nullable: false),
                    IsLegalEntity = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsStateEntity = table.Column<bool>(type: "INTEGER", nullable: false),
                    RegistrationName = table.Column<string>(type: "TEXT", nullable: false),
                    NationalID = table.Column<string>(type: "TEXT", nullable: false),
                    EconomicCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsForeign = table.Column<bool>(type: "INTEGER", nullable: false),
                    TINB = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // PK_Contractors is the only constraint on the table: Id must be unique, but
                    // nothing ties LegalEntityId to another table, so the database itself does not
                    // reject a LegalEntityId that matches no row.
                    table.PrimaryKey("PK_Contractors", x => x.Id);
                });

            // Money-like columns such as ItemWage, ItemDiscount, ItemVAT and the totals are long
            // integers, while Ratio and ItemQuantity are REAL doubles. A quantity such as 0.1 is
            // therefore held as a binary approximation, whereas a long amount such as 1250000
            // round-trips exactly. ReturnedInvoiceItemInvoiceItemId, ItemCommonProductId and
            // ItemInventoryLocationId are the only nullable columns, so a row without a value in
            // any of the three is still valid.
            migrationBuilder.CreateTable(
                name: "ContractPriceIndexItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ContractPriceIndexId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ReturnedInvoiceItemInvoiceItemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Ratio = table.Column<double>(type: "REAL", nullable: false),
                    IsReturnedItem = table.Column<bool>(type: "INTEGER", nullable: false),
                    ItemQuantity = table.Column<double>(type: "REAL", nullable: false),
                    ItemWage = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemTotalWithVAT = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemDiscount = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemVAT = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemTotalAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemVATRate = table.Column<int>(type: "INTEGER", nullable: false),
                    ItemDiscountPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemTotalAmountWithVAT = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemCommonProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ItemDescription = table.Column<string>(type: "TEXT", nullable: false),
                    ItemMarkAsUncreating = table.Column<bool>(type: "INTEGER", nullable: false),
                    ItemTaxClassificationCode = table.Column<string>(type: "TEXT", nullable: false),
                    ItemInventoryLocationId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ItemIsOtherTax = table.Column<bool>(type: "INTEGER", nullable: false),
                    ItemIsSubjectToVAT = table.Column<bool>(type: "INTEGER", nullable: false),
                    ItemIsTaxExempt = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActon = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is constrained. This migration gives ContractPriceIndexId and
                    // InvoiceItemId neither an index nor a foreign key, so the database does not
                    // reject a value that matches no row.
                    table.PrimaryKey("PK_ContractPriceIndexItems", x => x.Id);
                });

            // Year and Month are separate int columns alongside the PeriodStart and PeriodEnd
            // DateOnly pair. Nothing in the schema keeps them consistent with each other or stops
            // PeriodEnd from preceding PeriodStart. The four ratio columns are REAL and all NOT
            // NULL, so each row must carry all four ratios.
            migrationBuilder.CreateTable(
                name: "ContractPriceIndexes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    Month = table.Column<int>(type: "INTEGER", nullable: false),
                    PeriodStart = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PeriodEnd = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    IncreaseSellingInvoiceItemsRatio = table.Column<double>(type: "REAL", nullable: false),
                    IncreasePurchaseReturnItemsRatio = table.Column<double>(type: "REAL", nullable: false),
                    DecreasePurchaseInvoiceItemsRatio = table.Column<double>(type: "REAL", nullable: false),
                    DecreaseSellingReturnItemsRatio = table.Column<double>(type: "REAL", nullable: false),
                    ItemCount = table.Column<int>(type: "INTEGER", nullable: false),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    IssuedSuccessfully = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // With only the primary key declared, the database accepts two rows for the
                    // same Year and Month.
                    table.PrimaryKey("PK_ContractPriceIndexes", x => x.Id);
                });

            // Discount, VAT and TotalAmountWithVAT are long integers. TaxCorrectInvoiceId and
            // TaxCancelInvoiceId are the only nullable columns. Every string column, including
            // TaxTransferError and the tax identifiers, is NOT NULL and must be supplied on
            // insert.
            migrationBuilder.CreateTable(
                name: "ContractPriceShifts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TaxInvoiceID = table.Column<string>(type: "TEXT", nullable: false),
                    TaxInvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    InvoiceType = table.Column<int>(type: "INTEGER", nullable: false),
                    IsIncrease = table.Column<bool>(type: "INTEGER", nullable: false),
                    TaxDocumentType = table.Column<int>(type: "INTEGER", nullable: false),
                    Discount = table.Column<long>(type: "INTEGER", nullable: false),
                    VAT = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithVAT = table.Column<long>(type: "INTEGER", nullable: false),
                    ContractorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    TaxInvoiceType = table.Column<int>(type: "INTEGER", nullable: false),
                    TaxCorrectInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TaxCancelInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IssuedSuccessfully = table.Column<bool>(type: "INTEGER", nullable: false),
                    VATBillID = table.Column<string>(type: "TEXT", nullable: false),
                    NationalTaxID = table.Column<string>(type: "TEXT", nullable: false),
                    TaxID = table.Column<string>(type: "TEXT", nullable: false),
                    TaxTransferError = table.Column<string>(type: "TEXT", nullable: false),
                    TaxReferenceID = table.Column<string>(type: "TEXT", nullable: false),
                    DescriptionOfIncreaseOrDecrease = table.Column<string>(type: "TEXT", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ContractorId is NOT NULL but is not declared as a foreign key to
                    // Contractors. The primary key on Id is therefore the only integrity rule the
                    // database enforces for this table.
                    table.PrimaryKey("PK_ContractPriceShifts", x => x.Id);
                });

            // Stores an InternalCode with a Title and Description for each Guid Id. InternalCode
            // gets no unique index here, so the database accepts repeated codes.
            migrationBuilder.CreateTable(
                name: "InternalCommoditieCodes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InternalCode = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InternalCommoditieCodes", x => x.Id);
                });

            // Each row pairs an InternalCode with a MappedCode and records
            // InternalCommoditieCodeId. That column is indexed by
            // IX_InternalCommoditieCodeMaps_InternalCommoditieCodeId at the end of Up, but no
            // foreign key constraint is created. The database therefore does not cascade deletes
            // from InternalCommoditieCodes to these rows.
            migrationBuilder.CreateTable(
                name: "InternalCommoditieCodeMaps",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InternalCode = table.Column<string>(type: "TEXT", nullable: false),
                    MappedCode = table.Column<string>(type: "TEXT", nullable: false),
                    InternalCommoditieCodeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InternalCommoditieCodeMaps", x => x.Id);
                });

            // InvoiceId and InvoiceCreditId are both NOT NULL Guid columns and InvoiceCreditType
            // is a required int, so every ledger row names both Guids and a type. Nothing stops
            // the same pair from being recorded twice, since only Id is unique.
            migrationBuilder.CreateTable(
                name: "InvoiceCreditLedgers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceCreditId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceCreditType = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceCreditLedgers", x => x.Id);
                });

            // Unlike every other table in Up, this one has no Guid Id or CreatedAt column and uses
            // the string Number as its key.
            migrationBuilder.CreateTable(
                name: "MessagingSubscribers",
                columns: table => new
                {
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    ContactName = table.Column<string>(type: "TEXT", nullable: false),
                    GroupName = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Keying on Number means that inserting a second subscriber with the same
                    // Number fails with a primary key violation instead of creating a duplicate.
                    // GroupName is a plain column with no index in this migration.
                    table.PrimaryKey("PK_MessagingSubscribers", x => x.Number);
                });

            // CronExpressionString and ToGroupName are required text. LastSentAt and CreatedBy are
            // the only nullable columns, so a row can be stored with no value for either.
            // IsDeleted is an ordinary INTEGER column with no default, so it must be written on
            // every insert like the other required columns.
            migrationBuilder.CreateTable(
                name: "ScheduledMessages",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Message = table.Column<string>(type: "TEXT", nullable: false),
                    CronExpressionString = table.Column<string>(type: "TEXT", nullable: false),
                    ToGroupName = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastSentAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Apart from this key, the only index on the table is the CreatedBy index
                    // created at the end of Up.
                    table.PrimaryKey("PK_ScheduledMessages", x => x.Id);
                });

            // DefaultQuantity and Percentage are decimals with store type TEXT, while Amount is a
            // long. The decimals keep exact digits, but where TEXT columns have text affinity, as
            // in SQLite, they compare as text in SQL: 10.5 sorts before 9.5 because '1' precedes
            // '9'. LastExecutionDate, Percentage, CommonProductId and AccountingCoaID are
            // nullable. NextExecutionDate is not, so every row must carry a next date even while
            // LastExecutionDate is null.
            migrationBuilder.CreateTable(
                name: "ServiceCatalogItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    Category = table.Column<int>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    TaxClassificationCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsOtherTax = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSubjectToVAT = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsTaxExempt = table.Column<bool>(type: "INTEGER", nullable: false),
                    Schedule = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastExecutionDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    NextExecutionDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    DefaultQuantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    Percentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    PricingMethod = table.Column<int>(type: "INTEGER", nullable: false),
                    ServicePackageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CommonProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    AccountingCoaID = table.Column<Guid>(type: "TEXT", nullable: true),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique. ServicePackageId is a required Guid with no index or
                    // foreign key in this migration.
                    table.PrimaryKey("PK_ServiceCatalogItems", x => x.Id);
                });

            // All six DateOnly columns are nullable, so a contract row can be stored before its
            // start, end, anchor or invoice dates are set. The running totals TotalInvoicedCount,
            // TotalAmountInvoiced and TotalQuantityInvoiced are NOT NULL with no database default,
            // so every insert must include them. TotalQuantityInvoiced is a decimal stored as TEXT
            // while TotalAmountInvoiced is a long, the same quantity/money split used in
            // ServiceCatalogItems.
            migrationBuilder.CreateTable(
                name: "ServiceContracts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Category = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    StartDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    EndDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    BillingAnchorDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    LastInvoicedThrough = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    LastInvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    NextInvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    TotalInvoicedCount = table.Column<int>(type: "INTEGER", nullable: false),
                    TotalAmountInvoiced = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalQuantityInvoiced = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsAutoInvoicingEnabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    RequiresDateBasedInvoicing = table.Column<bool>(type: "INTEGER", nullable: false),
                    RequiresUsageBasedInvoicing = table.Column<bool>(type: "INTEGER", nullable: false),
                    TerminationReason = table.Column<string>(type: "TEXT", nullable: true),
                    CommonProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ServicePackageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LastInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Status and Category are plain ints. The schema places no range check on
                    // them, so any integer written is accepted.
                    table.PrimaryKey("PK_ServiceContracts", x => x.Id);
                });

            // OriginalContractId and ContractId are both required Guids, so each row must carry
            // both, though neither is a foreign key. ToBeBilled is a long, and LastBillId is the
            // only nullable column.
            migrationBuilder.CreateTable(
                name: "ServiceContractRenewals",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OriginalContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RenewalReminderCount = table.Column<int>(type: "INTEGER", nullable: false),
                    IsBillable = table.Column<bool>(type: "INTEGER", nullable: false),
                    ToBeBilled = table.Column<long>(type: "INTEGER", nullable: false),
                    ServicePackageId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LastBillId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Neither ContractId nor OriginalContractId is unique, so several rows may
                    // hold the same value in either column.
                    table.PrimaryKey("PK_ServiceContractRenewals", x => x.Id);
                });

            // ServiceID is required, while InvoiceID and SyncBatchId are nullable, so a row can be
            // stored before either of those two values is set. ServiceID is the only column in
            // this table that gets an index in this migration.
            migrationBuilder.CreateTable(
                name: "ServiceInvoices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    InvoiceDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    SyncBatchId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsLastCreated = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDisabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    ContractBillingCount = table.Column<int>(type: "INTEGER", nullable: false),
                    ServiceID = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceID = table.Column<Guid>(type: "TEXT", nullable: true),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    SyncModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceInvoices", x => x.Id);
                });

            // The indexes come after all the CreateTable calls because CreateIndex needs its table
            // to exist. All three are non-unique, so duplicate values in the indexed column are
            // still allowed.
            migrationBuilder.CreateIndex(
                name: "IX_InternalCommoditieCodeMaps_InternalCommoditieCodeId",
                table: "InternalCommoditieCodeMaps",
                column: "InternalCommoditieCodeId");

            // CreatedBy is nullable. Indexing it does not make the column required, and rows with
            // no creator are still accepted.
            migrationBuilder.CreateIndex(
                name: "IX_ScheduledMessages_CreatedBy",
                table: "ScheduledMessages",
                column: "CreatedBy");

            // Speeds reads of ServiceInvoices by ServiceID, which is the one required Guid besides
            // Id in that table.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceInvoices_ServiceID",
                table: "ServiceInvoices",
                column: "ServiceID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up by dropping every table it created. The three indexes are removed
            // along with their tables, so no separate DropIndex calls are needed. All rows in
            // these tables are lost when this runs.
            migrationBuilder.DropTable(
                name: "Contractors");

            migrationBuilder.DropTable(
                name: "ContractPriceIndexItems");

            migrationBuilder.DropTable(
                name: "ContractPriceIndexes");

            migrationBuilder.DropTable(
                name: "ContractPriceShifts");

            migrationBuilder.DropTable(
                name: "InternalCommoditieCodes");

            // InternalCommoditieCodeMaps is dropped after InternalCommoditieCodes. This order
            // raises no constraint error because Up declared no foreign key between them.
            migrationBuilder.DropTable(
                name: "InternalCommoditieCodeMaps");

            migrationBuilder.DropTable(
                name: "InvoiceCreditLedgers");

            migrationBuilder.DropTable(
                name: "MessagingSubscribers");

            migrationBuilder.DropTable(
                name: "ScheduledMessages");

            migrationBuilder.DropTable(
                name: "ServiceCatalogItems");

            migrationBuilder.DropTable(
                name: "ServiceContracts");

            migrationBuilder.DropTable(
                name: "ServiceContractRenewals");

            // ServiceInvoices is dropped last, and IX_ServiceInvoices_ServiceID is removed with
            // it.
            migrationBuilder.DropTable(
                name: "ServiceInvoices");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Declares fourteen properties and the key on one entity type, then maps it to the
            /// table named by ColumnTypeMap.adms(). Each property gets its store type from one of
            /// two ColumnTypeMap calls. adsz is used for Guid, Guid?, DateTime and string, and adtj
            /// for int, bool and long. The same split holds in every method of
            /// EntityConfigurations.
            /// </summary>
            internal void ConfigureTableWithRequiredTextAndLongs(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF Core assign the Guid when an entity is added without
                // a key set. The same name becomes the primary key through HasKey below.
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                // This is the only nullable property in this method. EF Core treats Guid? as
                // optional, so no IsRequired call is made.
                builder.Property<Guid?>(ColumnTypeMap.acpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                // EF Core treats a string property as optional unless nullability annotations say
                // otherwise, so IsRequired is what makes each string in this method NOT NULL.
                builder.Property<string>(ColumnTypeMap.actu()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acua()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.acuh()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.actw()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acty()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acuf()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.acuj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.acrm()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // HasKey names the property configured first with ValueGeneratedOnAdd, so the
                // generated Guid becomes the primary key.
                builder.HasKey(ColumnTypeMap.acsb());
                // ToTable sets the table name. Each method in EntityConfigurations passes a
                // different ColumnTypeMap call here.
                builder.ToTable(ColumnTypeMap.adms());
            }

            /// <summary>
            /// Configures an eight-property entity keyed by the generated Guid and mapped to the
            /// table from ColumnTypeMap.admt(). Its one date is a non-nullable DateOnly, and its
            /// only string is required.
            /// </summary>
            internal void ConfigureTableWithDateOnly(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                // This is declared non-nullable here, while ConfigureTableWithNullableDates
                // declares the same ColumnTypeMap.acxy() name as DateOnly?. Nullability is fixed
                // per entity by the type argument each method passes.
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.acxz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acxw()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admt());
            }

            /// <summary>
            /// Ten properties mapped to ColumnTypeMap.admu(). Besides the generated key there are
            /// two further required Guids (aggg and adqo) and one nullable Guid (adql), together
            /// with two longs, two DateTimes, one DateOnly and one bool.
            /// </summary>
            internal void ConfigureTableWithGuidReferences(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.aggg()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adqo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // Fluent configuration is collected into the model rather than applied in
                // sequence, so placing this call after agfo does not change what it configures.
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admu());
            }

            /// <summary>
            /// Configures nine properties mapped to ColumnTypeMap.admv(). They are the generated
            /// Guid key, two bools (acox and admk), two ints, one required string, and the DateTime
            /// acyt together with agfn and agfo.
            /// </summary>
            internal void ConfigureTableWithFlagsAndCounts(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.acox()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.adus()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acyf()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admv());
            }

            /// <summary>
            /// This is the only method here without a Guid key, ValueGeneratedOnAdd, acyt, admk,
            /// agfn or agfo. It declares just a string and a long and makes the string the key, so
            /// no key value is generated and each one must be supplied.
            /// </summary>
            internal void ConfigureTableWithTextKey(EntityTypeBuilder builder)
            {
                // Unlike the other strings in this class, this one has no IsRequired call. EF Core
                // always treats primary key properties as required, so the HasKey below makes it
                // non-nullable anyway.
                builder.Property<string>(ColumnTypeMap.actw()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aggh()).HasColumnType(ColumnTypeMap.adtj());
                builder.HasKey(ColumnTypeMap.actw());
                builder.ToTable(ColumnTypeMap.admw());
            }

            /// <summary>
            /// Eighteen properties mapped to ColumnTypeMap.admx(): six required strings, six longs,
            /// two bools, two DateTimes, one nullable DateOnly and the generated Guid key.
            /// </summary>
            internal void ConfigureTableWithWideRecord(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acvs()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acvv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acnh()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                // This is the single optional value in this method. DateOnly? maps to a nullable
                // column, while every other non-string property here is a non-nullable value type.
                builder.Property<DateOnly?>(ColumnTypeMap.acwf()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acwd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.acvz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.acwb()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acvq()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.acox()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.acvx()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acnz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acvt()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admx());
            }

            /// <summary>
            /// Ten properties mapped to ColumnTypeMap.admy(). They include two non-nullable
            /// DateOnly values (acvh and acvf), one nullable DateOnly (aggj), two bools and one
            /// required string, with the key generated and set as in the other methods.
            /// </summary>
            internal void ConfigureTableWithDateOnlyValues(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acvh()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.aggi()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateOnly?>(ColumnTypeMap.aggj()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acvf()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acuq()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admy());
            }

            /// <summary>
            /// Sixteen properties mapped to ColumnTypeMap.admz(): five longs, two ints, three
            /// required strings, two bools, one DateOnly, two DateTimes and the generated key. The
            /// int acxk is declared after agfo, which has no effect on the resulting model.
            /// </summary>
            internal void ConfigureTableWithIntegerCounters(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acxo()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateOnly>(ColumnTypeMap.acxb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acnh()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acxd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.acxq()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acwz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acxg()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acnk()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acxm()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.acxe()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acxk()).HasColumnType(ColumnTypeMap.adtj());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.admz());
            }

            /// <summary>
            /// Fifteen properties mapped to ColumnTypeMap.adul(). They are the generated Guid key,
            /// one further required Guid (acva), two nullable Guids (adqr and adql), five longs,
            /// two DateTimes, one int, one DateOnly, one bool and one required string.
            /// </summary>
            internal void ConfigureTableWithGuidAndLongMetrics(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agkj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agkk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agmr()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid?>(ColumnTypeMap.adqr()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adul());
            }

            /// <summary>
            /// This is the largest configuration, with twenty-two properties mapped to
            /// ColumnTypeMap.adtn(). It also has the most optional values: two DateOnly?, three
            /// Guid? and one DateTime?, next to required Guids, strings, ints and longs.
            /// </summary>
            internal void ConfigureTableWithNullableDates(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acnv()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                // The same name is a non-nullable DateOnly in three other methods. Here it is
                // optional, so this entity's column accepts NULL.
                builder.Property<DateOnly?>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly?>(ColumnTypeMap.agkt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.agkn()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid?>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agku()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acno()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                // This is the only DateTime? in EntityConfigurations. All other DateTime
                // properties, including acyt and agfo, are non-nullable.
                builder.Property<DateTime?>(ColumnTypeMap.agkv()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.acva()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.agkw()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid?>(ColumnTypeMap.agkx()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adtn());
            }

            /// <summary>
            /// Ten properties mapped to ColumnTypeMap.adoo(). This is the only method here that
            /// declares indexes: one on the DateOnly adow and one on the Guid adoy.
            /// </summary>
            internal void ConfigureTableWithIndexedOwners(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfw()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.adow()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.adoy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.aggk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.aggl()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                // HasIndex without IsUnique creates a non-unique index, so many rows may share one
                // adow value. The index only speeds lookups and ordering by that column.
                builder.HasIndex(ColumnTypeMap.adow());
                // This is a second, separate single-column index rather than one composite index
                // with adow, so each column can be searched on its own.
                builder.HasIndex(ColumnTypeMap.adoy());
                builder.ToTable(ColumnTypeMap.adoo());
            }
        }
    }
}
