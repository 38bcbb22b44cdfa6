/*
 * Up creates six tables and then their secondary indexes; Down removes the same six tables. Every
 * table is keyed by a GUID id column stored as TEXT, with booleans and longs in INTEGER columns
 * and decimals, dates and timestamps in TEXT columns. Rows point at each other only through plain
 * id columns such as stock_product_id and parts_list_id, and no foreign keys are declared. That is
 * why creation order and drop order carry no dependency between tables. Business rules that the
 * database itself enforces live in named check constraints, which reject rows at insert or update
 * time.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <summary>
    /// Creates <c>parts_lists</c>, <c>parts_list_lines</c>, <c>stock_products</c>,
    /// <c>stock_ledger_entries</c>, <c>stock_reservations</c> and
    /// <c>stock_product_number_sequences</c> with their indexes.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114071743_PartsListsAndAssembly")]
    public partial class PartsListsAndAssembly : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The last_modified_at_date_only column is nullable, so a row that has never been
            // modified can carry null there. The created date and the client and row version
            // columns are all required.
            migrationBuilder.CreateTable(
                name: "parts_lists",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_at_date_only = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    last_modified_at_date_only = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    client_version_stamp = table.Column<long>(type: "INTEGER", nullable: false),
                    is_dirty = table.Column<bool>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the GUID id, and this table gives the column no database
                    // default. An insert must therefore supply the id value.
                    table.PrimaryKey("PK_parts_lists", x => x.id);
                    // The check rejects zero and negative stamps. A row inserted with a long left
                    // at its default of 0 fails, so the smallest accepted stamp is 1.
                    table.CheckConstraint("ck_parts_lists_client_version_pos", "\"client_version_stamp\" >= 1");
                    // The same rule applies to row_version: a value of 0 is rejected and the first
                    // accepted value is 1.
                    table.CheckConstraint("ck_parts_lists_row_version_pos", "\"row_version\" >= 1");
                });

            // Each line stores parts_list_id and stock_product_id as required GUIDs without a
            // foreign key. The database does not check that the referenced parts list or product
            // exists.
            migrationBuilder.CreateTable(
                name: "parts_list_lines",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    parts_list_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    notes = table.Column<string>(type: "TEXT", nullable: false),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    client_version_stamp = table.Column<long>(type: "INTEGER", nullable: false),
                    is_dirty = table.Column<bool>(type: "INTEGER", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Lines are keyed by their own id, so the same product may appear on one parts
                    // list more than once.
                    table.PrimaryKey("PK_parts_list_lines", x => x.id);
                    // Same rule as on parts_lists: 0 fails and 1 is the smallest accepted
                    // client_version_stamp.
                    table.CheckConstraint("ck_parts_list_lines_client_version_pos", "\"client_version_stamp\" >= 1");
                    // The quantity column has no range check here, so any decimal value, including
                    // zero, is stored as given.
                    table.CheckConstraint("ck_parts_list_lines_row_version_pos", "\"row_version\" >= 1");
                });

            // Ledger rows have no row_version, client_version_stamp or is_deleted columns. Only
            // source_device_id, source_sync_batch_id and reversal_of_ledger_entry_id may be null;
            // every other column is required.
            migrationBuilder.CreateTable(
                name: "stock_ledger_entries",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_product_number_snapshot = table.Column<string>(type: "TEXT", nullable: false),
                    movement_quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    movement_sign = table.Column<long>(type: "INTEGER", nullable: false),
                    log_date_only = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    server_timestamp_at_save_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    server_date_at_save_only = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    post_movement_balance = table.Column<decimal>(type: "TEXT", nullable: false),
                    source_module_article_id = table.Column<int>(type: "INTEGER", nullable: false),
                    source_module_article_name_snapshot = table.Column<string>(type: "TEXT", nullable: false),
                    source_module_key = table.Column<string>(type: "TEXT", nullable: false),
                    executed_by_technician_id = table.Column<int>(type: "INTEGER", nullable: false),
                    source_origin = table.Column<Guid>(type: "TEXT", nullable: false),
                    source_device_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    source_sync_batch_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    reversal_of_ledger_entry_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_stock_ledger_entries", x => x.id);
                    // Both conditions must hold. Quantity 5 with sign 1 passes, while quantity 0
                    // or sign 2 fails. The check does not relate the quantity's own sign to
                    // movement_sign, so quantity -5 with sign 1 is also accepted.
                    table.CheckConstraint("ck_stock_ledger_movement_qty_nonzero", "\"movement_quantity\" <> 0 AND \"movement_sign\" IN (-1, 1)");
                });

            // number_sequence_index, product_number and number_assigned_at_date_only are all
            // nullable. A product row can therefore be inserted before any number is written to
            // it. opening_balance is a long, while quantities in the other tables are decimals.
            migrationBuilder.CreateTable(
                name: "stock_products",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_type = table.Column<string>(type: "TEXT", nullable: false),
                    drawing_number = table.Column<string>(type: "TEXT", nullable: false),
                    variant = table.Column<string>(type: "TEXT", nullable: false),
                    material_specification = table.Column<string>(type: "TEXT", nullable: false),
                    treatment_specification = table.Column<string>(type: "TEXT", nullable: false),
                    opening_balance = table.Column<long>(type: "INTEGER", nullable: false),
                    product_created_at_date_only = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    number_sequence_index = table.Column<long>(type: "INTEGER", nullable: true),
                    product_number = table.Column<string>(type: "TEXT", nullable: true),
                    number_assigned_at_date_only = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    default_customs_tariff_code = table.Column<string>(type: "TEXT", nullable: true),
                    default_customs_unit = table.Column<string>(type: "TEXT", nullable: true),
                    default_unece_unit = table.Column<string>(type: "TEXT", nullable: true),
                    tariff_is_due_diligence_basis = table.Column<bool>(type: "INTEGER", nullable: false),
                    tree_assembly_required = table.Column<bool>(type: "INTEGER", nullable: false),
                    tree_assembly_up_to_date_flag = table.Column<bool>(type: "INTEGER", nullable: false),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    last_modified_at_date_only = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    client_version_stamp = table.Column<long>(type: "INTEGER", nullable: false),
                    is_dirty = table.Column<bool>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_stock_products", x => x.id);
                    table.CheckConstraint("ck_stock_products_client_version_pos", "\"client_version_stamp\" >= 1");
                    // product_type must equal one of three exact strings. The same list is
                    // repeated in the constraint on stock_product_number_sequences, so a new
                    // product type has to be added to both constraints.
                    table.CheckConstraint("ck_stock_products_product_type", "\"product_type\" IN ('Finished', 'SemiFinished', 'BillOfMaterials')");
                    // Together with the client version check above, both version columns must be
                    // at least 1 on every insert and update.
                    table.CheckConstraint("ck_stock_products_row_version_pos", "\"row_version\" >= 1");
                });

            // Each reservation records a ledger entry id and a product id as required GUIDs
            // without foreign keys. The table has no version or deletion columns.
            migrationBuilder.CreateTable(
                name: "stock_reservations",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_ledger_entry_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    stock_product_number_snapshot = table.Column<string>(type: "TEXT", nullable: false),
                    work_order = table.Column<string>(type: "TEXT", nullable: false),
                    reserved_quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_stock_reservations", x => x.id);
                    // The check is strictly greater than zero. A quantity of 0.5 passes, while 0
                    // or any negative value fails.
                    table.CheckConstraint("ck_stock_reservations_qty_pos", "\"reserved_quantity\" > 0");
                });

            // Unlike the other tables' version columns, last_number here may be 0 (checked below).
            // The sequence's product_type uses the same three-value list as stock_products.
            migrationBuilder.CreateTable(
                name: "stock_product_number_sequences",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_type = table.Column<string>(type: "TEXT", nullable: false),
                    last_number = table.Column<long>(type: "INTEGER", nullable: false),
                    last_issued_date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    created_at_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_stock_product_number_sequences", x => x.id);
                    // A value of 0 is accepted and -1 is rejected.
                    table.CheckConstraint("ck_stock_product_number_sequences_last_number_non_neg", "\"last_number\" >= 0");
                    table.CheckConstraint("ck_stock_product_number_sequences_product_type", "\"product_type\" IN ('Finished', 'SemiFinished', 'BillOfMaterials')");
                    // row_version follows the same minimum of 1 used in the other tables.
                    table.CheckConstraint("ck_stock_product_number_sequences_version_pos", "\"row_version\" >= 1");
                });

            // Supports range or ordered reads of ledger entries by server save time.
            migrationBuilder.CreateIndex(
                name: "IX_stock_ledger_entries_server_timestamp_at_save_utc",
                table: "stock_ledger_entries",
                column: "server_timestamp_at_save_utc");

            migrationBuilder.CreateIndex(
                name: "IX_stock_ledger_entries_source_module_article_id",
                table: "stock_ledger_entries",
                column: "source_module_article_id");

            // Lets reads of all ledger movements for one product avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_stock_ledger_entries_stock_product_id",
                table: "stock_ledger_entries",
                column: "stock_product_id");

            // Only the pair must be unique. The same product_number may exist once under
            // 'Finished' and once under 'SemiFinished', but not twice under the same type.
            migrationBuilder.CreateIndex(
                name: "IX_stock_products_product_type_product_number",
                table: "stock_products",
                columns: new[] { "product_type", "product_number" },
                unique: true);

            // The index name is shortened with a trailing ~. Any later migration or SQL that drops
            // or refers to this index must use the name exactly as written here.
            migrationBuilder.CreateIndex(
                name: "IX_stock_products_tree_assembly_required_tree_assembly_up_to_~",
                table: "stock_products",
                columns: new[] { "tree_assembly_required", "tree_assembly_up_to_date_flag" });

            migrationBuilder.CreateIndex(
                name: "IX_stock_reservations_stock_ledger_entry_id",
                table: "stock_reservations",
                column: "stock_ledger_entry_id");

            // With stock_product_id as the leading column, this index serves lookups by product
            // alone as well as by product together with work order.
            migrationBuilder.CreateIndex(
                name: "IX_stock_reservations_stock_product_id_work_order",
                table: "stock_reservations",
                columns: new[] { "stock_product_id", "work_order" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the six tables in the order they were created. Because no foreign keys
            // link them, no table has to be dropped before another.
            migrationBuilder.DropTable(name: "parts_lists");

            migrationBuilder.DropTable(name: "parts_list_lines");

            migrationBuilder.DropTable(name: "stock_ledger_entries");

            // Dropping a table also removes its indexes, so the two stock_products indexes need no
            // separate DropIndex call.
            migrationBuilder.DropTable(name: "stock_products");

            migrationBuilder.DropTable(name: "stock_reservations");

            migrationBuilder.DropTable(name: "stock_product_number_sequences");
        }
    }
}
