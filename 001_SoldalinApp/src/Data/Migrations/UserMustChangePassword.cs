using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114010814_UserMustChangePassword")]
    public partial class UserMustChangePassword : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get false when the column is added, so no account is flagged until
            // code sets it. The column is required, so the default is needed to fill rows that
            // already exist. SQLite has no boolean type, so the flag is stored as INTEGER 0 or 1.
            migrationBuilder.AddColumn<bool>(
                name: "MustChangePassword",
                table: "User",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting drops the column and every stored flag value with it. Reapplying Up
            // afterwards resets all accounts to false.
            migrationBuilder.DropColumn(
                name: "MustChangePassword",
                table: "User");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-level annotation recorded with the snapshot. It goes first so it is present
            // before any entity type is configured.
            modelBuilder.HasAnnotation(Schema.ColumnTypeMap.adqs(), Schema.ColumnTypeMap.adqt());

            // Each entry declares one entity type in the model as it stood when this migration was
            // created. EF Core compares against this snapshot, not the live entity classes, so
            // editing these calls changes what later migrations think already exists.
            modelBuilder.Entity(Schema.ColumnTypeMap.adqu(), EntityConfigurations.EntityConfigAction01 ??= EntityConfigurations.SharedInstance.ConfigureUsers);
            modelBuilder.Entity(Schema.ColumnTypeMap.adqv(), EntityConfigurations.EntityConfigAction02 ??= EntityConfigurations.SharedInstance.ConfigureRefreshTokens);
            modelBuilder.Entity(Schema.ColumnTypeMap.adqw(), EntityConfigurations.EntityConfigAction03 ??= EntityConfigurations.SharedInstance.ConfigureAuditEntries);
            modelBuilder.Entity(Schema.ColumnTypeMap.adqx(), EntityConfigurations.EntityConfigAction04 ??= EntityConfigurations.SharedInstance.ConfigureOrders);
            modelBuilder.Entity(Schema.ColumnTypeMap.adqy(), EntityConfigurations.EntityConfigAction05 ??= EntityConfigurations.SharedInstance.ConfigureProducts);
            modelBuilder.Entity(Schema.ColumnTypeMap.adqz(), EntityConfigurations.EntityConfigAction06 ??= EntityConfigurations.SharedInstance.ConfigureInvoices);
            modelBuilder.Entity(Schema.ColumnTypeMap.adra(), EntityConfigurations.EntityConfigAction07 ??= EntityConfigurations.SharedInstance.ConfigureCustomers);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrb(), EntityConfigurations.EntityConfigAction08 ??= EntityConfigurations.SharedInstance.ConfigurePayments);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrc(), EntityConfigurations.EntityConfigAction09 ??= EntityConfigurations.SharedInstance.ConfigureRoles);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrd(), EntityConfigurations.EntityConfigAction10 ??= EntityConfigurations.SharedInstance.ConfigureSettings);
            modelBuilder.Entity(Schema.ColumnTypeMap.adre(), EntityConfigurations.EntityConfigAction11 ??= EntityConfigurations.SharedInstance.ConfigureDateAndFlagTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrf(), EntityConfigurations.EntityConfigAction12 ??= EntityConfigurations.SharedInstance.ConfigureGuidRelationTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrg(), EntityConfigurations.EntityConfigAction13 ??= EntityConfigurations.SharedInstance.ConfigureStringFlagTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrh(), EntityConfigurations.EntityConfigAction14 ??= EntityConfigurations.SharedInstance.ConfigureStringKeyTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adri(), EntityConfigurations.EntityConfigAction15 ??= EntityConfigurations.SharedInstance.ConfigureWideProfileTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrj(), EntityConfigurations.EntityConfigAction16 ??= EntityConfigurations.SharedInstance.ConfigureDateOnlyTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrk(), EntityConfigurations.EntityConfigAction17 ??= EntityConfigurations.SharedInstance.ConfigureAuditedWideTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrl(), EntityConfigurations.EntityConfigAction18 ??= EntityConfigurations.SharedInstance.ConfigureDoubleIndexedGuidTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrm(), EntityConfigurations.EntityConfigAction19 ??= EntityConfigurations.SharedInstance.ConfigureIndexedAuditTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrn(), EntityConfigurations.EntityConfigAction20 ??= EntityConfigurations.SharedInstance.ConfigureMultiIndexedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adro(), EntityConfigurations.EntityConfigAction21 ??= EntityConfigurations.SharedInstance.ConfigureCompositeIndexTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrp(), EntityConfigurations.EntityConfigAction22 ??= EntityConfigurations.SharedInstance.ConfigureRecordTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrq(), EntityConfigurations.EntityConfigAction23 ??= EntityConfigurations.SharedInstance.ConfigureThreeColumnTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrr(), EntityConfigurations.EntityConfigAction24 ??= EntityConfigurations.SharedInstance.ConfigureLargestTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrs(), EntityConfigurations.EntityConfigAction25 ??= EntityConfigurations.SharedInstance.ConfigureSimpleTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrt(), EntityConfigurations.EntityConfigAction26 ??= EntityConfigurations.SharedInstance.ConfigureIndexedTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adru(), EntityConfigurations.EntityConfigAction27 ??= EntityConfigurations.SharedInstance.ConfigureMinimalTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrv(), EntityConfigurations.EntityConfigAction28 ??= EntityConfigurations.SharedInstance.ConfigureNullableDateTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrw(), EntityConfigurations.EntityConfigAction29 ??= EntityConfigurations.SharedInstance.ConfigureEventTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrx(), EntityConfigurations.EntityConfigAction30 ??= EntityConfigurations.SharedInstance.ConfigureTableWithThreeIndexes);
            modelBuilder.Entity(Schema.ColumnTypeMap.adry(), EntityConfigurations.EntityConfigAction31 ??= EntityConfigurations.SharedInstance.ConfigureCounterColumnsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrz(), EntityConfigurations.EntityConfigAction32 ??= EntityConfigurations.SharedInstance.ConfigureDateOnlyFlagsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsa(), EntityConfigurations.EntityConfigAction33 ??= EntityConfigurations.SharedInstance.ConfigureSeveralColumnsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsb(), EntityConfigurations.EntityConfigAction34 ??= EntityConfigurations.SharedInstance.ConfigureStringColumnsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsc(), EntityConfigurations.EntityConfigAction35 ??= EntityConfigurations.SharedInstance.ConfigureFlagsAndStringsTable);
            // The pairing of name and configuration method is what matters here; call order within
            // this block does not link them.
            modelBuilder.Entity(Schema.ColumnTypeMap.adte(), EntityConfigurations.EntityConfigAction36 ??= EntityConfigurations.SharedInstance.ConfigureNullableGuidsTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsd(), EntityConfigurations.EntityConfigAction37 ??= EntityConfigurations.SharedInstance.ConfigureCompositeIndexTable2);
            modelBuilder.Entity(Schema.ColumnTypeMap.adse(), EntityConfigurations.EntityConfigAction38 ??= EntityConfigurations.SharedInstance.ConfigureWideTable);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsf(), EntityConfigurations.EntityConfigAction39 ??= EntityConfigurations.SharedInstance.ConfigureBasicEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsg(), EntityConfigurations.EntityConfigAction40 ??= EntityConfigurations.SharedInstance.ConfigureIndexedRequiredTextEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adth(), EntityConfigurations.EntityConfigAction41 ??= EntityConfigurations.SharedInstance.ConfigureDateOnlyIndexedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsh(), EntityConfigurations.EntityConfigAction42 ??= EntityConfigurations.SharedInstance.ConfigureCompositeKeyEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsi(), EntityConfigurations.EntityConfigAction43 ??= EntityConfigurations.SharedInstance.ConfigureNullableReferenceEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsj(), EntityConfigurations.EntityConfigAction44 ??= EntityConfigurations.SharedInstance.ConfigureRequiredTextEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsk(), EntityConfigurations.EntityConfigAction45 ??= EntityConfigurations.SharedInstance.ConfigureMultiIndexedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsl(), EntityConfigurations.EntityConfigAction46 ??= EntityConfigurations.SharedInstance.ConfigureDateOnlyEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsm(), EntityConfigurations.EntityConfigAction47 ??= EntityConfigurations.SharedInstance.ConfigureSimpleTimestampEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsn(), EntityConfigurations.EntityConfigAction48 ??= EntityConfigurations.SharedInstance.ConfigureOptionalGuidEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adso(), EntityConfigurations.EntityConfigAction49 ??= EntityConfigurations.SharedInstance.ConfigureGuidReferenceEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsp(), EntityConfigurations.EntityConfigAction50 ??= EntityConfigurations.SharedInstance.ConfigureCountedEntity);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsq(), EntityConfigurations.EntityConfigAction51 ??= EntityConfigurations.SharedInstance.ConfigureAuditedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsr(), EntityConfigurations.EntityConfigAction52 ??= EntityConfigurations.SharedInstance.ConfigureIndexedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adss(), EntityConfigurations.EntityConfigAction53 ??= EntityConfigurations.SharedInstance.ConfigureFlaggedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adst(), EntityConfigurations.EntityConfigAction54 ??= EntityConfigurations.SharedInstance.ConfigureDatedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsu(), EntityConfigurations.EntityConfigAction55 ??= EntityConfigurations.SharedInstance.ConfigureMultiIndexedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsv(), EntityConfigurations.EntityConfigAction56 ??= EntityConfigurations.SharedInstance.ConfigureLinkedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsw(), EntityConfigurations.EntityConfigAction57 ??= EntityConfigurations.SharedInstance.ConfigureNamedRecord);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsx(), EntityConfigurations.EntityConfigAction58 ??= EntityConfigurations.SharedInstance.ConfigureDocumentRecord);

            // Relationship configuration runs only after every entity type above has been
            // declared. That way both ends of each foreign key already exist in the model when it
            // is wired. Moving these calls above the entity block could leave a relationship
            // pointing at a type that is not yet defined.
            modelBuilder.Entity(Schema.ColumnTypeMap.adqv(), EntityConfigurations.EntityConfigAction59 ??= EntityConfigurations.SharedInstance.ConfigureParentOneRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adra(), EntityConfigurations.EntityConfigAction60 ??= EntityConfigurations.SharedInstance.ConfigureParentTwoRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrb(), EntityConfigurations.EntityConfigAction61 ??= EntityConfigurations.SharedInstance.ConfigureParentThreeRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrl(), EntityConfigurations.EntityConfigAction62 ??= EntityConfigurations.SharedInstance.ConfigureParentFourRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrm(), EntityConfigurations.EntityConfigAction63 ??= EntityConfigurations.SharedInstance.ConfigureParentFiveRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrn(), EntityConfigurations.EntityConfigAction64 ??= EntityConfigurations.SharedInstance.ConfigureParentSixRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adro(), EntityConfigurations.EntityConfigAction65 ??= EntityConfigurations.SharedInstance.ConfigureTokenOwnerRelation);
            // Some entities are configured with more than one relationship in a single call. That
            // keeps all of one entity's foreign keys together.
            modelBuilder.Entity(Schema.ColumnTypeMap.adrp(), EntityConfigurations.EntityConfigAction66 ??= EntityConfigurations.SharedInstance.ConfigureDualParentRelations);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrq(), EntityConfigurations.EntityConfigAction67 ??= EntityConfigurations.SharedInstance.ConfigureUserAndParentRelations);
            modelBuilder.Entity(Schema.ColumnTypeMap.adrt(), EntityConfigurations.EntityConfigAction68 ??= EntityConfigurations.SharedInstance.ConfigureParentPairRelations);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsk(), EntityConfigurations.EntityConfigAction69 ??= EntityConfigurations.SharedInstance.ConfigureSecondaryPairRelations);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsr(), EntityConfigurations.EntityConfigAction70 ??= EntityConfigurations.SharedInstance.ConfigureUserRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsu(), EntityConfigurations.EntityConfigAction71 ??= EntityConfigurations.SharedInstance.ConfigureSingleParentRelation);
            modelBuilder.Entity(Schema.ColumnTypeMap.adsv(), EntityConfigurations.EntityConfigAction72 ??= EntityConfigurations.SharedInstance.ConfigureTwoParentRelations);
        }

        [Serializable]
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Each field stays null until BuildTargetModel first reaches the matching ??=
            /// assignment. After that it keeps the same delegate for the life of the process.
            /// Fields 01 to 58 hold entity configurations, and 59 to 72 hold relationship
            /// configurations.
            /// </summary>
            public static Action<EntityTypeBuilder> EntityConfigAction01;
            public static Action<EntityTypeBuilder> EntityConfigAction02;
            public static Action<EntityTypeBuilder> EntityConfigAction03;
            public static Action<EntityTypeBuilder> EntityConfigAction04;
            public static Action<EntityTypeBuilder> EntityConfigAction05;
            public static Action<EntityTypeBuilder> EntityConfigAction06;
            public static Action<EntityTypeBuilder> EntityConfigAction07;
            public static Action<EntityTypeBuilder> EntityConfigAction08;
            public static Action<EntityTypeBuilder> EntityConfigAction09;
            public static Action<EntityTypeBuilder> EntityConfigAction10;
            public static Action<EntityTypeBuilder> EntityConfigAction11;
            public static Action<EntityTypeBuilder> EntityConfigAction12;
            public static Action<EntityTypeBuilder> EntityConfigAction13;
            public static Action<EntityTypeBuilder> EntityConfigAction14;
            public static Action<EntityTypeBuilder> EntityConfigAction15;
            public static Action<EntityTypeBuilder> EntityConfigAction16;
            public static Action<EntityTypeBuilder> EntityConfigAction17;
            public static Action<EntityTypeBuilder> EntityConfigAction18;
            public static Action<EntityTypeBuilder> EntityConfigAction19;
            public static Action<EntityTypeBuilder> EntityConfigAction20;
            public static Action<EntityTypeBuilder> EntityConfigAction21;
            public static Action<EntityTypeBuilder> EntityConfigAction22;
            public static Action<EntityTypeBuilder> EntityConfigAction23;
            public static Action<EntityTypeBuilder> EntityConfigAction24;
            public static Action<EntityTypeBuilder> EntityConfigAction25;
            public static Action<EntityTypeBuilder> EntityConfigAction26;
            public static Action<EntityTypeBuilder> EntityConfigAction27;
            public static Action<EntityTypeBuilder> EntityConfigAction28;
            public static Action<EntityTypeBuilder> EntityConfigAction29;
            public static Action<EntityTypeBuilder> EntityConfigAction30;
            public static Action<EntityTypeBuilder> EntityConfigAction31;
            public static Action<EntityTypeBuilder> EntityConfigAction32;
            public static Action<EntityTypeBuilder> EntityConfigAction33;
            public static Action<EntityTypeBuilder> EntityConfigAction34;
            public static Action<EntityTypeBuilder> EntityConfigAction35;
            public static Action<EntityTypeBuilder> EntityConfigAction36;
            public static Action<EntityTypeBuilder> EntityConfigAction37;
            public static Action<EntityTypeBuilder> EntityConfigAction38;
            public static Action<EntityTypeBuilder> EntityConfigAction39;
            public static Action<EntityTypeBuilder> EntityConfigAction40;
            public static Action<EntityTypeBuilder> EntityConfigAction41;
            public static Action<EntityTypeBuilder> EntityConfigAction42;
            public static Action<EntityTypeBuilder> EntityConfigAction43;
            public static Action<EntityTypeBuilder> EntityConfigAction44;
            public static Action<EntityTypeBuilder> EntityConfigAction45;
            public static Action<EntityTypeBuilder> EntityConfigAction46;
            public static Action<EntityTypeBuilder> EntityConfigAction47;
            public static Action<EntityTypeBuilder> EntityConfigAction48;
            public static Action<EntityTypeBuilder> EntityConfigAction49;
            public static Action<EntityTypeBuilder> EntityConfigAction50;
            public static Action<EntityTypeBuilder> EntityConfigAction51;
            public static Action<EntityTypeBuilder> EntityConfigAction52;
            public static Action<EntityTypeBuilder> EntityConfigAction53;
            public static Action<EntityTypeBuilder> EntityConfigAction54;
            public static Action<EntityTypeBuilder> EntityConfigAction55;
            public static Action<EntityTypeBuilder> EntityConfigAction56;
            public static Action<EntityTypeBuilder> EntityConfigAction57;
            public static Action<EntityTypeBuilder> EntityConfigAction58;
            public static Action<EntityTypeBuilder> EntityConfigAction59;
            public static Action<EntityTypeBuilder> EntityConfigAction60;
            public static Action<EntityTypeBuilder> EntityConfigAction61;
            public static Action<EntityTypeBuilder> EntityConfigAction62;
            public static Action<EntityTypeBuilder> EntityConfigAction63;
            public static Action<EntityTypeBuilder> EntityConfigAction64;
            public static Action<EntityTypeBuilder> EntityConfigAction65;
            public static Action<EntityTypeBuilder> EntityConfigAction66;
            public static Action<EntityTypeBuilder> EntityConfigAction67;
            public static Action<EntityTypeBuilder> EntityConfigAction68;
            public static Action<EntityTypeBuilder> EntityConfigAction69;
            public static Action<EntityTypeBuilder> EntityConfigAction70;
            public static Action<EntityTypeBuilder> EntityConfigAction71;
            public static Action<EntityTypeBuilder> EntityConfigAction72;

            /// <summary>
            /// Every cached delegate is bound to this one instance. Any state kept by the
            /// configuration methods is therefore shared across all entities and all builds of the
            /// model.
            /// </summary>
            public static readonly EntityConfigurations SharedInstance = new EntityConfigurations();
        }
    }
}
