using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <summary>
    /// Foundation migration: add the <c>SerialTwin</c> table.
    ///
    /// <para>
    /// A "twin" is a user-declared kinship between two <c>SerialItem</c>s (same brand
    /// shoe, nuri + jufti socks, paired boots, etc.). We model it as two other-side
    /// FK columns:
    /// <list type="bullet">
    ///   <item><c>SerialItemId</c> — the item this twin row is anchored to.</item>
    ///   <item><c>TwinSerialItemId</c> — the OTHER item of the pair.</item>
    /// </list>
    /// One row <c>X={Sn=A, Twin=B}</c> automatically yields the mirrored query
    /// <c>Sn=B→A</c> — the repository never stores reverse duplicates.
    /// </para>
    ///
    /// <para>
    /// Normalization: the repository guarantees <c>SerialItemId &lt; TwinSerialItemId</c>
    /// (ordinal comparison by Id string) for every row written through
    /// <c>ISerialTwinRepository</c>. That makes the <c>(SerialItemId, TwinSerialItemId)</c>
    /// unique index catch both directions: attempting to insert <c>Sn=B,Twin=A</c>
    /// after <c>Sn=A,Twin=B</c> exists will fail UNIQUE because the write path
    /// canonicalizes the input to <c>Sn=A,Twin=B</c> before the constraint check.
    /// </para>
    ///
    /// <para>
    /// We deliberately skip a CHECK constraint in SQLite here: the entity's "low/high"
    /// ordering rule is enforced at the repository boundary and pinned by unit tests.
    /// Leaving out a CHECK keeps the migration portable across providers.
    /// </para>
    /// </summary>
    /// <inheritdoc />
    public partial class SerialTwin : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "SerialTwins",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SerialItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TwinSerialItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SerialTwins", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SerialTwins_SerialItems_SerialItemId",
                        column: x => x.SerialItemId,
                        principalTable: "SerialItems",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Both foreign keys cascade, so deleting either item of a pair removes the
                    // row. SQLite accepts two cascade paths to the same principal table, and this
                    // migration relies on that.
                    table.ForeignKey(
                        name: "FK_SerialTwins_SerialItems_TwinSerialItemId",
                        column: x => x.TwinSerialItemId,
                        principalTable: "SerialItems",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_SerialTwins_SerialItemId",
                table: "SerialTwins",
                column: "SerialItemId");

            // Lookups from the partner side and cascade deletes from SerialItems both search this
            // column. Without this index, each item delete would scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_SerialTwins_TwinSerialItemId",
                table: "SerialTwins",
                column: "TwinSerialItemId");

            // The index only rejects an exact (SerialItemId, TwinSerialItemId) repeat. A reversed
            // pair counts as a duplicate only when every writer stores the lower Id first, because
            // the database does no reordering.
            migrationBuilder.CreateIndex(
                name: "UX_SerialTwins_SerialItemId_TwinSerialItemId",
                table: "SerialTwins",
                columns: new[] { "SerialItemId", "TwinSerialItemId" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes, its foreign keys and every recorded
            // pair. Running Up again restores an empty table, not the old rows.
            migrationBuilder.DropTable(
                name: "SerialTwins");
        }
    }
}
