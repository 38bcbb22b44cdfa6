/*
 * Adds two non-null columns to the Products table, a boolean quick-sale flag and a barcode of at
 * most 32 characters, and removes them again on rollback. Up and Down are the paired forward and
 * reverse schema steps that Entity Framework Core runs when migrating to or past this migration.
 * BuildTargetModel rebuilds the whole model as it stands after this step, so the tooling can
 * compare later model changes against it. That model is built from entity names supplied by
 * StringTable and configuration callbacks taken from the shared CachedConfigurations instance.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <summary>
    /// POS migration:
    ///   - Product.IsQuickSale  : quick-sale flag.
    ///   - Product.Barcode      : product barcode.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114113133_PosQuickAndScale")]
    public partial class PosQuickAndScale : Migration
    {
        /// <summary>
        /// Applies the schema change. Both columns are non-null and carry defaults, so rows already
        /// in Products receive a value at the moment each column is added.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing products start with false, so none of them becomes a quick-sale item until
            // it is set explicitly. The "boolean" store type ties this column to a
            // PostgreSQL-style provider.
            migrationBuilder.AddColumn<bool>(
                name: "IsQuickSale",
                table: "Products",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Barcode is non-null with an empty-string default, so every existing product gets ""
            // rather than null. Code reading it should treat "" as no barcode. The character
            // varying(32) type makes the database reject values longer than 32 characters.
            migrationBuilder.AddColumn<string>(
                name: "Barcode",
                table: "Products",
                type: "character varying(32)",
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Reverses Up by dropping both columns. Any flags and barcodes stored in them are lost,
        /// and reapplying Up refills them only with false and "". The two drops are independent of
        /// each other, so their order does not matter.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsQuickSale",
                table: "Products");

            migrationBuilder.DropColumn(
                name: "Barcode",
                table: "Products");
        }

        /// <summary>
        /// Describes the full model after this migration rather than only the change. The id in the
        /// Migration attribute, including its leading number, decides where this step sits among
        /// the other migrations. The next generated migration is compared against the snapshot
        /// built here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Sets a model-wide annotation whose key and value both come from StringTable.
            modelBuilder.HasAnnotation(StringTable.adqs(), StringTable.adqt());

            // Each call declares one entity type by its name string and applies a configuration
            // callback to it. The callbacks are methods on one shared instance, so editing one of
            // those methods changes what this snapshot describes, even though this file stays the
            // same.
            modelBuilder.Entity(StringTable.adqu(), CachedConfigurations.Instance.ConfigureTableWithStringIndexes);
            modelBuilder.Entity(StringTable.adqv(), CachedConfigurations.Instance.ConfigureGuidKeyedTable);
            modelBuilder.Entity(StringTable.adty(), CachedConfigurations.Instance.ConfigureDateOnlyTable);
            modelBuilder.Entity(StringTable.adtz(), CachedConfigurations.Instance.ConfigureTimestampedTable);
            modelBuilder.Entity(StringTable.adqw(), CachedConfigurations.Instance.ConfigureDateIndexedTable);
            modelBuilder.Entity(StringTable.adqx(), CachedConfigurations.Instance.ConfigureTextColumnsTable);
            modelBuilder.Entity(StringTable.adqy(), CachedConfigurations.Instance.ConfigureWithDateOnlyIndex);
            modelBuilder.Entity(StringTable.adqz(), CachedConfigurations.Instance.ConfigureKeyedTable);
            modelBuilder.Entity(StringTable.adra(), CachedConfigurations.Instance.ConfigureWithForeignIndex);
            modelBuilder.Entity(StringTable.adrb(), CachedConfigurations.Instance.ConfigureWithGuidIndex);
            modelBuilder.Entity(StringTable.adrc(), CachedConfigurations.Instance.ConfigureSimpleTable);
            modelBuilder.Entity(StringTable.adrd(), CachedConfigurations.Instance.ConfigureLargeTable);
            modelBuilder.Entity(StringTable.adre(), CachedConfigurations.Instance.ConfigureDateOnlyTable2);
            modelBuilder.Entity(StringTable.adrf(), CachedConfigurations.Instance.ConfigureWithGuidReferences);
            modelBuilder.Entity(StringTable.adrg(), CachedConfigurations.Instance.ConfigureFlaggedTable);
            modelBuilder.Entity(StringTable.adrh(), CachedConfigurations.Instance.ConfigureStringKeyTable);
            modelBuilder.Entity(StringTable.adri(), CachedConfigurations.Instance.ConfigureExtendedTable);
            modelBuilder.Entity(StringTable.adrj(), CachedConfigurations.Instance.ConfigureDateOnlyEntity);
            modelBuilder.Entity(StringTable.adrk(), CachedConfigurations.Instance.ConfigureBaseTable);
            modelBuilder.Entity(StringTable.adto(), CachedConfigurations.Instance.ConfigureExtendedTable2);
            modelBuilder.Entity(StringTable.adrl(), CachedConfigurations.Instance.ConfigureIndexedTable);
            modelBuilder.Entity(StringTable.adrm(), CachedConfigurations.Instance.ConfigureSingleIndexTable);
            modelBuilder.Entity(StringTable.adrn(), CachedConfigurations.Instance.ConfigureDualIndexTable);
            modelBuilder.Entity(StringTable.adro(), CachedConfigurations.Instance.ConfigureCompositeIndexTable);
            modelBuilder.Entity(StringTable.adrp(), CachedConfigurations.Instance.ConfigureRelatedTable);
            modelBuilder.Entity(StringTable.adrq(), CachedConfigurations.Instance.ConfigureIndexedRecords);
            modelBuilder.Entity(StringTable.adrr(), CachedConfigurations.Instance.ConfigureLargeCatalogTable);
            modelBuilder.Entity(StringTable.adrs(), CachedConfigurations.Instance.ConfigureSimpleRecords);
            modelBuilder.Entity(StringTable.adrt(), CachedConfigurations.Instance.ConfigureReferencedRecords);
            modelBuilder.Entity(StringTable.adru(), CachedConfigurations.Instance.ConfigureCodeLookupTable);
            modelBuilder.Entity(StringTable.adrv(), CachedConfigurations.Instance.ConfigureConfigurationTable);
            modelBuilder.Entity(StringTable.adrw(), CachedConfigurations.Instance.ConfigureFlaggedRecords);
            modelBuilder.Entity(StringTable.adua(), CachedConfigurations.Instance.ConfigureAuditedRecords);
            modelBuilder.Entity(StringTable.adub(), CachedConfigurations.Instance.ConfigureLinkedRecords);
            modelBuilder.Entity(StringTable.adrx(), CachedConfigurations.Instance.ConfigureTransactionTable);
            modelBuilder.Entity(StringTable.adry(), CachedConfigurations.Instance.ConfigureCounterTable);
            modelBuilder.Entity(StringTable.adrz(), CachedConfigurations.Instance.ConfigureDateOnlyTable3);
            modelBuilder.Entity(StringTable.adsa(), CachedConfigurations.Instance.ConfigureFlaggedTable2);
            modelBuilder.Entity(StringTable.adsb(), CachedConfigurations.Instance.ConfigureRequiredStringsTable);
            modelBuilder.Entity(StringTable.adsc(), CachedConfigurations.Instance.ConfigureStatusFlagsTable);
            modelBuilder.Entity(StringTable.adte(), CachedConfigurations.Instance.ConfigureIndexedReferenceTable);
            modelBuilder.Entity(StringTable.adsd(), CachedConfigurations.Instance.ConfigureCompositeIndexTable2);
            modelBuilder.Entity(StringTable.adse(), CachedConfigurations.Instance.ConfigureWideTable);
            modelBuilder.Entity(StringTable.adsf(), CachedConfigurations.Instance.ConfigureAmountTable);
            modelBuilder.Entity(StringTable.adsg(), CachedConfigurations.Instance.ConfigureSingleIndexTable2);
            modelBuilder.Entity(StringTable.adth(), CachedConfigurations.Instance.ConfigureDateIndexTable);
            modelBuilder.Entity(StringTable.adsh(), CachedConfigurations.Instance.ConfigureCompositeKeyTable);
            modelBuilder.Entity(StringTable.adsi(), CachedConfigurations.Instance.ConfigureDatedRecordTable);
            modelBuilder.Entity(StringTable.adsj(), CachedConfigurations.Instance.ConfigureTimedEntryTable);
            modelBuilder.Entity(StringTable.adsk(), CachedConfigurations.Instance.ConfigureIndexedRecordTable);
            modelBuilder.Entity(StringTable.adsl(), CachedConfigurations.Instance.ConfigureDocumentTable);
            modelBuilder.Entity(StringTable.adsm(), CachedConfigurations.Instance.ConfigureEventLogTable);
            modelBuilder.Entity(StringTable.adsn(), CachedConfigurations.Instance.ConfigureDatedEntryTable);
            modelBuilder.Entity(StringTable.adso(), CachedConfigurations.Instance.ConfigureAmountEntryTable);
            modelBuilder.Entity(StringTable.adsp(), CachedConfigurations.Instance.ConfigureSequencedTable);
            modelBuilder.Entity(StringTable.adud(), CachedConfigurations.Instance.ConfigureAuditTrailTable);
            modelBuilder.Entity(StringTable.adsq(), CachedConfigurations.Instance.ConfigureReferenceTable);
            modelBuilder.Entity(StringTable.adsr(), CachedConfigurations.Instance.ConfigureIndexedEntity);
            modelBuilder.Entity(StringTable.adss(), CachedConfigurations.Instance.ConfigureBasicEntity);
            modelBuilder.Entity(StringTable.adst(), CachedConfigurations.Instance.ConfigureDatedEntity);
            modelBuilder.Entity(StringTable.adsu(), CachedConfigurations.Instance.ConfigureCompositeIndexEntity);
            modelBuilder.Entity(StringTable.adsv(), CachedConfigurations.Instance.ConfigureMultiIndexEntity);
            modelBuilder.Entity(StringTable.adsw(), CachedConfigurations.Instance.ConfigureRequiredTextEntity);
            modelBuilder.Entity(StringTable.adsx(), CachedConfigurations.Instance.ConfigureLargeEntity);
            // From here on, every name repeats one already declared in the group above (adqv,
            // adra, adrb and so on through adsv). These calls therefore add further configuration
            // to existing entity types instead of creating new ones. Keeping them after the first
            // group means every entity above has already been declared when this extra
            // configuration runs.
            modelBuilder.Entity(StringTable.adqv(), CachedConfigurations.Instance.ConfigureSingleForeignKey);
            modelBuilder.Entity(StringTable.adra(), CachedConfigurations.Instance.ConfigureOptionalForeignKey);
            modelBuilder.Entity(StringTable.adrb(), CachedConfigurations.Instance.ConfigureRecordReference);
            modelBuilder.Entity(StringTable.adrl(), CachedConfigurations.Instance.ConfigureRecordLink);
            modelBuilder.Entity(StringTable.adrm(), CachedConfigurations.Instance.ConfigureRecordBinding);
            modelBuilder.Entity(StringTable.adrn(), CachedConfigurations.Instance.ConfigureOwnerForeignKey);
            modelBuilder.Entity(StringTable.adro(), CachedConfigurations.Instance.ConfigureValueForeignKey);
            modelBuilder.Entity(StringTable.adrp(), CachedConfigurations.Instance.ConfigureDualForeignKeys);
            modelBuilder.Entity(StringTable.adrq(), CachedConfigurations.Instance.ConfigureTwinForeignKeys);
            modelBuilder.Entity(StringTable.adrt(), CachedConfigurations.Instance.ConfigureLinkedForeignKeys);
            modelBuilder.Entity(StringTable.adsk(), CachedConfigurations.Instance.ConfigureSplitForeignKeys);
            modelBuilder.Entity(StringTable.adsr(), CachedConfigurations.Instance.ConfigureSingleIndexForeignKey);
            modelBuilder.Entity(StringTable.adsu(), CachedConfigurations.Instance.ConfigureAssignedForeignKey);
            // This is the last entry of the second pass. Any further configuration for an entity
            // belongs in this group, placed after that entity's own declaration in the first
            // group, so that the same ordering holds.
            modelBuilder.Entity(StringTable.adsv(), CachedConfigurations.Instance.ConfigurePairedForeignKeys);
        }
    }
}
