/*
 * Up adds two non-null integer columns, one long and one int, to the Orders table, and Down drops
 * the same two columns so the migration can be reversed.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class KitchenTickets : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in Orders need a value; each one gets 0.
            migrationBuilder.AddColumn<long>(
                name: "SupersededByOrderId",
                table: "Orders",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L);

            // Each existing order also starts at 0 here, for the same reason.
            migrationBuilder.AddColumn<int>(
                name: "TicketDeliverySeq",
                table: "Orders",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any values stored since Up ran; running Up again resets them to 0.
            migrationBuilder.DropColumn(
                name: "SupersededByOrderId",
                table: "Orders");

            migrationBuilder.DropColumn(
                name: "TicketDeliverySeq",
                table: "Orders");
        }
    }
}
