using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114161216_KitchenTickets")]
    partial class KitchenTickets
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            modelBuilder.Entity(ColumnTypeMap.EntityName01(), EntityConfigurations.Instance.ConfigureGuidIndexedTableWithTwoIndexes);
            modelBuilder.Entity(ColumnTypeMap.EntityName02(), EntityConfigurations.Instance.ConfigureGuidIndexedTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName03(), EntityConfigurations.Instance.ConfigureDateOnlyTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName04(), EntityConfigurations.Instance.ConfigurePlainTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName05(), EntityConfigurations.Instance.ConfigureDateIndexedTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName06(), EntityConfigurations.Instance.ConfigureWideTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName07(), EntityConfigurations.Instance.ConfigureBaseTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName08(), EntityConfigurations.Instance.ConfigureIndexedByDateOnlyTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName09(), EntityConfigurations.Instance.ConfigureGuidTimestampTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName10(), EntityConfigurations.Instance.ConfigureIndexedByGuidTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName11(), EntityConfigurations.Instance.ConfigureIndexedByGroupTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName12(), EntityConfigurations.Instance.ConfigureSimpleTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName13(), EntityConfigurations.Instance.ConfigureWideTable2);
            modelBuilder.Entity(ColumnTypeMap.EntityName14(), EntityConfigurations.Instance.ConfigureDateOnlyTable2);
            modelBuilder.Entity(ColumnTypeMap.EntityName15(), EntityConfigurations.Instance.ConfigureLinkedTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName16(), EntityConfigurations.Instance.ConfigureCountedTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName17(), EntityConfigurations.Instance.ConfigureStringKeyTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName18(), EntityConfigurations.Instance.ConfigureCoreRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName19(), EntityConfigurations.Instance.ConfigureDateOnlyRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName20(), EntityConfigurations.Instance.ConfigureNumericRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName21(), EntityConfigurations.Instance.ConfigureGuidLinkedRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName22(), EntityConfigurations.Instance.ConfigureNullableLinkRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName23(), EntityConfigurations.Instance.ConfigureDoubleIndexedRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName24(), EntityConfigurations.Instance.ConfigureSingleIndexedRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName25(), EntityConfigurations.Instance.ConfigureIndexedLinkRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName26(), EntityConfigurations.Instance.ConfigureTicketEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName27(), EntityConfigurations.Instance.ConfigureTicketLinkEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName28(), EntityConfigurations.Instance.ConfigureTicketAuditEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName29(), EntityConfigurations.Instance.ConfigureWideRecordEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName30(), EntityConfigurations.Instance.ConfigureSimpleEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName31(), EntityConfigurations.Instance.ConfigureIndexedEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName32(), EntityConfigurations.Instance.ConfigureKeyValueEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName33(), EntityConfigurations.Instance.ConfigureDocumentEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName34(), EntityConfigurations.Instance.ConfigureLongKeyEntity);
            modelBuilder.Entity(ColumnTypeMap.EntityName35(), EntityConfigurations.Instance.ConfigureTable01);
            modelBuilder.Entity(ColumnTypeMap.EntityName36(), EntityConfigurations.Instance.ConfigureTable02);
            modelBuilder.Entity(ColumnTypeMap.EntityName37(), EntityConfigurations.Instance.ConfigureTable03);
            modelBuilder.Entity(ColumnTypeMap.EntityName38(), EntityConfigurations.Instance.ConfigureTable04);
            modelBuilder.Entity(ColumnTypeMap.EntityName39(), EntityConfigurations.Instance.ConfigureTable05);
            modelBuilder.Entity(ColumnTypeMap.EntityName40(), EntityConfigurations.Instance.ConfigureTable06);
            modelBuilder.Entity(ColumnTypeMap.EntityName41(), EntityConfigurations.Instance.ConfigureTable07);
            modelBuilder.Entity(ColumnTypeMap.EntityName42(), EntityConfigurations.Instance.ConfigureTable08);
            modelBuilder.Entity(ColumnTypeMap.EntityName43(), EntityConfigurations.Instance.ConfigureTable09);
            modelBuilder.Entity(ColumnTypeMap.EntityName44(), EntityConfigurations.Instance.ConfigureTable10);
            modelBuilder.Entity(ColumnTypeMap.EntityName45(), EntityConfigurations.Instance.ConfigureEntity01);
            modelBuilder.Entity(ColumnTypeMap.EntityName46(), EntityConfigurations.Instance.ConfigureEntity02);
            modelBuilder.Entity(ColumnTypeMap.EntityName47(), EntityConfigurations.Instance.ConfigureEntity03);
            modelBuilder.Entity(ColumnTypeMap.EntityName48(), EntityConfigurations.Instance.ConfigureEntity04);
            modelBuilder.Entity(ColumnTypeMap.EntityName49(), EntityConfigurations.Instance.ConfigureEntity05);
            modelBuilder.Entity(ColumnTypeMap.EntityName50(), EntityConfigurations.Instance.ConfigureEntity06);
            modelBuilder.Entity(ColumnTypeMap.EntityName51(), EntityConfigurations.Instance.ConfigureEntity07);
            modelBuilder.Entity(ColumnTypeMap.EntityName52(), EntityConfigurations.Instance.ConfigureEntity08);
            modelBuilder.Entity(ColumnTypeMap.EntityName53(), EntityConfigurations.Instance.ConfigureEntity09);
            modelBuilder.Entity(ColumnTypeMap.EntityName54(), EntityConfigurations.Instance.ConfigureEntity10);
            modelBuilder.Entity(ColumnTypeMap.EntityName55(), EntityConfigurations.Instance.ConfigureEntity11);
            modelBuilder.Entity(ColumnTypeMap.EntityName56(), EntityConfigurations.Instance.ConfigureTicketTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName57(), EntityConfigurations.Instance.ConfigureDateOnlyTable3);
            modelBuilder.Entity(ColumnTypeMap.EntityName58(), EntityConfigurations.Instance.ConfigureCountersTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName59(), EntityConfigurations.Instance.ConfigureNullableDateTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName60(), EntityConfigurations.Instance.ConfigureLargeTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName61(), EntityConfigurations.Instance.ConfigureReferenceTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName62(), EntityConfigurations.Instance.ConfigureIndexedTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName63(), EntityConfigurations.Instance.ConfigureSimpleTable2);
            modelBuilder.Entity(ColumnTypeMap.EntityName64(), EntityConfigurations.Instance.ConfigureScheduleTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName65(), EntityConfigurations.Instance.ConfigureMultiIndexTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName66(), EntityConfigurations.Instance.ConfigureIndexedRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName67(), EntityConfigurations.Instance.ConfigureRequiredTextRecordTable);
            modelBuilder.Entity(ColumnTypeMap.EntityName68(), EntityConfigurations.Instance.ConfigureDatedRecordTable);

            modelBuilder.Entity(ColumnTypeMap.EntityName02(), EntityConfigurations.Instance.ConfigureCascadeRelationship1);
            modelBuilder.Entity(ColumnTypeMap.EntityName10(), EntityConfigurations.Instance.ConfigureCascadeRelationship2);
            modelBuilder.Entity(ColumnTypeMap.EntityName11(), EntityConfigurations.Instance.ConfigureCascadeRelationship3);
            modelBuilder.Entity(ColumnTypeMap.EntityName23(), EntityConfigurations.Instance.ConfigureCascadeRelationship4);
            modelBuilder.Entity(ColumnTypeMap.EntityName24(), EntityConfigurations.Instance.ConfigureCascadeRelationship5);
            modelBuilder.Entity(ColumnTypeMap.EntityName25(), EntityConfigurations.Instance.ConfigureCascadeRelationship6);
            modelBuilder.Entity(ColumnTypeMap.EntityName26(), EntityConfigurations.Instance.ConfigureCascadeRelationship7);
            modelBuilder.Entity(ColumnTypeMap.EntityName27(), EntityConfigurations.Instance.ConfigureCascadeRelationship8);
            modelBuilder.Entity(ColumnTypeMap.EntityName28(), EntityConfigurations.Instance.ConfigureCascadeRelationship9);
            modelBuilder.Entity(ColumnTypeMap.EntityName31(), EntityConfigurations.Instance.ConfigureCascadeRelationship10);
            modelBuilder.Entity(ColumnTypeMap.EntityName54(), EntityConfigurations.Instance.ConfigureCascadeRelationship11);
            modelBuilder.Entity(ColumnTypeMap.EntityName62(), EntityConfigurations.Instance.ConfigureCascadeRelationship12);
            modelBuilder.Entity(ColumnTypeMap.EntityName65(), EntityConfigurations.Instance.ConfigureCascadeRelationship13);
            modelBuilder.Entity(ColumnTypeMap.EntityName66(), EntityConfigurations.Instance.ConfigureCascadeRelationship14);
        }
    }
}
