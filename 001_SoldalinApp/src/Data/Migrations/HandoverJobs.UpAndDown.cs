/*
 * Moves the SQLite schema and seed data of the application's database forward and back by one
 * step, run by Entity Framework Core's migrator. Up adds a nullable text column to Documents,
 * creates an audit table tied to Documents by a cascading foreign key and indexed on that key, and
 * seeds or changes rows in Contacts, Holidays, JobTemplates and SiiPendingSalesItems. Down undoes
 * each of these: it drops the audit table, deletes every seeded row by its key, drops the added
 * column, and writes the earlier values back into the two changed rows. The two methods must stay
 * mirror images, so any row added to or removed from one must be matched in the other.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20261114062323_HandoverJobs")]
public partial class HandoverJobs : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is nullable, so rows already in Documents are filled with null and no default
        // value is needed for the change to succeed on a populated table.
        migrationBuilder.AddColumn<string>(
            name: "SiiEngineeringMemoNumber",
            table: "Documents",
            type: "TEXT",
            nullable: true);

        // The table is created after the column change and before the index that is built on it at
        // the end of Up; both the foreign key and the index need it to exist first.
        migrationBuilder.CreateTable(
            name: "DocumentAuditLog",
            columns: table => new
            {
                AuditId = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                DocumentId = table.Column<int>(type: "INTEGER", nullable: false),
                AtUtc = table.Column<DateTime>(type: "TEXT", nullable: false),
                Actor = table.Column<string>(type: "TEXT", nullable: false),
                Action = table.Column<string>(type: "TEXT", nullable: false),
                DetailJson = table.Column<string>(type: "TEXT", nullable: false, defaultValue: "")
            },
            constraints: table =>
            {
                // AuditId is an INTEGER key with the Sqlite autoincrement annotation, so the
                // database gives each new audit row its own rising id and callers never supply
                // one.
                table.PrimaryKey("PK_DocumentAuditLog", x => x.AuditId);
                // With Cascade, deleting a row in Documents also deletes all its audit rows;
                // inserting an audit row whose DocumentId has no matching Documents.Id is refused
                // while SQLite foreign key checks are on.
                table.ForeignKey(
                    name: "FK_DocumentAuditLog_Documents_DocumentId",
                    column: x => x.DocumentId,
                    principalTable: "Documents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Seeds one contact whose key is CardCode, the column Down uses to delete it again. The 29
        // column names and the 29 values are matched by position, so adding, removing or
        // reordering one of them without the other puts values into the wrong columns. The sbyte
        // and byte casts set the CLR types EF uses when it writes these numbers.
        migrationBuilder.InsertData(
            table: "Contacts",
            columns: new[] { "CardCode", "CanTradeWithBank", "CitizenType", "ConditionCode", "CreatedAtUtc", "EconomicCodeConstant", "EconomicCodeVariable", "Email", "Gln", "GoodsManagementSystem", "IsActive", "IsCodeMissing", "Kind", "Lang", "LegalEntityResponsible", "NationalCode", "Name", "Nature", "NationalIdType", "Phone", "PostalCode", "RegisterOffice", "RegistrationNationalCode", "RegistrationNumber", "StoreroomManagementSystem", "TaxId", "Type", "UpdatedAtUtc", "VatGroup" },
            values: new object?[] { "111110", null, (sbyte)0, (sbyte)1, new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), null, null, "", null, (sbyte)0, true, false, (sbyte)4, (sbyte)4, (sbyte)0, "0011223344", "دبیرخانه", (byte)90, (byte)3, "1234567890", "1234567", (byte)0, "", "", (byte)0, "10100000000", (sbyte)2, new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), (byte)0 });

        // Seeds 40 Holidays rows keyed by the Date text, each with the same creation and update
        // stamps; the dates are stored as strings, not as a date type. Down deletes each of them
        // one by one by that same text, so every row added here needs a DeleteData line with
        // exactly the same string, or the row stays behind after a rollback.
        migrationBuilder.InsertData(
            table: "Holidays",
            columns: new[] { "Date", "CreatedAtUtc", "UpdatedAtUtc" },
            values: new object[,]
            {
                { "1406/01/01", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/02", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/03", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/04", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/12", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/13", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/14", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/15", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/25", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/28", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/29", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/01/30", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/01", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/03", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/04", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/05", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/08", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/14", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/15", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/22", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/29", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/02/30", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/01", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/02", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/05", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/12", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/13", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/14", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/15", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/03/28", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/04/29", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/05/20", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/06/21", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/08/04", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/09/15", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/09/17", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/09/28", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/10/07", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/11/28", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) },
                { "1406/12/29", new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc), new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc) }
            });

        // Changes the existing JobTemplates row with Id 1 rather than inserting a new one, so that
        // row has to be present already. Only Command gets a new value; Name is written with the
        // same text Down writes back, so both directions leave it as it is.
        migrationBuilder.UpdateData(
            table: "JobTemplates",
            keyColumn: "Id",
            keyValue: 1,
            columns: new[] { "Command", "Name" },
            values: new object[] { "node scripts/handover/handover_workflow.cjs once", "تحویل خودکار SII" });

        // Sets a new creation stamp on the existing SiiPendingSalesItems row 1; Down writes the
        // earlier stamp back.
        migrationBuilder.UpdateData(
            table: "SiiPendingSalesItems",
            keyColumn: "Id",
            keyValue: 1,
            column: "CreatedAtUtc",
            value: new DateTime(2026, 5, 15, 11, 43, 0, 0, DateTimeKind.Utc));

        // The Ids are given in the code, not generated, so Down can delete exactly these two rows;
        // Up fails if a row with Id 2 or 3 is already there. CreatedAtUtc is null for both, so
        // that column has to accept nulls.
        migrationBuilder.InsertData(
            table: "SiiPendingSalesItems",
            columns: new[] { "Id", "CreatedAtUtc", "ItemCode", "ItemName" },
            values: new object[,]
            {
                { 2, null, "110003071", "خمیر فیتیله سوخت 30 میل یا 40 میل" },
                { 3, null, "110003072", "خمیر فیتیله سوخت 60 میل" }
            });

        // Indexes the foreign key column so that lookups of one document's audit rows, and the
        // cascade deletes from Documents, can find those rows without scanning the whole table.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentAuditLog_DocumentId",
            table: "DocumentAuditLog",
            column: "DocumentId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The audit table goes first, taking its index and its foreign key into Documents with it,
        // so that link is gone before the Documents table is changed further down in Down.
        migrationBuilder.DropTable(
            name: "DocumentAuditLog");

        // Deletes the contact seeded in Up by the same CardCode; a row already holding that key
        // before Up would fail the insert, not be deleted here.
        migrationBuilder.DeleteData(
            table: "Contacts",
            keyColumn: "CardCode",
            keyValue: "111110");

        // From here on each Holidays row seeded in Up is deleted singly by its Date text, in the
        // same order as the insert list; the 40 deletes must match the 40 inserted strings
        // exactly, since a mismatched string deletes nothing and leaves the seeded row in place.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/01");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/02");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/03");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/04");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/12");

        // Still within the first month's block of dates; the order of these deletes does not
        // matter, as no row depends on another.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/13");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/14");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/15");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/25");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/28");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/29");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/01/30");

        // The second month's dates in the insert list start here and are removed the same way, one
        // DeleteData per seeded Date.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/01");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/03");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/04");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/05");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/08");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/14");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/15");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/22");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/29");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/02/30");

        // The third month's dates follow; each string is again matched character for character
        // against its key in Holidays.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/01");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/02");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/05");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/12");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/13");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/14");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/15");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/03/28");

        // The remaining dates are spread out with one or two per month, and each still needs its
        // own delete to match its insert.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/04/29");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/05/20");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/06/21");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/08/04");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/09/15");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/09/17");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/09/28");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/10/07");

        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/11/28");

        // The last seeded Date; after it no holiday row added by Up remains.
        migrationBuilder.DeleteData(
            table: "Holidays",
            keyColumn: "Date",
            keyValue: "1406/12/29");

        // Removes the two sales items Up inserted, by the Ids given there; row 1 is not deleted
        // because Up only changed it, and its old stamp is written back further below.
        migrationBuilder.DeleteData(
            table: "SiiPendingSalesItems",
            keyColumn: "Id",
            keyValue: 2);

        migrationBuilder.DeleteData(
            table: "SiiPendingSalesItems",
            keyColumn: "Id",
            keyValue: 3);

        // The column is dropped only after the audit table is gone, and any values written into it
        // since Up ran are lost for good.
        migrationBuilder.DropColumn(
            name: "SiiEngineeringMemoNumber",
            table: "Documents");

        // Writes the earlier Command back into JobTemplates row 1; Name is given the same text as
        // in Up, so only Command actually changes.
        migrationBuilder.UpdateData(
            table: "JobTemplates",
            keyColumn: "Id",
            keyValue: 1,
            columns: new[] { "Command", "Name" },
            values: new object[] { "node scripts/sii/sii_workflow.cjs once", "تحویل خودکار SII" });

        // Writes the earlier creation stamp back into SiiPendingSalesItems row 1, undoing the
        // change Up made to that row. With this last step, both rows Up changed hold their earlier
        // values again.
        migrationBuilder.UpdateData(
            table: "SiiPendingSalesItems",
            keyColumn: "Id",
            keyValue: 1,
            column: "CreatedAtUtc",
            value: new DateTime(2026, 5, 15, 10, 18, 30, 0, DateTimeKind.Utc));
    }
}
