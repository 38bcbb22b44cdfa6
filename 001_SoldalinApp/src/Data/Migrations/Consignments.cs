/*
 * Builds the database model as it stands after this migration by registering entity types on an EF
 * Core ModelBuilder, each under a name from Schema.ColumnTypeMap and with a configuration callback
 * that receives that entity's builder. A first group gives each of the names EntityName01 through
 * EntityName77 exactly once, in numeric order. A second group then reopens fourteen of those names
 * with further callbacks, so the settings each entity ends up with come from two calls. The
 * Migration attribute's id ties this model to one step in the migration chain, and the DbContext
 * attribute binds it to AppDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114175237_Consignments")]
    public partial class Consignments : Migration
    {
        /// <summary>
        /// EF Core calls this override to obtain the target model for this migration rather than
        /// reading the live context. It compares that model with other migrations' models when
        /// tooling computes schema differences. Everything it needs is passed through modelBuilder,
        /// and the method keeps no state of its own between calls.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stores the EF Core product version as a model annotation so tooling can tell which
            // version produced this model; changing it alters only the annotation, not any table.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.0");

            // Uses the overload of Entity that takes an entity name as a string and an Action on
            // its EntityTypeBuilder. Entities are therefore addressed by name and need no CLR type
            // in this method. If a name were not yet in the model, EF Core adds it; the callback
            // then configures that entity in place.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName01(), ConfigureIndexedRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), ConfigureSingleIndexRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName03(), ConfigureDateOnlyRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName04(), ConfigureSimpleRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName05(), ConfigureDateIndexedRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName06(), ConfigureExtendedRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName07(), ConfigureNullableGuidRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName08(), ConfigureDateOnlyIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName09(), ConfigureMinimalRecordTable);

            // EntityName10 and EntityName11 are registered here in the first group and reopened
            // again in the second group below. Their final configuration combines both callbacks,
            // so a change to either callback affects the same entity.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), ConfigureConsignmentTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName11(), ConfigureConsignmentLineTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName12(), ConfigureConsignmentNoteTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName13(), ConfigureConsignmentEventTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName14(), ConfigureConsignmentDocumentTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName15(), ConfigureConsignmentPaymentTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName16(), ConfigureConsignmentChargeTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName17(), ConfigureConsignmentRouteTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName18(), ConfigureConsignmentTrackingTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName19(), ConfigureConsignmentWeightTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName20(), ConfigureConsignmentAttachmentTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName21(), ConfigureConsignmentStatusTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName22(), ConfigureConsignmentTagTable);

            // The first group continues one call per name with no repeats. Each name maps to its
            // own callback, so no entity in this group is configured twice before the second group
            // starts.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName23(), ConfigureCoreConsignment);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName24(), ConfigureDateOnlyRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName25(), ConfigureIntegerRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName26(), ConfigureNullableGuidRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName27(), ConfigureWideStatusRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName28(), ConfigureRecordWithTwoIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), ConfigureRecordWithOneIndex);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName30(), ConfigureIndexedBatchRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName31(), ConfigureTableWithFourIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName32(), ConfigureTableWithTwoIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName33(), ConfigureTableWithThreeIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName34(), ConfigureWideTableWithStringIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName35(), ConfigureTableWithoutIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName36(), ConfigureTableWithTwoGuidIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName37(), ConfigureSimpleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName38(), ConfigureCodeLookupTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName39(), ConfigureBaseEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName40(), ConfigureLongKeyEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName41(), ConfigureFlaggedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName42(), ConfigureTrackedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName43(), ConfigureIndexedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName44(), ConfigureCounterEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName45(), ConfigureDateOnlyEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName46(), ConfigureScheduledEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName47(), ConfigureAuditedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName48(), ConfigureNamedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName49(), ConfigureBasicRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName50(), ConfigureDetailedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName51(), ConfigureGuidIndexedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName52(), ConfigureCompositeIndexedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName53(), ConfigureNumericRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName54(), ConfigureLargeRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName55(), ConfigureReferenceRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName56(), ConfigureSingleIndexRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName57(), ConfigureDateIndexedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName58(), ConfigureCompositeKeyRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName59(), ConfigureAuditedRecord);

            // Calls from EntityName60 to EntityName69 follow the same pattern with numbered
            // callbacks. EntityName61 is one of the names reopened later, so
            // ConfigureAdditionalTable02 is only part of its configuration.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName60(), ConfigureAdditionalTable01);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName61(), ConfigureAdditionalTable02);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName62(), ConfigureAdditionalTable03);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName63(), ConfigureAdditionalTable04);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName64(), ConfigureAdditionalTable05);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName65(), ConfigureAdditionalTable06);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName66(), ConfigureAdditionalTable07);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName67(), ConfigureAdditionalTable08);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName68(), ConfigureAdditionalTable09);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName69(), ConfigureAdditionalTable10);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName70(), ConfigureIndexedRecordTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName71(), ConfigureFlaggedRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName72(), ConfigureDateOnlyRecordTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName73(), ConfigureNamedRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName74(), ConfigureMultiIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName75(), ConfigureFourIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName76(), ConfigureSimpleRecordTable2);

            // This is the last call of the first group; after it, all seventy-seven names from
            // EntityName01 to EntityName77 exist in the model.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName77(), ConfigureDetailedRecordTable);

            // The second group starts here and repeats names already registered above: 02, 10, 11,
            // 28, 29, 30, 31, 32, 33, 36, 61, 70, 74 and 75. Calling Entity with an existing name
            // returns the same entity type, so these callbacks add to the settings from the first
            // group instead of creating duplicates. Running them only after every name has been
            // registered means any entity these callbacks reach by name already has its
            // first-group configuration applied. Moving one of these calls above the first group
            // would change that order.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), ConfigureSingleForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), ConfigureOwnerForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName11(), ConfigureParentForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName28(), ConfigureParentForeignKeyCopy);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), ConfigureParentForeignKeyRepeat);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName30(), ConfigureRecordForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName31(), ConfigureLinkedForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName32(), ConfigureTwoRecordForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName33(), ConfigureTwoParentForeignKeys);

            // EntityName36 is reopened here with a different callback from the one it received in
            // the first group. The two callbacks run in sequence, so a setting made in both would
            // end with the later value.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName36(), ConfigureParentAndSiblingForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName61(), ConfigureParentAndPeerForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName70(), ConfigureSingleParentForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName74(), ConfigureAltForeignKey);

            // This final call reopens EntityName75, the second-to-last name of the first group. It
            // completes the model that EF Core keeps as this migration's target.
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName75(), ConfigureDualForeignKeys);
#pragma warning restore 612, 618
        }
    }
}
