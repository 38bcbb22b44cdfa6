/*
 * Adds seven access and authentication columns to the TenantMember table in Up, and drops the same
 * seven in Down. Rolling back therefore discards whatever data those columns hold. When Up runs,
 * existing rows take each column's default: empty text for the four required string columns, false
 * for the revoked flag, and null for the two dates.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class SsoDisk : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is required, so existing rows need a value. They get an empty string
            // rather than null.
            migrationBuilder.AddColumn<string>(
                name: "AccessSource",
                table: "TenantMember",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // This is a nullable date stored as TEXT, so existing rows start with no expiry.
            migrationBuilder.AddColumn<DateOnly>(
                name: "AccessExpiresAt",
                table: "TenantMember",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "AccessReason",
                table: "TenantMember",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The flag is stored as INTEGER, and the false default leaves every existing member
            // not revoked.
            migrationBuilder.AddColumn<bool>(
                name: "AccessRevoked",
                table: "TenantMember",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Like the expiry date, this is nullable, so existing rows have no revocation date.
            migrationBuilder.AddColumn<DateOnly>(
                name: "AccessRevokedAt",
                table: "TenantMember",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "AccessRevokedBy",
                table: "TenantMember",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "LastAuthenticatedMethod",
                table: "TenantMember",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the columns in the order Up added them, and their values are lost.
            migrationBuilder.DropColumn(
                name: "AccessSource",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "AccessExpiresAt",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "AccessReason",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "AccessRevoked",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "AccessRevokedAt",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "AccessRevokedBy",
                table: "TenantMember");

            migrationBuilder.DropColumn(
                name: "LastAuthenticatedMethod",
                table: "TenantMember");
        }
    }
}
