/*
 * Defines an Entity Framework Core migration that adds four variant columns to the Items table and
 * can remove them again. Up adds one nullable Guid column and three non-null string columns. Down
 * drops the same four columns. BuildTargetModel rebuilds the model this migration leads to. It
 * takes every entity name from StringTable and every configuration action from the shared
 * EntityTableConfigurations.Instance: first it registers each entity, then it calls Entity again
 * on a subset of those names to add further configuration onto them.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114120359_ItemVariants")]
    public partial class ItemVariants : Migration
    {
        /// <summary>
        /// Adds each column independently, so the order of the four AddColumn calls does not affect
        /// the resulting table; each one only alters Items and touches no other table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Guid is stored with column type TEXT and allowed to be null, so rows already in
            // Items receive NULL here and no default value is needed.
            migrationBuilder.AddColumn<Guid>(
                name: "VariantParentId",
                table: "Items",
                type: "TEXT",
                nullable: true);

            // A NOT NULL column added to a table that already holds rows needs a value for those
            // rows, so defaultValue "" fills every existing row with an empty string instead of
            // making the ALTER fail.
            migrationBuilder.AddColumn<string>(
                name: "VarSize",
                table: "Items",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Same pattern as VarSize: non-null TEXT with an empty-string default, so pre-existing
            // items end up with "" rather than NULL.
            migrationBuilder.AddColumn<string>(
                name: "VarColor",
                table: "Items",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Third non-null string column; like the other two, code reading it should treat "" as
            // the value that existing rows were given.
            migrationBuilder.AddColumn<string>(
                name: "VarMaterial",
                table: "Items",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Reverses Up by dropping exactly the four columns it added, so any values written into
        /// them are lost on rollback; the drops are independent of one another and could run in any
        /// order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "VariantParentId", table: "Items");
            migrationBuilder.DropColumn(name: "VarSize", table: "Items");
            migrationBuilder.DropColumn(name: "VarColor", table: "Items");
            migrationBuilder.DropColumn(name: "VarMaterial", table: "Items");
        }

        /// <summary>
        /// Supplies the model as it stands after this migration; every registration here goes
        /// through Entity(string, Action), so each entity is identified by the string StringTable
        /// returns, and changing one of those strings changes which entity the model describes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.0");

            // Each call registers an entity under the name on the left and passes the matching
            // Configure method from the shared Instance as the builder action, so the keys,
            // columns and indexes of that entity come entirely from that method.
            modelBuilder.Entity(StringTable.VariantTableEntityName(), EntityTableConfigurations.Instance.ConfigureVariantTable);
            modelBuilder.Entity(StringTable.VariantLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureVariantLinkTable);
            modelBuilder.Entity(StringTable.DateOnlyTableEntityName(), EntityTableConfigurations.Instance.ConfigureDateOnlyTable);
            modelBuilder.Entity(StringTable.CountedTableEntityName(), EntityTableConfigurations.Instance.ConfigureCountedTable);
            modelBuilder.Entity(StringTable.IndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureIndexedTable);
            modelBuilder.Entity(StringTable.NamedTableEntityName(), EntityTableConfigurations.Instance.ConfigureNamedTable);
            modelBuilder.Entity(StringTable.ItemVariantTableEntityName(), EntityTableConfigurations.Instance.ConfigureItemVariantTable);
            modelBuilder.Entity(StringTable.SimpleTableEntityName(), EntityTableConfigurations.Instance.ConfigureSimpleTable);
            modelBuilder.Entity(StringTable.IndexedTable2EntityName(), EntityTableConfigurations.Instance.ConfigureIndexedTable2);
            modelBuilder.Entity(StringTable.OwnedTableEntityName(), EntityTableConfigurations.Instance.ConfigureOwnedTable);
            modelBuilder.Entity(StringTable.FlagTableEntityName(), EntityTableConfigurations.Instance.ConfigureFlagTable);
            // The Items entity is registered in this list like any other; nothing in this method
            // singles it out as the table that Up and Down change.
            modelBuilder.Entity(StringTable.ItemTableEntityName(), EntityTableConfigurations.Instance.ConfigureItemTable);
            modelBuilder.Entity(StringTable.TimestampTableEntityName(), EntityTableConfigurations.Instance.ConfigureTimestampTable);
            modelBuilder.Entity(StringTable.ReferenceTableEntityName(), EntityTableConfigurations.Instance.ConfigureReferenceTable);
            modelBuilder.Entity(StringTable.StatusTableEntityName(), EntityTableConfigurations.Instance.ConfigureStatusTable);
            modelBuilder.Entity(StringTable.KeyedTableEntityName(), EntityTableConfigurations.Instance.ConfigureKeyedTable);
            modelBuilder.Entity(StringTable.OrderTableEntityName(), EntityTableConfigurations.Instance.ConfigureOrderTable);
            modelBuilder.Entity(StringTable.ScheduleTableEntityName(), EntityTableConfigurations.Instance.ConfigureScheduleTable);
            modelBuilder.Entity(StringTable.RecordTableEntityName(), EntityTableConfigurations.Instance.ConfigureRecordTable);
            modelBuilder.Entity(StringTable.LargeRecordTableEntityName(), EntityTableConfigurations.Instance.ConfigureLargeRecordTable);
            modelBuilder.Entity(StringTable.DateIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureDateIndexedTable);
            modelBuilder.Entity(StringTable.DateRangeTableEntityName(), EntityTableConfigurations.Instance.ConfigureDateRangeTable);
            modelBuilder.Entity(StringTable.CountedIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureCountedIndexedTable);
            modelBuilder.Entity(StringTable.ExtendedLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureExtendedLinkTable);
            modelBuilder.Entity(StringTable.KeyedLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureKeyedLinkTable);
            // From here on the StringTable method names drop the TableEntityName suffix, but the
            // call pattern is unchanged: one name, one configuration action per entity.
            modelBuilder.Entity(StringTable.EntityWithGuidIndexesName(), EntityTableConfigurations.Instance.ConfigureEntityWithGuidIndexes);
            modelBuilder.Entity(StringTable.EntityWithThreeIndexesName(), EntityTableConfigurations.Instance.ConfigureEntityWithThreeIndexes);
            modelBuilder.Entity(StringTable.KeyedEntityName(), EntityTableConfigurations.Instance.ConfigureKeyedEntity);
            modelBuilder.Entity(StringTable.EntityWithKeyAndIndexesName(), EntityTableConfigurations.Instance.ConfigureEntityWithKeyAndIndexes);
            modelBuilder.Entity(StringTable.KeyedTextEntityName(), EntityTableConfigurations.Instance.ConfigureKeyedTextEntity);
            modelBuilder.Entity(StringTable.FlaggedEntityName(), EntityTableConfigurations.Instance.ConfigureFlaggedEntity);
            modelBuilder.Entity(StringTable.LongKeyedEntityName(), EntityTableConfigurations.Instance.ConfigureLongKeyedEntity);
            modelBuilder.Entity(StringTable.TimestampedEntityName(), EntityTableConfigurations.Instance.ConfigureTimestampedEntity);
            modelBuilder.Entity(StringTable.ReferencedEntityName(), EntityTableConfigurations.Instance.ConfigureReferencedEntity);
            modelBuilder.Entity(StringTable.WideEntityName(), EntityTableConfigurations.Instance.ConfigureWideEntity);
            // These plural-named entities follow the same pattern; their configuration is again
            // delegated one-to-one to a method on Instance.
            modelBuilder.Entity(StringTable.BaseRecordsEntityName(), EntityTableConfigurations.Instance.ConfigureBaseRecords);
            modelBuilder.Entity(StringTable.UserProfilesEntityName(), EntityTableConfigurations.Instance.ConfigureUserProfiles);
            modelBuilder.Entity(StringTable.AuditEntriesEntityName(), EntityTableConfigurations.Instance.ConfigureAuditEntries);
            modelBuilder.Entity(StringTable.ProductCategoriesEntityName(), EntityTableConfigurations.Instance.ConfigureProductCategories);
            modelBuilder.Entity(StringTable.OrderLinesEntityName(), EntityTableConfigurations.Instance.ConfigureOrderLines);
            modelBuilder.Entity(StringTable.StoreLocationsEntityName(), EntityTableConfigurations.Instance.ConfigureStoreLocations);
            modelBuilder.Entity(StringTable.InventoryItemsEntityName(), EntityTableConfigurations.Instance.ConfigureInventoryItems);
            modelBuilder.Entity(StringTable.CustomersEntityName(), EntityTableConfigurations.Instance.ConfigureCustomers);
            modelBuilder.Entity(StringTable.SessionTokensEntityName(), EntityTableConfigurations.Instance.ConfigureSessionTokens);
            modelBuilder.Entity(StringTable.ShippingRoutesEntityName(), EntityTableConfigurations.Instance.ConfigureShippingRoutes);
            modelBuilder.Entity(StringTable.SchedulesEntityName(), EntityTableConfigurations.Instance.ConfigureSchedules);
            // Name and action are paired only by being written side by side, so swapping an action
            // onto the wrong name would configure one entity with another's shape without any
            // error here.
            modelBuilder.Entity(StringTable.CompositeKeyEntityName(), EntityTableConfigurations.Instance.ConfigureCompositeKeyEntity);
            modelBuilder.Entity(StringTable.VariantEntityName(), EntityTableConfigurations.Instance.ConfigureVariantEntity);
            modelBuilder.Entity(StringTable.LinkedRecordEntityName(), EntityTableConfigurations.Instance.ConfigureLinkedRecordEntity);
            modelBuilder.Entity(StringTable.IndexedEntityName(), EntityTableConfigurations.Instance.ConfigureIndexedEntity);
            modelBuilder.Entity(StringTable.DocumentEntityName(), EntityTableConfigurations.Instance.ConfigureDocumentEntity);
            modelBuilder.Entity(StringTable.EventEntityName(), EntityTableConfigurations.Instance.ConfigureEventEntity);
            modelBuilder.Entity(StringTable.OptionalRefEntityName(), EntityTableConfigurations.Instance.ConfigureOptionalRefEntity);
            modelBuilder.Entity(StringTable.AuditedEntityName(), EntityTableConfigurations.Instance.ConfigureAuditedEntity);
            modelBuilder.Entity(StringTable.ProductDetailEntityName(), EntityTableConfigurations.Instance.ConfigureProductDetailEntity);
            modelBuilder.Entity(StringTable.LargeEntityName(), EntityTableConfigurations.Instance.ConfigureLargeEntity);
            modelBuilder.Entity(StringTable.NullableRefEntityName(), EntityTableConfigurations.Instance.ConfigureNullableRefEntity);
            modelBuilder.Entity(StringTable.KeyedTableWithIndexEntityName(), EntityTableConfigurations.Instance.ConfigureKeyedTableWithIndex);
            modelBuilder.Entity(StringTable.KeyedTable2EntityName(), EntityTableConfigurations.Instance.ConfigureKeyedTable2);
            modelBuilder.Entity(StringTable.DatedKeyedTableEntityName(), EntityTableConfigurations.Instance.ConfigureDatedKeyedTable);
            modelBuilder.Entity(StringTable.IndexedDateTableEntityName(), EntityTableConfigurations.Instance.ConfigureIndexedDateTable);
            modelBuilder.Entity(StringTable.MultiIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureMultiIndexedTable);
            modelBuilder.Entity(StringTable.TextKeyedTableEntityName(), EntityTableConfigurations.Instance.ConfigureTextKeyedTable);
            // This is the last first-time registration, so every entity name used by the calls
            // below has already been added to the model by the time they run.
            modelBuilder.Entity(StringTable.LargeKeyedTableEntityName(), EntityTableConfigurations.Instance.ConfigureLargeKeyedTable);

            // Calling Entity with a name that is already registered returns the builder for that
            // existing entity, so these calls extend the configuration set above instead of
            // creating duplicates; for example, VariantLinkTable is first configured by
            // ConfigureVariantLinkTable and then receives ConfigureCascadeForeignKeyOne.
            modelBuilder.Entity(StringTable.VariantLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyOne);
            modelBuilder.Entity(StringTable.IndexedTable2EntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyTwo);
            modelBuilder.Entity(StringTable.OwnedTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyThree);
            modelBuilder.Entity(StringTable.DateIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyFour);
            modelBuilder.Entity(StringTable.DateRangeTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyFive);
            modelBuilder.Entity(StringTable.CountedIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeySix);
            modelBuilder.Entity(StringTable.ExtendedLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeySeven);
            // Not every entity receives a second pass; only the names listed in this block get an
            // extra action, and each of them appears exactly once here.
            modelBuilder.Entity(StringTable.KeyedLinkTableEntityName(), EntityTableConfigurations.Instance.ConfigureDualForeignKeysA);
            modelBuilder.Entity(StringTable.EntityWithGuidIndexesName(), EntityTableConfigurations.Instance.ConfigureDualForeignKeysB);
            modelBuilder.Entity(StringTable.EntityWithKeyAndIndexesName(), EntityTableConfigurations.Instance.ConfigureDualForeignKeysC);
            modelBuilder.Entity(StringTable.IndexedEntityName(), EntityTableConfigurations.Instance.ConfigureDualForeignKeysD);
            // KeyedTableWithIndex is first configured near the end of the list above and extended
            // here, following the same rule that the first pass for a name precedes the second.
            modelBuilder.Entity(StringTable.KeyedTableWithIndexEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyEight);
            modelBuilder.Entity(StringTable.IndexedDateTableEntityName(), EntityTableConfigurations.Instance.ConfigureCascadeForeignKeyNine);
            modelBuilder.Entity(StringTable.MultiIndexedTableEntityName(), EntityTableConfigurations.Instance.ConfigureDualForeignKeysE);
#pragma warning restore 612, 618
        }
    }
}
