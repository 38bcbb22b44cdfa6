using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114165758_SsoDisk")]
    partial class SsoDisk
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.3");

            modelBuilder.Entity(Schema.StringTable.EntityName01(), ConfigureEntityWithTwoIndexes);
            modelBuilder.Entity(Schema.StringTable.EntityName02(), ConfigureEntityWithOneIndex);
            modelBuilder.Entity(Schema.StringTable.EntityName03(), ConfigureDateOnlyEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName04(), ConfigureTimestampedEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName05(), ConfigureEntityWithDateIndex);
            modelBuilder.Entity(Schema.StringTable.EntityName06(), ConfigureLargeEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName07(), ConfigureDiskRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName08(), ConfigureDateIndexedRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName09(), ConfigureLongCounterRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName10(), ConfigureGuidIndexedRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName11(), ConfigureGuidLinkedRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName12(), ConfigureGuidPairRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName13(), ConfigureDateOnlyRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName14(), ConfigureFlaggedRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName15(), ConfigureStatusRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName16(), ConfigureDateOnlyStampRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName17(), ConfigureGuidGroupRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName18(), ConfigureSsoEntityOne);
            modelBuilder.Entity(Schema.StringTable.EntityName19(), ConfigureSsoEntityTwo);
            modelBuilder.Entity(Schema.StringTable.EntityName20(), ConfigureSsoEntityThree);
            modelBuilder.Entity(Schema.StringTable.EntityName21(), ConfigureSsoEntityFour);
            modelBuilder.Entity(Schema.StringTable.EntityName22(), ConfigureSsoEntityFive);
            modelBuilder.Entity(Schema.StringTable.EntityName23(), ConfigureSsoEntitySix);
            modelBuilder.Entity(Schema.StringTable.EntityName24(), ConfigureSsoEntitySeven);
            modelBuilder.Entity(Schema.StringTable.EntityName25(), ConfigureSsoEntityEight);
            modelBuilder.Entity(Schema.StringTable.EntityName26(), ConfigureSsoEntityNine);
            modelBuilder.Entity(Schema.StringTable.EntityName27(), ConfigureSsoDiskMain);
            modelBuilder.Entity(Schema.StringTable.EntityName28(), ConfigureSsoDiskIndexed);
            modelBuilder.Entity(Schema.StringTable.EntityName29(), ConfigureSsoDiskAudit);
            modelBuilder.Entity(Schema.StringTable.EntityName30(), ConfigureSsoDiskAccount);
            modelBuilder.Entity(Schema.StringTable.EntityName31(), ConfigureSsoDiskUser);
            modelBuilder.Entity(Schema.StringTable.EntityName32(), ConfigureSsoDiskSession);
            modelBuilder.Entity(Schema.StringTable.EntityName33(), ConfigureSsoDiskToken);
            modelBuilder.Entity(Schema.StringTable.EntityName34(), ConfigureDiskRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName35(), ConfigureKeyValueRows);
            modelBuilder.Entity(Schema.StringTable.EntityName36(), ConfigureSessionRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName37(), ConfigureLongKeyRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName38(), ConfigureFlaggedRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName39(), ConfigureQuotaRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName40(), ConfigureAccountRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName41(), ConfigureMetricRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName42(), ConfigureScheduleRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName43(), ConfigureFileRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName44(), ConfigureTokenRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName45(), ConfigureKeyedRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName46(), ConfigureKeyedRecordWithFlags);
            modelBuilder.Entity(Schema.StringTable.EntityName47(), ConfigureNullableGuidRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName48(), ConfigureIndexedGuidRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName49(), ConfigureCompositeIndexRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName50(), ConfigureNumericRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName51(), ConfigureWideRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName52(), ConfigureReferenceRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName53(), ConfigureSingleIndexRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName54(), ConfigureDateIndexedRecord2);
            modelBuilder.Entity(Schema.StringTable.EntityName55(), ConfigureCompositeKeyRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName56(), ConfigureCoreEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName57(), ConfigureLinkedEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName58(), ConfigureIndexedEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName59(), ConfigureDocumentEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName60(), ConfigureEventEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName61(), ConfigureOptionalLinkEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName62(), ConfigureAuditedEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName63(), ConfigureConfigEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName64(), ConfigureLargeEntity2);
            modelBuilder.Entity(Schema.StringTable.EntityName65(), ConfigureSessionEntity);
            modelBuilder.Entity(Schema.StringTable.EntityName66(), ConfigureKeyedRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName67(), ConfigureIndexedRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName68(), ConfigureFlaggedRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName69(), ConfigureDatedRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName70(), ConfigureRequiredTextRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName71(), ConfigureIndexedDateRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName72(), ConfigureCompositeIndexRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName73(), ConfigureNamedRecordTable);
            modelBuilder.Entity(Schema.StringTable.EntityName74(), ConfigureScheduledRecordTable);

            modelBuilder.Entity(Schema.StringTable.EntityName02(), ConfigureParentLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName10(), ConfigureUserLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName11(), ConfigureDeviceLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName25(), ConfigureDeviceLinkRelationB);
            modelBuilder.Entity(Schema.StringTable.EntityName26(), ConfigureDeviceLinkRelationC);
            modelBuilder.Entity(Schema.StringTable.EntityName27(), ConfigureSessionLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName28(), ConfigureTokenLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName29(), ConfigureSessionAndTokenRelations);
            modelBuilder.Entity(Schema.StringTable.EntityName30(), ConfigureUserAndSessionRelations);
            modelBuilder.Entity(Schema.StringTable.EntityName33(), ConfigureTokenAndDeviceRelations);
            modelBuilder.Entity(Schema.StringTable.EntityName58(), ConfigureTokenAndPolicyRelations);
            modelBuilder.Entity(Schema.StringTable.EntityName67(), ConfigureUserLinkRelationOnly);
            modelBuilder.Entity(Schema.StringTable.EntityName71(), ConfigureRoleLinkRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName72(), ConfigureRelationships);
#pragma warning restore 612, 618
        }
    }
}
