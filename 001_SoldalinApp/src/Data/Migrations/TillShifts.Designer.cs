using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114075006_TillShifts")]
    public partial class TillShifts : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation(Schema.ColumnTypeMap.AnnotationName(), Schema.ColumnTypeMap.AnnotationValue());

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName01(), ConfigureTillTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), ConfigureRelatedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName03(), ConfigureDailySummaryTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName04(), ConfigureBasicTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName05(), ConfigureIndexedDescriptionTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName06(), ConfigureFlaggedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName07(), ConfigureDateIndexedShiftTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName08(), ConfigureCountedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName09(), ConfigureGuidIndexedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), ConfigureReferenceIndexedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName11(), ConfigureSimpleTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName12(), ConfigureDetailedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName13(), ConfigureDateTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName14(), ConfigureGuidColumnsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName15(), ConfigureAuditedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName16(), ConfigureKeyedLookup);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName17(), ConfigureLargeRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName18(), ConfigureDateOnlyRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName19(), ConfigureCountedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName20(), ConfigureExtendedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName21(), ConfigureIndexedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName22(), ConfigureSingleIndexRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName23(), ConfigurePairIndexedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName24(), ConfigureTable24);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName25(), ConfigureTable25);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName26(), ConfigureTable26);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName27(), ConfigureTable27);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName28(), ConfigureTable28);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), ConfigureTable29);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName30(), ConfigureTable30);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName31(), ConfigureTable31);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName32(), ConfigureTable32);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName33(), ConfigureBasicEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName34(), ConfigureEntityWithIntCount);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName35(), ConfigureIndexedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName36(), ConfigureLongValueEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName37(), ConfigureDateOnlyEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName38(), ConfigureTimestampedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName39(), ConfigureStringFieldEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName40(), ConfigureFlaggedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName41(), ConfigureNullableReferenceEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName42(), ConfigureCompositeIndexEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName43(), ConfigureMainEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName44(), ConfigureSummaryEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName45(), ConfigureIndexedTextEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName46(), ConfigureDateIndexedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName47(), ConfigureCompositeKeyEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName48(), ConfigureGuidReferenceEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName49(), ConfigureAmountEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName50(), ConfigureMultiIndexEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName51(), ConfigureBasicEntity2);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName52(), ConfigureTimestampedEntity2);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName53(), ConfigureNullableDateEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName54(), ConfigureCountedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName55(), ConfigureBaseRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName56(), ConfigureExtendedRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName57(), ConfigureReferenceRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName58(), ConfigureIndexedRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName59(), ConfigureFlaggedRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName60(), ConfigureDateOnlyRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName61(), ConfigureMultiIndexRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName62(), ConfigureForeignIndexedRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName63(), ConfigureSimpleRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName64(), ConfigureDocumentRecordTable);

            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName02(), ConfigureRequiredParentRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName09(), ConfigureRelationOne);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName10(), ConfigureRelationTwo);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName21(), ConfigureRelationThree);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName22(), ConfigureRelationFour);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName23(), ConfigureRelationFive);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName24(), ConfigureRelationSix);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName25(), ConfigureRelationsSevenAndEight);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName26(), ConfigureRelationsNineAndTen);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName29(), ConfigureRelationsElevenAndTwelve);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName50(), ConfigureRelationsThirteenAndFourteen);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName58(), ConfigureRelationFifteen);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName61(), ConfigureRelationSixteen);
            modelBuilder.Entity(Schema.ColumnTypeMap.EntityName62(), ConfigureRelationsSeventeenAndEighteen);
        }
    }
}
