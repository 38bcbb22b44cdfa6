using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ServiceContracts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Contracts is created before Services because FK_Services_Contracts_ConId needs the
            // principal table to exist first.
            migrationBuilder.CreateTable(
                name: "Contracts",
                columns: table => new
                {
                    ConId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CttId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConNo = table.Column<string>(type: "TEXT", nullable: false),
                    ConDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FrmDat = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ToDat = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ConInvVl = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    ConCmt = table.Column<string>(type: "TEXT", nullable: true),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    AddUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    AddDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    AddTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Every table here keys on a Guid stored as TEXT. Lookups and joins compare
                    // those strings, so all writers must use the same Guid text format or equal
                    // ids will not match.
                    table.PrimaryKey("PK_Contracts", x => x.ConId);
                });

            // CttId is indexed for lookups by that column. It is not unique, so several contracts
            // may share one CttId.
            migrationBuilder.CreateIndex(
                name: "IX_Contracts_CttId",
                table: "Contracts",
                column: "CttId");

            migrationBuilder.CreateTable(
                name: "Jobs",
                columns: table => new
                {
                    JobId = table.Column<Guid>(type: "TEXT", nullable: false),
                    JobNa = table.Column<string>(type: "TEXT", nullable: false),
                    JobCmt = table.Column<string>(type: "TEXT", nullable: true),
                    JobUnt = table.Column<string>(type: "TEXT", nullable: false),
                    JobUnpr = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    AddUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    AddDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Jobs has no foreign keys, so it can be created and dropped in any order
                    // relative to the other tables here.
                    table.PrimaryKey("PK_Jobs", x => x.JobId);
                });

            migrationBuilder.CreateTable(
                name: "PersonnelMonthlyHours",
                columns: table => new
                {
                    PrsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FrmDat = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    MthSchHrs = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    MthMinHrs = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    AddUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    AddDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is PrsId plus FrmDat. A person can have one row per start date, and
                    // a second insert with the same pair fails. A new period needs a new FrmDat
                    // rather than a new row for the same date.
                    table.PrimaryKey("PK_PersonnelMonthlyHours", x => new { x.PrsId, x.FrmDat });
                });

            migrationBuilder.CreateTable(
                name: "PersonnelServiceAssignments",
                columns: table => new
                {
                    PsaId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TrnDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FrmDat = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    RlsDat = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Mvy = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    MdlVl = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // PsaId is also the key name in PersonnelSkillAssignments. The two tables are
                    // separate, so the same value in both does not link rows.
                    table.PrimaryKey("PK_PersonnelServiceAssignments", x => x.PsaId);
                });

            migrationBuilder.CreateTable(
                name: "PersonnelSkillAssignments",
                columns: table => new
                {
                    PsaId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    JobSkId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FrmDat = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    RlsDat = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    IsMgr = table.Column<bool>(type: "INTEGER", nullable: false),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PersonnelSkillAssignments", x => x.PsaId);
                });

            migrationBuilder.CreateTable(
                name: "PersonnelWorkLogs",
                columns: table => new
                {
                    WlgId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WlgCd = table.Column<string>(type: "TEXT", nullable: false),
                    WlgDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PrsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    JobSkId = table.Column<Guid>(type: "TEXT", nullable: true),
                    EqpId = table.Column<Guid>(type: "TEXT", nullable: true),
                    WlgHrs = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    WlgMvy = table.Column<decimal>(type: "DECIMAL(18,2)", nullable: false, defaultValueSql: "0"),
                    WlsId = table.Column<int>(type: "INTEGER", nullable: false, defaultValueSql: "1"),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    AddUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    AddDat = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Work logs carry a nullable JobSkId and EqpId. A log may have neither, and
                    // code reading these rows must handle null in both columns.
                    table.PrimaryKey("PK_PersonnelWorkLogs", x => x.WlgId);
                });

            migrationBuilder.CreateTable(
                name: "Services",
                columns: table => new
                {
                    SrvId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SrvRow = table.Column<int>(type: "INTEGER", nullable: false),
                    PrsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WlgDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EqpWid = table.Column<Guid>(type: "TEXT", nullable: true),
                    SrvCn = table.Column<string>(type: "TEXT", nullable: true),
                    SrvStat = table.Column<long>(type: "INTEGER", nullable: false, defaultValueSql: "0"),
                    ConCrs = table.Column<bool>(type: "INTEGER", nullable: false),
                    Act = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdUsr = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdDat = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdTrm = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Services", x => x.SrvId);
                    // With Restrict, deleting a contract that still has Services rows fails
                    // instead of cascading. Services rows must be removed or moved to another
                    // contract first.
                    table.ForeignKey(
                        name: "FK_Services_Contracts_ConId",
                        column: x => x.ConId,
                        principalTable: "Contracts",
                        principalColumn: "ConId",
                        onDelete: ReferentialAction.Restrict);
                });

            // This separate index serves lookups by ConId alone. The composite index below leads
            // with PrsId, so it cannot serve those lookups by itself.
            migrationBuilder.CreateIndex(
                name: "IX_Services_ConId",
                table: "Services",
                column: "ConId");

            // Column order matters here. This index helps queries that filter on PrsId, or on
            // PrsId and ConId, optionally with a WlgDat range. It does not help queries that
            // filter on ConId or WlgDat alone.
            migrationBuilder.CreateIndex(
                name: "IX_Services_PrsId_ConId_WlgDat",
                table: "Services",
                columns: new[] { "PrsId", "ConId", "WlgDat" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Jobs");

            migrationBuilder.DropTable(
                name: "PersonnelMonthlyHours");

            migrationBuilder.DropTable(
                name: "PersonnelServiceAssignments");

            migrationBuilder.DropTable(
                name: "PersonnelSkillAssignments");

            migrationBuilder.DropTable(
                name: "PersonnelWorkLogs");

            // Services is dropped before Contracts because it holds the foreign key to Contracts.
            // Dropping the principal first can fail while child rows still reference it.
            migrationBuilder.DropTable(
                name: "Services");

            // Contracts goes last in the teardown. Any new table that references it must be
            // dropped before this line.
            migrationBuilder.DropTable(
                name: "Contracts");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// The entity configurations repeat the target model: property types, keys, indexes and
            /// table names. Names and column types all come from ColumnTypeMap, so renaming an
            /// entry there changes every configuration that uses it.
            /// </summary>
            internal void ConfigureKeyedEntityWithIndexedName(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF Core create the Guid key when an entity is added
                // with the default Guid. An explicitly set key is kept.
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                // IsRequired makes this string NOT NULL. Saving a null value fails at the database
                // rather than storing an empty value.
                builder.Property<string>(ColumnTypeMap.actw()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.aghz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                // This index is not unique, so duplicate values in the indexed column are allowed.
                builder.HasIndex(ColumnTypeMap.actw());
                builder.ToTable(ColumnTypeMap.adnn());
            }

            /// <summary>
            /// This configuration indexes the DateOnly column, which supports range queries on that
            /// date.
            /// </summary>
            internal void ConfigureEntityWithDateOnlyIndex(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acoz()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agkr()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.HasIndex(ColumnTypeMap.acxy());
                builder.ToTable(ColumnTypeMap.adtf());
            }

            /// <summary>
            /// Both key parts have no value generation. Callers must set both before saving, and a
            /// duplicate pair fails to insert.
            /// </summary>
            internal void ConfigureCompositeKeyEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agjp()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghz()).HasColumnType(ColumnTypeMap.adtj());
                // The order of the two key columns sets the primary key order. Swapping them
                // changes the schema and requires a new migration.
                builder.HasKey(ColumnTypeMap.acrz(), ColumnTypeMap.adqb());
                builder.ToTable(ColumnTypeMap.adno());
            }

            internal void ConfigureEntityWithNullableGuid(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.agjq()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // A Guid? property maps to a nullable column. Readers must handle rows where it
                // holds no value.
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnq());
            }

            internal void ConfigureEntityWithGuidReferences(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.agjr()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agjs()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agjt()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnp());
            }

            internal void ConfigureEntityWithMultipleIndexes(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.aghs()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adpz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.agju()).HasColumnType(ColumnTypeMap.adsz());
                // A DateOnly? property allows a missing date. Queries that compare this column
                // skip rows where it is null.
                builder.Property<DateOnly?>(ColumnTypeMap.aghu()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.acoz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.adqb()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.HasIndex(ColumnTypeMap.adpz());
                builder.HasIndex(ColumnTypeMap.adqb());
                // This three-column index follows the same column order as its arguments.
                // Filtering on the trailing columns alone does not use it.
                builder.HasIndex(ColumnTypeMap.acrz(), ColumnTypeMap.adqb(), ColumnTypeMap.acxy());
                builder.ToTable(ColumnTypeMap.adoh());
            }

            internal void ConfigureSimpleEntityWithGuidColumn(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agfy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.agjv()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjw()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adns());
            }

            internal void ConfigureEntityWithTimestampedRefs(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.adsy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjx()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnr());
            }

            internal void ConfigureEntityWithNullableDateOnly(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateOnly>(ColumnTypeMap.acxy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acuy()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.agjy()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnu());
            }

            /// <summary>
            /// Several counters here are declared as long. Changing any of them to int would change
            /// the model and could truncate values already stored.
            /// </summary>
            internal void ConfigureEntityWithLongCounters(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.acrz()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.advt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aghv()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.adur()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aghx()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnt());
            }

            internal void ConfigureEntityWithIntAndNullableDate(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.agjz()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid>(ColumnTypeMap.adpb()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agka()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agkb()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime?>(ColumnTypeMap.agkc()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.acvd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.adpj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<int>(ColumnTypeMap.agkd()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.aghl()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.adnv());
            }

            /// <summary>
            /// This configuration mixes required strings, nullable Guids and many long and int
            /// columns. Every required string must be set before saving.
            /// </summary>
            internal void ConfigureEntityWithManyLongFields(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<string>(ColumnTypeMap.agli()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aglj()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.agll()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.aglm()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.agln()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.aglo()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.acyt()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<long>(ColumnTypeMap.aglp()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglq()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.aglr()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<bool>(ColumnTypeMap.admk()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<string>(ColumnTypeMap.acou()).IsRequired().HasColumnType(ColumnTypeMap.adsz());
                builder.Property<DateTime>(ColumnTypeMap.agls()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.aglt()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<Guid>(ColumnTypeMap.adti()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<int>(ColumnTypeMap.aglu()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<long>(ColumnTypeMap.agfn()).HasColumnType(ColumnTypeMap.adtj());
                builder.Property<DateTime>(ColumnTypeMap.agfo()).HasColumnType(ColumnTypeMap.adsz());
                // The two Guid? references here may both be null at the same time.
                builder.Property<Guid?>(ColumnTypeMap.agfv()).HasColumnType(ColumnTypeMap.adsz());
                builder.Property<Guid?>(ColumnTypeMap.adql()).HasColumnType(ColumnTypeMap.adsz());
                builder.HasKey(ColumnTypeMap.acsb());
                builder.ToTable(ColumnTypeMap.aduc());
            }
        }
    }
}
