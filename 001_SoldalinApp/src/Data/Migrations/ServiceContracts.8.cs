using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        /// <summary>
        /// Tables are created parent first, because each foreign key needs its principal table to
        /// exist. FixedComponentTypes and ServiceDurations are referenced but not created here, so
        /// they must already exist when this runs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CalculationBases",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DisplayName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    Value = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_CalculationBases", x => x.Id));

            // ServiceContracts comes after CalculationBases because BaseId points at it.
            migrationBuilder.CreateTable(
                name: "ServiceContracts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DisplayName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    BaseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceContracts", x => x.Id);
                    // قراردادِ هر سال روی پایه‌ای ثابت تعریف می‌شود؛ پایه تا وقتی قرارداد به آن
                    // ارجاع دارد پاک نمی‌شود.
                    table.ForeignKey(name: "FK_ServiceContracts_CalculationBases_BaseId",
                        column: x => x.BaseId, principalTable: "CalculationBases", principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row ties one calculation base to one fixed component type. Sign is stored as a
            // plain integer with no check, so the range of allowed values is left to the
            // application.
            migrationBuilder.CreateTable(
                name: "CalculationBaseComponents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CalculationBaseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FixedComponentTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Sign = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CalculationBaseComponents", x => x.Id);
                    // Deleting a calculation base deletes its component rows. This differs from
                    // ServiceContracts, where a referenced base cannot be deleted at all.
                    table.ForeignKey(name: "FK_CalculationBaseComponents_CalculationBases_CalculationBaseId",
                        column: x => x.CalculationBaseId, principalTable: "CalculationBases", principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a fixed component type also deletes every base component row that
                    // uses it.
                    table.ForeignKey(name: "FK_CalculationBaseComponents_FixedComponentTypes_FixedComponentTypeId",
                        column: x => x.FixedComponentTypeId, principalTable: "FixedComponentTypes", principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row links a contract to a service duration and a fixed component type.
            // SortOrder only orders the rows and is not unique.
            migrationBuilder.CreateTable(
                name: "ServiceYears",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ServiceContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ServiceDurationId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FixedComponentTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceYears", x => x.Id);
                    table.ForeignKey(name: "FK_ServiceYears_ServiceContracts_ServiceContractId",
                        column: x => x.ServiceContractId, principalTable: "ServiceContracts", principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A service duration cannot be deleted while any year row still points at it.
                    // Other links here cascade, so such a delete fails instead of removing rows.
                    table.ForeignKey(name: "FK_ServiceYears_ServiceDurations_ServiceDurationId",
                        column: x => x.ServiceDurationId, principalTable: "ServiceDurations", principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a fixed component type removes its year rows as well as its base
                    // component rows.
                    table.ForeignKey(name: "FK_ServiceYears_FixedComponentTypes_FixedComponentTypeId",
                        column: x => x.FixedComponentTypeId, principalTable: "FixedComponentTypes", principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row holds one integer Value for a contract. Nothing here limits a contract to
            // one row or to a set count of rows.
            migrationBuilder.CreateTable(
                name: "ServiceMonths",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ServiceContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Value = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceMonths", x => x.Id);
                    // Deleting a contract removes its month rows. Its year rows are removed
                    // through the ServiceContractId link above.
                    table.ForeignKey(name: "FK_ServiceMonths_ServiceContracts_ServiceContractId",
                        column: x => x.ServiceContractId, principalTable: "ServiceContracts", principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_CalculationBaseComponents_CalculationBaseId",
                table: "CalculationBaseComponents", column: "CalculationBaseId");

            migrationBuilder.CreateIndex(
                name: "IX_CalculationBaseComponents_FixedComponentTypeId",
                table: "CalculationBaseComponents", column: "FixedComponentTypeId");

            // A display name may repeat across years but not within one year. SQLite compares TEXT
            // with BINARY collation by default, so names that differ only in letter case both fit.
            migrationBuilder.CreateIndex(
                name: "IX_CalculationBases_Year_DisplayName", table: "CalculationBases",
                columns: new[] { "Year", "DisplayName" }, unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ServiceContracts_BaseId", table: "ServiceContracts", column: "BaseId");

            // Contracts follow the same rule as bases: each Year and DisplayName pair is unique,
            // with case-sensitive matching.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceContracts_Year_DisplayName", table: "ServiceContracts",
                columns: new[] { "Year", "DisplayName" }, unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ServiceMonths_ServiceContractId", table: "ServiceMonths", column: "ServiceContractId");

            migrationBuilder.CreateIndex(
                name: "IX_ServiceYears_FixedComponentTypeId", table: "ServiceYears", column: "FixedComponentTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_ServiceYears_ServiceContractId", table: "ServiceYears", column: "ServiceContractId");

            migrationBuilder.CreateIndex(
                name: "IX_ServiceYears_ServiceDurationId", table: "ServiceYears", column: "ServiceDurationId");
        }

        /// <summary>
        /// Tables are dropped children first, the reverse of creation. CalculationBases goes last
        /// because ServiceContracts still restricts deletes against it until that table is gone.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This table can go first, since nothing references it.
            migrationBuilder.DropTable(name: "CalculationBaseComponents");
            migrationBuilder.DropTable(name: "ServiceMonths");
            migrationBuilder.DropTable(name: "ServiceYears");
            migrationBuilder.DropTable(name: "ServiceContracts");
            migrationBuilder.DropTable(name: "CalculationBases");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// This adds two links, one through the reference key and one through the owner key.
            /// Both are required and use Restrict, so neither principal can be deleted while this
            /// entity points at it.
            /// </summary>
            internal void ConfigureReferenceAndOwnerKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.ReferenceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ReferenceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.OwnerEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.OwnerKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This adds two links, one through the target key and one through the source key. Both
            /// are required and use Restrict.
            /// </summary>
            internal void ConfigureTargetAndSourceKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.TargetEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.TargetKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.SourceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.SourceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This uses the same target link as ConfigureTargetAndSourceKeys plus a scope link.
            /// Both are required and use Restrict.
            /// </summary>
            internal void ConfigureAccessAndScopeKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.TargetEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.TargetKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.ScopeEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ScopeKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This adds only the reference link, without the owner link that
            /// ConfigureReferenceAndOwnerKeys adds.
            /// </summary>
            internal void ConfigureSingleRequiredKey(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.ReferenceEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.ReferenceKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleRelationKey(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.RelationEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.RelationKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// This adds two required Restrict links, one through the linked key and one through
            /// the second linked key. Deleting either principal fails while a row here references
            /// it.
            /// </summary>
            internal void ConfigureLinkedRelationKeys(EntityTypeBuilder builder)
            {
                builder.HasOne(Schema.ColumnTypeMap.LinkedEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.LinkedKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                builder.HasOne(Schema.ColumnTypeMap.SecondLinkedEntity(), null).WithMany()
                    .HasForeignKey(Schema.ColumnTypeMap.SecondLinkedKey()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
