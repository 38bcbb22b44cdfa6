/*
 * Describes the database model of AppDbContext as EF Core migrations tooling last recorded it, so
 * a new migration can be computed by comparing the live model against this snapshot. BuildModel
 * first sets one model-wide annotation. It then registers entity types by names fetched from
 * StringTable, handing each to a configuration method of this class. A second pass reopens a
 * subset of those same names to add further configuration, and that pass runs only after every
 * entity has been registered. No state is kept between calls; the ModelBuilder passed in carries
 * everything.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Schema;
using Soldalin.App.Data;

namespace Migrations;

[DbContext(typeof(AppDbContext))]
internal partial class AppDbContextModelSnapshot : ModelSnapshot
{
    /// <summary>
    /// Called by EF Core rather than by application code to rebuild the recorded model. The builder
    /// is filled only by the calls below, so dropping a call removes that entity or configuration
    /// from the snapshot, and the next migration diff would treat it as new.
    /// </summary>
    protected override void BuildModel(ModelBuilder modelBuilder)
    {
        // Model-wide annotation: both key and value come from StringTable, and the pair is set
        // once on the model rather than on any single entity.
        modelBuilder.HasAnnotation(StringTable.adqs(), StringTable.adqt());

        // Entity(string, Action) addresses an entity type by name rather than by CLR type. The
        // name returned by StringTable must match the name the live model uses, or the diff would
        // see one entity dropped and another created instead of an unchanged one.
        modelBuilder.Entity(StringTable.adqu(), ConfigureEntityWithTwoIndexes);
        modelBuilder.Entity(StringTable.adqv(), ConfigureEntityWithIndexOnGuid);
        modelBuilder.Entity(StringTable.adty(), ConfigureEntityWithDateOnly);
        modelBuilder.Entity(StringTable.adtz(), ConfigureSimpleEntity);
        modelBuilder.Entity(StringTable.adqw(), ConfigureEntityWithDateIndex);
        modelBuilder.Entity(StringTable.aduk(), ConfigureLargeEntity);
        modelBuilder.Entity(StringTable.adqx(), ConfigureStatusEntity);
        modelBuilder.Entity(StringTable.adqy(), ConfigureIndexedEntity);
        modelBuilder.Entity(StringTable.adqz(), ConfigureLinkEntity);
        modelBuilder.Entity(StringTable.adra(), ConfigureIndexedLinkEntity);
        modelBuilder.Entity(StringTable.adrb(), ConfigureOwnerIndexedEntity);
        modelBuilder.Entity(StringTable.advj(), ConfigureTimestampedEntity);
        modelBuilder.Entity(StringTable.advk(), ConfigureReferenceEntity);
        modelBuilder.Entity(StringTable.advl(), ConfigureCompactEntity);
        modelBuilder.Entity(StringTable.advc(), ConfigureCoreEntity);
        modelBuilder.Entity(StringTable.advd(), ConfigureDocumentEntity);
        modelBuilder.Entity(StringTable.adrc(), ConfigureAccountEntity);
        modelBuilder.Entity(StringTable.adrd(), ConfigureOrderEntity);
        modelBuilder.Entity(StringTable.adre(), ConfigureScheduleEntity);
        modelBuilder.Entity(StringTable.adrf(), ConfigureAssignmentEntity);
        modelBuilder.Entity(StringTable.adrg(), ConfigureNotificationEntity);
        modelBuilder.Entity(StringTable.adrh(), ConfigureTokenEntity);
        modelBuilder.Entity(StringTable.adri(), ConfigureProfileEntity);
        modelBuilder.Entity(StringTable.adrj(), ConfigureReservationEntity);
        modelBuilder.Entity(StringTable.adrk(), ConfigureInvoiceEntity);
        modelBuilder.Entity(StringTable.adum(), ConfigurePaymentEntity);
        modelBuilder.Entity(StringTable.adto(), ConfigureUnindexedEntity);
        modelBuilder.Entity(StringTable.adrl(), ConfigureDualIndexedEntity);
        modelBuilder.Entity(StringTable.adrm(), ConfigureSingleIndexedEntity);
        modelBuilder.Entity(StringTable.adrn(), ConfigureKeyedPairEntity);
        modelBuilder.Entity(StringTable.adro(), ConfigureTripleIndexedEntity);
        modelBuilder.Entity(StringTable.adrp(), ConfigureLinkedRecordEntity);
        modelBuilder.Entity(StringTable.adrq(), ConfigureAuditedEntity);
        modelBuilder.Entity(StringTable.adrr(), ConfigureIndexedMainEntity);
        modelBuilder.Entity(StringTable.adrs(), ConfigureMinimalEntity);
        modelBuilder.Entity(StringTable.adrt(), ConfigureIndexedLinkEntity2);
        modelBuilder.Entity(StringTable.aduw(), ConfigureDateOnlyEntity);
        modelBuilder.Entity(StringTable.adru(), ConfigureSimpleStringEntity);
        modelBuilder.Entity(StringTable.adrv(), ConfigureFlaggedEntity);
        modelBuilder.Entity(StringTable.adrw(), ConfigureLongKeyEntity);
        modelBuilder.Entity(StringTable.adua(), ConfigureBooleanFlagsEntity);
        modelBuilder.Entity(StringTable.adub(), ConfigureGuidReferenceEntity);
        modelBuilder.Entity(StringTable.adrx(), ConfigureAuditedEntity2);
        modelBuilder.Entity(StringTable.adry(), ConfigureEntity012);
        modelBuilder.Entity(StringTable.adrz(), ConfigureEntity022);
        modelBuilder.Entity(StringTable.aduo(), ConfigureEntity032);
        modelBuilder.Entity(StringTable.adsa(), ConfigureEntity042);
        modelBuilder.Entity(StringTable.adsb(), ConfigureEntity052);
        modelBuilder.Entity(StringTable.advn(), ConfigureEntity062);
        modelBuilder.Entity(StringTable.adsc(), ConfigureEntity072);
        modelBuilder.Entity(StringTable.adui(), ConfigureEntity082);
        modelBuilder.Entity(StringTable.adte(), ConfigureEntity092);
        modelBuilder.Entity(StringTable.adsd(), ConfigureEntity102);
        modelBuilder.Entity(StringTable.adve(), ConfigureCoreRecord);
        modelBuilder.Entity(StringTable.adse(), ConfigureDetailRecord);
        modelBuilder.Entity(StringTable.adsf(), ConfigureAuditRecord);
        modelBuilder.Entity(StringTable.adsg(), ConfigureIndexedRecord);
        modelBuilder.Entity(StringTable.adth(), ConfigureDatedIndexedRecord);
        modelBuilder.Entity(StringTable.adsh(), ConfigureCompositeKeyRecord);
        modelBuilder.Entity(StringTable.adsi(), ConfigureSummaryRecord);
        modelBuilder.Entity(StringTable.adsj(), ConfigureTransactionRecord);
        modelBuilder.Entity(StringTable.adsk(), ConfigureLookupRecord);
        modelBuilder.Entity(StringTable.adsl(), ConfigureOwnedRecord);
        modelBuilder.Entity(StringTable.adsm(), ConfigureSimpleRecord);
        modelBuilder.Entity(StringTable.advv(), ConfigureIndexedEntity2);
        modelBuilder.Entity(StringTable.advw(), ConfigureCompositeIndexEntity);
        modelBuilder.Entity(StringTable.advx(), ConfigureSingleIndexEntity);
        modelBuilder.Entity(StringTable.adsn(), ConfigureDateOnlyEntity2);
        modelBuilder.Entity(StringTable.adso(), ConfigureGuidReferenceEntity2);
        modelBuilder.Entity(StringTable.adsp(), ConfigureNullableDateEntity);
        modelBuilder.Entity(StringTable.adud(), ConfigureLargeEntity2);
        modelBuilder.Entity(StringTable.advf(), ConfigureOptionalGuidEntity);
        modelBuilder.Entity(StringTable.adsq(), ConfigureNullableReferenceEntity);
        modelBuilder.Entity(StringTable.adsr(), ConfigureIndexedRecord2);
        modelBuilder.Entity(StringTable.adss(), ConfigureSimpleRecord2);
        modelBuilder.Entity(StringTable.adst(), ConfigureDatedRecord);
        modelBuilder.Entity(StringTable.adux(), ConfigureRequiredTextRecord);
        modelBuilder.Entity(StringTable.adsu(), ConfigureMultiIndexedRecord);
        modelBuilder.Entity(StringTable.adsv(), ConfigureLinkedRecord);
        modelBuilder.Entity(StringTable.adsw(), ConfigureFlaggedRecord);
        modelBuilder.Entity(StringTable.adsx(), ConfigureDetailedRecord);

        // Second pass: each name here was already registered in the first block. Calling Entity
        // with an existing name returns the same entity builder, so these methods add to that
        // entity instead of creating a duplicate. Running this pass last means every entity that
        // any of these methods might refer to already exists in the builder.
        modelBuilder.Entity(StringTable.adqv(), ConfigureSingleForeignKey);
        modelBuilder.Entity(StringTable.adra(), ConfigureForeignKeyOne);
        modelBuilder.Entity(StringTable.adrb(), ConfigureOwnerLinkOne);
        modelBuilder.Entity(StringTable.adrl(), ConfigureOwnerLinkTwo);
        modelBuilder.Entity(StringTable.adrm(), ConfigureOwnerLinkThree);
        modelBuilder.Entity(StringTable.adrn(), ConfigureParentLinkOne);
        modelBuilder.Entity(StringTable.adro(), ConfigureOptionalLink);
        modelBuilder.Entity(StringTable.adrp(), ConfigureDualParentLinks);
        modelBuilder.Entity(StringTable.adrq(), ConfigureParentAndOwnerLinks);
        modelBuilder.Entity(StringTable.adrt(), ConfigureRouteAndOwnerLinks);
        modelBuilder.Entity(StringTable.adsk(), ConfigureRouteAndSourceLinks);
        modelBuilder.Entity(StringTable.adsr(), ConfigureParentLinkTwo);
        modelBuilder.Entity(StringTable.adsu(), ConfigureGroupLink);
        // Last call of the method. A name added to this pass must also appear in the first block;
        // otherwise this Entity call would register that entity with only the second-pass
        // configuration.
        modelBuilder.Entity(StringTable.adsv(), ConfigureDualGuidLinks);
    }
}
