/*
 * Creates eleven consignment tables for SQLite, storing Guid, DateTime and DateOnly values as TEXT
 * and bool and whole numbers as INTEGER, then wires the foreign keys and indexes between them;
 * Down removes them all. Up builds each principal table before any table that references it and
 * adds indexes in a separate pass after every table exists, while Down drops each dependent before
 * the tables it points at. A nested TableConfigurations class configures an EntityTypeBuilder with
 * properties, keys, indexes, table names and required restrict relationships, taking every name
 * and column type from Schema.ColumnTypeMap. CA1861 is silenced for the inline string arrays
 * passed to composite-key calls.
 */
#pragma warning disable CA1861
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Consignments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Correction submissions depend on no other table, so their place at the head of Up is
            // free. ConsignmentFormId is only indexed, with no foreign key, so the database
            // accepts a form id that matches no ConsignmentForms row. The column list matches
            // ConsignmentSubmissions apart from the key name, and nothing keeps the two lists in
            // step. TrackId, SignedEnvelopeJson, the three Result columns, SignedAt and
            // LastSignError may be null on insert; OriginalEnvelopeJson, SentAt and AttemptCount
            // may not.
            migrationBuilder.CreateTable(
                name: "ConsignmentCorrectionSubmissions",
                columns: table => new
                {
                    ConsignmentCorrectionSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: false),
                    TransactionNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    FileUid = table.Column<string>(type: "TEXT", nullable: false),
                    TrackId = table.Column<string>(type: "TEXT", nullable: true),
                    OriginalEnvelopeJson = table.Column<string>(type: "TEXT", nullable: false),
                    SignedEnvelopeJson = table.Column<string>(type: "TEXT", nullable: true),
                    ResultSerial = table.Column<Guid>(type: "TEXT", nullable: true),
                    ResultTaxId = table.Column<long>(type: "INTEGER", nullable: true),
                    ResultTransactionOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SentAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SignedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LastSignError = table.Column<string>(type: "TEXT", nullable: true),
                    AttemptCount = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is a Guid stored as TEXT with no database default, so every insert
                    // must carry its own id. ConsignmentCorrectionSuccessors and
                    // ConsignmentCorrectionSuccessorItems point here with cascade, so deleting a
                    // row removes their rows that reference it.
                    table.PrimaryKey("PK_ConsignmentCorrectionSubmissions", x => x.ConsignmentCorrectionSubmissionId);
                });

            // ConsignmentForms has no foreign keys of its own but is the principal for
            // ConsignmentItems, ConsignmentSubmissionItems and both successor link tables, so it
            // must exist before those are created below. ParentConsignmentFormId names another
            // form yet gets only an index, so a parent id pointing at no existing form is stored
            // without complaint. TransferNumber and ParentConsignmentFormId are the only nullable
            // columns.
            migrationBuilder.CreateTable(
                name: "ConsignmentForms",
                columns: table => new
                {
                    ConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OriginatorCode = table.Column<string>(type: "TEXT", nullable: false),
                    SerialNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    TransactionPattern = table.Column<string>(type: "TEXT", nullable: false),
                    TransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: false),
                    TransactionNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    TransferNumber = table.Column<string>(type: "TEXT", nullable: true),
                    TransferOn = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    IssueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Status = table.Column<string>(type: "TEXT", nullable: false),
                    ParentConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: true),
                    FileUid = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Besides this key, rows are identified twice more by unique indexes created
                    // later: SerialNumber alone, and the pair TransactionShamsiYear plus
                    // TransactionNumber, which the successor link tables use as their foreign key
                    // target.
                    table.PrimaryKey("PK_ConsignmentForms", x => x.ConsignmentFormId);
                });

            // Submissions match correction submissions column for column, and their
            // ConsignmentFormId is likewise indexed without a foreign key. Three tables point
            // here: ConsignmentSubmissionItems with restrict, and ConsignmentSubmissionSuccessors
            // and ConsignmentSubmissionSuccessorItems with cascade. A submission that still has
            // any submission item cannot be deleted; one without items takes its successor links
            // and successor item rows with it.
            migrationBuilder.CreateTable(
                name: "ConsignmentSubmissions",
                columns: table => new
                {
                    ConsignmentSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: false),
                    TransactionNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    FileUid = table.Column<string>(type: "TEXT", nullable: false),
                    TrackId = table.Column<string>(type: "TEXT", nullable: true),
                    OriginalEnvelopeJson = table.Column<string>(type: "TEXT", nullable: false),
                    SignedEnvelopeJson = table.Column<string>(type: "TEXT", nullable: true),
                    ResultSerial = table.Column<Guid>(type: "TEXT", nullable: true),
                    ResultTaxId = table.Column<long>(type: "INTEGER", nullable: true),
                    ResultTransactionOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SentAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SignedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LastSignError = table.Column<string>(type: "TEXT", nullable: true),
                    AttemptCount = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Like the other keys here, the Guid id is stored as TEXT and supplied by the
                    // inserting code.
                    table.PrimaryKey("PK_ConsignmentSubmissions", x => x.ConsignmentSubmissionId);
                });

            // Successor rows carry a ConsignmentFormId that has neither a foreign key nor an index
            // in this migration, so finding a form's successors has no index to use. Position and
            // NsiParticipantTaxId are required integers and Name is required text. Both successor
            // link tables cascade from this table, so deleting a successor removes its correction
            // and submission links.
            migrationBuilder.CreateTable(
                name: "ConsignmentSuccessors",
                columns: table => new
                {
                    ConsignmentSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NsiParticipantTaxId = table.Column<long>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Position = table.Column<int>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ConsignmentCorrectionSuccessors and ConsignmentSubmissionSuccessors
                    // reference this key; ConsignmentSuccessorItems does not, because its
                    // ConsignmentSuccessorId column has no foreign key.
                    table.PrimaryKey("PK_ConsignmentSuccessors", x => x.ConsignmentSuccessorId);
                });

            // ConsignmentSuccessorId and ConsignmentItemId are plain Guid columns with no
            // constraint or index, so deleting a successor or an item leaves these rows in place.
            // ValueAddedAmount and TotalAmountWithValueAdded are stored separately and no check
            // relates them. Both successor item tables created later reference this table with
            // restrict.
            migrationBuilder.CreateTable(
                name: "ConsignmentSuccessorItems",
                columns: table => new
                {
                    ConsignmentSuccessorItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NsiGoodReferenceNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ValueAddedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithValueAdded = table.Column<long>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Because the correction and submission successor item tables point here with
                    // restrict, a successor item they refer to cannot be deleted until their rows
                    // are removed.
                    table.PrimaryKey("PK_ConsignmentSuccessorItems", x => x.ConsignmentSuccessorItemId);
                });

            // Items are the first table with a foreign key and so come after ConsignmentForms. The
            // sale invoice columns, OriginalGoodId and the related sale invoice year and number
            // are all nullable and carry at most an index, never a foreign key. No constraint ties
            // the amounts together: a row with TotalAmount 1000, ValueAddedAmount 90 and
            // TotalAmountWithValueAdded 1090 is stored exactly as readily as one whose last column
            // is 5.
            migrationBuilder.CreateTable(
                name: "ConsignmentItems",
                columns: table => new
                {
                    ConsignmentItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentFormId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SaleInvoiceFormId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SaleInvoiceItemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OriginalGoodId = table.Column<Guid>(type: "TEXT", nullable: true),
                    RelatedSaleInvoiceFormId = table.Column<Guid>(type: "TEXT", nullable: true),
                    RelatedSaleInvoiceTransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: true),
                    RelatedSaleInvoiceTransactionNumber = table.Column<long>(type: "INTEGER", nullable: true),
                    GoodReferenceNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ValueAddedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithValueAdded = table.Column<long>(type: "INTEGER", nullable: false),
                    IsUncertain = table.Column<bool>(type: "INTEGER", nullable: false),
                    InternalUid = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The item key is referenced with restrict by ConsignmentSubmissionItems, so
                    // an item placed on a submission cannot be deleted while that submission item
                    // exists.
                    table.PrimaryKey("PK_ConsignmentItems", x => x.ConsignmentItemId);
                    // Restrict means deleting a form that still has any item row fails rather than
                    // removing the items, so items must be deleted first. The check looks only at
                    // ConsignmentFormId, so setting IsDeleted on the items does not release the
                    // form.
                    table.ForeignKey(
                        name: "FK_ConsignmentItems_ConsignmentForms_ConsignmentFormId",
                        column: x => x.ConsignmentFormId,
                        principalTable: "ConsignmentForms",
                        principalColumn: "ConsignmentFormId",
                        onDelete: ReferentialAction.Restrict);
                });

            // Submission items hold a reference number, quantity and amounts alongside links to an
            // item, a submission and, optionally, a form. All three principal tables were created
            // above, and all three links are restrict, so this table fixes the delete order for
            // submissions and items. RowId and the three related sale invoice columns are the only
            // nullable ones.
            migrationBuilder.CreateTable(
                name: "ConsignmentSubmissionItems",
                columns: table => new
                {
                    ConsignmentSubmissionItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RowId = table.Column<Guid>(type: "TEXT", nullable: true),
                    GoodReferenceNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ValueAddedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithValueAdded = table.Column<long>(type: "INTEGER", nullable: false),
                    RelatedSaleInvoiceFormId = table.Column<Guid>(type: "TEXT", nullable: true),
                    RelatedSaleInvoiceTransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: true),
                    RelatedSaleInvoiceTransactionNumber = table.Column<long>(type: "INTEGER", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is targeted with restrict by both successor item tables, so a
                    // submission item cannot be deleted while a correction or submission successor
                    // item row refers to it.
                    table.PrimaryKey("PK_ConsignmentSubmissionItems", x => x.ConsignmentSubmissionItemId);
                    // A null RelatedSaleInvoiceFormId skips the check, as SQL foreign keys do for
                    // nulls; a set value must match a ConsignmentForms row and then also blocks
                    // deleting that form.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionItems_ConsignmentForms_RelatedSaleInvoiceFormId",
                        column: x => x.RelatedSaleInvoiceFormId,
                        principalTable: "ConsignmentForms",
                        principalColumn: "ConsignmentFormId",
                        onDelete: ReferentialAction.Restrict);
                    // Each submission item must point at an existing ConsignmentItems row, and
                    // that item then cannot be deleted until this row is gone.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionItems_ConsignmentItems_ConsignmentItemId",
                        column: x => x.ConsignmentItemId,
                        principalTable: "ConsignmentItems",
                        principalColumn: "ConsignmentItemId",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionItems_ConsignmentSubmissions_ConsignmentSubmissionId",
                        column: x => x.ConsignmentSubmissionId,
                        principalTable: "ConsignmentSubmissions",
                        principalColumn: "ConsignmentSubmissionId",
                        onDelete: ReferentialAction.Restrict);
                });

            // Correction successors join a correction submission to a successor and also hold the
            // form's year and number pair. Unlike the tables they join, they have no IsDeleted
            // column. All three links cascade, so a row disappears when its correction submission,
            // its successor or the matching form is deleted.
            migrationBuilder.CreateTable(
                name: "ConsignmentCorrectionSuccessors",
                columns: table => new
                {
                    ConsignmentCorrectionSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentCorrectionSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: false),
                    TransactionNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the cascade target for ConsignmentCorrectionSuccessorItems, so
                    // removing a correction successor removes its items.
                    table.PrimaryKey("PK_ConsignmentCorrectionSuccessors", x => x.ConsignmentCorrectionSuccessorId);
                    // Deleting a correction submission removes its correction successors here and,
                    // through the cascade on the items table, their item rows as well.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessors_ConsignmentCorrectionSubmissions_ConsignmentCorrectionSubmissionId",
                        column: x => x.ConsignmentCorrectionSubmissionId,
                        principalTable: "ConsignmentCorrectionSubmissions",
                        principalColumn: "ConsignmentCorrectionSubmissionId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a successor removes every correction link to it; the successor's
                    // own ConsignmentSuccessorItems rows are not touched, since that table has no
                    // foreign key to successors.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessors_ConsignmentSuccessors_ConsignmentSuccessorId",
                        column: x => x.ConsignmentSuccessorId,
                        principalTable: "ConsignmentSuccessors",
                        principalColumn: "ConsignmentSuccessorId",
                        onDelete: ReferentialAction.Cascade);
                    // The composite key points at the form's year and number rather than its Guid;
                    // SQLite accepts that pair as a parent key because of the unique index on it
                    // created below. Example: with a form holding year 1 and number 7, a link row
                    // with 1 and 7 is accepted and cascades away when that form is deleted,
                    // provided no item row blocks the delete; a row with 1 and 8 and no such form
                    // is refused.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessors_ConsignmentForms_TransactionShamsiYear_TransactionNumber",
                        columns: x => new { x.TransactionShamsiYear, x.TransactionNumber },
                        principalTable: "ConsignmentForms",
                        principalColumns: new[] { "TransactionShamsiYear", "TransactionNumber" },
                        onDelete: ReferentialAction.Cascade);
                });

            // Submission successors have the same shape and links as correction successors, with
            // ConsignmentSubmissionId in place of the correction submission id, and likewise no
            // IsDeleted column.
            migrationBuilder.CreateTable(
                name: "ConsignmentSubmissionSuccessors",
                columns: table => new
                {
                    ConsignmentSubmissionSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionShamsiYear = table.Column<int>(type: "INTEGER", nullable: false),
                    TransactionNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ConsignmentSubmissionSuccessorItems cascades from this key, so each link row
                    // takes its successor item rows with it.
                    table.PrimaryKey("PK_ConsignmentSubmissionSuccessors", x => x.ConsignmentSubmissionSuccessorId);
                    // The cascade from submissions only runs once the submission's
                    // ConsignmentSubmissionItems rows are gone, since those restrict the same
                    // delete.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessors_ConsignmentSubmissions_ConsignmentSubmissionId",
                        column: x => x.ConsignmentSubmissionId,
                        principalTable: "ConsignmentSubmissions",
                        principalColumn: "ConsignmentSubmissionId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a successor removes its submission links here, and those removals
                    // cascade on to the matching submission successor items.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessors_ConsignmentSuccessors_ConsignmentSuccessorId",
                        column: x => x.ConsignmentSuccessorId,
                        principalTable: "ConsignmentSuccessors",
                        principalColumn: "ConsignmentSuccessorId",
                        onDelete: ReferentialAction.Cascade);
                    // As with correction successors, only deletion of the form cascades; no update
                    // action is set, so changing a form's year or number while link rows still
                    // hold the old pair fails when SQLite enforces foreign keys.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessors_ConsignmentForms_TransactionShamsiYear_TransactionNumber",
                        columns: x => new { x.TransactionShamsiYear, x.TransactionNumber },
                        principalTable: "ConsignmentForms",
                        principalColumns: new[] { "TransactionShamsiYear", "TransactionNumber" },
                        onDelete: ReferentialAction.Cascade);
                });

            // Correction successor items hold a reference number, quantity and amounts under a
            // correction successor, pointing at both a successor item and a submission item.
            // FileUid is required text here. The correction submission is reachable twice,
            // directly and through the correction successor, and nothing checks that both paths
            // name the same submission.
            migrationBuilder.CreateTable(
                name: "ConsignmentCorrectionSuccessorItems",
                columns: table => new
                {
                    ConsignmentCorrectionSuccessorItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentCorrectionSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentCorrectionSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FileUid = table.Column<string>(type: "TEXT", nullable: false),
                    ConsignmentSuccessorItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NsiGoodReferenceNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ValueAddedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithValueAdded = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // No table references this key, so these rows are the leaves of the correction
                    // branch and can be deleted without any restrict check.
                    table.PrimaryKey("PK_ConsignmentCorrectionSuccessorItems", x => x.ConsignmentCorrectionSuccessorItemId);
                    // Deleting a correction submission removes these rows through this link and
                    // also through the cascade from its correction successors, so either path
                    // clears them.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessorItems_ConsignmentCorrectionSubmissions_ConsignmentCorrectionSubmissionId",
                        column: x => x.ConsignmentCorrectionSubmissionId,
                        principalTable: "ConsignmentCorrectionSubmissions",
                        principalColumn: "ConsignmentCorrectionSubmissionId",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict: a submission item named here cannot be deleted, and through the
                    // restrict on ConsignmentSubmissionItems neither can its submission, until
                    // this row is removed.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessorItems_ConsignmentSubmissionItems_ConsignmentSubmissionItemId",
                        column: x => x.ConsignmentSubmissionItemId,
                        principalTable: "ConsignmentSubmissionItems",
                        principalColumn: "ConsignmentSubmissionItemId",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict: the referenced successor item stays undeletable while any
                    // correction successor item points at it.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessorItems_ConsignmentSuccessorItems_ConsignmentSuccessorItemId",
                        column: x => x.ConsignmentSuccessorItemId,
                        principalTable: "ConsignmentSuccessorItems",
                        principalColumn: "ConsignmentSuccessorItemId",
                        onDelete: ReferentialAction.Restrict);
                    // This cascade completes the chain form, correction successor, correction
                    // successor item, so deleting a form by its year and number pair can remove
                    // rows here two steps away.
                    table.ForeignKey(
                        name: "FK_ConsignmentCorrectionSuccessorItems_ConsignmentCorrectionSuccessors_ConsignmentCorrectionSuccessorId",
                        column: x => x.ConsignmentCorrectionSuccessorId,
                        principalTable: "ConsignmentCorrectionSuccessors",
                        principalColumn: "ConsignmentCorrectionSuccessorId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Submission successor items mirror correction successor items, with
            // ConsignmentSubmissionId and ConsignmentSubmissionSuccessorId in place of the
            // correction ids and the same two restrict links to submission items and successor
            // items. All four tables it references were created above.
            migrationBuilder.CreateTable(
                name: "ConsignmentSubmissionSuccessorItems",
                columns: table => new
                {
                    ConsignmentSubmissionSuccessorItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionSuccessorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FileUid = table.Column<string>(type: "TEXT", nullable: false),
                    ConsignmentSuccessorItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentSubmissionItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NsiGoodReferenceNumber = table.Column<long>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    ValueAddedAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalAmountWithValueAdded = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Version = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // As the leaves of the submission branch, no table points at these rows; they
                    // must be removed before their submission item or successor item can be.
                    table.PrimaryKey("PK_ConsignmentSubmissionSuccessorItems", x => x.ConsignmentSubmissionSuccessorItemId);
                    // Restrict: keeps the submission item, and so its submission, from being
                    // deleted while this row exists.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissionItems_ConsignmentSubmissionItemId",
                        column: x => x.ConsignmentSubmissionItemId,
                        principalTable: "ConsignmentSubmissionItems",
                        principalColumn: "ConsignmentSubmissionItemId",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade: deleting a submission successor link removes its item rows here.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissionSuccessors_ConsignmentSubmissionSuccessorId",
                        column: x => x.ConsignmentSubmissionSuccessorId,
                        principalTable: "ConsignmentSubmissionSuccessors",
                        principalColumn: "ConsignmentSubmissionSuccessorId",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict: the successor item cannot be deleted while this row refers to it.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessorItems_ConsignmentSuccessorItems_ConsignmentSuccessorItemId",
                        column: x => x.ConsignmentSuccessorItemId,
                        principalTable: "ConsignmentSuccessorItems",
                        principalColumn: "ConsignmentSuccessorItemId",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade: a direct second path from the submission; like the path through
                    // submission successors, it runs only once the submission's items no longer
                    // block the delete.
                    table.ForeignKey(
                        name: "FK_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissions_ConsignmentSubmissionId",
                        column: x => x.ConsignmentSubmissionId,
                        principalTable: "ConsignmentSubmissions",
                        principalColumn: "ConsignmentSubmissionId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes come after every table exists. SQLite does not index foreign key columns on
            // its own, so link columns get one here to serve joins and the lookups that cascade
            // and restrict checks make on each parent delete. This one covers ConsignmentFormId,
            // which has no foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSubmissions_ConsignmentFormId",
                table: "ConsignmentCorrectionSubmissions",
                column: "ConsignmentFormId");

            // The four single-column indexes on correction successor items match its four foreign
            // keys, one per parent, so deleting any parent finds dependents without a scan.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessorItems_ConsignmentCorrectionSubmissionId",
                table: "ConsignmentCorrectionSuccessorItems",
                column: "ConsignmentCorrectionSubmissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessorItems_ConsignmentCorrectionSuccessorId",
                table: "ConsignmentCorrectionSuccessorItems",
                column: "ConsignmentCorrectionSuccessorId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessorItems_ConsignmentSubmissionItemId",
                table: "ConsignmentCorrectionSuccessorItems",
                column: "ConsignmentSubmissionItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessorItems_ConsignmentSuccessorItemId",
                table: "ConsignmentCorrectionSuccessorItems",
                column: "ConsignmentSuccessorItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessors_ConsignmentCorrectionSubmissionId",
                table: "ConsignmentCorrectionSuccessors",
                column: "ConsignmentCorrectionSubmissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessors_ConsignmentSuccessorId",
                table: "ConsignmentCorrectionSuccessors",
                column: "ConsignmentSuccessorId");

            // The composite index lists year before number, the same order as the foreign key, so
            // a cascade from a form finds its links by the full pair.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentCorrectionSuccessors_TransactionShamsiYear_TransactionNumber",
                table: "ConsignmentCorrectionSuccessors",
                columns: new[] { "TransactionShamsiYear", "TransactionNumber" });

            // Non-unique and on a nullable column: many forms may share one parent, and any number
            // may have none.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentForms_ParentConsignmentFormId",
                table: "ConsignmentForms",
                column: "ParentConsignmentFormId");

            // Unique: a second form with an existing SerialNumber is refused. Rows with IsDeleted
            // set still count, so a flagged form keeps its serial taken.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentForms_SerialNumber",
                table: "ConsignmentForms",
                column: "SerialNumber",
                unique: true);

            // Unique on the pair: forms with year 1 and number 7 and with year 2 and number 7
            // coexist, while a second year 1 and number 7 is refused. This index is also the
            // parent key the successor link tables' composite foreign keys rely on, so dropping it
            // would make SQLite reject writes to those tables.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentForms_TransactionShamsiYear_TransactionNumber",
                table: "ConsignmentForms",
                columns: new[] { "TransactionShamsiYear", "TransactionNumber" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_ConsignmentFormId",
                table: "ConsignmentItems",
                column: "ConsignmentFormId");

            // InternalUid is indexed but not unique, so two items with the same value are both
            // stored.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_InternalUid",
                table: "ConsignmentItems",
                column: "InternalUid");

            // OriginalGoodId, RelatedSaleInvoiceFormId, SaleInvoiceFormId and SaleInvoiceItemId
            // get indexes for lookup only; none has a foreign key, so their values are not checked
            // against any table.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_OriginalGoodId",
                table: "ConsignmentItems",
                column: "OriginalGoodId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_RelatedSaleInvoiceFormId",
                table: "ConsignmentItems",
                column: "RelatedSaleInvoiceFormId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_SaleInvoiceFormId",
                table: "ConsignmentItems",
                column: "SaleInvoiceFormId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentItems_SaleInvoiceItemId",
                table: "ConsignmentItems",
                column: "SaleInvoiceItemId");

            // These three indexes back the three foreign keys of ConsignmentSubmissionItems,
            // including the restrict checks that run when an item, a submission or a form is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionItems_ConsignmentItemId",
                table: "ConsignmentSubmissionItems",
                column: "ConsignmentItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionItems_ConsignmentSubmissionId",
                table: "ConsignmentSubmissionItems",
                column: "ConsignmentSubmissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionItems_RelatedSaleInvoiceFormId",
                table: "ConsignmentSubmissionItems",
                column: "RelatedSaleInvoiceFormId");

            // Each foreign key column of submission successor items gets its own index, mirroring
            // the correction side above.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissionId",
                table: "ConsignmentSubmissionSuccessorItems",
                column: "ConsignmentSubmissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissionItemId",
                table: "ConsignmentSubmissionSuccessorItems",
                column: "ConsignmentSubmissionItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessorItems_ConsignmentSubmissionSuccessorId",
                table: "ConsignmentSubmissionSuccessorItems",
                column: "ConsignmentSubmissionSuccessorId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessorItems_ConsignmentSuccessorItemId",
                table: "ConsignmentSubmissionSuccessorItems",
                column: "ConsignmentSuccessorItemId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessors_ConsignmentSubmissionId",
                table: "ConsignmentSubmissionSuccessors",
                column: "ConsignmentSubmissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessors_ConsignmentSuccessorId",
                table: "ConsignmentSubmissionSuccessors",
                column: "ConsignmentSuccessorId");

            // Composite index in the same column order as the composite foreign key to
            // ConsignmentForms.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissionSuccessors_TransactionShamsiYear_TransactionNumber",
                table: "ConsignmentSubmissionSuccessors",
                columns: new[] { "TransactionShamsiYear", "TransactionNumber" });

            // Submissions, like correction submissions, get an index on ConsignmentFormId without
            // a foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_ConsignmentSubmissions_ConsignmentFormId",
                table: "ConsignmentSubmissions",
                column: "ConsignmentFormId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops dependents before their principals: both successor item tables first,
            // since each points at four tables, and ConsignmentForms last. SQLite removes a
            // table's indexes with it, so no DropIndex calls are needed.
            migrationBuilder.DropTable(
                name: "ConsignmentCorrectionSuccessorItems");

            migrationBuilder.DropTable(
                name: "ConsignmentSubmissionSuccessorItems");

            // The link tables can go only now, because the successor item tables just dropped
            // referenced them.
            migrationBuilder.DropTable(
                name: "ConsignmentCorrectionSuccessors");

            migrationBuilder.DropTable(
                name: "ConsignmentSubmissionSuccessors");

            // Submission items and successor items were referenced only by the two successor item
            // tables, which are already gone.
            migrationBuilder.DropTable(
                name: "ConsignmentSubmissionItems");

            migrationBuilder.DropTable(
                name: "ConsignmentSuccessorItems");

            // Correction submissions, successors, items and submissions each lose their last
            // dependents in the drops above before being dropped.
            migrationBuilder.DropTable(
                name: "ConsignmentCorrectionSubmissions");

            migrationBuilder.DropTable(
                name: "ConsignmentSuccessors");

            migrationBuilder.DropTable(
                name: "ConsignmentItems");

            migrationBuilder.DropTable(
                name: "ConsignmentSubmissions");

            // Forms go last because ConsignmentItems, ConsignmentSubmissionItems and both
            // successor link tables referenced it.
            migrationBuilder.DropTable(
                name: "ConsignmentForms");
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Declares twelve properties through the string-named Property&lt;T&gt; overload,
            /// which works whether or not a CLR member of that name exists, then sets acsb as the
            /// key, adds one non-unique index on adpm and maps the entity to the table named by
            /// adog. As in every table method here, Guid, DateTime, DateOnly and string properties
            /// take their column type from adsz, and long, int and bool properties take it from
            /// adtj.
            /// </summary>
            internal void ConfigureIndexedRecordTable2(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd lets EF Core create the value when an entity is added with
                // the Guid still at its default; an entity added with a Guid already set keeps it.
                // Each table method here starts with this same acsb key.
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acuo and adou are nullable Guids, so rows may leave them empty; the other
                // value-type properties are required by their types.
                entity.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // With nullable reference types disabled for this file, string properties are
                // optional unless marked, so IsRequired is what makes this column non-nullable and
                // makes saving a null fail.
                entity.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // A plain index, so duplicate adpm values are allowed.
                entity.HasIndex(Schema.ColumnTypeMap.adpm());
                entity.ToTable(Schema.ColumnTypeMap.adog());
            }

            /// <summary>
            /// Seven properties including two bool flags, acrp and admk, keyed on acsb and mapped
            /// to the table named by adnx; no index is declared.
            /// </summary>
            internal void ConfigureFlaggedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acnk is also declared as a required string in ConfigureNamedRecordTable and
                // ConfigureSimpleRecordTable2.
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adnx());
            }

            /// <summary>
            /// Ten properties, one of them the DateOnly acxy and one the nullable Guid agkh, keyed
            /// on acsb and mapped to the table named by adny, with no index.
            /// </summary>
            internal void ConfigureDateOnlyRecordTable2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // acva is a non-nullable Guid here; ConfigureLinkedForeignKey uses a property of
                // this name as its foreign key.
                entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adny());
            }

            /// <summary>
            /// Ten properties with three required strings, agni, acnk and agnj, and two bool flags,
            /// keyed on acsb and mapped to the table named by aduv.
            /// </summary>
            internal void ConfigureNamedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agni()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agnj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.aduv());
            }

            /// <summary>
            /// Thirteen properties keyed on acsb and mapped to the table named by adoc, with three
            /// non-unique indexes.
            /// </summary>
            internal void ConfigureMultiIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.HasIndex(Schema.ColumnTypeMap.acxy());
                // adqo is also the foreign key name used in ConfigureAltForeignKey; an index on it
                // lets principal deletes check dependents without a scan.
                entity.HasIndex(Schema.ColumnTypeMap.adqo());
                // A composite index ordered adqq then adqr serves lookups by adqq alone or by both
                // together, but not by adqr alone; adqr is nullable, and SQLite still indexes rows
                // where it is empty under their adqq value.
                entity.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr());
                entity.ToTable(Schema.ColumnTypeMap.adoc());
            }

            /// <summary>
            /// Sixteen properties keyed on acsb and mapped to the table named by adoi, with four
            /// single-column indexes on adqh, acuo, acva and adql.
            /// </summary>
            internal void ConfigureFourIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                // agkm is a nullable DateOnly and acva a nullable Guid in this table, so both may
                // be left empty.
                entity.Property<DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                // adqh and adql are also the two foreign key names in ConfigureDualForeignKeys;
                // each gets its own index here rather than one composite.
                entity.HasIndex(Schema.ColumnTypeMap.adqh());
                entity.HasIndex(Schema.ColumnTypeMap.acuo());
                entity.HasIndex(Schema.ColumnTypeMap.acva());
                entity.HasIndex(Schema.ColumnTypeMap.adql());
                entity.ToTable(Schema.ColumnTypeMap.adoi());
            }

            /// <summary>
            /// Eleven properties with three required strings and four bool flags, keyed on acsb and
            /// mapped to the table named by adnz.
            /// </summary>
            internal void ConfigureSimpleRecordTable2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.adak()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adnz());
            }

            /// <summary>
            /// Fifteen properties, five of them required strings and two of them DateOnly values,
            /// keyed on acsb and mapped to the table named by adoa with no index.
            /// </summary>
            internal void ConfigureDetailedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
                // acrz is the foreign key name used by ConfigureTwoRecordForeignKeys,
                // ConfigureParentAndSiblingForeignKeys and ConfigureParentAndPeerForeignKeys.
                entity.Property<Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
                entity.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.Property<DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
                entity.HasKey(Schema.ColumnTypeMap.acsb());
                entity.ToTable(Schema.ColumnTypeMap.adoa());
            }

            /// <summary>
            /// Each relationship method follows one pattern: HasOne names the principal entity type
            /// by string with no navigation on the dependent, WithMany adds none on the principal,
            /// HasForeignKey names the dependent's key property, Restrict stops EF Core and the
            /// database from removing dependents when a principal is deleted, and IsRequired makes
            /// the relationship mandatory. Here adqf points at the type named by adsc.
            /// </summary>
            internal void ConfigureSingleForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adou, a property declared in ConfigureIndexedRecordTable2, points at the type named
            /// by adqy.
            /// </summary>
            internal void ConfigureOwnerForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adoy points at the type named by adrn; ConfigureParentForeignKeyCopy and
            /// ConfigureParentForeignKeyRepeat carry the same relationship, so any of the three
            /// sets up an identical link on the builder it receives.
            /// </summary>
            internal void ConfigureParentForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentForeignKeyCopy(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureParentForeignKeyRepeat(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adpb points at the type named by adro; ConfigureTwoRecordForeignKeys and
            /// ConfigureTwoParentForeignKeys set up this same link alongside a second one.
            /// </summary>
            internal void ConfigureRecordForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// acva points at the type named by adrx.
            /// </summary>
            internal void ConfigureLinkedForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Two independent required links on one entity, adpb to adro and acrz to adrr, each
            /// restrict, so deleting either principal is refused while this entity refers to it.
            /// </summary>
            internal void ConfigureTwoRecordForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adpm to adsq and adpb to adro; the first link is also the whole of
            /// ConfigureSingleParentForeignKey, and adpm is the property indexed in
            /// ConfigureIndexedRecordTable2.
            /// </summary>
            internal void ConfigureTwoParentForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Shares the acrz to adrr link with ConfigureTwoRecordForeignKeys and
            /// ConfigureParentAndPeerForeignKeys, adding acry to adsa.
            /// </summary>
            internal void ConfigureParentAndSiblingForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Same acrz to adrr link as above, with adqb to adsw as the second.
            /// </summary>
            internal void ConfigureParentAndPeerForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSingleParentForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adqo points at the type named by adrj; ConfigureMultiIndexedTable declares adqo as a
            /// Guid and indexes it.
            /// </summary>
            internal void ConfigureAltForeignKey(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adrj(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adqh to adqu and adql to adsu, the two Guid properties ConfigureFourIndexedTable
            /// declares and indexes; with Restrict on both, either principal's delete is refused
            /// while a dependent refers to it.
            /// </summary>
            internal void ConfigureDualForeignKeys(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.ColumnTypeMap.adqu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.ColumnTypeMap.adsu(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
