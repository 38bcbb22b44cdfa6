/*
 * Extends the schema with item variants, per-warehouse variant stock, item groups, dated rate rows
 * and warehouse transfer orders, and reverses those changes. Up creates six tables, adds new
 * columns to Item, SalesInvoiceDetail, PurchaseInvoiceDetail and WarehouseClosing, inserts one
 * ItemGroup row, and then builds indexes; the insert has to come after its table is created. Down
 * drops the same six tables and the six added columns. The nested configuration class has builder
 * methods that map named properties of several entity types to a column type, a key and a table
 * name, and every name and type comes from ColumnTypeMap.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class ItemVariants : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ── ItemVariant table (new in this migration) ─────────────────────────
            migrationBuilder.CreateTable(
                name: "ItemVariant",
                columns: table => new
                {
                    ItemVariantID     = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemID            = table.Column<Guid>(type: "TEXT", nullable: false),
                    VariantValue      = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    BarcodeOverride   = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    ReferenceCodeOverride = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    DefaultSalePrice  = table.Column<decimal>(type: "TEXT", nullable: true),
                    IsDefault         = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAtUtc      = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only a primary key is declared for ItemVariant, with no foreign key, so the
                    // database does not check ItemID against Item rows in this definition. The
                    // non-unique lookup index on ItemID is created near the end of Up.
                    table.PrimaryKey("PK_ItemVariant", x => x.ItemVariantID);
                });

            // ── ItemVariantStock (new) ─────────────────────────────────────────────
            migrationBuilder.CreateTable(
                name: "ItemVariantStock",
                columns: table => new
                {
                    ItemVariantStockID = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemVariantID      = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseID        = table.Column<Guid>(type: "TEXT", nullable: false),
                    CurrentStock       = table.Column<decimal>(type: "TEXT", nullable: false),
                    MinimumStock       = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumStock       = table.Column<decimal>(type: "TEXT", nullable: false),
                    LastPurchasePrice  = table.Column<decimal>(type: "TEXT", nullable: false),
                    AverageCost        = table.Column<decimal>(type: "TEXT", nullable: false),
                    UpdatedAtUtc       = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Quantities and costs are decimals declared as TEXT, the same as the other
                    // decimal columns in this migration. Each row pairs one variant with one
                    // warehouse, and the unique index built later in Up keeps that pair from
                    // repeating.
                    table.PrimaryKey("PK_ItemVariantStock", x => x.ItemVariantStockID);
                });

            // ── ItemGroup ──────────────────────────────────────────────────────────
            migrationBuilder.CreateTable(
                name: "ItemGroup",
                columns: table => new
                {
                    ItemGroupID  = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code         = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    Name         = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    IsActive     = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ItemGroupID is the row key, but Code is also made unique through the
                    // alternate key below, so either one identifies a group.
                    table.PrimaryKey("PK_ItemGroup", x => x.ItemGroupID);
                    // With this alternate key the database rejects a second ItemGroup row whose
                    // Code is already present. Running the GOLD insert further down a second time
                    // against the same table would therefore fail.
                    table.UniqueConstraint("AK_ItemGroup_Code", x => x.Code);
                });

            // ── ZakatRate ──────────────────────────────────────────────────────────
            migrationBuilder.CreateTable(
                name: "ZakatRate",
                columns: table => new
                {
                    ZakatRateID  = table.Column<Guid>(type: "TEXT", nullable: false),
                    EffectiveDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Rate18k      = table.Column<decimal>(type: "TEXT", nullable: false),
                    Rate21k      = table.Column<decimal>(type: "TEXT", nullable: false),
                    Rate24k      = table.Column<decimal>(type: "TEXT", nullable: false),
                    Source       = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    Notes        = table.Column<string>(type: "TEXT", nullable: true),
                    UpdatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Each ZakatRate row stores three decimal rates as TEXT. Source and Notes are
                    // optional, and Source is limited to 100 characters.
                    table.PrimaryKey("PK_ZakatRate", x => x.ZakatRateID);
                    // The alternate key on EffectiveDate allows at most one rate row per date.
                    // Adding a second row for a date that already has one fails instead of
                    // creating two competing rows.
                    table.UniqueConstraint("AK_ZakatRate_EffectiveDate", x => x.EffectiveDate);
                });

            // ── Item: new columns ────────────────────────────────────────────────
            migrationBuilder.AddColumn<Guid>(
                name: "ItemGroupID",
                table: "Item",
                type: "TEXT",
                nullable: true);

            // VariantSchemaJson is nullable and has no maximum length, so existing Item rows
            // simply get NULL here and need no default.
            migrationBuilder.AddColumn<string>(
                name: "VariantSchemaJson",
                table: "Item",
                type: "TEXT",
                nullable: true);

            // A non-nullable column added to a table that already has rows needs a value for those
            // rows. The defaultValue supplies it, so every existing Item row receives it while the
            // 50-character limit still applies to new values.
            migrationBuilder.AddColumn<string>(
                name: "IdentificationType",
                table: "Item",
                type: "TEXT",
                maxLength: 50,
                nullable: false,
                defaultValue: "");

            // ── TransferOrder ─────────────────────────────────────────────────────
            migrationBuilder.CreateTable(
                name: "TransferOrder",
                columns: table => new
                {
                    TransferOrderID   = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransferNumber    = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    TransferDate      = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    FromWarehouseID   = table.Column<Guid>(type: "TEXT", nullable: false),
                    ToWarehouseID     = table.Column<Guid>(type: "TEXT", nullable: false),
                    Status            = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    ManifestNo        = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    FirstWeighBy      = table.Column<Guid>(type: "TEXT", nullable: true),
                    FirstWeighAt      = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SecondWeighBy     = table.Column<Guid>(type: "TEXT", nullable: true),
                    SecondWeighAt     = table.Column<DateTime>(type: "TEXT", nullable: true),
                    IsSyncedFromServer = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAtUtc      = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAtUtc      = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Both warehouse IDs are required. The manifest and the two weighing user/time
                    // pairs are nullable, so an order row can be stored before any of them is
                    // filled. TransferNumber is made unique by an index later in Up.
                    table.PrimaryKey("PK_TransferOrder", x => x.TransferOrderID);
                });

            // ── TransferOrderDetail ───────────────────────────────────────────────
            migrationBuilder.CreateTable(
                name: "TransferOrderDetail",
                columns: table => new
                {
                    TransferOrderDetailID = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransferOrderID      = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemID               = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemVariantID        = table.Column<Guid>(type: "TEXT", nullable: true),
                    RequestedQuantity    = table.Column<decimal>(type: "TEXT", nullable: false),
                    SentQuantity         = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReceivedQuantity     = table.Column<decimal>(type: "TEXT", nullable: false),
                    PackagesCount        = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // ItemVariantID is nullable, so a transfer line can name only an item. The
                    // three quantity columns are required decimals, and PackagesCount is an
                    // optional integer.
                    table.PrimaryKey("PK_TransferOrderDetail", x => x.TransferOrderDetailID);
                });

            // ── SalesInvoiceDetail: add ItemVariantID ────────────────────────────
            migrationBuilder.AddColumn<Guid>(
                name: "ItemVariantID",
                table: "SalesInvoiceDetail",
                type: "TEXT",
                nullable: true);

            // ── PurchaseInvoiceDetail: add ItemVariantID ─────────────────────────
            migrationBuilder.AddColumn<Guid>(
                name: "ItemVariantID",
                table: "PurchaseInvoiceDetail",
                type: "TEXT",
                nullable: true);

            // ── WarehouseClosing: add IsComplete ──────────────────────────────────
            migrationBuilder.AddColumn<bool>(
                name: "IsComplete",
                table: "WarehouseClosing",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // ── Seed ItemGroup(GOLD) ───────────────────────────────────────────────
            var goldGroupId = Guid.Parse("c0000000-0000-0000-0000-000000000004");
            // The ItemGroup table is created earlier in this same Up, so it exists when this row
            // is inserted. Guid.ToString gives the lowercase hyphenated form and ToUpperInvariant
            // stores it in uppercase, so any raw text comparison against this key has to use
            // uppercase. The name is written as an N-prefixed literal, and IsActive is stored as
            // the integer 1 to match the INTEGER column.
            migrationBuilder.Sql(
                $"INSERT INTO ItemGroup (ItemGroupID, Code, Name, IsActive, CreatedAtUtc, UpdatedAtUtc) " +
                $"VALUES ('{goldGroupId.ToString().ToUpperInvariant()}', 'GOLD', N'طلا', 1, '2026-01-01', '2026-01-01');");

            // ── Indexes ─────────────────────────────────────────────────────────
            migrationBuilder.CreateIndex(
                name: "IX_ItemVariant_ItemID",
                table: "ItemVariant",
                column: "ItemID");

            // The unique composite index means a second row for the same variant and warehouse,
            // for example (V1, W1) twice, is rejected, while (V1, W2) is accepted. Stock code can
            // therefore treat the pair as the row's identity.
            migrationBuilder.CreateIndex(
                name: "IX_ItemVariantStock_ItemVariantID_WarehouseID",
                table: "ItemVariantStock",
                columns: new[] { "ItemVariantID", "WarehouseID" },
                unique: true);

            // The unique index makes the database reject two transfer orders with the same
            // TransferNumber.
            migrationBuilder.CreateIndex(
                name: "IX_TransferOrder_TransferNumber",
                table: "TransferOrder",
                column: "TransferNumber",
                unique: true);

            // This index is non-unique because one order has many detail rows. It speeds up
            // loading all lines for a single TransferOrderID.
            migrationBuilder.CreateIndex(
                name: "IX_TransferOrderDetail_TransferOrderID",
                table: "TransferOrderDetail",
                column: "TransferOrderID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table discards all of its rows. This includes the seeded GOLD group,
            // since the whole ItemGroup table goes, and every stored variant, stock row, rate row
            // and transfer. Up declares no foreign keys between these tables, so the order of
            // these drops is not tied to any constraint.
            migrationBuilder.DropTable(name: "ItemVariant");
            migrationBuilder.DropTable(name: "ItemVariantStock");
            migrationBuilder.DropTable(name: "ItemGroup");
            migrationBuilder.DropTable(name: "ZakatRate");
            migrationBuilder.DropTable(name: "TransferOrder");
            migrationBuilder.DropTable(name: "TransferOrderDetail");

            // Dropping a column discards its stored values. After a Down followed by another Up,
            // IdentificationType again holds the default on every Item row and the nullable
            // columns are NULL.
            migrationBuilder.DropColumn(name: "ItemGroupID",        table: "Item");
            migrationBuilder.DropColumn(name: "VariantSchemaJson",  table: "Item");
            migrationBuilder.DropColumn(name: "IdentificationType", table: "Item");
            migrationBuilder.DropColumn(name: "ItemVariantID",      table: "SalesInvoiceDetail");
            migrationBuilder.DropColumn(name: "ItemVariantID",      table: "PurchaseInvoiceDetail");
            migrationBuilder.DropColumn(name: "IsComplete",         table: "WarehouseClosing");
        }

        private sealed partial class EntityTableConfigurations
        {
            /// <summary>
            /// Maps the BaseRecords entity: a Guid key, eleven long amount columns and two Guid
            /// references as integer or text types, creation and update times as text, a
            /// soft-delete flag and a version number. Each property is configured by its string
            /// name on the non-generic builder, so a property without a matching CLR member becomes
            /// a shadow property.
            /// </summary>
            internal void ConfigureBaseRecords(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd tells EF to supply a key when an entity is added without
                // one, which for a Guid is a newly generated GUID. The Guid itself is stored in a
                // text column.
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                // Every long and bool in these methods maps to the integer type, and every Guid,
                // DateTime and DateOnly maps to the text type. Changing one of these lines changes
                // how existing stored values are read back.
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount3()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid>(ColumnTypeMap.BaseRecordReference1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount4()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount5()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount6()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount7()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount8()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount9()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount10()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.BaseRecordReference2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.BaseRecordAmount11()).HasColumnType(ColumnTypeMap.IntegerType());
                // The key names the same column as the Id property above, so the value-generation
                // rule and the primary key apply to one column.
                builder.HasKey(ColumnTypeMap.IdColumn());
                // The table name comes from ColumnTypeMap and not from the entity type, so
                // renaming the CLR type does not rename the table.
                builder.ToTable(ColumnTypeMap.BaseRecordsTable());
            }

            /// <summary>
            /// Maps UserProfiles with a Guid key, a DateOnly stored as text, a flag, two int
            /// counts, two long amounts, a required description and an optional Guid reference.
            /// </summary>
            internal void ConfigureUserProfiles(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.UserProfileFlag()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.UserProfileCount1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.UserProfileCount2()).HasColumnType(ColumnTypeMap.IntegerType());
                // IsRequired(true) makes the string column non-nullable, so saving this entity
                // with a null description fails.
                builder.Property<string>(ColumnTypeMap.DescriptionColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.UserProfileAmount1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.UserProfileAmount2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Guid? marks this reference as nullable, unlike the non-nullable Guid columns in
                // this method.
                builder.Property<Guid?>(ColumnTypeMap.UserProfileReference()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.UserProfilesTable());
            }

            /// <summary>
            /// Maps AuditEntries with the smallest property set here: the key, the timestamps,
            /// active and deleted flags, a required code and a version.
            /// </summary>
            internal void ConfigureAuditEntries(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.CodeColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.AuditEntriesTable());
            }

            /// <summary>
            /// Maps ProductCategories with three required text columns, including Code, one int
            /// number, active and deleted flags, and a version.
            /// </summary>
            internal void ConfigureProductCategories(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ProductCategoryText1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.ProductCategoryText2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CodeColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.ProductCategoryNumber()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.ProductCategoriesTable());
            }

            /// <summary>
            /// Maps OrderLines with two extra bool flags stored as integers and two required text
            /// columns, one of them Code.
            /// </summary>
            internal void ConfigureOrderLines(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.OrderLineFlag1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.OrderLineFlag2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.CodeColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.OrderLineText()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.OrderLinesTable());
            }

            /// <summary>
            /// Maps StoreLocations. Here KindColumn is an int and ParentIdColumn and OwnerIdColumn
            /// are non-nullable Guids. Other methods give the same ColumnTypeMap names different
            /// CLR types, so each entity's mapping has to be checked on its own.
            /// </summary>
            internal void ConfigureStoreLocations(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                // Both store-location references are nullable Guids stored as text.
                builder.Property<Guid?>(ColumnTypeMap.StoreLocationReference1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid?>(ColumnTypeMap.StoreLocationReference2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.StoreLocationFlag()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.KindColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.StatusColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                // Both indexes on this entity are non-unique single-column indexes, so duplicate
                // reference or status values are allowed.
                builder.HasIndex(ColumnTypeMap.StoreLocationReference1());
                builder.HasIndex(ColumnTypeMap.StatusColumn());
                builder.ToTable(ColumnTypeMap.StoreLocationsTable());
            }

            /// <summary>
            /// Maps InventoryItems with a required parent ID, two optional references, a required
            /// status, an int sequence and a nullable owner ID.
            /// </summary>
            internal void ConfigureInventoryItems(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid?>(ColumnTypeMap.InventoryItemReference1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid?>(ColumnTypeMap.InventoryItemReference2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.StatusColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<int>(ColumnTypeMap.SequenceColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.InventoryItemText()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid?>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                // A composite index helps filters on its leading column alone or on both columns
                // together. Here that means parent alone, or parent plus status, but not status
                // alone.
                builder.HasIndex(ColumnTypeMap.ParentIdColumn(), ColumnTypeMap.StatusColumn());
                // Status leads this second index, so queries that filter by status and then order
                // or filter by sequence can use it.
                builder.HasIndex(ColumnTypeMap.StatusColumn(), ColumnTypeMap.SequenceColumn());
                builder.ToTable(ColumnTypeMap.InventoryItemsTable());
            }

            /// <summary>
            /// Maps Customers, the widest entity here. Seven required text columns, three DateOnly
            /// dates (two of them nullable), four long amounts, two flags and a mix of required and
            /// optional Guid references are all mapped by name.
            /// </summary>
            internal void ConfigureCustomers(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText1()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText2()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                // DateOnly? makes this date column nullable, while CustomerDate3 below is a
                // required DateOnly.
                builder.Property<DateOnly?>(ColumnTypeMap.CustomerDate1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText3()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText4()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.CustomerAmount1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid?>(ColumnTypeMap.CustomerReference1()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // ParentIdColumn is a nullable Guid for customers, while it is required in
                // StoreLocations, InventoryItems and SessionTokens.
                builder.Property<Guid?>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.CustomerAmount2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.CustomerNumber()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.CustomerText5()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText6()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.DescriptionColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<Guid>(ColumnTypeMap.CustomerReference3()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.CustomerText7()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateOnly?>(ColumnTypeMap.CustomerDate2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateOnly>(ColumnTypeMap.CustomerDate3()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.StatusColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.CustomerFlag1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<int>(ColumnTypeMap.SequenceColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid?>(ColumnTypeMap.CustomerReference2()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.CustomerAmount3()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.CustomerAmount4()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<bool>(ColumnTypeMap.CustomerFlag2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.CustomersTable());
            }

            /// <summary>
            /// Maps SessionTokens with a required parent ID, a required Guid reference and two long
            /// amounts.
            /// </summary>
            internal void ConfigureSessionTokens(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.SessionTokenAmount1()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<Guid>(ColumnTypeMap.SessionTokenReference()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.SessionTokenAmount2()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                builder.ToTable(ColumnTypeMap.SessionTokensTable());
            }

            /// <summary>
            /// Maps ShippingRoutes with a required key string and a required text column.
            /// </summary>
            internal void ConfigureShippingRoutes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.ShippingRouteKey()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<string>(ColumnTypeMap.ShippingRouteText()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                // The index on ShippingRouteKey is not unique, so the database accepts two routes
                // with the same key.
                builder.HasIndex(ColumnTypeMap.ShippingRouteKey());
                builder.ToTable(ColumnTypeMap.ShippingRoutesTable());
            }

            /// <summary>
            /// Maps Schedules with a required date, a kind and a required text column.
            /// </summary>
            internal void ConfigureSchedules(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<bool>(ColumnTypeMap.IsDeletedColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                // KindColumn is mapped as a required string here but as an int in StoreLocations,
                // so the column's type depends on the entity being configured.
                builder.Property<string>(ColumnTypeMap.KindColumn()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<long>(ColumnTypeMap.VersionColumn()).HasColumnType(ColumnTypeMap.IntegerType());
                builder.Property<string>(ColumnTypeMap.ScheduleText()).IsRequired(true).HasColumnType(ColumnTypeMap.TextType());
                builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.TextType());
                builder.HasKey(ColumnTypeMap.IdColumn());
                // A non-unique index on the DateOnly column, stored as text, supports lookups of
                // schedules by date, and several schedules may share a date.
                builder.HasIndex(ColumnTypeMap.DateColumn());
                builder.ToTable(ColumnTypeMap.SchedulesTable());
            }
        }
    }
}
