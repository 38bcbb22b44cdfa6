/*
 * Adds four required columns to the CustomerTickets table and, when rolled back, removes them
 * again. Up gives each column a default value so that rows already in the table receive a value
 * when the column is created. Down drops the same four columns, and any values stored in them are
 * lost.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114065638_TicketDeviceLock")]
    public partial class TicketDeviceLock : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is declared non-nullable, existing rows need a default value when
            // it is added.
            migrationBuilder.AddColumn<string>(
                name: "DeviceId",
                table: "CustomerTickets",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The counter starts at 0 for every existing ticket.
            migrationBuilder.AddColumn<int>(
                name: "FailedAuthAttempts",
                table: "CustomerTickets",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "LockedToDeviceId",
                table: "CustomerTickets",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The boolean is stored in an INTEGER column, so the default of false is written as 0
            // in existing rows.
            migrationBuilder.AddColumn<bool>(
                name: "RequiresTotp",
                table: "CustomerTickets",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each column is independent of the others, so the order of the drops does not matter.
            migrationBuilder.DropColumn(
                name: "DeviceId",
                table: "CustomerTickets");

            migrationBuilder.DropColumn(
                name: "FailedAuthAttempts",
                table: "CustomerTickets");

            migrationBuilder.DropColumn(
                name: "LockedToDeviceId",
                table: "CustomerTickets");

            migrationBuilder.DropColumn(
                name: "RequiresTotp",
                table: "CustomerTickets");
        }
    }
}
