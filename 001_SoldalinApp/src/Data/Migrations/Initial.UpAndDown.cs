/*
 * Defines the first schema migration for the app's database. Up creates two independent tables,
 * Invoices and VoucherCounters, and Down drops both again. Column store types are given as TEXT or
 * INTEGER, so Guid and DateTime values are stored as TEXT, while int, long and bool values are
 * stored as INTEGER.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
public partial class Initial : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Every invoice column is required except IssueDate. CreditHandled is a 64-bit integer,
        // and MutatesWarehouse is a bool stored as INTEGER.
        migrationBuilder.CreateTable(
            name: "Invoices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                EconomicId = table.Column<Guid>(type: "TEXT", nullable: false),
                Source = table.Column<string>(type: "TEXT", nullable: false),
                LocalNo = table.Column<long>(type: "INTEGER", nullable: false),
                InternalNo = table.Column<int>(type: "INTEGER", nullable: false),
                InternalSubNo = table.Column<int>(type: "INTEGER", nullable: false),
                SellerTin = table.Column<string>(type: "TEXT", nullable: false),
                BuyerKind = table.Column<string>(type: "TEXT", nullable: false),
                IrType = table.Column<int>(type: "INTEGER", nullable: false),
                IssueDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                InvoiceDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                MutatesWarehouse = table.Column<bool>(type: "INTEGER", nullable: false),
                CreditHandled = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // The key is the Guid Id alone, so no other column, including LocalNo or
                // InternalNo, is constrained to be unique here.
                table.PrimaryKey("PK_Invoices", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "VoucherCounters",
            columns: table => new
            {
                EconomicId = table.Column<Guid>(type: "TEXT", nullable: false),
                Series = table.Column<string>(type: "TEXT", nullable: false),
                FiscalYear = table.Column<int>(type: "INTEGER", nullable: false),
                LastNumber = table.Column<int>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // The composite key allows exactly one LastNumber row per economic id, series and
                // fiscal year. Inserting a duplicate triple fails, while a new fiscal year or
                // series needs its own row.
                table.PrimaryKey("PK_VoucherCounters", x => new { x.EconomicId, x.Series, x.FiscalYear });
            });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Neither table references the other, so the drop order has no effect.
        migrationBuilder.DropTable(
            name: "Invoices");

        migrationBuilder.DropTable(
            name: "VoucherCounters");
    }
}
