/*
 * Creates the consignment schema when the migration is applied: five tables for parcels, tier
 * prices and their history, settings and shipping orders, then two indexes on them. Up runs the
 * CreateTable calls first because each CreateIndex names a table that must already exist.
 * Identifiers, dates and decimals go into TEXT columns, and integers, enums and booleans into
 * INTEGER columns, matching the column types recorded in BuildTargetModel in the other part of
 * this partial class. Each table gets a single-column primary key named pk_ plus the table name.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class Consignments : Migration
{
    /// <summary>
    /// EF Core calls this when the migration is applied, and the calls on migrationBuilder become
    /// one ordered list of schema operations.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // volume_m3 is declared with 9 digits, 4 of them after the point, so it reaches
        // 99999.9999; weight_kg has 3 decimals, so it reaches 999999.999. amount_due is a
        // whole-number long, and consignment_code and recipient_name are the only required text
        // columns.
        migrationBuilder.CreateTable(
            name: "bordero_colis",
            columns: table => new
            {
                id = table.Column<Guid>(type: "TEXT", nullable: false),
                consignment_code = table.Column<string>(type: "TEXT", maxLength: 40, nullable: false),
                recipient_name = table.Column<string>(type: "TEXT", maxLength: 300, nullable: false),
                recipient_phone = table.Column<string>(type: "TEXT", maxLength: 40, nullable: true),
                city = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                destination_branch_id = table.Column<Guid>(type: "TEXT", nullable: true),
                volume_m3 = table.Column<decimal>(type: "TEXT", precision: 9, scale: 4, nullable: false),
                weight_kg = table.Column<decimal>(type: "TEXT", precision: 9, scale: 3, nullable: false),
                amount_due = table.Column<long>(type: "INTEGER", nullable: false),
                delivery_status = table.Column<int>(type: "INTEGER", nullable: false),
                copied_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                packed_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                notes = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                packing_owner = table.Column<string>(type: "TEXT", maxLength: 300, nullable: true),
                packing_status = table.Column<int>(type: "INTEGER", nullable: false),
                transfer_loading_id = table.Column<Guid>(type: "TEXT", nullable: true),
                created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => table.PrimaryKey("pk_bordero_colis", x => x.id));

        // Amounts are whole-number longs keyed by tier kind and branch pair. The unique index
        // created at the end of Up allows one row per tier_kind, origin and destination
        // combination, so a second insert with the same three values fails.
        migrationBuilder.CreateTable(
            name: "colis_tier_prices",
            columns: table => new
            {
                id = table.Column<Guid>(type: "TEXT", nullable: false),
                tier_kind = table.Column<int>(type: "INTEGER", nullable: false),
                origin_branch_id = table.Column<Guid>(type: "TEXT", nullable: false),
                destination_branch_id = table.Column<Guid>(type: "TEXT", nullable: false),
                amount = table.Column<long>(type: "INTEGER", nullable: false),
                last_auto_updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => table.PrimaryKey("pk_colis_tier_prices", x => x.id));

        // This table gets no unique index, so one tier and branch pair can collect many rows.
        // previous_amount is nullable, so a row may carry no earlier amount.
        migrationBuilder.CreateTable(
            name: "colis_tier_prices_history",
            columns: table => new
            {
                id = table.Column<Guid>(type: "TEXT", nullable: false),
                tier_kind = table.Column<int>(type: "INTEGER", nullable: false),
                origin_branch_id = table.Column<Guid>(type: "TEXT", nullable: false),
                destination_branch_id = table.Column<Guid>(type: "TEXT", nullable: false),
                amount = table.Column<long>(type: "INTEGER", nullable: false),
                previous_amount = table.Column<long>(type: "INTEGER", nullable: true),
                changed_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                changed_by = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table => table.PrimaryKey("pk_colis_tier_prices_history", x => x.id));

        // Rows are keyed by the key column, not by a generated id. grace_hours is an int count of
        // hours, and use_actual_weight_for_pricing is a boolean stored as INTEGER 0 or 1.
        migrationBuilder.CreateTable(
            name: "consignment_settings",
            columns: table => new
            {
                key = table.Column<Guid>(type: "TEXT", unicode: false, maxLength: 20, nullable: false),
                singleton_code = table.Column<Guid>(type: "TEXT", nullable: false),
                per_diem = table.Column<long>(type: "INTEGER", nullable: false),
                commission_default = table.Column<long>(type: "INTEGER", nullable: false),
                grace_hours = table.Column<int>(type: "INTEGER", nullable: false),
                use_actual_weight_for_pricing = table.Column<bool>(type: "INTEGER", nullable: false),
                updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => table.PrimaryKey("pk_consignment_settings", x => x.key));

        // products puts the whole list of strings into one TEXT column, so the list is read and
        // written as a unit. bordero_colis_id matches a bordero_colis row only by value, because
        // no foreign key is declared here. All three service_reference columns are nullable.
        migrationBuilder.CreateTable(
            name: "shipping_orders",
            columns: table => new
            {
                id = table.Column<Guid>(type: "TEXT", nullable: false),
                order_number = table.Column<long>(type: "INTEGER", nullable: false),
                bordero_colis_id = table.Column<Guid>(type: "TEXT", nullable: false),
                is_service = table.Column<bool>(type: "INTEGER", nullable: false),
                service_reference_type = table.Column<int>(type: "INTEGER", nullable: true),
                service_reference_value = table.Column<decimal>(type: "TEXT", nullable: true),
                service_reference_file_path = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                products = table.Column<List<string>>(type: "TEXT", nullable: false),
                created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
            },
            constraints: table => table.PrimaryKey("pk_shipping_orders", x => x.id));

        // The index is not unique, so several parcels may share one consignment code; it speeds up
        // lookups by that code.
        migrationBuilder.CreateIndex(
            name: "ix_bordero_colis_consignment_code",
            table: "bordero_colis",
            column: "consignment_code");

        // Column order matters: the index serves filters on tier_kind first, then
        // origin_branch_id, then destination_branch_id.
        migrationBuilder.CreateIndex(
            name: "ix_colis_tier_prices_tier_kind_origin_branch_id_destination_branch_id",
            table: "colis_tier_prices",
            columns: new[] { "tier_kind", "origin_branch_id", "destination_branch_id" },
            unique: true);
    }
}
