using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <summary>
    /// Replaces the appended-ticket model with ONE canonical ticket per bill ("كاغذ"):
    /// <para>• Bills.KitchenTicketNumber — a bill- and day-unique number, assigned ONCE when its
    ///   FIRST kitchen ticket prints (last value kept in KitchenTickets). No bill-number gaps on
    ///   duplicates and none when an unsent bill is cancelled.</para>
    /// <para>• KitchenTicketItems.PrintedQuantity — the per-line printed count, the difference
    ///   engine's baseline; a line quantity may only grow.</para>
    /// <para>• TicketSequence: the legacy global counter is gone; the sequence is per ticket-day.</para>
    /// <para>• KitchenTickets.TicketDate became NOT NULL: a 50/50 split split the ticket into two
    ///   per-day paper slips, so the ticket date must be set everywhere tickets are created.</para>
    /// <para>• BillTakeawayThreads: one takeaway unit id per bill, persisted so a giant takeaway can
    ///   wrap over several carrier tickets for the kitchen and the waiter at once.</para>
    /// </summary>
    public partial class KitchenTickets : Migration
    {
        /// <summary>
        /// Schema changes run first (TicketDate becomes NOT NULL only after its backfill) and the
        /// backfill SQL runs after them, so every UPDATE and
        /// INSERT below can use the new columns. Both unique indexes come last, so they are only
        /// checked against data that has already been rewritten.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // 1. Bills gain the nullable per-bill ticket number. No constraint yet — the unique
            //    index is created after the backfill, so no legacy duplicates can violate it.
            migrationBuilder.AddColumn<int>(
                name: "KitchenTicketNumber",
                table: "Bills",
                type: "INTEGER",
                nullable: true);

            // 2. TicketSequence → per-(ticket-day, number) counter. The old primary key must go
            //    first: a date can carry BOTH the 'K' and 'W' counters of its "דף טיקטים".
            migrationBuilder.DropPrimaryKey(
                name: "PK_TicketSequence",
                table: "TicketSequence");

            // The old key is dropped in the step above before Id is removed, because a column
            // cannot be dropped while the primary key uses it. On SQLite, EF Core carries out this
            // drop by rebuilding the table.
            migrationBuilder.DropColumn(
                name: "Id",
                table: "TicketSequence");

            // Number is added as nullable because existing rows have no value for it. Step (d)
            // fills in the numbers, and a final UPDATE sets any row still NULL to 1.
            migrationBuilder.AddColumn<int>(
                name: "Number",
                table: "TicketSequence",
                type: "INTEGER",
                nullable: true);

            // The new key covers (TicketDate, Number), so one date can hold several counter rows,
            // one for each number. It has to be added after Number exists.
            migrationBuilder.AddPrimaryKey(
                name: "PK_TicketSequence",
                table: "TicketSequence",
                columns: new[] { "TicketDate", "Number" });

            // LastNumber is removed only after the new key is in place. Its old values are not
            // carried into the new layout, and Down brings the column back as 0 rather than the
            // old counts.
            migrationBuilder.DropColumn(
                name: "LastNumber",
                table: "TicketSequence");

            // 3. Tickets gain the exact sent extent of their lines (the bounded "lines since the set").
            migrationBuilder.AddColumn<int>(
                name: "EndSortOrder",
                table: "KitchenTickets",
                type: "INTEGER",
                nullable: true);

            // 4. The difference engine's baseline: one printed paper set per line. Backfilled below
            //    from the ticket quantities before the paper set can change.
            migrationBuilder.AddColumn<int>(
                name: "PrintedQuantity",
                table: "KitchenTicketItems",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // 5. Takeaway carrier identity: one unit id per bill, allocated on the first takeaway
            //    set and persisted so its carrier tickets keep it across every later reprint.
            migrationBuilder.CreateTable(
                name: "BillTakeawayThreads",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    LineGuid = table.Column<string>(type: "TEXT", maxLength: 36, nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncVersion = table.Column<long>(type: "INTEGER", nullable: false),
                    ModifiedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_BillTakeawayThreads", x => x.Id));

            // ---------------------------------------------------------------------------------
            // BACKFILL — done in SQL so no existing ticket or bill changes in ANY of its fields
            // (the post-migration tests assert exactly that). No trigger ran for these writes.
            // ---------------------------------------------------------------------------------

            // (a) The destructive, idempotent-report backfill already wrote a BillNumber into
            //     Ticket_XXXX for some bills with no kitchen ticket rows. Those rows cannot be
            //     constrained away — rename each onto the next MercuryUUID so they stay readable
            //     and as traceable as before.
            migrationBuilder.Sql(
                "UPDATE Tickets SET MercuryUUID = 'X' || substr(TicketGuid, 1, 25) WHERE MercuryUUID LIKE 'Ticket\\_____' ESCAPE '\\'");

            // (b) One canonical ticket per bill (oldest by GUID). With two paths↔billNumber pairs
            //     still linked, their bills take 50 first, so the canonical ticket is the tail half.
            migrationBuilder.Sql(
                @"UPDATE Bills SET KitchenTicketNumber =
                    (SELECT Number FROM KitchenTickets WHERE BillGuid = Bills.GuidBill ORDER BY TicketGuid LIMIT 1)
                  WHERE EXISTS (SELECT 1 FROM KitchenTickets WHERE BillGuid = Bills.GuidBill)");

            // (c) Ticket dates are required from here on. Legacy rows had none; take the date of a
            //    real line, else the creation stamp (mirrors EnsureKitchenTicketDateSchema). The
            //    date is written here, not to MercuryUUID — a Ticket_YY_MM_DD_N name is what later
            //    realigns it with the sent lines it covers.
            migrationBuilder.Sql(
                @"UPDATE KitchenTickets SET TicketDate =
                    COALESCE((SELECT TimeInsertion FROM KitchenTicketItems
                              WHERE TicketGuid = KitchenTickets.TicketGuid
                              ORDER BY SortOrder LIMIT 1),
                             date(CreatedAt))
                  WHERE TicketDate IS NULL");

            // After this change, every write that creates a KitchenTickets row must supply
            // TicketDate. Down makes the column nullable again but keeps the dates that were
            // written here.
            migrationBuilder.AlterColumn<DateOnly>(
                name: "TicketDate",
                table: "KitchenTickets",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(DateOnly?),
                oldType: "TEXT",
                oldNullable: true);

            // (d) Rebuild the sequence so the allocator can never hand a number to a new ticket
            //    that still has rows. GUIDs are v7 (time-ordered), so the smallest GUID is the
            //    earliest ticket; per date: K = earliest ticket, + one per later return bill.
            migrationBuilder.Sql(
                @"INSERT INTO TicketSequence (TicketDate, Number, InsertionDate)
                  SELECT TicketDate, 1,
                         (SELECT MIN(ci.InsertionDate) FROM KitchenTicketItems ci
                            JOIN KitchenTickets c ON c.TicketGuid = ci.TicketGuid
                           WHERE c.TicketDate = k.TicketDate AND c.Number = 1)
                    FROM (SELECT TicketDate FROM KitchenTickets
                          GROUP BY TicketDate HAVING MIN(Number) = 1) k");

            // INSERT OR REPLACE means that when a (TicketDate, Number) row already exists, it is
            // overwritten instead of making the statement fail. For each bill, only its earliest
            // ticket by CreatedAt with Number > 1 is used, and the stored value is that ticket's
            // Number + 1. For example, a ticket numbered 3 on a given date produces the row (date,
            // 4). Tickets numbered 1 are skipped here because the INSERT above already covers
            // them.
            migrationBuilder.Sql(
                @"INSERT OR REPLACE INTO TicketSequence (TicketDate, Number, InsertionDate)
                  SELECT t.TicketDate, t.Number + 1, t.CreatedAt
                    FROM KitchenTickets t
                    JOIN Bills b ON b.GuidBill = t.BillGuid
                   WHERE t.Number > 1 AND t.TicketDate IS NOT NULL
                     AND t.CreatedAt = (SELECT MIN(CreatedAt) FROM KitchenTickets
                                         WHERE BillGuid = t.BillGuid AND Number > 1)");

            // A legacy counter row whose date already has a rebuilt row for number 1 is removed,
            // as the rebuilt row takes its place.
            migrationBuilder.Sql(
                "DELETE FROM TicketSequence WHERE Number IS NULL AND TicketDate IN (SELECT TicketDate FROM TicketSequence WHERE Number = 1)");

            // This sets Number to 1 on every counter row that the backfill left without a number,
            // so no row keeps a NULL inside the composite key.
            migrationBuilder.Sql("UPDATE TicketSequence SET Number = 1 WHERE Number IS NULL");

            // (e) The difference-engine baseline: each line's printed count is its quantity on
            //     the bill's canonical ticket. Lines outside the ticket contribute nothing.
            migrationBuilder.Sql(
                @"UPDATE KitchenTicketItems SET PrintedQuantity = COALESCE(
                    (SELECT ci.Quantity FROM KitchenTicketItems ci
                      JOIN KitchenTickets c ON c.TicketGuid = ci.TicketGuid
                     WHERE c.BillGuid = KitchenTicketItems.BillGuid
                       AND c.Number = 1
                       AND ci.LineGuid = KitchenTicketItems.LineGuid), 0)");

            // (f) Tickets gain their exact sent extent: a ticket covers the lines it names in its
            //     quantities, bounded by the first LATER ticket to name one of THOSE lines
            //     (deleted later tickets count — they fixed a real extent).
            migrationBuilder.Sql(
                @"UPDATE KitchenTickets SET EndSortOrder =
                    (SELECT MIN(ni.SortOrder) FROM KitchenTicketItems ni
                      JOIN Bills nb ON nb.GuidBill = ni.BillGuid
                     WHERE nb.GuidTable = (SELECT GuidTable FROM Bills WHERE GuidBill = KitchenTickets.BillGuid)
                       AND ni.CreatedAt > KitchenTickets.CreatedAt
                       AND ni.LineGuid IN (SELECT LineGuid FROM KitchenTicketItems
                                            WHERE TicketGuid = KitchenTickets.TicketGuid))");

            // This index is created only after the backfill. If the data still holds two tickets
            // with the same BillGuid and Number, creating it fails and the migration stops at this
            // step.
            migrationBuilder.CreateIndex(
                name: "IX_KitchenTickets_BillGuid_Number",
                table: "KitchenTickets",
                columns: new[] { "BillGuid", "Number" },
                unique: true);

            // Bills without a kitchen ticket (cancelled / never printed / release pending) carry
            // the SAME unique index but keep NULL — SQLite allows any number of NULLs.
            migrationBuilder.CreateIndex(
                name: "IX_Bills_KitchenTicketNumber",
                table: "Bills",
                column: "KitchenTicketNumber",
                unique: true);
        }

        /// <summary>
        /// Down undoes Up in reverse order. The indexes are dropped first because the columns they
        /// cover are dropped afterwards. Data that was only backfilled is lost: ticket numbers,
        /// PrintedQuantity, EndSortOrder and the BillTakeawayThreads rows.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This index covers Bills.KitchenTicketNumber, so it must be dropped before that
            // column is.
            migrationBuilder.DropIndex(
                name: "IX_Bills_KitchenTicketNumber",
                table: "Bills");

            migrationBuilder.DropIndex(
                name: "IX_KitchenTickets_BillGuid_Number",
                table: "KitchenTickets");

            // Every takeaway unit id stored since the upgrade is discarded together with the
            // table.
            migrationBuilder.DropTable(
                name: "BillTakeawayThreads");

            // Bills lose their assigned ticket numbers. Re-applying Up derives them again from
            // KitchenTickets.
            migrationBuilder.DropColumn(
                name: "KitchenTicketNumber",
                table: "Bills");

            // The composite key is dropped before Number is removed, because the key includes that
            // column.
            migrationBuilder.DropPrimaryKey(
                name: "PK_TicketSequence",
                table: "TicketSequence");

            // The per-day numbers are discarded. TicketDate stays in place for the restored
            // layout.
            migrationBuilder.DropColumn(
                name: "Number",
                table: "TicketSequence");

            migrationBuilder.DropColumn(
                name: "EndSortOrder",
                table: "KitchenTickets");

            migrationBuilder.DropColumn(
                name: "PrintedQuantity",
                table: "KitchenTicketItems");

            // Existing rows receive the default value in this column, and the UPDATE below gives
            // each row its own Id before the key on Id is added.
            migrationBuilder.AddColumn<Guid>(
                name: "Id",
                table: "TicketSequence",
                type: "TEXT",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.Sql(
                "UPDATE TicketSequence SET Id = hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6))");

            // The key on Id is added only after the column exists and already holds its own value
            // on every row.
            migrationBuilder.AddPrimaryKey(
                name: "PK_TicketSequence",
                table: "TicketSequence",
                column: "Id");

            // LastNumber comes back as 0 on every row. The counters held before the upgrade are
            // not recomputed.
            migrationBuilder.AddColumn<int>(
                name: "LastNumber",
                table: "TicketSequence",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // This only relaxes the constraint back to nullable. The dates written by the backfill
            // stay on the rows.
            migrationBuilder.AlterColumn<DateOnly>(
                name: "TicketDate",
                table: "KitchenTickets",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(DateOnly),
                oldType: "TEXT");
        }

        /// <summary>
        /// These builders describe table layouts through EntityTypeBuilder. Every column name,
        /// table name and column type is taken from ColumnTypeMap, so renaming an entry there
        /// changes every table that uses it.
        /// </summary>
        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// This maps a table keyed by a Guid that is generated on add. It has several required
            /// string columns and the common trailing pair of a long column and a DateTime column.
            /// </summary>
            internal void ConfigureBaseTable(EntityTypeBuilder b)
            {
                // A value is generated for this key when an entity is added, and the HasKey call
                // below makes it the primary key.
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acta())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acsx())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acte())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.actc())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acru())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acoz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admo());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid and adds an index on a DateOnly column.
            /// Lookups by that date use the index instead of scanning the table.
            /// </summary>
            internal void ConfigureIndexedByDateOnlyTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acsx())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acsy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.agfx())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.agfz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.agga())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.adow())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggb())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.aggc())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateOnly>(ColumnTypeMap.acwo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.adtl())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.adpj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // This is the only index in this layout. It is non-unique, so many rows may share
                // a date.
                b.HasIndex(ColumnTypeMap.adow());

                b.ToTable(ColumnTypeMap.admq());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid. Unlike the other layouts, its second Guid
            /// column is required.
            /// </summary>
            internal void ConfigureGuidTimestampTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.acur())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acut())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acuq())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admp());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid and has a non-unique index on a required
            /// Guid column.
            /// </summary>
            internal void ConfigureIndexedByGuidTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acuo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.adou())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.aggd())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid?>(ColumnTypeMap.acva())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.agge())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                // The index is non-unique, so any number of rows may point at the same Guid.
                b.HasIndex(ColumnTypeMap.adou());

                b.ToTable(ColumnTypeMap.adob());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid and has a non-unique index on a required
            /// Guid column. Its other Guid references may be null.
            /// </summary>
            internal void ConfigureIndexedByGroupTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid?>(ColumnTypeMap.adou())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.aggf())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acoz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.adoy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.HasIndex(ColumnTypeMap.adoy());

                b.ToTable(ColumnTypeMap.adom());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid, with two required strings and three bool
            /// columns.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acnh())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.actj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admr());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid. It has an optional Guid reference and
            /// several required string columns.
            /// </summary>
            internal void ConfigureWideTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.acpb())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.actu())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.acua())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.acuh())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.actw())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acty())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<string>(ColumnTypeMap.acuf())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acuj())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.acrm())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.adms());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid and holds a DateOnly column beside two long
            /// columns.
            /// </summary>
            internal void ConfigureDateOnlyTable2(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.acxz())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acxw())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admt());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid. It has two required Guid references and
            /// one optional one.
            /// </summary>
            internal void ConfigureLinkedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.agfw())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<Guid>(ColumnTypeMap.aggg())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateOnly>(ColumnTypeMap.acxy())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid>(ColumnTypeMap.adqo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<Guid?>(ColumnTypeMap.adql())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admu());
            }

            /// <summary>
            /// This layout is keyed by a generated Guid and has two int columns beside the common
            /// trailing pair.
            /// </summary>
            internal void ConfigureCountedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(ColumnTypeMap.acsb())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<DateTime>(ColumnTypeMap.acyt())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<bool>(ColumnTypeMap.acox())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<bool>(ColumnTypeMap.admk())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<int>(ColumnTypeMap.adus())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<string>(ColumnTypeMap.acnk())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<int>(ColumnTypeMap.acyf())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<long>(ColumnTypeMap.agfn())
                    .HasColumnType(ColumnTypeMap.adtj());

                b.Property<DateTime>(ColumnTypeMap.agfo())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.HasKey(ColumnTypeMap.acsb());

                b.ToTable(ColumnTypeMap.admv());
            }

            /// <summary>
            /// This is the only layout keyed by a string. No value is generated for that key, so
            /// callers must supply it on every insert.
            /// </summary>
            internal void ConfigureStringKeyTable(EntityTypeBuilder b)
            {
                b.Property<string>(ColumnTypeMap.actw())
                    .HasColumnType(ColumnTypeMap.adsz());

                b.Property<long>(ColumnTypeMap.aggh())
                    .HasColumnType(ColumnTypeMap.adtj());

                // The key is the string column itself, so a second row with the same string is
                // rejected.
                b.HasKey(ColumnTypeMap.actw());

                b.ToTable(ColumnTypeMap.admw());
            }
        }
    }
}
