/*
 * Builds the EF Core target model for the Prescriptions migration by registering entity types
 * under names returned by StringTable, each set up by a method group on
 * TableConfigurator.Instance. BuildTargetModel works in two stages. The first stage adds 68 entity
 * names, from EntityTypeName01 to EntityTypeName68, each with one table configuration method. The
 * second stage reopens 14 of those names and attaches a relation configuration method to each. The
 * Entity overload that takes a string name returns the existing entity when the name was added
 * earlier, so the second stage extends entities rather than creating new ones.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class Prescriptions : Migration
    {
        /// <summary>
        /// EF Core calls this to learn the model this migration targets. The method defines no
        /// columns itself; it only hands each named entity's EntityTypeBuilder to a
        /// TableConfigurator method. A change to a table's shape therefore belongs in that method,
        /// and deleting a call here removes that entity, or that relation, from the target model.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stores the version string as a model-level annotation. It adds no entity, so moving
            // or editing it does not change any table configured below.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            // The first stage starts here. Each call pairs one StringTable name with a method
            // taking the EntityTypeBuilder. The method group converts to the Action that the
            // Entity overload expects, so every configure method must accept that builder and
            // return nothing.
            modelBuilder.Entity(StringTable.EntityTypeName01(), TableConfigurator.Instance.ConfigureIndexedTable);

            // EntityTypeName02 appears again in the second stage. Here, the first call adds the
            // entity and runs ConfigureSingleIndexTable. At the later call, Entity finds that same
            // entity and runs ConfigureRelationOne on its builder, so both configurations end up
            // on one entity.
            modelBuilder.Entity(StringTable.EntityTypeName02(), TableConfigurator.Instance.ConfigureSingleIndexTable);

            modelBuilder.Entity(StringTable.EntityTypeName03(), TableConfigurator.Instance.ConfigureDateOnlyTable);

            modelBuilder.Entity(StringTable.EntityTypeName04(), TableConfigurator.Instance.ConfigureKeyOnlyTable);

            modelBuilder.Entity(StringTable.EntityTypeName05(), TableConfigurator.Instance.ConfigureIndexedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName06(), TableConfigurator.Instance.ConfigureMainRecord);

            modelBuilder.Entity(StringTable.EntityTypeName07(), TableConfigurator.Instance.ConfigureFlaggedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName08(), TableConfigurator.Instance.ConfigureScheduledRecord);

            modelBuilder.Entity(StringTable.EntityTypeName09(), TableConfigurator.Instance.ConfigureSimpleRecord);

            modelBuilder.Entity(StringTable.EntityTypeName10(), TableConfigurator.Instance.ConfigureReferencedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName11(), TableConfigurator.Instance.ConfigureIndexedLinkRecord);

            modelBuilder.Entity(StringTable.EntityTypeName12(), TableConfigurator.Instance.ConfigureNotedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName13(), TableConfigurator.Instance.ConfigureDetailedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName14(), TableConfigurator.Instance.ConfigureTimedRecord);

            // The names here advance one step per call, in step with the numbered configure
            // methods. Pointing a name at the wrong method does not fail here; it silently gives
            // that entity another table's configuration.
            modelBuilder.Entity(StringTable.EntityTypeName15(), TableConfigurator.Instance.ConfigureTable01);

            modelBuilder.Entity(StringTable.EntityTypeName16(), TableConfigurator.Instance.ConfigureTable02);

            modelBuilder.Entity(StringTable.EntityTypeName17(), TableConfigurator.Instance.ConfigureTable03);

            modelBuilder.Entity(StringTable.EntityTypeName18(), TableConfigurator.Instance.ConfigureTable04);

            modelBuilder.Entity(StringTable.EntityTypeName19(), TableConfigurator.Instance.ConfigureTable05);

            modelBuilder.Entity(StringTable.EntityTypeName20(), TableConfigurator.Instance.ConfigureTable06);

            modelBuilder.Entity(StringTable.EntityTypeName21(), TableConfigurator.Instance.ConfigureTable07);

            modelBuilder.Entity(StringTable.EntityTypeName22(), TableConfigurator.Instance.ConfigureTable08);

            modelBuilder.Entity(StringTable.EntityTypeName23(), TableConfigurator.Instance.ConfigureIndexedTable09);

            modelBuilder.Entity(StringTable.EntityTypeName24(), TableConfigurator.Instance.ConfigureIndexedTable10);

            // EntityTypeName25 through EntityTypeName28 and EntityTypeName31 are reopened in the
            // second stage. Their relation setup is therefore split between these calls and the
            // ones below.
            modelBuilder.Entity(StringTable.EntityTypeName25(), TableConfigurator.Instance.ConfigurePrescriptionTable);

            modelBuilder.Entity(StringTable.EntityTypeName26(), TableConfigurator.Instance.ConfigurePrescriptionItemTable);

            modelBuilder.Entity(StringTable.EntityTypeName27(), TableConfigurator.Instance.ConfigurePrescriptionDispenseTable);

            modelBuilder.Entity(StringTable.EntityTypeName28(), TableConfigurator.Instance.ConfigurePrescriptionNoteTable);

            modelBuilder.Entity(StringTable.EntityTypeName29(), TableConfigurator.Instance.ConfigurePatientTable);

            modelBuilder.Entity(StringTable.EntityTypeName30(), TableConfigurator.Instance.ConfigurePrescriptionAuditTable);

            modelBuilder.Entity(StringTable.EntityTypeName31(), TableConfigurator.Instance.ConfigurePrescriptionLinkTable);

            // The Build-prefixed methods are passed in the same way as the Configure-prefixed
            // ones, so the Entity overload places the same signature requirement on them.
            modelBuilder.Entity(StringTable.EntityTypeName32(), TableConfigurator.Instance.BuildStringKeyTable);

            modelBuilder.Entity(StringTable.EntityTypeName33(), TableConfigurator.Instance.BuildAuditedTable);

            modelBuilder.Entity(StringTable.EntityTypeName34(), TableConfigurator.Instance.BuildLongIdTable);

            modelBuilder.Entity(StringTable.EntityTypeName35(), TableConfigurator.Instance.BuildTimestampedTable);

            modelBuilder.Entity(StringTable.EntityTypeName36(), TableConfigurator.Instance.BuildLinkedGuidTable);

            modelBuilder.Entity(StringTable.EntityTypeName37(), TableConfigurator.Instance.BuildIndexedRecordTable);

            modelBuilder.Entity(StringTable.EntityTypeName38(), TableConfigurator.Instance.BuildCounterTable);

            modelBuilder.Entity(StringTable.EntityTypeName39(), TableConfigurator.Instance.BuildDateOnlyTable);

            modelBuilder.Entity(StringTable.EntityTypeName40(), TableConfigurator.Instance.BuildScheduledTable);

            modelBuilder.Entity(StringTable.EntityTypeName41(), TableConfigurator.Instance.BuildFlaggedTable);

            modelBuilder.Entity(StringTable.EntityTypeName42(), TableConfigurator.Instance.BuildNamedTable);

            // Of the names from 43 to 68, only EntityTypeName54, EntityTypeName62,
            // EntityTypeName65 and EntityTypeName66 are reopened in the second stage. The rest are
            // configured by this single call alone.
            modelBuilder.Entity(StringTable.EntityTypeName43(), TableConfigurator.Instance.ConfigureRecordTable);

            modelBuilder.Entity(StringTable.EntityTypeName44(), TableConfigurator.Instance.ConfigureExtendedRecordTable);

            modelBuilder.Entity(StringTable.EntityTypeName45(), TableConfigurator.Instance.ConfigureIndexedRecordTable);

            modelBuilder.Entity(StringTable.EntityTypeName46(), TableConfigurator.Instance.ConfigureCompositeIndexTable);

            modelBuilder.Entity(StringTable.EntityTypeName47(), TableConfigurator.Instance.ConfigureDetailedRecordTable);

            modelBuilder.Entity(StringTable.EntityTypeName48(), TableConfigurator.Instance.ConfigureCountedLogTable);

            modelBuilder.Entity(StringTable.EntityTypeName49(), TableConfigurator.Instance.ConfigureSingleIndexTable2);

            modelBuilder.Entity(StringTable.EntityTypeName50(), TableConfigurator.Instance.ConfigureDateIndexedTable);

            modelBuilder.Entity(StringTable.EntityTypeName51(), TableConfigurator.Instance.ConfigureCompositeKeyTable);

            modelBuilder.Entity(StringTable.EntityTypeName52(), TableConfigurator.Instance.ConfigureAuditedTable);

            modelBuilder.Entity(StringTable.EntityTypeName53(), TableConfigurator.Instance.ConfigureSimpleTable);

            modelBuilder.Entity(StringTable.EntityTypeName54(), TableConfigurator.Instance.ConfigureRecordWithIndexes);

            modelBuilder.Entity(StringTable.EntityTypeName55(), TableConfigurator.Instance.ConfigureSimpleRecord2);

            modelBuilder.Entity(StringTable.EntityTypeName56(), TableConfigurator.Instance.ConfigureTimestampedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName57(), TableConfigurator.Instance.ConfigureDatedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName58(), TableConfigurator.Instance.ConfigureStatusRecord);

            modelBuilder.Entity(StringTable.EntityTypeName59(), TableConfigurator.Instance.ConfigureCountedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName60(), TableConfigurator.Instance.ConfigureAuditedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName61(), TableConfigurator.Instance.ConfigureLinkedRecord);

            modelBuilder.Entity(StringTable.EntityTypeName62(), TableConfigurator.Instance.ConfigureIndexedRecord2);

            modelBuilder.Entity(StringTable.EntityTypeName63(), TableConfigurator.Instance.ConfigureFlaggedRecord2);

            modelBuilder.Entity(StringTable.EntityTypeName64(), TableConfigurator.Instance.ConfigureScheduledRecord2);

            modelBuilder.Entity(StringTable.EntityTypeName65(), TableConfigurator.Instance.ConfigureIndexedTable2);

            modelBuilder.Entity(StringTable.EntityTypeName66(), TableConfigurator.Instance.ConfigureMultiIndexTable);

            modelBuilder.Entity(StringTable.EntityTypeName67(), TableConfigurator.Instance.ConfigureKeyedTable);

            // This is the last call of the first stage. By the end of it, every name from
            // EntityTypeName01 to EntityTypeName68 is in the model, before any relation method
            // runs.
            modelBuilder.Entity(StringTable.EntityTypeName68(), TableConfigurator.Instance.ConfigureWideTable);

            // The second stage starts here. Each name was already added above, so Entity returns
            // the existing builder, and the relation method adds to what the first-stage method
            // configured. Keeping these calls after the first stage means every name any relation
            // can refer to is already registered.
            modelBuilder.Entity(StringTable.EntityTypeName02(), TableConfigurator.Instance.ConfigureRelationOne);

            modelBuilder.Entity(StringTable.EntityTypeName10(), TableConfigurator.Instance.ConfigureRelationTwo);

            modelBuilder.Entity(StringTable.EntityTypeName11(), TableConfigurator.Instance.ConfigureRelationThree);

            modelBuilder.Entity(StringTable.EntityTypeName23(), TableConfigurator.Instance.ConfigureRelationFour);

            modelBuilder.Entity(StringTable.EntityTypeName24(), TableConfigurator.Instance.ConfigureRelationFive);

            // EntityTypeName25 through EntityTypeName28 each get their relation method in
            // consecutive calls here. Each relation is still tied to one entity by its name, not
            // by its position in the list.
            modelBuilder.Entity(StringTable.EntityTypeName25(), TableConfigurator.Instance.ConfigureRelationSix);

            modelBuilder.Entity(StringTable.EntityTypeName26(), TableConfigurator.Instance.ConfigureRelationSeven);

            modelBuilder.Entity(StringTable.EntityTypeName27(), TableConfigurator.Instance.ConfigureRelationPairOne);

            modelBuilder.Entity(StringTable.EntityTypeName28(), TableConfigurator.Instance.ConfigureRelationPairTwo);

            modelBuilder.Entity(StringTable.EntityTypeName31(), TableConfigurator.Instance.ConfigureRelationPairThree);

            // EntityTypeName54 received ConfigureRecordWithIndexes in the first stage; this call
            // adds ConfigureRelationPairFour to the same entity.
            modelBuilder.Entity(StringTable.EntityTypeName54(), TableConfigurator.Instance.ConfigureRelationPairFour);

            modelBuilder.Entity(StringTable.EntityTypeName62(), TableConfigurator.Instance.ConfigureRelationEight);

            modelBuilder.Entity(StringTable.EntityTypeName65(), TableConfigurator.Instance.ConfigureRelationNine);

            // This is the final call. EntityTypeName66 combines ConfigureMultiIndexTable from the
            // first stage with ConfigureRelationPairFive. The warning suppression for obsolete
            // APIs ends right after it.
            modelBuilder.Entity(StringTable.EntityTypeName66(), TableConfigurator.Instance.ConfigureRelationPairFive);
#pragma warning restore 612, 618
        }
    }
}
