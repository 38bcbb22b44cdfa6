/*
 * Builds, for Entity Framework Core, the shape of the database model as it stands after this
 * migration. BuildTargetModel first sets one model-level annotation and then declares 74 entity
 * types. Each type gets its name from StringTable and its settings from a matching method on
 * EntityConfigurations.Instance. A second pass then reopens 14 of those names to add relationship
 * settings, so each reopened type has already been declared. Names, annotation text and entity
 * details come from StringTable and EntityConfigurations; this class only decides which name gets
 * which configuration, and in what order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The annotation is set on the model itself rather than on any entity type, and it
            // comes before every entity declaration. StringTable supplies both its key and its
            // value, so changing either one changes the model this migration reports as its
            // target.
            modelBuilder.HasAnnotation(StringTable.AnnotationName(), StringTable.AnnotationValue());

            // ModelBuilder.Entity(string, Action<EntityTypeBuilder>) finds or adds the entity type
            // with the given name and then runs the passed method against that type's builder.
            // Each configuration method used here therefore has to accept an EntityTypeBuilder. In
            // this first block the names run from 01 to 74 with no repeats, so each call adds a
            // distinct entity type to the fresh model.
            modelBuilder.Entity(StringTable.EntityName01(), EntityConfigurations.Instance.ConfigureEntityType01);
            modelBuilder.Entity(StringTable.EntityName02(), EntityConfigurations.Instance.ConfigureEntityType02);
            modelBuilder.Entity(StringTable.EntityName03(), EntityConfigurations.Instance.ConfigureEntityType03);
            modelBuilder.Entity(StringTable.EntityName04(), EntityConfigurations.Instance.ConfigureEntityType04);
            modelBuilder.Entity(StringTable.EntityName05(), EntityConfigurations.Instance.ConfigureEntityType05);
            // Each line alone pairs an entity name with its configuration method, and the two are
            // matched only by sitting on the same line. Moving a method from one line to another
            // would give that entity type the other type's configuration, with nothing here to
            // catch the mismatch.
            modelBuilder.Entity(StringTable.EntityName06(), EntityConfigurations.Instance.ConfigureContractRecord);
            modelBuilder.Entity(StringTable.EntityName07(), EntityConfigurations.Instance.ConfigureContractStatus);
            modelBuilder.Entity(StringTable.EntityName08(), EntityConfigurations.Instance.ConfigureIndexedDateRecord);
            modelBuilder.Entity(StringTable.EntityName09(), EntityConfigurations.Instance.ConfigureSimpleRecord);
            modelBuilder.Entity(StringTable.EntityName10(), EntityConfigurations.Instance.ConfigureIndexedOwnerRecord);
            modelBuilder.Entity(StringTable.EntityName11(), EntityConfigurations.Instance.ConfigureIndexedGuidRecord);
            modelBuilder.Entity(StringTable.EntityName12(), EntityConfigurations.Instance.ConfigureGuidLinkedRecord);
            modelBuilder.Entity(StringTable.EntityName13(), EntityConfigurations.Instance.ConfigureScheduledRecord);
            modelBuilder.Entity(StringTable.EntityName14(), EntityConfigurations.Instance.ConfigureFlaggedRecord);
            modelBuilder.Entity(StringTable.EntityName15(), EntityConfigurations.Instance.ConfigureTableWithRequiredTextAndLongs);
            modelBuilder.Entity(StringTable.EntityName16(), EntityConfigurations.Instance.ConfigureTableWithDateOnly);
            modelBuilder.Entity(StringTable.EntityName17(), EntityConfigurations.Instance.ConfigureTableWithGuidReferences);
            modelBuilder.Entity(StringTable.EntityName18(), EntityConfigurations.Instance.ConfigureTableWithFlagsAndCounts);
            modelBuilder.Entity(StringTable.EntityName19(), EntityConfigurations.Instance.ConfigureTableWithTextKey);
            modelBuilder.Entity(StringTable.EntityName20(), EntityConfigurations.Instance.ConfigureTableWithWideRecord);
            modelBuilder.Entity(StringTable.EntityName21(), EntityConfigurations.Instance.ConfigureTableWithDateOnlyValues);
            modelBuilder.Entity(StringTable.EntityName22(), EntityConfigurations.Instance.ConfigureTableWithIntegerCounters);
            modelBuilder.Entity(StringTable.EntityName23(), EntityConfigurations.Instance.ConfigureTableWithGuidAndLongMetrics);
            modelBuilder.Entity(StringTable.EntityName24(), EntityConfigurations.Instance.ConfigureTableWithNullableDates);
            modelBuilder.Entity(StringTable.EntityName25(), EntityConfigurations.Instance.ConfigureTableWithIndexedOwners);
            modelBuilder.Entity(StringTable.EntityName26(), EntityConfigurations.Instance.ConfigureSimpleTable);
            modelBuilder.Entity(StringTable.EntityName27(), EntityConfigurations.Instance.ConfigureIndexedTable);
            modelBuilder.Entity(StringTable.EntityName28(), EntityConfigurations.Instance.ConfigureNullableLinkTable);
            modelBuilder.Entity(StringTable.EntityName29(), EntityConfigurations.Instance.ConfigureLinkedTable);
            modelBuilder.Entity(StringTable.EntityName30(), EntityConfigurations.Instance.ConfigureCompactTable);
            modelBuilder.Entity(StringTable.EntityName31(), EntityConfigurations.Instance.ConfigureWideTable);
            modelBuilder.Entity(StringTable.EntityName32(), EntityConfigurations.Instance.ConfigureRecordWithNullableReference);
            modelBuilder.Entity(StringTable.EntityName33(), EntityConfigurations.Instance.ConfigureRecordWithTwoIndexes);
            modelBuilder.Entity(StringTable.EntityName34(), EntityConfigurations.Instance.ConfigureRecordWithDateOnly);
            modelBuilder.Entity(StringTable.EntityName35(), EntityConfigurations.Instance.ConfigureCodeLookup);
            modelBuilder.Entity(StringTable.EntityName36(), EntityConfigurations.Instance.ConfigureRecordWithManyColumns);
            modelBuilder.Entity(StringTable.EntityName37(), EntityConfigurations.Instance.ConfigureLongKeyRecord);
            modelBuilder.Entity(StringTable.EntityName38(), EntityConfigurations.Instance.ConfigureRecordWithFlags);
            modelBuilder.Entity(StringTable.EntityName39(), EntityConfigurations.Instance.ConfigureRecordWithCounters);
            modelBuilder.Entity(StringTable.EntityName40(), EntityConfigurations.Instance.ConfigureLargeRecordWithIndexes);
            modelBuilder.Entity(StringTable.EntityName41(), EntityConfigurations.Instance.ConfigureRecordWithLongCounters);
            modelBuilder.Entity(StringTable.EntityName42(), EntityConfigurations.Instance.ConfigureRecordWithDateOnlyAndFlags);
            modelBuilder.Entity(StringTable.EntityName43(), EntityConfigurations.Instance.ConfigureBaseRecordTable);
            modelBuilder.Entity(StringTable.EntityName44(), EntityConfigurations.Instance.ConfigureFlaggedRecordTable);
            modelBuilder.Entity(StringTable.EntityName45(), EntityConfigurations.Instance.ConfigureStatusRecordTable);
            modelBuilder.Entity(StringTable.EntityName46(), EntityConfigurations.Instance.ConfigureBooleanFlagTable);
            modelBuilder.Entity(StringTable.EntityName47(), EntityConfigurations.Instance.ConfigureExtendedRecordTable);
            modelBuilder.Entity(StringTable.EntityName48(), EntityConfigurations.Instance.ConfigureIndexedContractTable);
            modelBuilder.Entity(StringTable.EntityName49(), EntityConfigurations.Instance.ConfigureCompositeIndexTable);
            modelBuilder.Entity(StringTable.EntityName50(), EntityConfigurations.Instance.ConfigureCounterRecordTable);
            modelBuilder.Entity(StringTable.EntityName51(), EntityConfigurations.Instance.ConfigureProfileTable);
            modelBuilder.Entity(StringTable.EntityName52(), EntityConfigurations.Instance.ConfigureEventLogTable);
            modelBuilder.Entity(StringTable.EntityName53(), EntityConfigurations.Instance.ConfigureKeyedEntityWithIndexedName);
            modelBuilder.Entity(StringTable.EntityName54(), EntityConfigurations.Instance.ConfigureEntityWithDateOnlyIndex);
            modelBuilder.Entity(StringTable.EntityName55(), EntityConfigurations.Instance.ConfigureCompositeKeyEntity);
            modelBuilder.Entity(StringTable.EntityName56(), EntityConfigurations.Instance.ConfigureEntityWithNullableGuid);
            modelBuilder.Entity(StringTable.EntityName57(), EntityConfigurations.Instance.ConfigureEntityWithGuidReferences);
            modelBuilder.Entity(StringTable.EntityName58(), EntityConfigurations.Instance.ConfigureEntityWithMultipleIndexes);
            modelBuilder.Entity(StringTable.EntityName59(), EntityConfigurations.Instance.ConfigureSimpleEntityWithGuidColumn);
            modelBuilder.Entity(StringTable.EntityName60(), EntityConfigurations.Instance.ConfigureEntityWithTimestampedRefs);
            modelBuilder.Entity(StringTable.EntityName61(), EntityConfigurations.Instance.ConfigureEntityWithNullableDateOnly);
            modelBuilder.Entity(StringTable.EntityName62(), EntityConfigurations.Instance.ConfigureEntityWithLongCounters);
            modelBuilder.Entity(StringTable.EntityName63(), EntityConfigurations.Instance.ConfigureEntityWithIntAndNullableDate);
            modelBuilder.Entity(StringTable.EntityName64(), EntityConfigurations.Instance.ConfigureEntityWithManyLongFields);
            modelBuilder.Entity(StringTable.EntityName65(), EntityConfigurations.Instance.ConfigureBaseRecord);
            modelBuilder.Entity(StringTable.EntityName66(), EntityConfigurations.Instance.ConfigureRequiredTextRecord);
            modelBuilder.Entity(StringTable.EntityName67(), EntityConfigurations.Instance.ConfigureIndexedRecord);
            modelBuilder.Entity(StringTable.EntityName68(), EntityConfigurations.Instance.ConfigureFlaggedRecord2);
            modelBuilder.Entity(StringTable.EntityName69(), EntityConfigurations.Instance.ConfigureLinkedRecord);
            modelBuilder.Entity(StringTable.EntityName70(), EntityConfigurations.Instance.ConfigureMessageRecord);
            modelBuilder.Entity(StringTable.EntityName71(), EntityConfigurations.Instance.ConfigureMultiIndexRecord);
            modelBuilder.Entity(StringTable.EntityName72(), EntityConfigurations.Instance.ConfigureMultiForeignKeyRecord);
            modelBuilder.Entity(StringTable.EntityName73(), EntityConfigurations.Instance.ConfigureNamedRecord);
            // This is the last entity declaration. A new entity type would go into this block,
            // ahead of the relationship pass below, which keeps every declaration before any
            // relationship setting that reopens it.
            modelBuilder.Entity(StringTable.EntityName74(), EntityConfigurations.Instance.ConfigureScheduledRecord2);

            // Calling Entity again with a name already used above does not add a second entity
            // type. It returns the type created in the first block and runs the extra method on
            // that same builder. Because these calls come after all 74 declarations, every type
            // reopened here already carries its first-pass settings when its relationship is
            // configured.
            modelBuilder.Entity(StringTable.EntityName02(), EntityConfigurations.Instance.ConfigureRequiredParentRelation);
            // Each call in this pass works on the builder of an already declared type, so whatever
            // it sets is added on top of what that type's first-pass method configured.
            modelBuilder.Entity(StringTable.EntityName10(), EntityConfigurations.Instance.ConfigureRequiredOwnerRelation);
            modelBuilder.Entity(StringTable.EntityName11(), EntityConfigurations.Instance.ConfigureFirstParentLink);
            modelBuilder.Entity(StringTable.EntityName25(), EntityConfigurations.Instance.ConfigureSecondParentLink);
            modelBuilder.Entity(StringTable.EntityName26(), EntityConfigurations.Instance.ConfigureThirdParentLink);
            modelBuilder.Entity(StringTable.EntityName27(), EntityConfigurations.Instance.ConfigureRequiredPeerRelation);
            modelBuilder.Entity(StringTable.EntityName28(), EntityConfigurations.Instance.ConfigureRequiredGuidRelation);
            // Each name appears only once in this pass, and every one is taken from the first
            // block. That means 14 of the 74 types receive relationship settings here, while the
            // other 60 keep only what the first pass gave them.
            modelBuilder.Entity(StringTable.EntityName29(), EntityConfigurations.Instance.ConfigureDualRelation);
            modelBuilder.Entity(StringTable.EntityName30(), EntityConfigurations.Instance.ConfigureReferenceAndOwnerKeys);
            modelBuilder.Entity(StringTable.EntityName33(), EntityConfigurations.Instance.ConfigureTargetAndSourceKeys);
            // The calls follow the same ascending order of entity numbers as the first block. Each
            // one reopens a type that already exists, so it finds the builder by name rather than
            // by its position in the list.
            modelBuilder.Entity(StringTable.EntityName58(), EntityConfigurations.Instance.ConfigureAccessAndScopeKeys);
            modelBuilder.Entity(StringTable.EntityName67(), EntityConfigurations.Instance.ConfigureSingleRequiredKey);
            modelBuilder.Entity(StringTable.EntityName71(), EntityConfigurations.Instance.ConfigureSingleRelationKey);
            modelBuilder.Entity(StringTable.EntityName72(), EntityConfigurations.Instance.ConfigureLinkedRelationKeys);
#pragma warning restore 612, 618
        }
    }
}
