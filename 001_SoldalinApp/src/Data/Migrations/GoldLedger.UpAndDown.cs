/*
 * Creates the gold inventory schema when the migration is applied, and drops it again when the
 * migration is rolled back. Up first creates 13 tables, then adds the indexes. Each table is
 * created after any table its foreign keys point to, so gold_products and gold_stock_documents
 * exist before the rows that reference them. Down drops the same 13 tables, dropping each
 * referencing table before the table it references. The nested TableConfigurations class maps
 * further entities by property name, with every name and column type taken from StringTable calls.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class GoldLedger : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Product master table, with a Guid key stored as TEXT. Only gold_stock_balances has a
        // foreign key to it. gold_stock_document_lines has a ProductId column but no declared
        // foreign key to this table. DefaultUnitId is likewise not declared as a foreign key to
        // gold_units, so the database does not check that the unit exists. DefaultDecimalPlaces is
        // a byte, so the model can only hold 0 to 255. Booleans are stored as INTEGER and
        // timestamps as TEXT, a pattern every table here follows.
        migrationBuilder.CreateTable(
            name: "gold_products",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                ProductCode = table.Column<string>(type: "TEXT", nullable: false),
                ProductName = table.Column<string>(type: "TEXT", nullable: false),
                DefaultUnitId = table.Column<Guid>(type: "TEXT", nullable: false),
                DefaultDecimalPlaces = table.Column<byte>(type: "INTEGER", nullable: false),
                Encoding = table.Column<string>(type: "TEXT", nullable: false),
                TaxCode = table.Column<string>(type: "TEXT", nullable: true),
                WoodTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                TaxExempt = table.Column<bool>(type: "INTEGER", nullable: false),
                IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                Notes = table.Column<string>(type: "TEXT", nullable: true),
                CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_products", x => x.Id));

        // Unit table with a Code, a NameFa and an EncodedCode, all required. No index is created
        // on Code, so the schema itself does not stop two units from sharing a code. UpdatedBy is
        // non-nullable, so every insert must supply it, even for a unit that has never been
        // edited.
        migrationBuilder.CreateTable(
            name: "gold_units",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                Code = table.Column<string>(type: "TEXT", nullable: false),
                NameFa = table.Column<string>(type: "TEXT", nullable: false),
                EncodedCode = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                UpdatedBy = table.Column<string>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_units", x => x.Id));

        // Period table keyed by Guid. The only rule on it is the unique four-column index created
        // further down. ClosedAtUtc, ClosedBy and BalanceDocumentId are nullable, so an open
        // period can leave them empty, while BalanceLinesHash is required even then.
        // BalanceDocumentId is a long. The document keys in this migration are Guids, so no
        // foreign key could join it to gold_stock_documents, and none is declared.
        migrationBuilder.CreateTable(
            name: "gold_periods",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                BusinessId = table.Column<Guid>(type: "TEXT", nullable: false),
                Kind = table.Column<int>(type: "INTEGER", nullable: false),
                StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                EndDateExclusive = table.Column<DateOnly>(type: "TEXT", nullable: false),
                IsClosed = table.Column<bool>(type: "INTEGER", nullable: false),
                OpenedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                ClosedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: true),
                ClosedBy = table.Column<string>(type: "TEXT", nullable: true),
                BalanceDocumentId = table.Column<long>(type: "INTEGER", nullable: true),
                BalanceLinesHash = table.Column<string>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_periods", x => x.Id));

        // One quantity row per product and date, enforced by the unique (ProductId, DocumentDate)
        // index below. Quantity is a whole number (long), so any fractional amount has to be
        // scaled before it is stored. For example, 1.5 in a unit of thousandths is stored as 1500.
        migrationBuilder.CreateTable(
            name: "gold_stock_balances",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                DocumentDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                CreatedBy = table.Column<string>(type: "TEXT", nullable: false),
            },
            constraints: table =>
            {
                // Each of these constraint lambdas declares the primary key first, and any foreign
                // key after it, inside one table-creation call.
                table.PrimaryKey("PK_gold_stock_balances", x => x.Id);
                // Restrict means a gold_products row cannot be deleted while any balance row still
                // points at it. The balances have to be removed first, or the delete fails.
                table.ForeignKey(
                    name: "FK_gold_stock_balances_gold_products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "gold_products",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // Header table for stock documents. Lines, purchase invoices and withdrawals all hang off
        // it through DocumentId. Kind and State are stored as integers. AmendsDocumentId is
        // nullable and has no foreign key, so the database does not check that the referenced
        // document exists. Number is only unique together with BusinessId, Year and Kind, through
        // the index created below.
        migrationBuilder.CreateTable(
            name: "gold_stock_documents",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                BusinessId = table.Column<Guid>(type: "TEXT", nullable: false),
                Year = table.Column<int>(type: "INTEGER", nullable: false),
                Kind = table.Column<int>(type: "INTEGER", nullable: false),
                State = table.Column<int>(type: "INTEGER", nullable: false),
                DocumentDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                Number = table.Column<int>(type: "INTEGER", nullable: false),
                DenseIndex = table.Column<bool>(type: "INTEGER", nullable: false),
                AmendsDocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                IsSystemGenerated = table.Column<bool>(type: "INTEGER", nullable: false),
                CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                CreatedBy = table.Column<string>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_stock_documents", x => x.Id));

        // Document lines carry their own ProductCode, ProductName, UnitCode, UnitEncodedCode, tax
        // and wood-type values in separate columns. None of these are tied to gold_products or
        // gold_units, so editing a product row leaves existing lines unchanged. WeightMilligrams
        // is a long, so 2.5 grams is stored as 2500. QuantityAtIssue is nullable, and Direction is
        // stored as text rather than as an integer.
        migrationBuilder.CreateTable(
            name: "gold_stock_document_lines",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                DocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                Direction = table.Column<string>(type: "TEXT", nullable: false),
                WeightMilligrams = table.Column<long>(type: "INTEGER", nullable: false),
                QuantityAtIssue = table.Column<long>(type: "INTEGER", nullable: true),
                ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                ProductCode = table.Column<string>(type: "TEXT", nullable: false),
                ProductName = table.Column<string>(type: "TEXT", nullable: false),
                UnitCode = table.Column<string>(type: "TEXT", nullable: false),
                UnitEncodedCode = table.Column<string>(type: "TEXT", nullable: false),
                IsTotVersion = table.Column<bool>(type: "INTEGER", nullable: false),
                TaxExempt = table.Column<bool>(type: "INTEGER", nullable: false),
                TaxCode = table.Column<string>(type: "TEXT", nullable: true),
                WoodTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                DocumentDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                LineOrder = table.Column<int>(type: "INTEGER", nullable: false),
                IsBalanceLine = table.Column<bool>(type: "INTEGER", nullable: false),
            },
            constraints: table =>
            {
                // The line table's key is its own Guid, not (DocumentId, LineOrder). The composite
                // index created later is not unique.
                table.PrimaryKey("PK_gold_stock_document_lines", x => x.Id);
                // Cascade deletes a document's lines together with the document. Deleting a
                // document still fails while a purchase invoice or a withdrawal references it,
                // because those two foreign keys use Restrict.
                table.ForeignKey(
                    name: "FK_gold_stock_document_lines_gold_stock_documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "gold_stock_documents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Holds TaxCode values with a creation time. No index is created on TaxCode, so duplicate
        // codes are possible.
        migrationBuilder.CreateTable(
            name: "gold_tax_classification_labels",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                TaxCode = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_tax_classification_labels", x => x.Id));

        // Same shape as the tax label table, keyed by Guid, with no uniqueness on WoodTypeCode.
        migrationBuilder.CreateTable(
            name: "gold_wood_type_labels",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                WoodTypeCode = table.Column<string>(type: "TEXT", nullable: false),
                CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_wood_type_labels", x => x.Id));

        // Import log table. It uses a PascalCase name, unlike the gold_ prefixed tables, and has
        // no foreign keys or indexes besides its primary key. Source is an integer, while
        // OutcomeStatus and IfetchStatus are text. PayloadJson, TaxId and UniqueSerial may be
        // null. No unique index is placed on SourceChecksum, so the schema accepts two rows with
        // the same checksum.
        migrationBuilder.CreateTable(
            name: "MoadianTaxImports",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                SourceChecksum = table.Column<string>(type: "TEXT", nullable: false),
                Source = table.Column<int>(type: "INTEGER", nullable: false),
                OutcomeStatus = table.Column<string>(type: "TEXT", nullable: false),
                PayloadJson = table.Column<string>(type: "TEXT", nullable: true),
                IfetchStatus = table.Column<string>(type: "TEXT", nullable: false),
                TaxId = table.Column<string>(type: "TEXT", nullable: true),
                UniqueSerial = table.Column<string>(type: "TEXT", nullable: true),
                CreatedBy = table.Column<string>(type: "TEXT", nullable: false),
                ImportedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_MoadianTaxImports", x => x.Id));

        // Inventory count rows point at a period and a document through plain Guid columns with no
        // foreign keys. Only the unique index on DocumentId constrains them, which limits each
        // document to at most one count row. The three Pinned flags and IsSuperseded are
        // independent booleans, and the schema does not restrict how they combine.
        migrationBuilder.CreateTable(
            name: "gold_inventory_counts",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                PeriodId = table.Column<Guid>(type: "TEXT", nullable: false),
                DocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                CountAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                IsBindingEnumeration = table.Column<bool>(type: "INTEGER", nullable: false),
                IsSuperseded = table.Column<bool>(type: "INTEGER", nullable: false),
                SalesPinned = table.Column<bool>(type: "INTEGER", nullable: false),
                WeightUpdatePinned = table.Column<bool>(type: "INTEGER", nullable: false),
                PurchasePinned = table.Column<bool>(type: "INTEGER", nullable: false),
                CreatedBy = table.Column<string>(type: "TEXT", nullable: false),
            },
            constraints: table => table.PrimaryKey("PK_gold_inventory_counts", x => x.Id));

        // Purchase invoice rows. Each one references exactly one stock document, and the unique
        // DocumentId index allows at most one invoice per document. PeriodId is nullable and
        // unchecked. TaxpayerTrackId and TaxpayerUniqueSerial are required, while AmendedTaxId is
        // optional.
        migrationBuilder.CreateTable(
            name: "gold_purchase_invoices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                DocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                PeriodId = table.Column<Guid>(type: "TEXT", nullable: true),
                DocumentDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                ReferenceNumber = table.Column<int>(type: "INTEGER", nullable: false),
                TaxpayerTrackId = table.Column<string>(type: "TEXT", nullable: false),
                TaxpayerUniqueSerial = table.Column<string>(type: "TEXT", nullable: false),
                AmendedTaxId = table.Column<string>(type: "TEXT", nullable: true),
            },
            constraints: table =>
            {
                // The key is declared before the Restrict foreign key. The DocumentId index comes
                // later in Up, after all the tables exist.
                table.PrimaryKey("PK_gold_purchase_invoices", x => x.Id);
                // Restrict stops a stock document from being deleted while this invoice row refers
                // to it.
                table.ForeignKey(
                    name: "FK_gold_purchase_invoices_gold_stock_documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "gold_stock_documents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // Withdrawal rows, one per stock document through the unique DocumentId index. CurrencyId
        // is a required Guid with no foreign key. TransferPriceMicroRials is a nullable long, so
        // an amount with fractions has to be scaled to a whole number. Nature and ReturnLinkMode
        // are stored as integers. Both ReferenceNumber and DayReferenceNumber are required ints,
        // and no index constrains either of them.
        migrationBuilder.CreateTable(
            name: "gold_withdrawals",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                DocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                CurrencyId = table.Column<Guid>(type: "TEXT", nullable: false),
                Nature = table.Column<int>(type: "INTEGER", nullable: false),
                TransferPriceMicroRials = table.Column<long>(type: "INTEGER", nullable: true),
                ReferenceNumber = table.Column<int>(type: "INTEGER", nullable: false),
                DayReferenceNumber = table.Column<int>(type: "INTEGER", nullable: false),
                ReturnLinkMode = table.Column<int>(type: "INTEGER", nullable: false),
                ReturnReason = table.Column<string>(type: "TEXT", nullable: true),
            },
            constraints: table =>
            {
                // The primary key is declared before the Restrict foreign key to
                // gold_stock_documents.
                table.PrimaryKey("PK_gold_withdrawals", x => x.Id);
                // Restrict here means a document with a withdrawal cannot be deleted. The
                // withdrawal row has to go first.
                table.ForeignKey(
                    name: "FK_gold_withdrawals_gold_stock_documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "gold_stock_documents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // Return links attach to a withdrawal. The unique WithdrawalId index means a withdrawal
        // can have at most one link. OriginalTaxInvoicePackageId is nullable and carries no
        // foreign key.
        migrationBuilder.CreateTable(
            name: "gold_return_links",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                WithdrawalId = table.Column<Guid>(type: "TEXT", nullable: false),
                OriginalTaxInvoicePackageId = table.Column<Guid>(type: "TEXT", nullable: true),
                LinkedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
            },
            constraints: table =>
            {
                // This table is created last because its foreign key needs gold_withdrawals to
                // exist already.
                table.PrimaryKey("PK_gold_return_links", x => x.Id);
                // Restrict means a withdrawal cannot be deleted while a return link points at it,
                // so deletes have to go link, then withdrawal, then document.
                table.ForeignKey(
                    name: "FK_gold_return_links_gold_withdrawals_WithdrawalId",
                    column: x => x.WithdrawalId,
                    principalTable: "gold_withdrawals",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // Unique index, so inserting a second count row for the same DocumentId fails.
        migrationBuilder.CreateIndex(
            name: "IX_gold_inventory_counts_DocumentId",
            table: "gold_inventory_counts",
            column: "DocumentId",
            unique: true);

        // Uniqueness covers the exact (BusinessId, Kind, StartDate, EndDateExclusive) tuple. Two
        // periods with the same business, kind and dates are rejected. Periods whose ranges
        // overlap but differ in either date are still accepted, because this index only compares
        // equal values.
        migrationBuilder.CreateIndex(
            name: "IX_gold_periods_BusinessId_Kind_StartDate_EndDateExclusive",
            table: "gold_periods",
            columns: new[] { "BusinessId", "Kind", "StartDate", "EndDateExclusive" },
            unique: true);

        // Non-unique, so it speeds up lookups by ProductCode without stopping two products from
        // sharing a code.
        migrationBuilder.CreateIndex(
            name: "IX_gold_products_ProductCode",
            table: "gold_products",
            column: "ProductCode");

        // Unique, so each stock document has at most one purchase invoice.
        migrationBuilder.CreateIndex(
            name: "IX_gold_purchase_invoices_DocumentId",
            table: "gold_purchase_invoices",
            column: "DocumentId",
            unique: true);

        // Unique, so each withdrawal has at most one return link.
        migrationBuilder.CreateIndex(
            name: "IX_gold_return_links_WithdrawalId",
            table: "gold_return_links",
            column: "WithdrawalId",
            unique: true);

        // Separate date index. The composite index below starts with ProductId, so it cannot serve
        // a filter on DocumentDate alone.
        migrationBuilder.CreateIndex(
            name: "IX_gold_stock_balances_DocumentDate",
            table: "gold_stock_balances",
            column: "DocumentDate");

        // Unique per product and date. A second balance row for the same ProductId on the same
        // DocumentDate is rejected, while the same product on a different date is allowed.
        migrationBuilder.CreateIndex(
            name: "IX_gold_stock_balances_ProductId_DocumentDate",
            table: "gold_stock_balances",
            columns: new[] { "ProductId", "DocumentDate" },
            unique: true);

        // Non-unique, so two lines of one document may share a LineOrder. The index supports
        // reading a document's lines sorted by LineOrder.
        migrationBuilder.CreateIndex(
            name: "IX_gold_stock_document_lines_DocumentId_LineOrder",
            table: "gold_stock_document_lines",
            columns: new[] { "DocumentId", "LineOrder" });

        // Numbers restart within each business, year and kind. Number 1 may appear once for
        // (business A, year Y, kind K) and again for year Y+1 or for another kind, but a second
        // document numbered 1 for the same business, year and kind is rejected.
        migrationBuilder.CreateIndex(
            name: "IX_gold_stock_documents_BusinessId_Year_Kind_Number",
            table: "gold_stock_documents",
            columns: new[] { "BusinessId", "Year", "Kind", "Number" },
            unique: true);

        // Unique, so each stock document has at most one withdrawal.
        migrationBuilder.CreateIndex(
            name: "IX_gold_withdrawals_DocumentId",
            table: "gold_withdrawals",
            column: "DocumentId",
            unique: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping a table also drops its indexes, so Down has no separate DropIndex calls.
        // gold_inventory_counts has no foreign keys, so it can be dropped at any point.
        migrationBuilder.DropTable(
            name: "gold_inventory_counts");

        migrationBuilder.DropTable(
            name: "gold_periods");

        // Purchase invoices are dropped here, before gold_stock_documents at the end, because
        // their Restrict foreign key points at that table.
        migrationBuilder.DropTable(
            name: "gold_purchase_invoices");

        // Return links have to go before gold_withdrawals, which is dropped near the end, because
        // they reference it.
        migrationBuilder.DropTable(
            name: "gold_return_links");

        // Stock balances are dropped before gold_products, which follows directly, because each
        // balance row references a product.
        migrationBuilder.DropTable(
            name: "gold_stock_balances");

        migrationBuilder.DropTable(
            name: "gold_products");

        // Document lines reference gold_stock_documents through the Cascade foreign key, and they
        // are removed before their parent table.
        migrationBuilder.DropTable(
            name: "gold_stock_document_lines");

        migrationBuilder.DropTable(
            name: "gold_tax_classification_labels");

        migrationBuilder.DropTable(
            name: "gold_units");

        migrationBuilder.DropTable(
            name: "gold_wood_type_labels");

        // The import table has no relations, so where it sits in this sequence makes no
        // difference.
        migrationBuilder.DropTable(
            name: "MoadianTaxImports");

        // Withdrawals come after their return links and before the stock documents they reference.
        migrationBuilder.DropTable(
            name: "gold_withdrawals");

        // Stock documents are dropped last, because lines, invoices and withdrawals all reference
        // them and each of those has already been dropped above.
        migrationBuilder.DropTable(
            name: "gold_stock_documents");
    }

    private sealed partial class TableConfigurations
    {
        /// <summary>
        /// Maps an entity by property name on a non-generic builder, with every name coming from a
        /// StringTable call. If the entity's CLR type has no property of that name, EF Core keeps a
        /// shadow property for it. Guid, string and date properties take TextColumnType(), while
        /// long, int and bool properties take IntegerColumnType(), the same split between text and
        /// integer that Up uses. HasKey and ToTable come after all the properties have been
        /// declared.
        /// </summary>
        internal void ConfigureLedgerEntry(EntityTypeBuilder entity)
        {
            // ValueGeneratedOnAdd lets EF Core produce the Guid key when a new entity is added, so
            // callers do not have to set Id themselves.
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            // IsRequired makes this string column non-nullable. Non-nullable value types such as
            // long and DateOnly are required without the call, and only the string properties need
            // it.
            entity.Property<string>(StringTable.LedgerEntryReference()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.LedgerEntryAmount()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EntryDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EffectiveDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.LedgerEntryDescription()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.LedgerEntryBalance()).HasColumnType(StringTable.IntegerColumnType());
            // Declaring the property as Guid? makes the column nullable. ReversalEntryId below
            // works the same way.
            entity.Property<Guid?>(StringTable.ParentEntryId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid>(StringTable.LedgerAccountId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.LedgerEntryKind()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.CurrencyCode()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.UnitCode()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid>(StringTable.ProductId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.WeightMilligrams()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid?>(StringTable.ReversalEntryId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.LineNumber()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsPosted()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.UnitPrice()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.PostedBy()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.State()).HasColumnType(StringTable.IntegerColumnType());
            // Nullable DateTime, so an entry can exist without a PostedAtUtc value, alongside the
            // IsPosted flag above.
            entity.Property<DateTime?>(StringTable.PostedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.CreatedBy()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.TotalAmount()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.ContentHash()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // The key is set on the same property name that was configured with
            // ValueGeneratedOnAdd at the top of the method.
            entity.HasKey(StringTable.Id());
            // The table name is taken from StringTable rather than written out. Renaming it there
            // changes the table this entity maps to.
            entity.ToTable(StringTable.LedgerEntryTable());
        }

        /// <summary>
        /// Maps the audit entity in the same order as the ledger entry mapping: an Id with
        /// generated values first, then the properties, then the key and the table name.
        /// RelatedDocumentId is the only nullable column. AuditAction, EntityName, EntityKey,
        /// ChangeSummary and ActorName are all required strings.
        /// </summary>
        internal void ConfigureLedgerAudit(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.AuditAction()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.EntityName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.EntityKey()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.RelatedDocumentId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.ChangeSummary()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsSystemGenerated()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsReverted()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<int>(StringTable.Kind()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.ActorName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.LedgerAuditTable());
        }

        /// <summary>
        /// Maps the daily rate entity. DocumentId and RateSourceId are nullable Guids, while
        /// ProductId is a required Guid. The only index is on EffectiveDate, and it is not unique,
        /// so several rates may share one date.
        /// </summary>
        internal void ConfigureDailyGoldRate(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.AmountMilligrams()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.EntityName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.EntityKey()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.DocumentId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.RateSourceId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.Title()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.Sequence()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.QuoteCurrency()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EffectiveDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.DayNumber()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsOfficial()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateOnly>(StringTable.ValidUntil()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.UnitCode()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid>(StringTable.ProductId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.SourceName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.Year()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            // HasIndex without IsUnique creates a plain lookup index on EffectiveDate. The name
            // passed here must match the name used in the Property call above it.
            entity.HasIndex(StringTable.EffectiveDate());
            entity.ToTable(StringTable.DailyGoldRateTable());
        }

        /// <summary>
        /// Maps the transfer entity. Unlike the rate and order mappings, DocumentId is a required
        /// Guid here. TransferredMilligrams is a long, so fractional amounts are scaled before
        /// storing. Direction is an int here, while the line table in Up stores a Direction as
        /// text.
        /// </summary>
        internal void ConfigureGoldTransfer(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid>(StringTable.DocumentId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.TransferredMilligrams()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsSystemGenerated()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<int>(StringTable.Direction()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.CreatedBy()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.GoldTransferTable());
        }

        /// <summary>
        /// Maps the order entity. DocumentId, ProductId and ReplacedById are nullable, while
        /// CustomerId is required and indexed. OrderNumber is an int with no unique index, so the
        /// mapping does not prevent duplicate numbers.
        /// </summary>
        internal void ConfigureGoldOrder(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.DocumentId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid>(StringTable.CustomerId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EntryDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.Title()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.OrderStatus()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid?>(StringTable.ProductId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<int>(StringTable.OrderNumber()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.ReplacedById()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            // Non-unique index supporting lookups of orders by CustomerId.
            entity.HasIndex(StringTable.CustomerId());
            entity.ToTable(StringTable.GoldOrderTable());
        }

        /// <summary>
        /// Maps the payment entity. AccountId is required and indexed, while CustomerId and OrderId
        /// are nullable. No relationship to the order or account mappings is declared, so these
        /// remain plain Guid columns.
        /// </summary>
        internal void ConfigureGoldPayment(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.AmountMilligrams()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid?>(StringTable.CustomerId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.Title()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.OrderId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<int>(StringTable.Kind()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid>(StringTable.AccountId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            // Non-unique index, so many payments may share one AccountId.
            entity.HasIndex(StringTable.AccountId());
            entity.ToTable(StringTable.GoldPaymentTable());
        }

        /// <summary>
        /// Maps the account entity, with three independent boolean flags stored through
        /// IntegerColumnType() and a required ActorName. It declares no index apart from the key.
        /// </summary>
        internal void ConfigureGoldAccount(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.AccountName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsSystemGenerated()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsLocked()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.ActorName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.GoldAccountTable());
        }

        /// <summary>
        /// Maps the wallet entity. OwnerId is the only nullable property. WalletCode, WalletLabel
        /// and WalletCurrency are required strings. IsDefault and IsFrozen are plain booleans with
        /// no uniqueness, so the mapping itself allows more than one default wallet.
        /// </summary>
        internal void ConfigureGoldWallet(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid?>(StringTable.OwnerId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.WalletName()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<int>(StringTable.WalletKind()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<bool>(StringTable.IsDefault()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.WalletCode()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.WalletLabel()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<string>(StringTable.WalletCurrency()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsFrozen()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<int>(StringTable.SortOrder()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.GoldWalletTable());
        }

        /// <summary>
        /// Maps the price entity. PriceAmount is a long, so prices are stored as whole numbers.
        /// PriceSource is a required string, and no index is declared besides the key.
        /// </summary>
        internal void ConfigureGoldPrice(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EntryDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.PriceAmount()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<string>(StringTable.PriceSource()).IsRequired().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.GoldPriceTable());
        }

        /// <summary>
        /// Maps the reservation entity. ReservedWalletId and ReservedForAccountId are required
        /// Guids with no declared relationships. AmountMilligrams is a long.
        /// </summary>
        internal void ConfigureGoldReservation(EntityTypeBuilder entity)
        {
            entity.Property<Guid>(StringTable.Id()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            entity.Property<long>(StringTable.AmountMilligrams()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<Guid>(StringTable.ReservedWalletId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateTime>(StringTable.CreatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            entity.Property<DateOnly>(StringTable.EntryDate()).HasColumnType(StringTable.TextColumnType());
            entity.Property<Guid>(StringTable.ReservedForAccountId()).HasColumnType(StringTable.TextColumnType());
            entity.Property<bool>(StringTable.IsActive()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<long>(StringTable.Revision()).HasColumnType(StringTable.IntegerColumnType());
            entity.Property<DateTime>(StringTable.UpdatedAtUtc()).HasColumnType(StringTable.TextColumnType());
            // Nullable ReplacedById, the same pattern as in the order mapping, so the column may
            // stay empty.
            entity.Property<Guid?>(StringTable.ReplacedById()).HasColumnType(StringTable.TextColumnType());
            entity.HasKey(StringTable.Id());
            entity.ToTable(StringTable.GoldReservationTable());
        }
    }
}
