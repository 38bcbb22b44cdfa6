/*
 * Records, for Entity Framework Core, the database model as it stands once this migration is
 * applied, so the tooling can compare it with later model changes. BuildTargetModel works in two
 * passes over one ModelBuilder. The first pass declares sixty-six entity types by name, and each
 * one is shaped by its own configuration callback. The second pass then revisits fourteen of those
 * entities to attach relationships. Entity names come from StringTable calls, not literals, so
 * both passes depend on those calls yielding matching names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

namespace Soldalin.App.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20261114123937_BuildOrders")]
public partial class BuildOrders : Migration
{
    /// <summary>
    /// Builds only model metadata for this migration's target state; nothing in this method changes
    /// the database itself.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Stamps the model with the EF Core version it was written against. HasAnnotation returns
        // the same builder, so any further annotations would chain onto this call.
        modelBuilder
            .HasAnnotation("ProductVersion", "10.0.7");

        // Entity with a string name and no CLR type declares an entity type known only by that
        // name. The method group is passed as the Action that receives the EntityTypeBuilder, and
        // that callback sets the entity's properties, keys and indexes. Every later pass addresses
        // the entity through this same name, so StringTable.EntityName01 must return an identical
        // string each time it is called.
        modelBuilder.Entity(StringTable.EntityName01(), ConfigureEntity);
        modelBuilder.Entity(StringTable.EntityName02(), ConfigureKeyedIndexedTable);
        modelBuilder.Entity(StringTable.EntityName03(), ConfigureDateOnlyTable);
        modelBuilder.Entity(StringTable.EntityName04(), ConfigureSimpleKeyedTable);
        modelBuilder.Entity(StringTable.EntityName05(), ConfigureDateIndexedTable);
        modelBuilder.Entity(StringTable.EntityName06(), ConfigureLargeEntityTable);
        modelBuilder.Entity(StringTable.EntityName07(), ConfigureTextColumnsTable);
        modelBuilder.Entity(StringTable.EntityName08(), ConfigureDateOnlyIndexedTable);
        modelBuilder.Entity(StringTable.EntityName09(), ConfigureCompactTable);
        modelBuilder.Entity(StringTable.EntityName10(), ConfigureForeignIndexedTable);
        modelBuilder.Entity(StringTable.EntityName11(), ConfigureIndexedEntity);
        modelBuilder.Entity(StringTable.EntityName12(), ConfigureNamedEntity);
        modelBuilder.Entity(StringTable.EntityName13(), ConfigureStatusEntity);
        modelBuilder.Entity(StringTable.EntityName14(), ConfigureDateOnlyEntity);
        modelBuilder.Entity(StringTable.EntityName15(), ConfigureGuidReferenceEntity);
        modelBuilder.Entity(StringTable.EntityName16(), ConfigureFlaggedEntity);
        modelBuilder.Entity(StringTable.EntityName17(), ConfigureKeyedLinkEntity);
        modelBuilder.Entity(StringTable.EntityName18(), ConfigureExtendedEntity);
        modelBuilder.Entity(StringTable.EntityName19(), ConfigureScheduledEntity);
        modelBuilder.Entity(StringTable.EntityName20(), ConfigureCountedEntity);
        modelBuilder.Entity(StringTable.EntityName21(), ConfigureAssignmentEntity);
        modelBuilder.Entity(StringTable.EntityName22(), ConfigureIndexedDateEntity);
        modelBuilder.Entity(StringTable.EntityName23(), ConfigureSixteenColumnEntity);
        modelBuilder.Entity(StringTable.EntityName24(), ConfigureTwentyColumnEntity);
        modelBuilder.Entity(StringTable.EntityName25(), ConfigureThirtyFourColumnEntity);
        modelBuilder.Entity(StringTable.EntityName26(), ConfigureTwentyTwoColumnEntity);
        modelBuilder.Entity(StringTable.EntityName27(), ConfigureEightColumnEntity);
        modelBuilder.Entity(StringTable.EntityName28(), ConfigureThirtySixColumnEntity);
        modelBuilder.Entity(StringTable.EntityName29(), ConfigureKeyedEntity);
        modelBuilder.Entity(StringTable.EntityName30(), ConfigureIndexedEntity2);
        modelBuilder.Entity(StringTable.EntityName31(), ConfigureMinimalKeyedEntity);
        modelBuilder.Entity(StringTable.EntityName32(), ConfigureFlaggedEntity2);
        modelBuilder.Entity(StringTable.EntityName33(), ConfigureLongKeyedEntity);
        modelBuilder.Entity(StringTable.EntityName34(), ConfigureFlaggedGuidEntity);
        modelBuilder.Entity(StringTable.EntityName35(), ConfigureGuidReferenceEntity2);
        modelBuilder.Entity(StringTable.EntityName36(), ConfigureWideIndexedEntity);
        modelBuilder.Entity(StringTable.EntityName37(), ConfigureCounterEntity);
        modelBuilder.Entity(StringTable.EntityName38(), ConfigureDateOnlyEntity2);
        modelBuilder.Entity(StringTable.EntityName39(), ConfigureSimpleEntity);
        modelBuilder.Entity(StringTable.EntityName40(), ConfigureRequiredTextEntity);
        modelBuilder.Entity(StringTable.EntityName41(), ConfigureBasicRecordTable);
        modelBuilder.Entity(StringTable.EntityName42(), ConfigureNullableReferenceTable);
        modelBuilder.Entity(StringTable.EntityName43(), ConfigureSingleIndexedRecordTable);
        modelBuilder.Entity(StringTable.EntityName44(), ConfigureCompositeIndexTable);
        modelBuilder.Entity(StringTable.EntityName45(), ConfigureDetailedRecordTable);
        modelBuilder.Entity(StringTable.EntityName46(), ConfigureLinkedEventTable);
        modelBuilder.Entity(StringTable.EntityName47(), ConfigureNameIndexedTable);
        modelBuilder.Entity(StringTable.EntityName48(), ConfigureDateIndexedTable2);
        modelBuilder.Entity(StringTable.EntityName49(), ConfigureCompositeKeyLinkTable);
        modelBuilder.Entity(StringTable.EntityName50(), ConfigureAuditRecordTable);
        modelBuilder.Entity(StringTable.EntityName51(), ConfigureTransactionTable);
        modelBuilder.Entity(StringTable.EntityName52(), ConfigureIndexedRecords);
        modelBuilder.Entity(StringTable.EntityName53(), ConfigureSimpleRecords);
        modelBuilder.Entity(StringTable.EntityName54(), ConfigureTimestampedRecords);
        modelBuilder.Entity(StringTable.EntityName55(), ConfigureContactRecords);
        modelBuilder.Entity(StringTable.EntityName56(), ConfigureLinkedRecords);
        modelBuilder.Entity(StringTable.EntityName57(), ConfigureStatusRecords);
        modelBuilder.Entity(StringTable.EntityName58(), ConfigureLargeRecords);
        modelBuilder.Entity(StringTable.EntityName59(), ConfigureReferenceRecords);
        modelBuilder.Entity(StringTable.EntityName60(), ConfigureIndexedLinkRecords);
        modelBuilder.Entity(StringTable.EntityName61(), ConfigureFlagRecords);
        modelBuilder.Entity(StringTable.EntityName62(), ConfigureNamedRecords);
        modelBuilder.Entity(StringTable.EntityName63(), ConfigureCompositeIndexEntity);
        modelBuilder.Entity(StringTable.EntityName64(), ConfigureFourIndexEntity);
        modelBuilder.Entity(StringTable.EntityName65(), ConfigureKeyOnlyEntity);
        modelBuilder.Entity(StringTable.EntityName66(), ConfigureWideEntity);

        // This starts the second pass. Calling Entity again with a name already declared above
        // returns the builder of that existing entity and does not add a new one, so these
        // callbacks only extend entities. Because they run after all sixty-six declarations, every
        // entity a relationship points to is already in the model, whatever its position in the
        // first list. For example, the relationship set on EntityName02 here can reach an entity
        // declared as late as EntityName66.
        modelBuilder.Entity(StringTable.EntityName02(), ConfigureRequiredParentRelation);
        modelBuilder.Entity(StringTable.EntityName10(), ConfigureRequiredOwnerRelation);
        modelBuilder.Entity(StringTable.EntityName11(), ConfigureRequiredLinkRelation);
        modelBuilder.Entity(StringTable.EntityName22(), ConfigureRequiredRecordRelation);
        modelBuilder.Entity(StringTable.EntityName23(), ConfigureRequiredReferenceRelation);
        modelBuilder.Entity(StringTable.EntityName24(), ConfigureRequiredAccountRelation);
        modelBuilder.Entity(StringTable.EntityName25(), ConfigureRequiredItemRelation);
        // Each callback receives the builder of the entity named on its own line, so a
        // relationship always belongs to the entity whose name is passed here. Pairing a callback
        // with a different name would attach its foreign keys to the wrong table.
        modelBuilder.Entity(StringTable.EntityName26(), ConfigureDualParentRelations);
        modelBuilder.Entity(StringTable.EntityName27(), ConfigureDualRelationsB);
        modelBuilder.Entity(StringTable.EntityName30(), ConfigureDualRelationsC);
        modelBuilder.Entity(StringTable.EntityName52(), ConfigureDualRelationsD);
        modelBuilder.Entity(StringTable.EntityName60(), ConfigureRequiredSessionRelation);
        modelBuilder.Entity(StringTable.EntityName63(), ConfigureRequiredCustomerRelation);
        // This is the last relationship call. A new entity that takes part in a relationship needs
        // its declaration in the first pass before a call in this block can name it.
        modelBuilder.Entity(StringTable.EntityName64(), ConfigureDualLinkRelations);
    }
}
