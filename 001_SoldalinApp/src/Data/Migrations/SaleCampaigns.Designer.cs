using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class SaleCampaigns : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.5");

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName01(), EntityConfigurator.Instance.ConfigureCampaignTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), EntityConfigurator.Instance.ConfigureGuidIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName03(), EntityConfigurator.Instance.ConfigureDateOnlyTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName04(), EntityConfigurator.Instance.ConfigureSimpleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName05(), EntityConfigurator.Instance.ConfigureDateIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName06(), EntityConfigurator.Instance.ConfigureKeyedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName07(), EntityConfigurator.Instance.ConfigureEntityIndexedByDateOnly);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName08(), EntityConfigurator.Instance.ConfigureFlaggedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName09(), EntityConfigurator.Instance.ConfigureEntityIndexedByGuid);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), EntityConfigurator.Instance.ConfigureEntityIndexedByGuidReference);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName11(), EntityConfigurator.Instance.ConfigureSimpleEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName12(), EntityConfigurator.Instance.ConfigureExtendedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName13(), EntityConfigurator.Instance.ConfigureDatedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName14(), EntityConfigurator.Instance.ConfigureGuidReferencedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName15(), EntityConfigurator.Instance.ConfigureCountedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName16(), EntityConfigurator.Instance.ConfigureStringKeyedEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName17(), EntityConfigurator.Instance.ConfigureLargeEntity);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName18(), EntityConfigurator.Instance.ConfigureSaleCampaignTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName19(), EntityConfigurator.Instance.ConfigureSaleItemTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName20(), EntityConfigurator.Instance.ConfigureSaleTargetTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName21(), EntityConfigurator.Instance.ConfigureSaleStockTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName22(), EntityConfigurator.Instance.ConfigureSaleRuleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName23(), EntityConfigurator.Instance.ConfigureSaleBundleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName24(), EntityConfigurator.Instance.ConfigureSaleOrderTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName25(), EntityConfigurator.Instance.ConfigureSaleCampaignTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName26(), EntityConfigurator.Instance.ConfigureCampaignStageTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName27(), EntityConfigurator.Instance.ConfigureProductTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName28(), EntityConfigurator.Instance.ConfigureCampaignDiscountTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), EntityConfigurator.Instance.ConfigureCampaignScheduleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName30(), EntityConfigurator.Instance.ConfigureCodeLookupTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName31(), EntityConfigurator.Instance.ConfigureOrderTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName32(), EntityConfigurator.Instance.ConfigureNotificationTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName33(), EntityConfigurator.Instance.ConfigureCustomerTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName34(), EntityConfigurator.Instance.ConfigureCampaignAuditTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName35(), EntityConfigurator.Instance.ConfigureRecordWithIndexes);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName36(), EntityConfigurator.Instance.ConfigureBasicRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName37(), EntityConfigurator.Instance.ConfigureDatedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName38(), EntityConfigurator.Instance.ConfigureFlaggedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName39(), EntityConfigurator.Instance.ConfigureStatusRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName40(), EntityConfigurator.Instance.ConfigureAuditedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName41(), EntityConfigurator.Instance.ConfigureExtendedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName42(), EntityConfigurator.Instance.ConfigureLinkedRecord);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName43(), EntityConfigurator.Instance.ConfigureIndexedPairs);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName44(), EntityConfigurator.Instance.ConfigureCampaign);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName45(), EntityConfigurator.Instance.ConfigureCampaignItem);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName46(), EntityConfigurator.Instance.ConfigureCampaignRule);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName47(), EntityConfigurator.Instance.ConfigureCampaignSchedule);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName48(), EntityConfigurator.Instance.ConfigureCampaignLink);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName49(), EntityConfigurator.Instance.ConfigureCampaignRedemption);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName50(), EntityConfigurator.Instance.ConfigureCampaignTarget);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName51(), EntityConfigurator.Instance.ConfigureCampaignBanner);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName52(), EntityConfigurator.Instance.ConfigureCampaignPrice);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName53(), EntityConfigurator.Instance.ConfigureCampaignTier);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName54(), EntityConfigurator.Instance.ConfigureCampaignLog);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName55(), EntityConfigurator.Instance.ConfigureCampaignAudit);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName56(), EntityConfigurator.Instance.ConfigureCampaignTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName57(), EntityConfigurator.Instance.ConfigureCampaignTargetTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName58(), EntityConfigurator.Instance.ConfigureCampaignRuleTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName59(), EntityConfigurator.Instance.ConfigureCampaignIndexedTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName60(), EntityConfigurator.Instance.ConfigureCampaignFlagTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName61(), EntityConfigurator.Instance.ConfigureCampaignScheduleTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName62(), EntityConfigurator.Instance.ConfigureCampaignMultiIndexTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName63(), EntityConfigurator.Instance.ConfigureCampaignLinkTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName64(), EntityConfigurator.Instance.ConfigureCampaignAuditTable2);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName65(), EntityConfigurator.Instance.ConfigureCampaignPriceTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), EntityConfigurator.Instance.ConfigureCampaignForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName09(), EntityConfigurator.Instance.ConfigurePrimaryRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), EntityConfigurator.Instance.ConfigureSecondaryRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName21(), EntityConfigurator.Instance.ConfigureTertiaryRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName22(), EntityConfigurator.Instance.ConfigureQuaternaryRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName23(), EntityConfigurator.Instance.ConfigureAlternateRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName24(), EntityConfigurator.Instance.ConfigureAuxiliaryRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName25(), EntityConfigurator.Instance.ConfigureAlternateAndSecondaryForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName26(), EntityConfigurator.Instance.ConfigureLeadingAndAlternateForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), EntityConfigurator.Instance.ConfigureSecondaryAndSupplementalForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName51(), EntityConfigurator.Instance.ConfigureSecondaryAndTertiaryForeignKeys);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName59(), EntityConfigurator.Instance.ConfigureLeadingForeignKeyOnly);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName62(), EntityConfigurator.Instance.ConfigureSingleRequiredForeignKey);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName63(), EntityConfigurator.Instance.ConfigureQuaternaryAndQuinaryForeignKeys);
#pragma warning restore 612, 618
        }
    }
}
