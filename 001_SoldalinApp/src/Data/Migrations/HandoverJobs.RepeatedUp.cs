/*
 * Creates the HandoverJobs table when this migration is applied, taking each column's store type
 * from Schema.ColumnTypeMap instead of literal type names. Guid, DateOnly, DateTime and string
 * columns use the Text() type, while long, int and bool columns use the Integer() type. The
 * table's only constraint is the primary key on Id.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class HandoverJobs : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Six columns allow nulls: SalesOrderId, ReplacesJobId, ImportBatchId, ImportLimit,
            // CompletedAt and ReferenceDate. Every other column is declared non-null, so an insert
            // that leaves one of them without a value is rejected by the database. For example, a
            // row with no DeliveredRef or LastError string fails, while a row with no CompletedAt
            // is accepted.
            migrationBuilder.CreateTable(
                name: "HandoverJobs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    CompanyId = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    SalesOrderId = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    IdempotencyKey = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    ReplacesJobId = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    Request = table.Column<string>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    Hesabfa = table.Column<long>(type: Schema.ColumnTypeMap.Integer(), nullable: false),
                    DeliveredNumber = table.Column<int>(type: Schema.ColumnTypeMap.Integer(), nullable: false),
                    DeliveredRef = table.Column<string>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    LastError = table.Column<string>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    Source = table.Column<string>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    Reserved = table.Column<int>(type: Schema.ColumnTypeMap.Integer(), nullable: false),
                    ImportBatchId = table.Column<Guid>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    ImportLimit = table.Column<DateOnly>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    ImportSkipped = table.Column<int>(type: Schema.ColumnTypeMap.Integer(), nullable: false),
                    CompletedAt = table.Column<DateTime>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    ReferenceDate = table.Column<DateOnly>(type: Schema.ColumnTypeMap.Text(), nullable: true),
                    MoadianReference = table.Column<string>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    CreatedAt = table.Column<DateTime>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    HandedOverAt = table.Column<DateTime>(type: Schema.ColumnTypeMap.Text(), nullable: false),
                    AnchorLocked = table.Column<bool>(type: Schema.ColumnTypeMap.Integer(), nullable: false),
                    Version = table.Column<long>(type: Schema.ColumnTypeMap.Integer(), nullable: false)
                },
                constraints: table =>
                {
                    // The key covers Id alone, and its constraint name comes from agks(). No other
                    // column, IdempotencyKey included, gets a unique or foreign-key constraint in
                    // this table definition.
                    table.PrimaryKey(Schema.ColumnTypeMap.agks(), x => x.Id);
                });
        }
    }
}
