/*
 * Builds the target model that EF Core attaches to this migration, which is the schema shape once
 * the migration has run. BuildTargetModel first sets one model-level annotation. It then registers
 * 63 entity types by name, each taking its name from a StringTable method and its setup from a
 * callback on the shared EntityConfigurations.Instance object. A second pass reopens 14 of those
 * names and hands each one to a relation callback. The two passes share state only through
 * modelBuilder, so the names in the second pass need to match names already added in the first for
 * the relations to land on configured types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class PartsListsAndAssembly : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            #pragma warning disable 612, 618
            // This annotation belongs to the model, not to any entity. Its name and value both
            // come from StringTable methods, so changing either one means changing StringTable
            // rather than this call.
            modelBuilder
                .HasAnnotation(StringTable.AnnotationName(), StringTable.AnnotationValue());

            // Entity(string, Action) looks up the entity type with this name, adds it without a
            // CLR type if it is absent, and then runs the callback on its builder. Each callback
            // is a method group on the same EntityConfigurations.Instance, so all registrations
            // share one configuration object.
            modelBuilder.Entity(StringTable.EntityName01(), EntityConfigurations.Instance.ConfigurePartsListTable);
            modelBuilder.Entity(StringTable.EntityName02(), EntityConfigurations.Instance.ConfigureAssemblyTable);
            modelBuilder.Entity(StringTable.EntityName03(), EntityConfigurations.Instance.ConfigureRevisionTable);
            modelBuilder.Entity(StringTable.EntityName04(), EntityConfigurations.Instance.ConfigureAuditTable);
            modelBuilder.Entity(StringTable.EntityName05(), EntityConfigurations.Instance.ConfigureStockTable);
            modelBuilder.Entity(StringTable.EntityName06(), EntityConfigurations.Instance.ConfigureBaseEntityTable);
            // The callback is picked per name, not per position. Swapping two callbacks between
            // lines would give each table the other's columns, keys and indexes.
            modelBuilder.Entity(StringTable.EntityName07(), EntityConfigurations.Instance.ConfigureEntityTableWithDateOnlyIndex);
            modelBuilder.Entity(StringTable.EntityName08(), EntityConfigurations.Instance.ConfigureGuidReferenceEntityTable);
            modelBuilder.Entity(StringTable.EntityName09(), EntityConfigurations.Instance.ConfigureIndexedLinkEntityTable);
            modelBuilder.Entity(StringTable.EntityName10(), EntityConfigurations.Instance.ConfigureIndexedOptionalEntityTable);
            modelBuilder.Entity(StringTable.EntityName11(), EntityConfigurations.Instance.ConfigureFlaggedEntityTable);
            modelBuilder.Entity(StringTable.EntityName12(), EntityConfigurations.Instance.ConfigureWideEntityTable);
            modelBuilder.Entity(StringTable.EntityName13(), EntityConfigurations.Instance.ConfigureDateOnlyEntityTable);
            modelBuilder.Entity(StringTable.EntityName14(), EntityConfigurations.Instance.ConfigureReferenceEntityTable);
            modelBuilder.Entity(StringTable.EntityName15(), EntityConfigurations.Instance.ConfigureSimpleEntityTable);
            modelBuilder.Entity(StringTable.EntityName16(), EntityConfigurations.Instance.ConfigureKeyedTextEntityTable);
            modelBuilder.Entity(StringTable.EntityName17(), EntityConfigurations.Instance.ConfigureLargeEntityTable);
            // ConfigureBasicEntity and ConfigureBasicEntity2 further down are separate methods
            // applied to different names, EntityName18 here and EntityName44 later. Edits aimed at
            // one entity belong in its own callback.
            modelBuilder.Entity(StringTable.EntityName18(), EntityConfigurations.Instance.ConfigureBasicEntity);
            modelBuilder.Entity(StringTable.EntityName19(), EntityConfigurations.Instance.ConfigureSequencedEntity);
            modelBuilder.Entity(StringTable.EntityName20(), EntityConfigurations.Instance.ConfigureDetailedEntity);
            modelBuilder.Entity(StringTable.EntityName21(), EntityConfigurations.Instance.ConfigureDateIndexedEntity);
            modelBuilder.Entity(StringTable.EntityName22(), EntityConfigurations.Instance.ConfigureSingleIndexEntity);
            modelBuilder.Entity(StringTable.EntityName23(), EntityConfigurations.Instance.ConfigureGuidIndexedEntity);
            modelBuilder.Entity(StringTable.EntityName24(), EntityConfigurations.Instance.ConfigureCompositeIndexEntity);
            modelBuilder.Entity(StringTable.EntityName25(), EntityConfigurations.Instance.ConfigureWideRecordTable);
            modelBuilder.Entity(StringTable.EntityName26(), EntityConfigurations.Instance.ConfigureLinkedRecordTable);
            modelBuilder.Entity(StringTable.EntityName27(), EntityConfigurations.Instance.ConfigureCatalogTable);
            modelBuilder.Entity(StringTable.EntityName28(), EntityConfigurations.Instance.ConfigureKeyedSummaryTable);
            modelBuilder.Entity(StringTable.EntityName29(), EntityConfigurations.Instance.ConfigureIndexedPairTable);
            modelBuilder.Entity(StringTable.EntityName30(), EntityConfigurations.Instance.ConfigureMinimalKeyedTable);
            modelBuilder.Entity(StringTable.EntityName31(), EntityConfigurations.Instance.ConfigureDocumentRecordTable);
            modelBuilder.Entity(StringTable.EntityName32(), EntityConfigurations.Instance.ConfigureCompactRecordTable);
            modelBuilder.Entity(StringTable.EntityName33(), EntityConfigurations.Instance.ConfigureTimestampedTable);
            modelBuilder.Entity(StringTable.EntityName34(), EntityConfigurations.Instance.ConfigureReferenceTable);
            // The callbacks with a 2 suffix in this run are distinct methods from their unsuffixed
            // counterparts near the top. For example, ConfigurePartsListTable2 serves
            // EntityName35, while ConfigurePartsListTable serves EntityName01.
            modelBuilder.Entity(StringTable.EntityName35(), EntityConfigurations.Instance.ConfigurePartsListTable2);
            modelBuilder.Entity(StringTable.EntityName36(), EntityConfigurations.Instance.ConfigureAssemblyTable2);
            modelBuilder.Entity(StringTable.EntityName37(), EntityConfigurations.Instance.ConfigureRevisionTable2);
            modelBuilder.Entity(StringTable.EntityName38(), EntityConfigurations.Instance.ConfigureAuditTable2);
            modelBuilder.Entity(StringTable.EntityName39(), EntityConfigurations.Instance.ConfigureDocumentTable);
            modelBuilder.Entity(StringTable.EntityName40(), EntityConfigurations.Instance.ConfigureMaterialTable);
            modelBuilder.Entity(StringTable.EntityName41(), EntityConfigurations.Instance.ConfigureAssemblyLinkTable);
            modelBuilder.Entity(StringTable.EntityName42(), EntityConfigurations.Instance.ConfigureBomEntryTable);
            modelBuilder.Entity(StringTable.EntityName43(), EntityConfigurations.Instance.ConfigureWorkOrderTable);
            // Each of EntityName01 through EntityName63 appears exactly once in this first pass,
            // so no entity type gets two table callbacks here.
            modelBuilder.Entity(StringTable.EntityName44(), EntityConfigurations.Instance.ConfigureBasicEntity2);
            modelBuilder.Entity(StringTable.EntityName45(), EntityConfigurations.Instance.ConfigureIndexedNameEntity);
            modelBuilder.Entity(StringTable.EntityName46(), EntityConfigurations.Instance.ConfigureDateOnlyIndexedEntity);
            modelBuilder.Entity(StringTable.EntityName47(), EntityConfigurations.Instance.ConfigureCompositeKeyEntity);
            modelBuilder.Entity(StringTable.EntityName48(), EntityConfigurations.Instance.ConfigureOptionalLinkEntity);
            modelBuilder.Entity(StringTable.EntityName49(), EntityConfigurations.Instance.ConfigureFlaggedEntity);
            modelBuilder.Entity(StringTable.EntityName50(), EntityConfigurations.Instance.ConfigureMultiIndexedEntity);
            modelBuilder.Entity(StringTable.EntityName51(), EntityConfigurations.Instance.ConfigureDocumentEntity);
            modelBuilder.Entity(StringTable.EntityName52(), EntityConfigurations.Instance.ConfigureReferenceEntity);
            modelBuilder.Entity(StringTable.EntityName53(), EntityConfigurations.Instance.ConfigureScheduledEntity);
            modelBuilder.Entity(StringTable.EntityName54(), EntityConfigurations.Instance.ConfigureTrackedEntity);
            modelBuilder.Entity(StringTable.EntityName55(), EntityConfigurations.Instance.ConfigureLegacyRecordEntity);
            modelBuilder.Entity(StringTable.EntityName56(), EntityConfigurations.Instance.ConfigureCoreTable);
            modelBuilder.Entity(StringTable.EntityName57(), EntityConfigurations.Instance.ConfigureIndexedTable);
            modelBuilder.Entity(StringTable.EntityName58(), EntityConfigurations.Instance.ConfigureSimpleTable);
            modelBuilder.Entity(StringTable.EntityName59(), EntityConfigurations.Instance.ConfigureDocumentTable2);
            modelBuilder.Entity(StringTable.EntityName60(), EntityConfigurations.Instance.ConfigureMultiIndexTable);
            modelBuilder.Entity(StringTable.EntityName61(), EntityConfigurations.Instance.ConfigureLinkedTable);
            modelBuilder.Entity(StringTable.EntityName62(), EntityConfigurations.Instance.ConfigureNamedTable);
            // This is the last of the 63 registrations. A new entity type belongs in this block,
            // ahead of the relation pass, so that any relation naming it refers to a type that has
            // already been set up.
            modelBuilder.Entity(StringTable.EntityName63(), EntityConfigurations.Instance.ConfigureDatedTable);

            // Calling Entity again with a name already added returns the builder for the existing
            // type rather than creating a new one. EntityName02 therefore ends up carrying both
            // ConfigureAssemblyTable from the first pass and ConfigureFirstOwnerRelation from this
            // one.
            modelBuilder.Entity(StringTable.EntityName02(), EntityConfigurations.Instance.ConfigureFirstOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName09(), EntityConfigurations.Instance.ConfigureSecondOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName10(), EntityConfigurations.Instance.ConfigureThirdOwnerRelation);
            // The Fourth through Seventh relation callbacks go to the consecutive names
            // EntityName21 through EntityName24, one callback per name.
            modelBuilder.Entity(StringTable.EntityName21(), EntityConfigurations.Instance.ConfigureFourthOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName22(), EntityConfigurations.Instance.ConfigureFifthOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName23(), EntityConfigurations.Instance.ConfigureSixthOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName24(), EntityConfigurations.Instance.ConfigureSeventhOwnerRelation);
            // Each callback receives the whole entity builder, so one callback can set more than
            // one relation. The number of calls in this pass need not equal the number of
            // relations it defines.
            modelBuilder.Entity(StringTable.EntityName25(), EntityConfigurations.Instance.ConfigureDualOwnerRelations);
            modelBuilder.Entity(StringTable.EntityName26(), EntityConfigurations.Instance.ConfigureParentAndOwnerRelations);
            modelBuilder.Entity(StringTable.EntityName29(), EntityConfigurations.Instance.ConfigureLinkedPairRelations);
            // EntityName50 was first set up by ConfigureMultiIndexedEntity. Its relations come
            // later than every entity registration, so any type they refer to by name is already
            // part of the model.
            modelBuilder.Entity(StringTable.EntityName50(), EntityConfigurations.Instance.ConfigureAlternatePairRelations);
            modelBuilder.Entity(StringTable.EntityName57(), EntityConfigurations.Instance.ConfigureSingleParentRelation);
            modelBuilder.Entity(StringTable.EntityName60(), EntityConfigurations.Instance.ConfigureDetailRelation);
            // The relation pass covers EntityName02, 09, 10, 21 through 26, 29, 50, 57, 60 and 61.
            // Every other registered name gets no relation callback in this method.
            modelBuilder.Entity(StringTable.EntityName61(), EntityConfigurations.Instance.ConfigureTwoLinkRelations);
            #pragma warning restore 612, 618
        }
    }
}
