/*
 * Defines a schema migration that adds a required ImportKey text column to warehouse movements and
 * their lines, creates a SerialMovements table with lookup indexes, and adds a composite index on
 * Products. Up applies these changes and Down reverses them. BuildTargetModel records the whole
 * model as of this migration by applying configuration delegates held by DelegateCache.Instance.
 * EF Core ties the migration to AppDbContext through the DbContext attribute and orders it among
 * the other migrations by the identifier in the Migration attribute. In BuildTargetModel every
 * entity type is declared before any relationship configuration runs.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261112185927_SerialMovements")]
    public partial class SerialMovements : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in WarehouseMovements need a value when it
            // is added. The default fills each of them; without it the change would fail on a
            // table that already holds data.
            migrationBuilder.AddColumn<string>(
                name: "ImportKey",
                table: "WarehouseMovements",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Same rule as for WarehouseMovements: the line table gets an identical required
            // ImportKey column, and each existing line receives the default.
            migrationBuilder.AddColumn<string>(
                name: "ImportKey",
                table: "WarehouseMovementLines",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The column definitions and the primary key on Id come from delegates on
            // DelegateCache.Instance, so the table's shape is whatever those delegates declare.
            // The indexes below name its ProductId and OrganizationId columns, so they must run
            // after this call.
            migrationBuilder.CreateTable(
                name: "SerialMovements",
                columns: DelegateCache.Instance.DefineSerialMovementColumns,
                constraints: DelegateCache.Instance.AddPrimaryKeyOnId);

            // OrganizationId comes first in this composite index, so it serves lookups filtered by
            // OrganizationId alone or by OrganizationId together with ImportSource, but not
            // lookups by ImportSource alone.
            migrationBuilder.CreateIndex(
                name: "IX_Products_OrganizationId_ImportSource",
                table: "Products",
                columns: new[] { "OrganizationId", "ImportSource" });

            // No unique flag is set, so several serial movements may share one ProductId.
            migrationBuilder.CreateIndex(
                name: "IX_SerialMovements_ProductId",
                table: "SerialMovements",
                column: "ProductId");

            // Also non-unique: many serial movements can belong to the same OrganizationId.
            migrationBuilder.CreateIndex(
                name: "IX_SerialMovements_OrganizationId",
                table: "SerialMovements",
                column: "OrganizationId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its two indexes, which is why Down has no DropIndex
            // calls for IX_SerialMovements_ProductId or IX_SerialMovements_OrganizationId.
            migrationBuilder.DropTable(
                name: "SerialMovements");

            // Only the Products index needs an explicit drop, because the Products table stays in
            // place.
            migrationBuilder.DropIndex(
                name: "IX_Products_OrganizationId_ImportSource",
                table: "Products");

            // Dropping ImportKey discards every value stored in it; running Up again restores the
            // column holding only the default value.
            migrationBuilder.DropColumn(
                name: "ImportKey",
                table: "WarehouseMovements");

            // The line table loses its ImportKey column the same way; the two column drops do not
            // depend on each other.
            migrationBuilder.DropColumn(
                name: "ImportKey",
                table: "WarehouseMovementLines");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Warnings about obsolete members are suppressed for this block. The annotation
            // records the EF Core version that produced this model.
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.8");

            // Each call declares one entity type by its string name and applies the matching
            // delegate. These names must match the ones used in the relationship pass below,
            // because calling Entity with an existing name configures that same type again rather
            // than creating a new one.
            modelBuilder.Entity("Entity01", DelegateCache.Instance.ConfigureMainTable);
            modelBuilder.Entity("Entity02", DelegateCache.Instance.ConfigureRelatedTable);
            modelBuilder.Entity("Entity03", DelegateCache.Instance.ConfigureIndexedTable);
            modelBuilder.Entity("Entity04", DelegateCache.Instance.ConfigureLogTable);
            modelBuilder.Entity("Entity05", DelegateCache.Instance.ConfigureInventoryTable);
            modelBuilder.Entity("Entity06", DelegateCache.Instance.ConfigureSimpleTable);
            modelBuilder.Entity("Entity07", DelegateCache.Instance.ConfigureSerialUnitTable);
            modelBuilder.Entity("Entity08", DelegateCache.Instance.ConfigureMovementLogTable);
            modelBuilder.Entity("Entity09", DelegateCache.Instance.ConfigureMovementNoteTable);
            modelBuilder.Entity("Entity10", DelegateCache.Instance.ConfigureStockTransferTable);
            modelBuilder.Entity("Entity11", DelegateCache.Instance.ConfigureInventoryCountTable);
            modelBuilder.Entity("Entity12", DelegateCache.Instance.ConfigureDispatchTable);
            modelBuilder.Entity("Entity13", DelegateCache.Instance.ConfigureReturnTable);
            modelBuilder.Entity("Entity14", DelegateCache.Instance.ConfigureStatusTable);
            modelBuilder.Entity("Entity15", DelegateCache.Instance.ConfigureShipmentTable);
            modelBuilder.Entity("Entity16", DelegateCache.Instance.ConfigureReceiptTable);
            modelBuilder.Entity("Entity17", DelegateCache.Instance.ConfigureWarrantyTable);
            modelBuilder.Entity("Entity18", DelegateCache.Instance.ConfigureLocationStockTable);
            modelBuilder.Entity("Entity19", DelegateCache.Instance.ConfigureEntityOne);
            modelBuilder.Entity("Entity20", DelegateCache.Instance.ConfigureEntityTwo);
            modelBuilder.Entity("Entity21", DelegateCache.Instance.ConfigureEntityThree);
            modelBuilder.Entity("Entity22", DelegateCache.Instance.ConfigureEntityFour);
            modelBuilder.Entity("Entity23", DelegateCache.Instance.ConfigureEntityFive);
            modelBuilder.Entity("Entity24", DelegateCache.Instance.ConfigureEntitySix);
            modelBuilder.Entity("Entity25", DelegateCache.Instance.ConfigureEntitySeven);
            // Entity26 is configured by the serial-movement delegate here and receives
            // ConfigureRelation10 later, in the relationship pass.
            modelBuilder.Entity("Entity26", DelegateCache.Instance.ConfigureSerialMovementEntity);
            modelBuilder.Entity("Entity27", DelegateCache.Instance.ConfigureNamedEntity);
            modelBuilder.Entity("Entity28", DelegateCache.Instance.ConfigureFlaggedEntity);
            modelBuilder.Entity("Entity29", DelegateCache.Instance.ConfigureSequencedEntity);
            modelBuilder.Entity("Entity30", DelegateCache.Instance.ConfigureDetailedEntity);
            modelBuilder.Entity("Entity31", DelegateCache.Instance.ConfigureTrackedEntity);
            modelBuilder.Entity("Entity32", DelegateCache.Instance.ConfigureDatedEntity);
            modelBuilder.Entity("Entity33", DelegateCache.Instance.ConfigureActivatableEntity);
            modelBuilder.Entity("Entity34", DelegateCache.Instance.ConfigureCodedEntity);
            modelBuilder.Entity("Entity35", DelegateCache.Instance.ConfigureFlaggedRecordEntity);
            modelBuilder.Entity("Entity36", DelegateCache.Instance.ConfigureIndexedEntity);
            modelBuilder.Entity("Entity37", DelegateCache.Instance.ConfigureCompositeIndexEntity);
            modelBuilder.Entity("Entity38", DelegateCache.Instance.ConfigureFullEntity);
            modelBuilder.Entity("Entity39", DelegateCache.Instance.ConfigureSlimEntity);
            modelBuilder.Entity("Entity40", DelegateCache.Instance.ConfigureIndexedEntity2);
            modelBuilder.Entity("Entity41", DelegateCache.Instance.ConfigureCompositeKeyEntity);
            modelBuilder.Entity("Entity42", DelegateCache.Instance.ConfigureDatedEntity2);
            modelBuilder.Entity("Entity43", DelegateCache.Instance.ConfigureEventEntity);
            modelBuilder.Entity("Entity44", DelegateCache.Instance.ConfigureMultiIndexEntity);
            modelBuilder.Entity("Entity45", DelegateCache.Instance.ConfigureAssignmentEntity);
            modelBuilder.Entity("Entity46", DelegateCache.Instance.ConfigureReferenceEntity);
            modelBuilder.Entity("Entity47", DelegateCache.Instance.ConfigureRecordEntity);
            modelBuilder.Entity("Entity48", DelegateCache.Instance.ConfigureLinkedEntity);
            modelBuilder.Entity("Entity49", DelegateCache.Instance.ConfigureTable01);
            modelBuilder.Entity("Entity50", DelegateCache.Instance.ConfigureTable02);
            modelBuilder.Entity("Entity51", DelegateCache.Instance.ConfigureTable03);
            modelBuilder.Entity("Entity52", DelegateCache.Instance.ConfigureTable04);
            modelBuilder.Entity("Entity53", DelegateCache.Instance.ConfigureTable05);
            modelBuilder.Entity("Entity54", DelegateCache.Instance.ConfigureTable06);
            modelBuilder.Entity("Entity55", DelegateCache.Instance.ConfigureTable07);
            modelBuilder.Entity("Entity56", DelegateCache.Instance.ConfigureTable08);
            modelBuilder.Entity("Entity57", DelegateCache.Instance.ConfigureTable09);

            // In this second pass some entity types are revisited by name after all 57 have been
            // declared, so no relationship refers to a type that does not exist yet.
            modelBuilder.Entity("Entity02", DelegateCache.Instance.ConfigureRelation01);
            modelBuilder.Entity("Entity07", DelegateCache.Instance.ConfigureRelation02);
            modelBuilder.Entity("Entity08", DelegateCache.Instance.ConfigureRelation03);
            modelBuilder.Entity("Entity18", DelegateCache.Instance.ConfigureRelation04);
            modelBuilder.Entity("Entity19", DelegateCache.Instance.ConfigureRelation05);
            modelBuilder.Entity("Entity20", DelegateCache.Instance.ConfigureRelation06);
            modelBuilder.Entity("Entity21", DelegateCache.Instance.ConfigureRelation07);
            modelBuilder.Entity("Entity22", DelegateCache.Instance.ConfigureRelation08);
            modelBuilder.Entity("Entity23", DelegateCache.Instance.ConfigureRelation09);
            modelBuilder.Entity("Entity26", DelegateCache.Instance.ConfigureRelation10);
            modelBuilder.Entity("Entity44", DelegateCache.Instance.ConfigureRelation11);
            modelBuilder.Entity("Entity51", DelegateCache.Instance.ConfigureRelation12);
            // Entity54 and Entity55 each get one more delegate here, as their names indicate;
            // reordering these calls ahead of the entity declarations above would break that rule.
            modelBuilder.Entity("Entity54", DelegateCache.Instance.ConfigureRequiredCascadeRelation);
            modelBuilder.Entity("Entity55", DelegateCache.Instance.ConfigureDualCascadeRelations);
#pragma warning restore 612, 618
        }
    }
}
