/*
 * Builds the Entity Framework Core model that this migration targets by registering each entity
 * type by name and running a configuration callback on it. The names come from Schema.StringTable,
 * one accessor per entity, and each callback receives the builder for that name. A first pass
 * registers 67 names, each with its own callback. A second pass then revisits 14 of those same
 * names with callbacks named for relations. Nothing is read from a database here; the result is an
 * in-memory model that EF tooling compares against when working with migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
#nullable disable
namespace Soldalin.App.Data.Migrations
{
    public partial class GoldLedger : Migration
    {
        /// <summary>
        /// EF calls this override to obtain the model this migration was generated against. Each
        /// statement adds to the same modelBuilder, so the finished model is the sum of every
        /// callback below, applied in order.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which EF Core version produced this model as a model annotation, so tooling
            // reading the model can tell which version built it.
            modelBuilder.HasAnnotation("ProductVersion", "9.0.17");

            // The overload taking a string and a callback configures an entity type by name rather
            // than by CLR type. It runs the callback with that type's builder and returns the same
            // modelBuilder. Because each name comes from a separate accessor, two accessors
            // returning the same string would configure a single entity type twice rather than
            // create two.
            modelBuilder.Entity(Schema.StringTable.EntityName1(), ConfigureIndexedEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName2(), ConfigureSingleIndexEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName3(), ConfigureDateOnlyEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName4(), ConfigureSimpleKeyedTable);
            modelBuilder.Entity(Schema.StringTable.EntityName5(), ConfigureDateIndexedTable);
            // The entity registrations keep no shared state between them; each callback only sees
            // the builder for its own name, so their relative order within this first pass does
            // not feed values from one to another.
            modelBuilder.Entity(Schema.StringTable.EntityName6(), ConfigureLedgerEntry);
            modelBuilder.Entity(Schema.StringTable.EntityName7(), ConfigureLedgerAudit);
            modelBuilder.Entity(Schema.StringTable.EntityName8(), ConfigureDailyGoldRate);
            modelBuilder.Entity(Schema.StringTable.EntityName9(), ConfigureGoldTransfer);
            modelBuilder.Entity(Schema.StringTable.EntityName10(), ConfigureGoldOrder);
            modelBuilder.Entity(Schema.StringTable.EntityName11(), ConfigureGoldPayment);
            modelBuilder.Entity(Schema.StringTable.EntityName12(), ConfigureGoldAccount);
            modelBuilder.Entity(Schema.StringTable.EntityName13(), ConfigureGoldWallet);
            modelBuilder.Entity(Schema.StringTable.EntityName14(), ConfigureGoldPrice);
            modelBuilder.Entity(Schema.StringTable.EntityName15(), ConfigureGoldReservation);
            modelBuilder.Entity(Schema.StringTable.EntityName16(), ConfigureLedgerTableOne);
            modelBuilder.Entity(Schema.StringTable.EntityName17(), ConfigureLedgerTableTwo);
            modelBuilder.Entity(Schema.StringTable.EntityName18(), ConfigureLedgerTableThree);
            modelBuilder.Entity(Schema.StringTable.EntityName19(), ConfigureLedgerTableFour);
            modelBuilder.Entity(Schema.StringTable.EntityName20(), ConfigureLedgerTableFive);
            modelBuilder.Entity(Schema.StringTable.EntityName21(), ConfigureLedgerTableSix);
            modelBuilder.Entity(Schema.StringTable.EntityName22(), ConfigureLedgerTableSeven);
            modelBuilder.Entity(Schema.StringTable.EntityName23(), ConfigureLedgerTableEight);
            modelBuilder.Entity(Schema.StringTable.EntityName24(), ConfigureLedgerTableNine);
            modelBuilder.Entity(Schema.StringTable.EntityName25(), ConfigureLedgerTableTen);
            modelBuilder.Entity(Schema.StringTable.EntityName26(), ConfigureLedgerEntries);
            modelBuilder.Entity(Schema.StringTable.EntityName27(), ConfigureRecordsWithKeyedIndexes);
            modelBuilder.Entity(Schema.StringTable.EntityName28(), ConfigureTransactionRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName29(), ConfigureLargeRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName30(), ConfigureSimpleRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName31(), ConfigureTwoIndexRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName32(), ConfigureTextKeyedLookups);
            modelBuilder.Entity(Schema.StringTable.EntityName33(), ConfigureFlaggedRecords);
            modelBuilder.Entity(Schema.StringTable.EntityName34(), ConfigureLongKeyedLog);
            modelBuilder.Entity(Schema.StringTable.EntityName35(), ConfigureLedgerSnapshot);
            modelBuilder.Entity(Schema.StringTable.EntityName36(), ConfigureGoldBalance);
            modelBuilder.Entity(Schema.StringTable.EntityName37(), ConfigureIndexedAccount);
            modelBuilder.Entity(Schema.StringTable.EntityName38(), ConfigureEventJournal);
            modelBuilder.Entity(Schema.StringTable.EntityName39(), ConfigureScheduleEntry);
            modelBuilder.Entity(Schema.StringTable.EntityName40(), ConfigureFlagRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName41(), ConfigureStatusRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName42(), ConfigureApprovalRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName43(), ConfigureOrderRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName44(), ConfigureIndexedProfile);
            modelBuilder.Entity(Schema.StringTable.EntityName45(), ConfigureDoubleIndexTable);
            modelBuilder.Entity(Schema.StringTable.EntityName46(), ConfigureLargeEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName47(), ConfigureSimpleEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName48(), ConfigureSingleIndexTable);
            modelBuilder.Entity(Schema.StringTable.EntityName49(), ConfigureDateOnlyIndexTable);
            modelBuilder.Entity(Schema.StringTable.EntityName50(), ConfigureCompositeKeyTable);
            modelBuilder.Entity(Schema.StringTable.EntityName51(), ConfigureMediumEntityTable);
            modelBuilder.Entity(Schema.StringTable.EntityName52(), ConfigureReferenceTable);
            modelBuilder.Entity(Schema.StringTable.EntityName53(), ConfigureMultiIndexTable);
            modelBuilder.Entity(Schema.StringTable.EntityName54(), ConfigureSummaryTable);
            modelBuilder.Entity(Schema.StringTable.EntityName55(), ConfigureEventTable);
            modelBuilder.Entity(Schema.StringTable.EntityName56(), ConfigureLedgerEntry2);
            modelBuilder.Entity(Schema.StringTable.EntityName57(), ConfigureLedgerBatch);
            modelBuilder.Entity(Schema.StringTable.EntityName58(), ConfigureGoldHolding);
            modelBuilder.Entity(Schema.StringTable.EntityName59(), ConfigureTransactionRecord);
            modelBuilder.Entity(Schema.StringTable.EntityName60(), ConfigureCustomerProfile);
            modelBuilder.Entity(Schema.StringTable.EntityName61(), ConfigureStockMovement);
            modelBuilder.Entity(Schema.StringTable.EntityName62(), ConfigureAuditEvent);
            modelBuilder.Entity(Schema.StringTable.EntityName63(), ConfigureOrderItem);
            modelBuilder.Entity(Schema.StringTable.EntityName64(), ConfigureSettlementRequest);
            modelBuilder.Entity(Schema.StringTable.EntityName65(), ConfigureOrderPayment);
            modelBuilder.Entity(Schema.StringTable.EntityName66(), ConfigureBaseTable);
            // This is the last of the 67 first-pass registrations. Every name used in the second
            // pass below already appears somewhere above this point.
            modelBuilder.Entity(Schema.StringTable.EntityName67(), ConfigureExtendedTable);
            // Second pass: EntityName2 was already registered with
            // ConfigureSingleIndexEntityTable. Calling Entity with the same name hands this
            // callback the builder for that same entity type, so its settings are added on top of
            // the earlier ones instead of replacing the entity. Each of the 14 names from here
            // down appears exactly once in this pass. Placing these calls after all registrations
            // means any other entity type one of them refers to by name has already been
            // configured.
            modelBuilder.Entity(Schema.StringTable.EntityName2(), ConfigureRequiredOwnerRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName10(), ConfigureRequiredAccountRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName11(), ConfigureRequiredParentRelationA);
            modelBuilder.Entity(Schema.StringTable.EntityName23(), ConfigureRequiredParentRelationB);
            modelBuilder.Entity(Schema.StringTable.EntityName24(), ConfigureRequiredParentRelationC);
            modelBuilder.Entity(Schema.StringTable.EntityName25(), ConfigureRequiredItemRelation);
            modelBuilder.Entity(Schema.StringTable.EntityName26(), ConfigureRequiredSourceRelation);
            // EntityName27, EntityName28, EntityName31, EntityName53 and EntityName65 get
            // callbacks named Dual, while the rest of this pass use Required or Single names; the
            // distinction rests only on those callbacks, not on anything in this method.
            modelBuilder.Entity(Schema.StringTable.EntityName27(), ConfigureDualRelationsA);
            modelBuilder.Entity(Schema.StringTable.EntityName28(), ConfigureDualRelationsB);
            modelBuilder.Entity(Schema.StringTable.EntityName31(), ConfigureDualRelationsC);
            modelBuilder.Entity(Schema.StringTable.EntityName53(), ConfigureDualRelationsD);
            modelBuilder.Entity(Schema.StringTable.EntityName61(), ConfigureSingleRelationA);
            modelBuilder.Entity(Schema.StringTable.EntityName64(), ConfigureSingleRelationB);
            // This is the final change to the model; when this method returns, modelBuilder holds
            // every registration and second-pass callback above.
            modelBuilder.Entity(Schema.StringTable.EntityName65(), ConfigureDualRelationsE);
        }
    }
}
