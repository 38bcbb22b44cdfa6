/*
 * Defines an Entity Framework Core migration that adds a required text column named SerialTwin to
 * the CostVatExemptions table and removes it again on rollback. Up and Down are inverses: Up adds
 * the column with a default value, and Down drops the same column from the same table.
 * BuildTargetModel rebuilds the model snapshot that this migration targets. It first applies a
 * model-level annotation, then registers 59 entity types by string name, each configured by its
 * own callback. A second pass then revisits 14 of those names to attach their relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114070913_SerialTwin")]
    public partial class SerialTwin : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is declared non-nullable, so rows that already exist in the table need a
            // value when it is added. The defaultValue argument supplies that value from
            // StringTable.GetString361() and writes it into every existing row. The name and table
            // given here must match the DropColumn call in Down, or rollback will target a
            // different column.
            migrationBuilder.AddColumn<string>(
                name: "SerialTwin",
                table: "CostVatExemptions",
                type: "TEXT",
                nullable: false,
                defaultValue: StringTable.GetString361());
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column together with every value stored in it. Re-applying Up
            // later fills existing rows with the default again rather than restoring their earlier
            // values.
            migrationBuilder.DropColumn(
                name: "SerialTwin",
                table: "CostVatExemptions");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The annotation's name and value both come from StringTable. The annotation is
            // attached to the model as a whole rather than to any single entity type.
            modelBuilder.HasAnnotation(StringTable.AnnotationName(), StringTable.AnnotationValue());

            // Each entity type is identified by the string from its StringTable accessor instead
            // of a CLR type. The callback receives that entity's builder and applies the
            // configuration written in the method it names. The 59 calls from here through
            // EntityName59 each use a different name, so every entity type is registered exactly
            // once in this first pass.
            modelBuilder.Entity(StringTable.EntityName01(), ConfigureRecordWithTwoIndexes);
            modelBuilder.Entity(StringTable.EntityName02(), ConfigureRecordWithGuidIndex);
            modelBuilder.Entity(StringTable.EntityName03(), ConfigureRecordIndexedByDate);
            modelBuilder.Entity(StringTable.EntityName04(), ConfigureRecordWithTextFields);
            modelBuilder.Entity(StringTable.EntityName05(), ConfigureRecordWithDateOnlyIndex);
            modelBuilder.Entity(StringTable.EntityName06(), ConfigureRecordWithCounters);
            modelBuilder.Entity(StringTable.EntityName07(), ConfigureRecordWithGuidOwnerIndex);
            modelBuilder.Entity(StringTable.EntityName08(), ConfigureRecordWithOwnerIndex);
            modelBuilder.Entity(StringTable.EntityName09(), ConfigureRecordWithFlags);
            modelBuilder.Entity(StringTable.EntityName10(), ConfigureRecordWithDetails);
            modelBuilder.Entity(StringTable.EntityName11(), ConfigureDatedRecord);
            modelBuilder.Entity(StringTable.EntityName12(), ConfigureLinkedRecord);
            modelBuilder.Entity(StringTable.EntityName13(), ConfigureFlaggedRecord);
            modelBuilder.Entity(StringTable.EntityName14(), ConfigureKeyedCounter);
            modelBuilder.Entity(StringTable.EntityName15(), ConfigureDetailedRecord);
            modelBuilder.Entity(StringTable.EntityName16(), ConfigureScheduledRecord);
            modelBuilder.Entity(StringTable.EntityName17(), ConfigureCodedRecord);
            modelBuilder.Entity(StringTable.EntityName18(), ConfigureExtendedRecord);
            modelBuilder.Entity(StringTable.EntityName19(), ConfigureIndexedRecord);
            modelBuilder.Entity(StringTable.EntityName20(), ConfigureReferencedRecord);
            // The callbacks named from here on describe the columns or indexes they set up. What
            // they actually configure is determined only by their bodies, not by these names.
            modelBuilder.Entity(StringTable.EntityName21(), ConfigureEntityWithNullableGuidColumns);
            modelBuilder.Entity(StringTable.EntityName22(), ConfigureEntityWithThreeIndexes);
            modelBuilder.Entity(StringTable.EntityName23(), ConfigureEntityWithDateOnlyColumn);
            modelBuilder.Entity(StringTable.EntityName24(), ConfigureEntityWithDateTimeColumns);
            modelBuilder.Entity(StringTable.EntityName25(), ConfigureEntityWithManyStringColumns);
            modelBuilder.Entity(StringTable.EntityName26(), ConfigureEntityWithoutIndexes);
            modelBuilder.Entity(StringTable.EntityName27(), ConfigureEntityWithBoolAndGuidIndexes);
            modelBuilder.Entity(StringTable.EntityName28(), ConfigureEntityWithTwoStringColumns);
            modelBuilder.Entity(StringTable.EntityName29(), ConfigureSerialRecordTable);
            modelBuilder.Entity(StringTable.EntityName30(), ConfigureSerialEventTable);
            modelBuilder.Entity(StringTable.EntityName31(), ConfigureSerialIndexedTable);
            modelBuilder.Entity(StringTable.EntityName32(), ConfigureMetricsTable);
            modelBuilder.Entity(StringTable.EntityName33(), ConfigureScheduleTable);
            modelBuilder.Entity(StringTable.EntityName34(), ConfigureSessionTable);
            modelBuilder.Entity(StringTable.EntityName35(), ConfigureDeviceTable);
            modelBuilder.Entity(StringTable.EntityName36(), ConfigureNotificationTable);
            modelBuilder.Entity(StringTable.EntityName37(), ConfigureAssignmentTable);
            modelBuilder.Entity(StringTable.EntityName38(), ConfigureOrderTable);
            modelBuilder.Entity(StringTable.EntityName39(), ConfigureWideTable);
            modelBuilder.Entity(StringTable.EntityName40(), ConfigureCompactTable);
            modelBuilder.Entity(StringTable.EntityName41(), ConfigureTextIndexedTable);
            modelBuilder.Entity(StringTable.EntityName42(), ConfigureDateIndexedTable);
            modelBuilder.Entity(StringTable.EntityName43(), ConfigureCompositeKeyLinks);
            modelBuilder.Entity(StringTable.EntityName44(), ConfigureOptionalRefTable);
            modelBuilder.Entity(StringTable.EntityName45(), ConfigureTimestampedTable);
            modelBuilder.Entity(StringTable.EntityName46(), ConfigureMultiIndexedTable);
            modelBuilder.Entity(StringTable.EntityName47(), ConfigureDateOnlyTable);
            modelBuilder.Entity(StringTable.EntityName48(), ConfigureRequestLogTable);
            modelBuilder.Entity(StringTable.EntityName49(), ConfigureDatedEventTable);
            modelBuilder.Entity(StringTable.EntityName50(), ConfigureSimpleLinkTable);
            modelBuilder.Entity(StringTable.EntityName51(), ConfigureSerialRecords);
            modelBuilder.Entity(StringTable.EntityName52(), ConfigureSerialAssignments);
            modelBuilder.Entity(StringTable.EntityName53(), ConfigureSerialHistory);
            modelBuilder.Entity(StringTable.EntityName54(), ConfigureSerialAudits);
            modelBuilder.Entity(StringTable.EntityName55(), ConfigureSerialBatches);
            modelBuilder.Entity(StringTable.EntityName56(), ConfigureSerialStock);
            modelBuilder.Entity(StringTable.EntityName57(), ConfigureSerialLinks);
            modelBuilder.Entity(StringTable.EntityName58(), ConfigureSerialNotes);
            // This is the last entity declaration. The first pass ends after EntityName59, and
            // relationship configuration starts below.
            modelBuilder.Entity(StringTable.EntityName59(), ConfigureSerialTransfers);

            // Calling Entity with a name that was already registered returns the existing entity
            // type rather than creating a second one. Each callback in this block therefore adds
            // to an entity declared above, using the same name. Only 14 of the 59 entities are
            // revisited here; the others get no further configuration in this method.
            modelBuilder.Entity(StringTable.EntityName02(), ConfigureSerialRecordRelation);
            modelBuilder.Entity(StringTable.EntityName07(), ConfigureSerialAssignmentRelation);
            modelBuilder.Entity(StringTable.EntityName08(), ConfigureSerialOwnerLinkOne);
            modelBuilder.Entity(StringTable.EntityName19(), ConfigureSerialOwnerLinkTwo);
            modelBuilder.Entity(StringTable.EntityName20(), ConfigureSerialOwnerLinkThree);
            modelBuilder.Entity(StringTable.EntityName21(), ConfigureSerialPartForeignKey);
            modelBuilder.Entity(StringTable.EntityName22(), ConfigureSerialBatchForeignKey);
            modelBuilder.Entity(StringTable.EntityName23(), ConfigureSerialPartAndTypeKeys);
            // EntityName24 and EntityName27 receive key configuration here. It is layered on top
            // of whatever their first-pass callbacks, ConfigureEntityWithDateTimeColumns and
            // ConfigureEntityWithBoolAndGuidIndexes, already set up.
            modelBuilder.Entity(StringTable.EntityName24(), ConfigureSerialStockKeys);
            modelBuilder.Entity(StringTable.EntityName27(), ConfigureSerialTypeKeys);
            modelBuilder.Entity(StringTable.EntityName46(), ConfigureSerialLinkKeys);
            modelBuilder.Entity(StringTable.EntityName53(), ConfigureSerialOwnerKey);
            // EntityName56 and EntityName57 were declared above with ConfigureSerialStock and
            // ConfigureSerialLinks. Their relation callbacks here are the final configuration
            // applied to the model before BuildTargetModel returns.
            modelBuilder.Entity(StringTable.EntityName56(), ConfigureRequiredCascadeRelation);
            modelBuilder.Entity(StringTable.EntityName57(), ConfigureRequiredCascadeRelationPair);
        }
    }
}
