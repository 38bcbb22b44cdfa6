using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114075006_TillShifts")]
    public partial class TillShifts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each BackupRuns row records one backup attempt. A skipped run still needs a non-null
            // SkipReason and BackupFilePath, so callers must store a value even when there is
            // nothing to report. CreatedByUserId may be null, and ErrorMessage is null when no
            // error was recorded.
            migrationBuilder.CreateTable(
                name: "BackupRuns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    StartedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FinishedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsSuccessful = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSkipped = table.Column<bool>(type: "INTEGER", nullable: false),
                    SkipReason = table.Column<string>(type: "TEXT", nullable: false),
                    BackupFilePath = table.Column<string>(type: "TEXT", nullable: false),
                    BackupFileSize = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ErrorMessage = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BackupRuns", x => x.Id);
                });

            // CashboxMovements carries the shared sync columns: CreatedAt, LastModifiedAt,
            // Version, Origin and IsDeleted. Rows are soft-deleted through IsDeleted, so queries
            // must filter on it.
            migrationBuilder.CreateTable(
                name: "CashboxMovements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Type = table.Column<string>(type: "TEXT", nullable: false),
                    Reason = table.Column<string>(type: "TEXT", nullable: false),
                    OccurredAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    RecordedByUserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Note = table.Column<string>(type: "TEXT", nullable: true),
                    TillShiftId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ConfirmedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    Origin = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashboxMovements", x => x.Id);
                });

            // Each MoadianDocuments row holds one document for an invoice. SnapshotJson and
            // PayloadHash are required at insert time. TaxId, InquiryStatus, SignedJws and
            // SubmissionIndex are nullable, so a row can be stored before those values are known.
            migrationBuilder.CreateTable(
                name: "MoadianDocuments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InternalId = table.Column<string>(type: "TEXT", nullable: false),
                    DocumentKind = table.Column<int>(type: "INTEGER", nullable: false),
                    SubjectType = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    TaxId = table.Column<string>(type: "TEXT", nullable: true),
                    InquiryStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    LastError = table.Column<string>(type: "TEXT", nullable: true),
                    SnapshotJson = table.Column<string>(type: "TEXT", nullable: false),
                    PayloadHash = table.Column<string>(type: "TEXT", nullable: false),
                    SignedJws = table.Column<string>(type: "TEXT", nullable: true),
                    SubmissionIndex = table.Column<long>(type: "INTEGER", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    Origin = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MoadianDocuments", x => x.Id);
                });

            // Each OutboxEntries row is one pending change message. It has no soft-delete or
            // version columns, unlike the synced tables. PushedAt stays null until it is set, and
            // AttemptCount is a 32-bit counter that must be incremented by the caller.
            migrationBuilder.CreateTable(
                name: "OutboxEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AggregateType = table.Column<string>(type: "TEXT", nullable: false),
                    AggregateId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangeType = table.Column<string>(type: "TEXT", nullable: false),
                    Payload = table.Column<string>(type: "TEXT", nullable: false),
                    OccurredAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PushedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AttemptCount = table.Column<int>(type: "INTEGER", nullable: false),
                    LastError = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OutboxEntries", x => x.Id);
                });

            // The index is unique, so at most one MoadianDocuments row can exist per InvoiceId,
            // including soft-deleted rows, because IsDeleted is not part of the key. A second
            // insert for the same invoice fails with a constraint error. IF NOT EXISTS lets this
            // step succeed when an index with this name is already present, so Up does not fail on
            // a database that already has it.
            migrationBuilder.Sql(@"
                CREATE UNIQUE INDEX IF NOT EXISTS ""IX_MoadianDocuments_InvoiceId""
                ON ""MoadianDocuments"" (""InvoiceId"");
            ");

            // TillShifts is created with raw SQL rather than CreateTable, and with no IF NOT
            // EXISTS. Up therefore stops with an error if a TillShifts table already exists. The
            // column list and types here must stay in step with ConfigureDateIndexedShiftTable and
            // with the entity's mapping.
            migrationBuilder.Sql(@"
                CREATE TABLE ""TillShifts"" (
                    ""Id"" TEXT NOT NULL CONSTRAINT ""PK_TillShifts"" PRIMARY KEY,
                    ""OpenedAt"" TEXT NOT NULL,
                    ""OpenedByUserId"" TEXT NOT NULL,
                    ""OpeningBalance"" INTEGER NOT NULL,
                    ""ClosedAt"" TEXT NULL,
                    ""ClosedByUserId"" TEXT NULL,
                    ""ExpectedClosingBalance"" INTEGER NULL,
                    ""ActualClosingBalance"" INTEGER NULL,
                    ""Note"" TEXT NULL,
                    ""BusinessDay"" TEXT NOT NULL,
                    ""CreatedAt"" TEXT NOT NULL,
                    ""LastModifiedAt"" TEXT NOT NULL,
                    ""Version"" INTEGER NOT NULL,
                    ""Origin"" TEXT NOT NULL,
                    ""IsDeleted"" INTEGER NOT NULL
                );
            ");

            // This is a plain, non-unique index, so several shifts may share one BusinessDay. It
            // speeds up lookups and range scans by day. BusinessDay is stored as TEXT, so ranges
            // compare as strings and only sort by date if every value uses the same fixed-width
            // format.
            migrationBuilder.Sql(@"
                CREATE INDEX ""IX_TillShifts_BusinessDay"" ON ""TillShifts"" (""BusinessDay"");
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every table this migration created, along with all rows in them. Rolling
            // back loses backup history, cash movements, e-invoice documents, unsent outbox
            // entries and shifts.
            migrationBuilder.DropTable(
                name: "BackupRuns");

            migrationBuilder.DropTable(
                name: "CashboxMovements");

            migrationBuilder.DropTable(
                name: "MoadianDocuments");

            migrationBuilder.DropTable(
                name: "OutboxEntries");

            // The index is dropped explicitly before its table. Keep this order: dropping the
            // index after the table would fail because the table would no longer exist.
            migrationBuilder.DropIndex(
                name: "IX_TillShifts_BusinessDay",
                table: "TillShifts");

            migrationBuilder.DropTable(
                name: "TillShifts");
        }

        /// <summary>
        /// This helper and the other Configure* methods describe entity shapes through
        /// EntityTypeBuilder, using column and table names taken from StringTable. Every type is
        /// stored as TEXT or INTEGER because SQLite has no native Guid, DateTime, DateOnly or bool
        /// column type: Guids and dates become TEXT, and bools and numbers become INTEGER.
        /// </summary>
        private static void ConfigureBasicTable(EntityTypeBuilder b)
        {
            // ValueGeneratedOnAdd makes EF Core generate the Guid key on insert when the entity's
            // key is still the default value. A caller-set Guid is kept as is.
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.BasicGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.BasicLongColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid>(StringTable.BasicGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.BasicLongColumn2()).HasColumnType(StringTable.IntegerColumnType());
            // IsRequired makes the column NOT NULL, so saving a null string fails at SaveChanges.
            // An empty string is still allowed.
            b.Property<string>(StringTable.BasicTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.BasicTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // RowVersionColumn is mapped here only as a plain long. Nothing in this method marks
            // it as a concurrency token.
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // The key is declared by column name. The property named here must be declared earlier
            // in the same builder, or model building fails.
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.BasicTableName());
        }

        private static void ConfigureIndexedDescriptionTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // Guid? columns are nullable TEXT columns, and null means no linked row. No foreign
            // key is declared, so the database does not check these references.
            b.Property<Guid?>(StringTable.IndexedDescriptionGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.IndexedDescriptionGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.IndexedDescriptionTextColumn5()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // A non-unique index on TimestampColumn speeds up ordering and range scans by time.
            // Duplicate timestamps are allowed.
            b.HasIndex(StringTable.TimestampColumn());
            b.ToTable(StringTable.IndexedDescriptionTableName());
        }

        private static void ConfigureFlaggedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.FlaggedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.FlaggedGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.FlaggedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // Shared* column names are reused across several of these helpers. Renaming one in
            // StringTable renames the column in every table that uses it.
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.FlaggedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.SharedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.FlaggedTableName());
        }

        /// <summary>
        /// This is the only helper that maps DateOnly columns together with an index on a date
        /// column. DateOnly values are stored as TEXT, so that index orders rows by their string
        /// form.
        /// </summary>
        private static void ConfigureDateIndexedShiftTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.DateIndexedShiftGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            // int columns are 32-bit. Values above 2,147,483,647 do not fit, so use long where
            // counts can grow that large.
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateOnly>(StringTable.DateIndexedShiftDateColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DateIndexedShiftFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateOnly>(StringTable.DateIndexedShiftDateColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DateIndexedShiftTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DateIndexedShiftNumberColumn3()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // The index on DateIndexedShiftDateColumn1 is non-unique, so many rows may share one
            // date, as with the BusinessDay index created in Up.
            b.HasIndex(StringTable.DateIndexedShiftDateColumn1());
            b.ToTable(StringTable.DateIndexedShiftTableName());
        }

        private static void ConfigureCountedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // CountedLongColumn is 64-bit, while CountedNumberColumn is 32-bit. Keep their C#
            // types when mapping values into them.
            b.Property<long>(StringTable.CountedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.CountedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.CountedTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.CountedTableName());
        }

        private static void ConfigureGuidIndexedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            // SharedGuidColumn1 is nullable here but required in ConfigureCountedTable and
            // ConfigureDateIndexedShiftTable uses it as nullable. The same column name can differ
            // in nullability from table to table.
            b.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.GuidIndexedNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.GuidIndexedNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn4()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // A non-unique index on SharedGuidColumn3 allows many rows per referenced id and makes
            // lookups by that id fast.
            b.HasIndex(StringTable.SharedGuidColumn3());
            b.ToTable(StringTable.GuidIndexedTableName());
        }

        private static void ConfigureReferenceIndexedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid?>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SharedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.ReferenceIndexedGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.SharedNumberColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid>(StringTable.ReferenceIndexedGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            // The index on ReferenceIndexedGuidColumn2 is non-unique, so several rows may point at
            // the same reference.
            b.HasIndex(StringTable.ReferenceIndexedGuidColumn2());
            b.ToTable(StringTable.ReferenceIndexedTableName());
        }

        private static void ConfigureSimpleTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.SimpleTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.SharedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.SimpleFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.SharedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.SimpleTableName());
        }

        private static void ConfigureDetailedTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<Guid?>(StringTable.DetailedGuidColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn1()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<int>(StringTable.DetailedNumberColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<bool>(StringTable.DetailedFlagColumn1()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DetailedTextColumn2()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn3()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<string>(StringTable.DetailedTextColumn4()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DetailedFlagColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<int>(StringTable.DetailedNumberColumn2()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.DetailedTableName());
        }

        private static void ConfigureDateTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // DateOnly is stored as TEXT with no time part, so it cannot be compared directly with
            // the DateTime columns stored in the same table.
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.DateLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<string>(StringTable.DateTextColumn()).IsRequired().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.DateTableName());
        }

        private static void ConfigureGuidColumnsTable(EntityTypeBuilder b)
        {
            b.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextColumnType());
            b.Property<long>(StringTable.SharedLongColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<Guid>(StringTable.GuidColumnsGuidColumn1()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateTime>(StringTable.TimestampColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextColumnType());
            b.Property<Guid>(StringTable.GuidColumnsGuidColumn2()).HasColumnType(StringTable.TextColumnType());
            b.Property<bool>(StringTable.DeletedFlagColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerColumnType());
            b.Property<DateTime>(StringTable.ChangeTimestampColumn()).HasColumnType(StringTable.TextColumnType());
            // SharedGuidColumn4 is nullable, so rows can be saved without that link.
            b.Property<Guid?>(StringTable.SharedGuidColumn4()).HasColumnType(StringTable.TextColumnType());
            b.HasKey(StringTable.IdColumn());
            b.ToTable(StringTable.GuidColumnsTableName());
        }
    }
}
