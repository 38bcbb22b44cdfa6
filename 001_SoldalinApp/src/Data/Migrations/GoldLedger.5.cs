using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20261114131851_GoldLedger")]
public partial class GoldLedger : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "DailyGoldPrices",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                PriceDate = table.Property<DateTime>(type: "TEXT", nullable: false),
                PriceMode = table.Property<int>(type: "INTEGER", nullable: false),
                PricePerGramFee = table.Property<long>(type: "INTEGER", nullable: false),
                PricePerMiscal = table.Property<long>(type: "INTEGER", nullable: false),
                SourceKind = table.Property<int>(type: "INTEGER", nullable: false),
                SourceRef = table.Property<string>(type: "TEXT", nullable: true),
                CreatedAt = table.Property<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Property<bool>(type: "INTEGER", nullable: false),
                ModifiedAt = table.Property<DateTime>(type: "TEXT", nullable: false),
                OrgId = table.Property<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // Each table created here is keyed on its Guid Id, except Split and
                // gold_valuation_lines, which use composite keys.
                table.PrimaryKey("PK_DailyGoldPrices", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "GOLD_PURCHASE",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                IdempotencyKey = table.Property<string>(type: "TEXT", nullable: false),
                SellerFingerprint = table.Property<string>(type: "TEXT", nullable: false),
                CreatedAt = table.Property<DateTime>(type: "TEXT", nullable: false),
                PurchaseDate = table.Property<DateOnly>(type: "TEXT", nullable: true),
                Status = table.Property<string>(type: "TEXT", nullable: false),
                TariNumber = table.Property<string>(type: "TEXT", nullable: false),
                Fingerprint = table.Property<string>(type: "TEXT", nullable: false),
                PricePerGramFee = table.Property<long>(type: "INTEGER", nullable: false),
                BalanceDocumentId = table.Property<Guid>(type: "TEXT", nullable: true),
                IsDeleted = table.Property<bool>(type: "INTEGER", nullable: false),
                DealerId = table.Property<Guid>(type: "TEXT", nullable: true),
                OrgId = table.Property<Guid>(type: "TEXT", nullable: false),
                ProofDocumentId = table.Property<Guid>(type: "TEXT", nullable: true),
                ProofUrl = table.Property<string>(type: "TEXT", nullable: true),
                ReceivedWeightMg = table.Property<long>(type: "INTEGER", nullable: false),
                RefundReason = table.Property<string>(type: "TEXT", nullable: true),
                RejectReason = table.Property<string>(type: "TEXT", nullable: false),
                SaleNumber = table.Property<string>(type: "TEXT", nullable: false),
                SettledAt = table.Property<DateOnly>(type: "TEXT", nullable: true),
                SourceKind = table.Property<string>(type: "TEXT", nullable: false),
                SourcePath = table.Property<string>(type: "TEXT", nullable: false),
                SubmittedAt = table.Property<DateOnly>(type: "TEXT", nullable: false),
                WeightMismatch = table.Property<bool>(type: "INTEGER", nullable: false),
                EscheatedAt = table.Property<DateOnly>(type: "TEXT", nullable: true),
                EscheatJournalId = table.Property<Guid>(type: "TEXT", nullable: true),
                SefidehAccountId = table.Property<Guid>(type: "TEXT", nullable: true),
                DueDate = table.Property<DateOnly>(type: "TEXT", nullable: true),
                ModifiedAt = table.Property<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_GOLD_PURCHASE", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "gold_transfers",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                CreatedAt = table.Property<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Property<bool>(type: "INTEGER", nullable: false),
                ModifiedAt = table.Property<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_gold_transfers", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "gold_valuations",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                AsOf = table.Property<DateOnly>(type: "TEXT", nullable: false),
                PortfolioAccountId = table.Property<Guid>(type: "TEXT", nullable: false),
                ReportingAccountId = table.Property<Guid>(type: "TEXT", nullable: true),
                CreatedAt = table.Property<DateTime>(type: "TEXT", nullable: false),
                IsDeleted = table.Property<bool>(type: "INTEGER", nullable: false),
                ModifiedAt = table.Property<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_gold_valuations", x => x.Id);
                // With Restrict, a ledger account cannot be deleted while a valuation references
                // it. Rows here carry IsDeleted, so retiring a valuation is a flag change rather
                // than a row delete.
                table.ForeignKey(
                    name: "FK_gold_valuations_LedgerAccounts_PortfolioAccountId",
                    column: x => x.PortfolioAccountId,
                    principalTable: "LedgerAccounts",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
                // ReportingAccountId is nullable, so a valuation may have no reporting account.
                // Only non-null values must match a ledger account.
                table.ForeignKey(
                    name: "FK_gold_valuations_LedgerAccounts_ReportingAccountId",
                    column: x => x.ReportingAccountId,
                    principalTable: "LedgerAccounts",
                    principalColumn: "Id");
            });

        migrationBuilder.CreateTable(
            name: "Split",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                GoldTransferId = table.Property<Guid>(type: "TEXT", nullable: false),
                BuyerAccountId = table.Property<Guid>(type: "TEXT", nullable: false),
                FeeMg = table.Property<long>(type: "INTEGER", nullable: false),
                VatMg = table.Property<long>(type: "INTEGER", nullable: false),
                BuyerCostRial = table.Property<long>(type: "INTEGER", nullable: false),
                JournalEntryId = table.Property<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                // The key is the pair (GoldTransferId, BuyerAccountId), so a transfer holds at
                // most one split per buyer account, and a second split for the same buyer fails on
                // insert. The Id column is not part of the key.
                table.PrimaryKey("PK_Split", x => new { x.GoldTransferId, x.BuyerAccountId });
            });

        migrationBuilder.CreateTable(
            name: "gold_transfer_parties",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                GoldTransferId = table.Property<Guid>(type: "TEXT", nullable: false),
                BuyerMg = table.Property<long>(type: "INTEGER", nullable: false),
                SellerMg = table.Property<long>(type: "INTEGER", nullable: false),
                BuyerGoldAccountId = table.Property<Guid>(type: "TEXT", nullable: false),
                SellerGoldAccountId = table.Property<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_gold_transfer_parties", x => x.Id);
                // The buyer and seller accounts and the parent transfer are all Restrict. A ledger
                // account or transfer that still has party rows cannot be deleted.
                table.ForeignKey(
                    name: "FK_gold_transfer_parties_LedgerAccounts_BuyerGoldAccountId",
                    column: x => x.BuyerGoldAccountId,
                    principalTable: "LedgerAccounts",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
                table.ForeignKey(
                    name: "FK_gold_transfer_parties_LedgerAccounts_SellerGoldAccountId",
                    column: x => x.SellerGoldAccountId,
                    principalTable: "LedgerAccounts",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
                table.ForeignKey(
                    name: "FK_gold_transfer_parties_gold_transfers_GoldTransferId",
                    column: x => x.GoldTransferId,
                    principalTable: "gold_transfers",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        migrationBuilder.CreateTable(
            name: "gold_valuation_lines",
            columns: table => new
            {
                Id = table.Property<Guid>(type: "TEXT", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                AccountId = table.Property<Guid>(type: "TEXT", nullable: false),
                GoldValuationId = table.Property<Guid>(type: "TEXT", nullable: false),
                GrossValueRial = table.Property<long>(type: "INTEGER", nullable: false),
                ImpliedFeeRateBp = table.Property<long>(type: "INTEGER", nullable: false),
                NetValueRial = table.Property<long>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // Each account appears once per valuation. The unique index on the reversed pair
                // further down holds the same rule, ordered so lookups can start from the account.
                table.PrimaryKey("PK_gold_valuation_lines", x => new { x.GoldValuationId, x.AccountId });
                table.ForeignKey(
                    name: "FK_gold_valuation_lines_gold_valuations_GoldValuationId",
                    column: x => x.GoldValuationId,
                    principalTable: "gold_valuations",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // This allows one price per org, date and mode. PriceDate is a DateTime stored as text, so
        // two values on the same day with different times count as distinct rows.
        migrationBuilder.CreateIndex(
            name: "IX_DailyGoldPrices_OrgId_PriceDate_PriceMode",
            table: "DailyGoldPrices",
            columns: new[] { "OrgId", "PriceDate", "PriceMode" },
            unique: true);

        // This makes a retried submission with the same IdempotencyKey fail on insert instead of
        // recording the purchase twice.
        migrationBuilder.CreateIndex(
            name: "IX_GOLD_PURCHASE_IdempotencyKey",
            table: "GOLD_PURCHASE",
            column: "IdempotencyKey",
            unique: true);

        migrationBuilder.CreateIndex(
            name: "IX_GOLD_PURCHASE_ProofDocumentId",
            table: "GOLD_PURCHASE",
            column: "ProofDocumentId");

        // Within a sale number, each Fingerprint may appear only once. The same fingerprint under
        // another sale number is allowed.
        migrationBuilder.CreateIndex(
            name: "IX_GOLD_PURCHASE_SaleNumber_Fingerprint",
            table: "GOLD_PURCHASE",
            columns: new[] { "SaleNumber", "Fingerprint" },
            unique: true);

        // Status comes first, so queries that filter by status and then range or sort by DueDate
        // can use this index. Rows with a null DueDate still appear under their status.
        migrationBuilder.CreateIndex(
            name: "IX_GOLD_PURCHASE_Status_DueDate",
            table: "GOLD_PURCHASE",
            columns: new[] { "Status", "DueDate" });

        // This unique index allows at most one party row per transfer, so a transfer cannot be
        // split across several buyer/seller pairs in this table.
        migrationBuilder.CreateIndex(
            name: "IX_gold_transfer_parties_GoldTransferId",
            table: "gold_transfer_parties",
            column: "GoldTransferId",
            unique: true);

        // This covers the same columns as the primary key in the opposite order, so queries that
        // filter by AccountId alone can use an index.
        migrationBuilder.CreateIndex(
            name: "IX_gold_valuation_lines_AccountId_GoldValuationId",
            table: "gold_valuation_lines",
            columns: new[] { "AccountId", "GoldValuationId" },
            unique: true);

        migrationBuilder.CreateIndex(
            name: "IX_gold_valuations_AsOf",
            table: "gold_valuations",
            column: "AsOf");

        // One valuation per portfolio account per AsOf day; a second run for the same day must
        // update the row, because an insert fails. The plain AsOf index below serves date-only
        // queries across portfolios.
        migrationBuilder.CreateIndex(
            name: "IX_gold_valuations_PortfolioAccountId_AsOf",
            table: "gold_valuations",
            columns: new[] { "PortfolioAccountId", "AsOf" },
            unique: true);

        migrationBuilder.CreateIndex(
            name: "IX_gold_valuations_ReportingAccountId",
            table: "gold_valuations",
            column: "ReportingAccountId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            name: "DailyGoldPrices");

        migrationBuilder.DropTable(
            name: "GOLD_PURCHASE");

        migrationBuilder.DropTable(
            name: "Split");

        // Child tables are dropped before their parents (parties before gold_transfers, lines
        // before gold_valuations). Because their foreign keys use Restrict, dropping a parent
        // first would leave the children pointing at a missing table.
        migrationBuilder.DropTable(
            name: "gold_transfer_parties");

        migrationBuilder.DropTable(
            name: "gold_valuation_lines");

        migrationBuilder.DropTable(
            name: "gold_transfers");

        migrationBuilder.DropTable(
            name: "gold_valuations");
    }

    [Serializable]
    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// This sets a single-column key and two two-column indexes, which share one column.
        /// </summary>
        internal void ConfigureDoubleIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjc()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adtt()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());
            entity.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());
            entity.ToTable(Schema.ColumnTypeMap.adnk());
        }

        /// <summary>
        /// This maps the widest entity, with many required text columns, nullable Guid references
        /// and DateOnly dates, keyed on a single generated Id.
        /// </summary>
        internal void ConfigureLargeEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agje()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.adtq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.agji()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.agjj()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.adts()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agjk()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agjm()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.agjn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnm());
        }

        /// <summary>
        /// A single generated key and no indexes.
        /// </summary>
        internal void ConfigureSimpleEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnl());
        }

        /// <summary>
        /// A single generated key plus one single-column index on a required text property.
        /// </summary>
        internal void ConfigureSingleIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.actw());
            entity.ToTable(Schema.ColumnTypeMap.adnn());
        }

        /// <summary>
        /// The single index is on the DateOnly property, which serves date-based lookups.
        /// </summary>
        internal void ConfigureDateOnlyIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.acxy());
            entity.ToTable(Schema.ColumnTypeMap.adtf());
        }

        /// <summary>
        /// This type has no generated Id. Its key is a pair of Guids, so callers must set both
        /// before saving.
        /// </summary>
        internal void ConfigureCompositeKeyTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());
            entity.ToTable(Schema.ColumnTypeMap.adno());
        }

        /// <summary>
        /// A single generated key, one nullable Guid reference and no indexes.
        /// </summary>
        internal void ConfigureMediumEntityTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.agjq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnq());
        }

        /// <summary>
        /// A single generated key and no indexes.
        /// </summary>
        internal void ConfigureReferenceTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agjs()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agjt()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnp());
        }

        /// <summary>
        /// Three indexes are declared here; the composite one leads with one Guid, then a second
        /// Guid, then the date, so it serves queries that fix both Guids and range over dates.
        /// </summary>
        internal void ConfigureMultiIndexTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.adpz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid?>(Schema.ColumnTypeMap.agju()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.HasIndex(Schema.ColumnTypeMap.adpz());
            entity.HasIndex(Schema.ColumnTypeMap.adqb());
            entity.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb(), Schema.ColumnTypeMap.acxy());
            entity.ToTable(Schema.ColumnTypeMap.adoh());
        }

        /// <summary>
        /// A single generated key and no indexes.
        /// </summary>
        internal void ConfigureSummaryTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjv()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjw()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adns());
        }

        /// <summary>
        /// A single generated key and no indexes.
        /// </summary>
        internal void ConfigureEventTable(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            entity.Property<Guid>(Schema.ColumnTypeMap.agjx()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            entity.HasKey(Schema.ColumnTypeMap.acsb());
            entity.ToTable(Schema.ColumnTypeMap.adnr());
        }
    }
}
