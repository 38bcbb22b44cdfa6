/*
 * Creates nine tables and three indexes in Up and drops the same nine tables in Down, using the
 * TEXT and INTEGER column types that EF Core's SQLite provider uses for Guid, DateTime, DateOnly,
 * decimal, bool and integer values. Up must create each table before the indexes that point at it,
 * so all CreateIndex calls come after the last CreateTable. No foreign keys are declared, so the
 * Guid columns that name a branch, order, institution or user are not checked against any other
 * table. The nested TableConfigurations class holds nine methods that each configure one
 * EntityTypeBuilder in the same order: declare typed properties by names from
 * Schema.ColumnTypeMap, set the primary key, add any secondary index, then map the table name.
 */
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
    [Migration("20261114162959_Distribution")]
    public partial class Distribution : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row per branch per month, identified by a Guid key. The three amount columns are
            // decimals stored as TEXT, so their exact decimal digits survive rather than being
            // rounded through a floating-point type. The four count columns are independent
            // INTEGERs. No check constraint ties them to one another, so any agreement between
            // InvoicesCount and the invoiced, rejected and failed counts has to be kept by the
            // code that writes the row. FrozenJson and CreatedByUserId are the only nullable
            // columns.
            migrationBuilder.CreateTable(
                name: "BranchSettlements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BranchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    Month = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    TotalAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    InvoicedAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    DormantAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoicesCount = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoicedCount = table.Column<int>(type: "INTEGER", nullable: false),
                    RejectedCount = table.Column<int>(type: "INTEGER", nullable: false),
                    FailedCount = table.Column<int>(type: "INTEGER", nullable: false),
                    FrozenJson = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the surrogate Id only. The rule of one settlement per branch,
                    // year and month comes from the unique index created further down, not from
                    // this key.
                    table.PrimaryKey("PK_BranchSettlements", x => x.Id);
                });

            // CipheredNameJson is required text and MemoryId is a 64-bit INTEGER. No unique index
            // is placed on InstitutionId, so the schema allows several credential rows for the
            // same institution. UpdatedByUserId may be null while UpdatedAt is always required.
            migrationBuilder.CreateTable(
                name: "InstitutionCredentials",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InstitutionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CipheredNameJson = table.Column<string>(type: "TEXT", nullable: false),
                    MemoryId = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstitutionCredentials", x => x.Id);
                });

            // ItemsJson is required, while RelinquishedAt is nullable, so a row can exist without
            // that timestamp set. CommodityCount and TotalQuantity are stored beside the JSON with
            // no constraint linking them to its contents; TotalQuantity is a decimal held as TEXT.
            migrationBuilder.CreateTable(
                name: "InventorySnapshots",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BranchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CapturedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CapturedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CommodityCount = table.Column<int>(type: "INTEGER", nullable: false),
                    TotalQuantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    ItemsJson = table.Column<string>(type: "TEXT", nullable: false),
                    RelinquishedAt = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InventorySnapshots", x => x.Id);
                });

            // This table has no surrogate Id. CommodityGroupId itself is the primary key, so there
            // can be at most one counter row per commodity group, and inserting a second row for
            // the same group fails with a key violation instead of creating a duplicate. MemoryId
            // is a long, which SQLite stores as a 64-bit INTEGER.
            migrationBuilder.CreateTable(
                name: "ItemMemoryCounters",
                columns: table => new
                {
                    CommodityGroupId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MemoryId = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ItemMemoryCounters", x => x.CommodityGroupId);
                });

            // FromStatus is nullable while ToStatus and Source are required, so a row can record a
            // change that has no earlier status. Statuses are stored as plain INTEGER values.
            migrationBuilder.CreateTable(
                name: "OrderStatusLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FromStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    ToStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    Source = table.Column<string>(type: "TEXT", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ChangedByUserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrderStatusLogs", x => x.Id);
                });

            // RangeStart and RangeEnd are 64-bit INTEGERs and Quantity is a 32-bit int. The schema
            // keeps no relation between the two range bounds and Quantity, and it does not check
            // RangeStart against RangeEnd, so the code that inserts a batch must keep them
            // consistent. CommodityCode is required text stored alongside CommodityGroupId.
            migrationBuilder.CreateTable(
                name: "QrBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CommodityGroupId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CommodityCode = table.Column<string>(type: "TEXT", nullable: false),
                    BranchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RangeStart = table.Column<long>(type: "INTEGER", nullable: false),
                    RangeEnd = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QrBatches", x => x.Id);
                });

            // OriginalData and Message are required text and ResultCode is a 64-bit INTEGER.
            // BaseInformationId and OrderId are both nullable and neither is a foreign key, so a
            // row may carry neither, one or both of them. The timestamp column is named CreateAt,
            // unlike the CreatedAt used by the other tables.
            migrationBuilder.CreateTable(
                name: "Results",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OriginalData = table.Column<string>(type: "TEXT", nullable: false),
                    ActionGroup = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    ResultCode = table.Column<long>(type: "INTEGER", nullable: false),
                    Message = table.Column<string>(type: "TEXT", nullable: false),
                    CreateAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    BaseInformationId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OrderId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Results", x => x.Id);
                });

            // Each row holds a numeric range for one owner branch and year. DistributedToBranchId
            // is nullable, so a space can exist with no target branch set. Nothing in the schema
            // prevents the ranges of two rows from overlapping.
            migrationBuilder.CreateTable(
                name: "SerialSpaces",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OwnerBranchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    RangeStart = table.Column<long>(type: "INTEGER", nullable: false),
                    RangeEnd = table.Column<long>(type: "INTEGER", nullable: false),
                    DistributedToBranchId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SerialSpaces", x => x.Id);
                });

            // FromDate and ToDate are DateOnly values stored as TEXT, and IsDiscarded is a bool
            // stored as an INTEGER 0 or 1. Rows are flagged through IsDiscarded rather than
            // removed by the schema, and Amount is a decimal kept as TEXT.
            migrationBuilder.CreateTable(
                name: "SubscriptionPayments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AccountingInstanceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    DistancePerMonth = table.Column<int>(type: "INTEGER", nullable: false),
                    FromDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    ToDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsDiscarded = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SubscriptionPayments", x => x.Id);
                });

            // A unique composite index whose leading column is BranchId, so lookups filtered by
            // branch alone can also use it. Inserting a second settlement with the same BranchId,
            // Year and Month is rejected by the database with a constraint error.
            migrationBuilder.CreateIndex(
                name: "IX_BranchSettlements_BranchId_Year_Month",
                table: "BranchSettlements",
                columns: new[] { "BranchId", "Year", "Month" },
                unique: true);

            // The index is non-unique because a single order can accumulate many log rows. It
            // serves queries that read all status changes for one OrderId.
            migrationBuilder.CreateIndex(
                name: "IX_OrderStatusLogs_OrderId",
                table: "OrderStatusLogs",
                column: "OrderId");

            // The index is non-unique, so one owner branch can hold many serial spaces. It
            // supports finding all spaces that belong to a branch.
            migrationBuilder.CreateIndex(
                name: "IX_SerialSpaces_OwnerBranchId",
                table: "SerialSpaces",
                column: "OwnerBranchId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes, so Down needs no DropIndex calls. Since
            // none of these tables reference one another through foreign keys, the drop order does
            // not matter. All rows in these nine tables are lost when Down runs.
            migrationBuilder.DropTable(
                name: "BranchSettlements");

            migrationBuilder.DropTable(
                name: "InstitutionCredentials");

            migrationBuilder.DropTable(
                name: "InventorySnapshots");

            migrationBuilder.DropTable(
                name: "ItemMemoryCounters");

            migrationBuilder.DropTable(
                name: "OrderStatusLogs");

            migrationBuilder.DropTable(
                name: "QrBatches");

            migrationBuilder.DropTable(
                name: "Results");

            migrationBuilder.DropTable(
                name: "SerialSpaces");

            migrationBuilder.DropTable(
                name: "SubscriptionPayments");
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Declares 13 properties, including three bools, three required strings, one optional
            /// Guid and one optional DateTime, plus a non-unique index on the Guid property named
            /// by adqf. Like all nine methods, it declares the acsb Guid key and the acyt DateTime,
            /// admk bool, agfn long and agfo DateTime properties.
            /// </summary>
            internal void ConfigureRecordWithHashIndex(EntityTypeBuilder entity)
            {
                // The key is marked as generated on add, so EF Core supplies its value when a new
                // entity is added instead of expecting the database to produce one. The same key
                // setup opens each of the nine methods.
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                // The adsz column-type call is used for every Guid, DateTime, DateOnly and string
                // property in this class, and the adtj call for every bool, int and long. Changing
                // the CLR type of a property means switching it to the other call.
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // A Guid? property maps to a nullable column because of its type alone.
                // Non-nullable value types such as Guid, bool and long map to NOT NULL columns
                // without any IsRequired call.
                entity.Property<Guid?>(Schema.ColumnTypeMap.agfp()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // With nullable reference types disabled in this file, EF Core treats string
                // properties as optional by convention. IsRequired(true) is therefore what makes
                // this column NOT NULL; removing it would make the column nullable.
                entity.Property<string>(Schema.ColumnTypeMap.agfq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime?>(Schema.ColumnTypeMap.agfr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.adtm()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.agfs()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adqf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acyv()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The key is set after the typed property declarations, so HasKey finds an
                // existing property with a known Guid type under that name.
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // HasIndex without IsUnique creates a non-unique index, so several rows may share
                // the same value in this column.
                entity.HasIndex(Schema.ColumnTypeMap.adqf());
                // The table name also comes from Schema.ColumnTypeMap, and each of the nine
                // methods maps to a different call.
                entity.ToTable(Schema.ColumnTypeMap.adof());
            }

            /// <summary>
            /// Declares 14 properties: four required Guids, one optional Guid (adql), three longs,
            /// two required strings, one DateOnly, two DateTimes and one bool. Apart from the
            /// primary key, no index is declared.
            /// </summary>
            internal void ConfigureDateOnlyRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // The DateOnly property uses the same column-type call as the Guid and DateTime
                // properties.
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.aglc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.agld()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agle()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // Without a HasIndex call, the key is the only index EF Core knows about for this
                // entity.
                entity.ToTable(Schema.ColumnTypeMap.adtu());
            }

            /// <summary>
            /// Declares 11 properties: three Guids, three longs, two required strings, two
            /// DateTimes and a bool. None of its properties is nullable, so every mapped column is
            /// NOT NULL.
            /// </summary>
            internal void ConfigureSimpleRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.aglf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.aglg()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adtv());
            }

            /// <summary>
            /// Declares 12 properties, including five required strings and two optional Guids
            /// (agft, agfv). This is the only method that indexes the shared acyt DateTime.
            /// </summary>
            internal void ConfigureIndexedAuditRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acyx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acyy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agft()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agfu()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acyz()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agfv()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acyv()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // The index on acyt is non-unique, so rows with equal timestamps are allowed. It
                // supports queries that filter or sort on that column.
                entity.HasIndex(Schema.ColumnTypeMap.acyt());
                entity.ToTable(Schema.ColumnTypeMap.admn());
            }

            /// <summary>
            /// The largest configuration, with 28 properties: seven required strings, six longs,
            /// three Guids, three ints, two DateOnly values, two DateTimes, two bools, two optional
            /// Guids and one optional DateTime. Only the key is indexed.
            /// </summary>
            internal void ConfigureLargeRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agli()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agmd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agme()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agmf()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.agmg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                // Here acva is a required Guid. ConfigureLinkedRecord declares the same name as
                // Guid?, so nullability is set for each entity separately and not shared by name.
                entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agmh()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agmi()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.agmj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.agmk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agml()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.agmm()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.agmn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime?>(Schema.ColumnTypeMap.agmo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agmp()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.aduj());
            }

            /// <summary>
            /// Declares 14 properties, including five required strings, three bools, one int and
            /// one optional Guid (acte). Its acsx and acsy strings are also declared in
            /// ConfigureIndexedDateRecord, where they are required as well.
            /// </summary>
            internal void ConfigureTrackedRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acta()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acsx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acte()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.actc()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admo());
            }

            /// <summary>
            /// Declares 21 properties, including two DateOnly values (adow, acwo), two optional
            /// Guids (acuo, agfx) and a required acva Guid. It adds a non-unique index on the
            /// DateOnly adow.
            /// </summary>
            internal void ConfigureIndexedDateRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acsx()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acsy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agfx()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.agfz()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.agga()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.aggb()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.aggc()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acwo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.adtl()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // Indexing the DateOnly property supports range or equality filters on that date.
                // Because the index is not unique, many rows may carry the same date.
                entity.HasIndex(Schema.ColumnTypeMap.adow());
                entity.ToTable(Schema.ColumnTypeMap.admq());
            }

            /// <summary>
            /// The smallest configuration, with 10 properties. In this method acuo is a required
            /// Guid, while ConfigureIndexedDateRecord and ConfigureLinkedRecord declare acuo as
            /// Guid?.
            /// </summary>
            internal void ConfigureSummaryRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.acur()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.acut()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.admp());
            }

            /// <summary>
            /// Declares 13 properties. In this method acuo and acva are both optional Guids, while
            /// the adou Guid is required and indexed. adql is optional here, just as it is in
            /// ConfigureDateOnlyRecord.
            /// </summary>
            internal void ConfigureLinkedRecord(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.aggd()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.agge()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // A non-unique index on adou, so many rows can point at the same value. It serves
                // lookups by that Guid.
                entity.HasIndex(Schema.ColumnTypeMap.adou());
                entity.ToTable(Schema.ColumnTypeMap.adob());
            }
        }
    }
}
