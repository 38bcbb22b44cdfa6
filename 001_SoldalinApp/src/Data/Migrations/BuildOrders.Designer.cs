using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations;

public partial class BuildOrders : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: string.Empty,
            columns: table => new
            {
                Id = table.Column<Guid>(type: string.Empty),
                PersonId = table.Column<Guid>(type: string.Empty, nullable: true),
                PersonName = table.Column<string>(type: string.Empty, nullable: true),
                LastContactSource = table.Column<string>(type: string.Empty, nullable: true),
                ExtrasJson = table.Column<string>(type: string.Empty, nullable: true),
                Order_Id = table.Column<Guid>(type: string.Empty, nullable: false),
                Order_CafeId = table.Column<Guid>(type: string.Empty, nullable: false),
                Order_SourceType = table.Column<int>(type: string.Empty, nullable: false),
                Order_SourceNumber = table.Column<long>(type: string.Empty, nullable: false),
                Order_DisplayNumber = table.Column<string>(type: string.Empty, nullable: false),
                Order_Status = table.Column<int>(type: string.Empty, nullable: false),
                Order_MerlozeState = table.Column<string>(type: string.Empty, nullable: true),
                Order_TableNumber = table.Column<int>(type: string.Empty, nullable: true),
                Order_OpenedAt = table.Column<DateTimeOffset>(type: string.Empty, nullable: false),
                Order_DeliveredAt = table.Column<DateTimeOffset>(type: string.Empty, nullable: true),
                Order_PaidAt = table.Column<DateTimeOffset>(type: string.Empty, nullable: true),
                Order_PaymentMethod = table.Column<string>(type: string.Empty, nullable: true),
                Order_NoteToKitchen = table.Column<string>(type: string.Empty, nullable: true),
                Order_NoteToCustomer = table.Column<string>(type: string.Empty, nullable: true),
                Order_NoteAdmin = table.Column<string>(type: string.Empty, nullable: true),
                Order_CreatedAt = table.Column<DateTimeOffset>(type: string.Empty, nullable: false),
                Order_UpdatedAt = table.Column<DateTimeOffset>(type: string.Empty, nullable: false),
                Order_RowVersion = table.Column<byte[]>(type: string.Empty, nullable: true)
            },
            constraints: table =>
            {
            });
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(name: string.Empty);
    }
}
