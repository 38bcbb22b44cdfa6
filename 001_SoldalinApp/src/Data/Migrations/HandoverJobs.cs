/*
 * Declares an Entity Framework Core migration whose Up and Down steps are both empty, so applying
 * or reverting it leaves the database schema unchanged.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class HandoverJobs: Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
