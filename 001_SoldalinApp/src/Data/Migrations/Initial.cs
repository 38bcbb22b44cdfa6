/*
 * Defines the Initial migration for AppDbContext through two overridden methods that never call
 * each other. Down reverses the schema by dropping 56 tables, one call per table, and ends with
 * Employees, UserRoles and Roles. BuildTargetModel rebuilds the model this migration targets. It
 * sets the ProductVersion annotation, then registers Entity01 to Entity56 by name, each with a
 * configuration method taken from the shared TableDefinitions.Instance. It then makes a second
 * pass over fourteen of those entities with further methods. Every entity is registered before the
 * second pass starts, and each pass visits entities in ascending number.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261108095853_Initial")]
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // EF Core turns each DropTable into one drop operation and runs them in the order
            // written, so the sequence of calls here is the sequence the database sees. No index,
            // key or column is dropped separately, because dropping a table also removes the
            // indexes and constraints that belong to it.
            migrationBuilder.DropTable(
                name: "AccountTurnovers");

            // The calls from AccountTurnovers through Trainings follow case-insensitive
            // alphabetical order of table name, not dependency order; for example GoalProgresses
            // precedes Goals only because "GoalP" sorts before "Goals". If one of these tables
            // comes to reference another, the referencing table's drop has to move ahead of the
            // referenced one.
            migrationBuilder.DropTable(
                name: "ActiveExtras");

            migrationBuilder.DropTable(
                name: "AttendanceCorrections");

            migrationBuilder.DropTable(
                name: "Attendances");

            migrationBuilder.DropTable(
                name: "AttendanceSettings");

            migrationBuilder.DropTable(
                name: "BankExports");

            migrationBuilder.DropTable(
                name: "Benefits");

            migrationBuilder.DropTable(
                name: "BenefitTemplates");

            migrationBuilder.DropTable(
                name: "CompanySettings");

            migrationBuilder.DropTable(
                name: "ContractSettings");

            migrationBuilder.DropTable(
                name: "CustomRecords");

            migrationBuilder.DropTable(
                name: "Departments");

            migrationBuilder.DropTable(
                name: "Documents");

            migrationBuilder.DropTable(
                name: "DraftEntries");

            migrationBuilder.DropTable(
                name: "Evaluations");

            migrationBuilder.DropTable(
                name: "FiscalYears");

            migrationBuilder.DropTable(
                name: "GlobalParams");

            migrationBuilder.DropTable(
                name: "GoalProgresses");

            migrationBuilder.DropTable(
                name: "Goals");

            migrationBuilder.DropTable(
                name: "LeaveRequests");

            migrationBuilder.DropTable(
                name: "Leaves");

            migrationBuilder.DropTable(
                name: "LoginAccounts");

            migrationBuilder.DropTable(
                name: "LoginRecords");

            migrationBuilder.DropTable(
                name: "LoginRules");

            migrationBuilder.DropTable(
                name: "MonthlyParams");

            migrationBuilder.DropTable(
                name: "NonCashExtras");

            migrationBuilder.DropTable(
                name: "OperationalEvents");

            migrationBuilder.DropTable(
                name: "OperationalReasons");

            migrationBuilder.DropTable(
                name: "P3Cells");

            migrationBuilder.DropTable(
                name: "P3Columns");

            migrationBuilder.DropTable(
                name: "P3Rows");

            migrationBuilder.DropTable(
                name: "P3Settings");

            migrationBuilder.DropTable(
                name: "P6Employers");

            migrationBuilder.DropTable(
                name: "P6GroupLines");

            migrationBuilder.DropTable(
                name: "P6Insurees");

            migrationBuilder.DropTable(
                name: "P6Settings");

            migrationBuilder.DropTable(
                name: "P6Tariffs");

            migrationBuilder.DropTable(
                name: "P6TxnLines");

            migrationBuilder.DropTable(
                name: "P92Workplaces");

            migrationBuilder.DropTable(
                name: "PaySheetEntries");

            migrationBuilder.DropTable(
                name: "PaySheetLines");

            migrationBuilder.DropTable(
                name: "Penalties");

            migrationBuilder.DropTable(
                name: "PenaltyTemplates");

            migrationBuilder.DropTable(
                name: "Performances");

            migrationBuilder.DropTable(
                name: "Permissions");

            migrationBuilder.DropTable(
                name: "SalaryFormulas");

            migrationBuilder.DropTable(
                name: "SalarySheets");

            migrationBuilder.DropTable(
                name: "SalarySheetSettings");

            migrationBuilder.DropTable(
                name: "SalaryStructures");

            migrationBuilder.DropTable(
                name: "SnapshotMetas");

            migrationBuilder.DropTable(
                name: "TaxBrackets");

            migrationBuilder.DropTable(
                name: "TaxSettings");

            // Trainings closes the alphabetical block. A newly added table with no foreign key
            // pointing at it can take its alphabetical place in this block, but it must still come
            // before Employees, UserRoles and Roles if it references any of them.
            migrationBuilder.DropTable(
                name: "Trainings");

            // Employees is dropped after the tables that link to it, like Attendances, Leaves and
            // PaySheetEntries, have already gone. Any table added later that links to Employees
            // must also be dropped before this call.
            migrationBuilder.DropTable(
                name: "Employees");

            // UserRoles has to be removed before Roles. The two calls are kept in this order on
            // purpose, so leave Roles as the final drop.
            migrationBuilder.DropTable(
                name: "UserRoles");

            migrationBuilder.DropTable(
                name: "Roles");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Writes the same ProductVersion annotation value as
            // AppDbContextModelSnapshot.BuildModel, so both model descriptions carry the same
            // version marker.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.7");

            // Each entity type is added by string name rather than by CLR type, and its shape
            // comes from a method group on the single TableDefinitions.Instance passed as the
            // configuration delegate. Calling Entity with a name that already exists configures
            // that same entity type again and does not create a second one, which the second pass
            // below relies on.
            modelBuilder.Entity("Entity01", TableDefinitions.Instance.ConfigureEntityMappings);
            // Entity02 is configured here by ConfigureSecondaryEntity and again further down by
            // ConfigureRequiredForeignKeyOne. Both delegates act on the same entity type builder,
            // so their settings accumulate: this line shapes the entity and the later call only
            // adds to it.
            modelBuilder.Entity("Entity02", TableDefinitions.Instance.ConfigureSecondaryEntity);
            modelBuilder.Entity("Entity03", TableDefinitions.Instance.ConfigureTimestampIndexedTable);
            modelBuilder.Entity("Entity04", TableDefinitions.Instance.ConfigureGuidKeyedTable);
            modelBuilder.Entity("Entity05", TableDefinitions.Instance.ConfigureDateOnlyIndexedTable);
            modelBuilder.Entity("Entity06", TableDefinitions.Instance.ConfigureGuidPairTable);
            modelBuilder.Entity("Entity07", TableDefinitions.Instance.ConfigureGuidIndexedTable);
            modelBuilder.Entity("Entity08", TableDefinitions.Instance.ConfigureGuidIndexedLogTable);
            modelBuilder.Entity("Entity09", TableDefinitions.Instance.ConfigureFlaggedTable);
            modelBuilder.Entity("Entity10", TableDefinitions.Instance.ConfigureOptionalGuidTable);
            modelBuilder.Entity("Entity11", TableDefinitions.Instance.ConfigureDateOnlyTable);
            modelBuilder.Entity("Entity12", TableDefinitions.Instance.ConfigureGuidReferenceTable);
            modelBuilder.Entity("Entity13", TableDefinitions.Instance.ConfigureFlagStatusTable);
            modelBuilder.Entity("Entity14", TableDefinitions.Instance.ConfigureStringKeyedTable);
            modelBuilder.Entity("Entity15", TableDefinitions.Instance.ConfigureBasicRecord);
            modelBuilder.Entity("Entity16", TableDefinitions.Instance.ConfigureDatedRecord);
            modelBuilder.Entity("Entity17", TableDefinitions.Instance.ConfigureCountedRecord);
            modelBuilder.Entity("Entity18", TableDefinitions.Instance.ConfigureIndexedRecord);
            modelBuilder.Entity("Entity19", TableDefinitions.Instance.ConfigureLinkedRecord);
            modelBuilder.Entity("Entity20", TableDefinitions.Instance.ConfigureAssignedRecord);
            modelBuilder.Entity("Entity21", TableDefinitions.Instance.ConfigureDetailedRecord);
            modelBuilder.Entity("Entity22", TableDefinitions.Instance.ConfigureDateOnlyRecords);
            modelBuilder.Entity("Entity23", TableDefinitions.Instance.ConfigureIndexedGuidRecords);
            modelBuilder.Entity("Entity24", TableDefinitions.Instance.ConfigureNamedRecords);
            modelBuilder.Entity("Entity25", TableDefinitions.Instance.ConfigureSimpleRecords);
            modelBuilder.Entity("Entity26", TableDefinitions.Instance.ConfigureTwoIndexRecords);
            modelBuilder.Entity("Entity27", TableDefinitions.Instance.ConfigureLookupTable);
            modelBuilder.Entity("Entity28", TableDefinitions.Instance.ConfigureAuditedRecords);
            modelBuilder.Entity("Entity29", TableDefinitions.Instance.ConfigureMessageRecords);
            modelBuilder.Entity("Entity30", TableDefinitions.Instance.ConfigureLargeRecords);
            modelBuilder.Entity("Entity31", TableDefinitions.Instance.ConfigureCounterRecords);
            modelBuilder.Entity("Entity32", TableDefinitions.Instance.ConfigureDateOnlyAndCounters);
            modelBuilder.Entity("Entity33", TableDefinitions.Instance.ConfigureFlaggedRecord);
            modelBuilder.Entity("Entity34", TableDefinitions.Instance.ConfigureTextualRecord);
            modelBuilder.Entity("Entity35", TableDefinitions.Instance.ConfigureFlagsAndTextRecord);
            modelBuilder.Entity("Entity36", TableDefinitions.Instance.ConfigureIndexedLinkRecord);
            modelBuilder.Entity("Entity37", TableDefinitions.Instance.ConfigureWideRecord);
            modelBuilder.Entity("Entity38", TableDefinitions.Instance.ConfigureReferenceRecord);
            modelBuilder.Entity("Entity39", TableDefinitions.Instance.ConfigureIndexedTextRecord);
            modelBuilder.Entity("Entity40", TableDefinitions.Instance.ConfigureCompositeKeyLink);
            modelBuilder.Entity("Entity41", TableDefinitions.Instance.ConfigureDatedRecord2);
            modelBuilder.Entity("Entity42", TableDefinitions.Instance.ConfigureCountedRecord2);
            modelBuilder.Entity("Entity43", TableDefinitions.Instance.ConfigureIndexedDocumentRecord);
            modelBuilder.Entity("Entity44", TableDefinitions.Instance.ConfigureTenColumnTable);
            modelBuilder.Entity("Entity45", TableDefinitions.Instance.ConfigureEightColumnTable);
            modelBuilder.Entity("Entity46", TableDefinitions.Instance.ConfigureTenColumnTableWithNullableGuid);
            modelBuilder.Entity("Entity47", TableDefinitions.Instance.ConfigureTenColumnTableWithLongs);
            modelBuilder.Entity("Entity48", TableDefinitions.Instance.ConfigureFourteenColumnTable);
            modelBuilder.Entity("Entity49", TableDefinitions.Instance.ConfigureFifteenColumnTable);
            modelBuilder.Entity("Entity50", TableDefinitions.Instance.ConfigureElevenColumnTableWithIndex);
            modelBuilder.Entity("Entity51", TableDefinitions.Instance.ConfigureSevenColumnTable);
            modelBuilder.Entity("Entity52", TableDefinitions.Instance.ConfigureTenColumnTableWithGuidPair);
            modelBuilder.Entity("Entity53", TableDefinitions.Instance.ConfigureThirteenColumnTableWithIndexes);
            modelBuilder.Entity("Entity54", TableDefinitions.Instance.ConfigureSeventeenColumnTableWithIndexes);
            modelBuilder.Entity("Entity55", TableDefinitions.Instance.ConfigureEntityWithGuidKey);
            // Entity56 ends the first pass. Every entity the second pass touches, from Entity02
            // through Entity54, has already been registered above, so none of those later calls
            // adds a new entity type.
            modelBuilder.Entity("Entity56", TableDefinitions.Instance.ConfigureEntityWithDateOnlyColumns);

            // The second pass starts here and visits fourteen entities, in ascending number, that
            // were already declared above. Keeping these calls after the full entity list means
            // any other entity they name already exists in the builder when they run. A new entity
            // that needs this kind of configuration should be registered in the first pass and
            // revisited in this block.
            modelBuilder.Entity("Entity02", TableDefinitions.Instance.ConfigureRequiredForeignKeyOne);
            modelBuilder.Entity("Entity07", TableDefinitions.Instance.ConfigureRequiredForeignKeyTwo);
            modelBuilder.Entity("Entity08", TableDefinitions.Instance.ConfigureRequiredForeignKeyThree);
            modelBuilder.Entity("Entity18", TableDefinitions.Instance.ConfigureRequiredForeignKeyFour);
            modelBuilder.Entity("Entity19", TableDefinitions.Instance.ConfigureRequiredForeignKeyFive);
            modelBuilder.Entity("Entity20", TableDefinitions.Instance.ConfigureRequiredForeignKeySix);
            modelBuilder.Entity("Entity21", TableDefinitions.Instance.ConfigureRequiredForeignKeySeven);
            // Five entities in this pass (Entity22, Entity23, Entity26, Entity43 and Entity54) use
            // methods whose names end in a Pair variant, while the other nine use single variants.
            // Each entity still gets exactly one second-pass call.
            modelBuilder.Entity("Entity22", TableDefinitions.Instance.ConfigureRequiredForeignKeysPairOne);
            modelBuilder.Entity("Entity23", TableDefinitions.Instance.ConfigureRequiredForeignKeysPairTwo);
            modelBuilder.Entity("Entity26", TableDefinitions.Instance.ConfigureRequiredForeignKeysPairThree);
            modelBuilder.Entity("Entity43", TableDefinitions.Instance.ConfigureRequiredForeignKeysPairFour);
            modelBuilder.Entity("Entity50", TableDefinitions.Instance.ConfigureRequiredForeignKeyEight);
            modelBuilder.Entity("Entity53", TableDefinitions.Instance.ConfigureRequiredForeignKeyNine);
            // Entity54 is the final second-pass call, so BuildTargetModel ends with every
            // relationship-related method applied after all 56 entity types exist. Entity55 and
            // Entity56 receive no second-pass configuration.
            modelBuilder.Entity("Entity54", TableDefinitions.Instance.ConfigureRequiredForeignKeysPairFive);
        }
    }
}
