/*
 * Migrates the InvoiceTransactionItems table forward by adding four columns, ProfitAmount,
 * ProfitPercent, ModifiedAt and Currency, and backward by dropping those same four. Up and Down
 * are inverses at the column level, so running Down removes the columns together with every value
 * stored in them. BuildTargetModel records the whole model as it stands once this migration is
 * applied. It sets one model annotation, declares 58 entity types through configure callbacks,
 * then revisits 14 of them to attach foreign keys, so relationships are added only after every
 * entity type exists.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261113181229_ItemCurrencyPrice")]
    public partial class ItemCurrencyPrice : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in the table need a value when it is added;
            // the default of 0 fills them, and an existing item reads as a zero amount until
            // something writes a real figure.
            migrationBuilder.AddColumn<long>(
                name: "ProfitAmount",
                table: "InvoiceTransactionItems",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L);

            // Like ProfitAmount this is a whole-number column, so it cannot hold a fractional
            // percentage; rows that existed before the migration also start at 0.
            migrationBuilder.AddColumn<long>(
                name: "ProfitPercent",
                table: "InvoiceTransactionItems",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L);

            // Nullable and without a default, so rows that exist before the migration keep NULL
            // here and any code reading ModifiedAt must allow for a missing value; the DateTime is
            // kept in a TEXT column.
            migrationBuilder.AddColumn<DateTime>(
                name: "ModifiedAt",
                table: "InvoiceTransactionItems",
                type: "TEXT",
                nullable: true);

            // Because the column is required, every existing row receives the literal "IRR" rather
            // than an empty value; the database default also applies to any later insert that
            // leaves this column out.
            migrationBuilder.AddColumn<string>(
                name: "Currency",
                table: "InvoiceTransactionItems",
                type: "TEXT",
                nullable: false,
                defaultValue: "IRR");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its data, so rolling back and then reapplying this
            // migration leaves ProfitAmount, ProfitPercent, ModifiedAt and Currency at 0, 0, NULL
            // and "IRR" rather than at their earlier values.
            migrationBuilder.DropColumn(
                name: "ProfitAmount",
                table: "InvoiceTransactionItems");

            migrationBuilder.DropColumn(
                name: "ProfitPercent",
                table: "InvoiceTransactionItems");

            migrationBuilder.DropColumn(
                name: "ModifiedAt",
                table: "InvoiceTransactionItems");

            migrationBuilder.DropColumn(
                name: "Currency",
                table: "InvoiceTransactionItems");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Sets a single model-level annotation whose name and value both come from
            // StringTable, as does every entity-type name passed to Entity below.
            modelBuilder.HasAnnotation(StringTable.ModelAnnotationName(), StringTable.ModelAnnotationValue());

            // First pass: each call declares one entity type under the name StringTable returns
            // and hands its builder to the listed method for the rest of that type's
            // configuration; none of these 58 calls adds a relationship, so their order relative
            // to one another does not matter here.
            modelBuilder.Entity(StringTable.EntityType01(), ConfigureNamedEntityWithIndexes);
            modelBuilder.Entity(StringTable.EntityType02(), ConfigureDatedEntityWithOwnerIndex);
            modelBuilder.Entity(StringTable.EntityType03(), ConfigureCodedEntityWithDateIndex);
            modelBuilder.Entity(StringTable.EntityType04(), ConfigureMinimalEntity);
            modelBuilder.Entity(StringTable.EntityType05(), ConfigureLargeEntityWithDateOnlyIndex);
            modelBuilder.Entity(StringTable.EntityType06(), ConfigureSimpleEntity);
            modelBuilder.Entity(StringTable.EntityType07(), ConfigureLinkedEntityWithIndex);
            modelBuilder.Entity(StringTable.EntityType08(), ConfigureIndexedGuidEntity);
            modelBuilder.Entity(StringTable.EntityType09(), ConfigureRequiredTextEntity);
            modelBuilder.Entity(StringTable.EntityType10(), ConfigureNullableGuidEntity);
            modelBuilder.Entity(StringTable.EntityType11(), ConfigureDateOnlyEntity);
            modelBuilder.Entity(StringTable.EntityType12(), ConfigureGuidPairEntity);
            modelBuilder.Entity(StringTable.EntityType13(), ConfigureFlaggedEntity);
            modelBuilder.Entity(StringTable.EntityType14(), ConfigureTwoColumnEntity);
            modelBuilder.Entity(StringTable.EntityType15(), ConfigureWideEntity);
            modelBuilder.Entity(StringTable.EntityType16(), ConfigureDateOnlyTrackedEntity);
            modelBuilder.Entity(StringTable.EntityType17(), ConfigureNumberedEntity);
            modelBuilder.Entity(StringTable.EntityType18(), ConfigureMultiIndexEntity);
            modelBuilder.Entity(StringTable.EntityType19(), ConfigureReferenceEntity);
            modelBuilder.Entity(StringTable.EntityType20(), ConfigureCurrencyPriceTable);
            modelBuilder.Entity(StringTable.EntityType21(), ConfigureCurrencyPriceHistoryTable);
            modelBuilder.Entity(StringTable.EntityType22(), ConfigureCurrencyRateTable);
            modelBuilder.Entity(StringTable.EntityType23(), ConfigureCurrencyLinkTable);
            modelBuilder.Entity(StringTable.EntityType24(), ConfigureItemPriceTable);
            modelBuilder.Entity(StringTable.EntityType25(), ConfigureItemPriceSummaryTable);
            modelBuilder.Entity(StringTable.EntityType26(), ConfigureCurrencyAuditTable);
            modelBuilder.Entity(StringTable.EntityType27(), ConfigureCurrencyCodeTable);
            modelBuilder.Entity(StringTable.EntityType28(), ConfigureBasicEntity);
            modelBuilder.Entity(StringTable.EntityType29(), ConfigureCompactEntity);
            modelBuilder.Entity(StringTable.EntityType30(), ConfigureIndexedEntity);
            modelBuilder.Entity(StringTable.EntityType31(), ConfigureCounterEntity);
            modelBuilder.Entity(StringTable.EntityType32(), ConfigureDateOnlyEntity2);
            modelBuilder.Entity(StringTable.EntityType33(), ConfigureShortEntity);
            modelBuilder.Entity(StringTable.EntityType34(), ConfigureTextEntity);
            modelBuilder.Entity(StringTable.EntityType35(), ConfigureFlaggedEntity2);
            modelBuilder.Entity(StringTable.EntityType36(), ConfigureDateOnlyLinkedEntity);
            modelBuilder.Entity(StringTable.EntityType37(), ConfigureCompositeIndexEntity);
            modelBuilder.Entity(StringTable.EntityType38(), ConfigureWideEntity2);
            modelBuilder.Entity(StringTable.EntityType39(), ConfigureSimpleEntity2);
            modelBuilder.Entity(StringTable.EntityType40(), ConfigureIndexedEntity2);
            modelBuilder.Entity(StringTable.EntityType41(), ConfigureDateIndexedEntity);
            modelBuilder.Entity(StringTable.EntityType42(), ConfigureCompositeKeyEntity);
            modelBuilder.Entity(StringTable.EntityType43(), ConfigureNullableReferenceEntity);
            modelBuilder.Entity(StringTable.EntityType44(), ConfigureNamedEntity);
            modelBuilder.Entity(StringTable.EntityType45(), ConfigureMultiIndexEntity2);
            modelBuilder.Entity(StringTable.EntityType46(), ConfigureLinkedEntity);
            modelBuilder.Entity(StringTable.EntityType47(), ConfigureTimedEntity);
            modelBuilder.Entity(StringTable.EntityType48(), ConfigureDescribedEntity);
            modelBuilder.Entity(StringTable.EntityType49(), ConfigureSummaryEntity);
            modelBuilder.Entity(StringTable.EntityType50(), ConfigureItemPriceTable2);
            modelBuilder.Entity(StringTable.EntityType51(), ConfigureItemPriceHistoryTable);
            modelBuilder.Entity(StringTable.EntityType52(), ConfigureIndexedKeyedTable);
            modelBuilder.Entity(StringTable.EntityType53(), ConfigureSimpleTable);
            modelBuilder.Entity(StringTable.EntityType54(), ConfigureDateOnlyTable);
            modelBuilder.Entity(StringTable.EntityType55(), ConfigureIndexedCompositeTable);
            modelBuilder.Entity(StringTable.EntityType56(), ConfigureMultiIndexedTable);
            modelBuilder.Entity(StringTable.EntityType57(), ConfigureFlaggedTable);
            modelBuilder.Entity(StringTable.EntityType58(), ConfigureTimedTable);

            // Second pass: Entity called with a name already declared above gets the existing
            // entity type rather than creating a new one, so these callbacks add to the first-pass
            // configuration. Running them after all 58 declarations means any type a foreign key
            // points at is already in the model.
            modelBuilder.Entity(StringTable.EntityType02(), ConfigureItemForeignKey);
            modelBuilder.Entity(StringTable.EntityType07(), ConfigureCurrencyForeignKey);
            modelBuilder.Entity(StringTable.EntityType08(), ConfigureRecordForeignKey);
            modelBuilder.Entity(StringTable.EntityType18(), ConfigureRecordForeignKeyRepeat);
            modelBuilder.Entity(StringTable.EntityType19(), ConfigureRecordForeignKeyRepeatAgain);
            modelBuilder.Entity(StringTable.EntityType20(), ConfigureOwnerForeignKey);
            modelBuilder.Entity(StringTable.EntityType21(), ConfigureVariantForeignKey);
            modelBuilder.Entity(StringTable.EntityType22(), ConfigureTwoOwnerForeignKeys);
            modelBuilder.Entity(StringTable.EntityType23(), ConfigureItemOwnerForeignKeys);
            modelBuilder.Entity(StringTable.EntityType26(), ConfigureLinkForeignKeys);
            modelBuilder.Entity(StringTable.EntityType45(), ConfigureOtherForeignKeys);
            modelBuilder.Entity(StringTable.EntityType52(), ConfigureFirstForeignKey);
            modelBuilder.Entity(StringTable.EntityType55(), ConfigureSecondForeignKey);
            modelBuilder.Entity(StringTable.EntityType56(), ConfigureBothForeignKeys);
        }
    }
}
