/*
 * Up creates the sms_logs table with seventeen columns, all NOT NULL except SentDate, and a
 * primary key on Id; Down drops it. Up must run before any code writes SmsLog rows, and running
 * Down deletes every stored log along with the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SmsLog : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The bool SelectedIsActive is stored as INTEGER, and DateTime and DateOnly values as
            // TEXT, following the column types given for each.
            migrationBuilder.CreateTable(
                name: "sms_logs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Recipients = table.Column<string>(type: "TEXT", nullable: false),
                    CostRials = table.Column<long>(type: "INTEGER", nullable: false),
                    Body = table.Column<string>(type: "TEXT", nullable: false),
                    SentAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SentDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    RecipientCount = table.Column<long>(type: "INTEGER", nullable: false),
                    BalanceBeforeRials = table.Column<long>(type: "INTEGER", nullable: false),
                    BalanceAfterRials = table.Column<long>(type: "INTEGER", nullable: false),
                    KavenegarMessageId = table.Column<long>(type: "INTEGER", nullable: false),
                    Status = table.Column<string>(type: "TEXT", nullable: false),
                    TargetType = table.Column<string>(type: "TEXT", nullable: false),
                    SelectedYear = table.Column<string>(type: "TEXT", nullable: false),
                    SelectedServiceType = table.Column<string>(type: "TEXT", nullable: false),
                    SelectedIsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    TemplateName = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAtUtc = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key column has no default value, so each insert must supply an Id.
                    table.PrimaryKey("PK_sms_logs", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the table with all its rows; nothing is copied elsewhere first.
            migrationBuilder.DropTable(
                name: "sms_logs");
        }
    }
}
