/*
 * Builds the whole SQLite schema in one step. Up creates two bare tables with raw SQL, then the
 * entity tables with their primary keys and the few foreign keys the database enforces, then the
 * secondary indexes, and last two views over serial movements and posted invoice lines. Down
 * removes the views and the bare tables first and then drops the entity tables, each dependent
 * table before the table it references. All but four entity tables share a tail of CreatedAt,
 * UpdatedAt, IsDeleted and SyncSeq, so a row can be marked deleted and kept, which is why the
 * views filter IsDeleted = 0. Guid, DateOnly, DateTime and string columns are stored as TEXT;
 * bool, int, long and enum-like columns are stored as INTEGER, and no column anywhere uses REAL.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Baseline.Migrations
{
    /// <inheritdoc />
    public partial class Baseline : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Tables that given SQL names and the model does not map (Host.OpenCompany empties them).
            migrationBuilder.Sql("CREATE TABLE dt_key_fk_connections (Id INTEGER NOT NULL PRIMARY KEY);");
            // Like the table above it, this has only an Id declared INTEGER PRIMARY KEY, which
            // SQLite treats as an alias for the rowid, so an insert that leaves Id out receives
            // the next free number. It is created by raw SQL rather than CreateTable, so EF's
            // model comparison produces no changes for it, and Down has to remove it with its own
            // DROP TABLE statement.
            migrationBuilder.Sql("CREATE TABLE dt_mapping_keys (Id INTEGER NOT NULL PRIMARY KEY);");
            // Accounts form a hierarchy through the nullable ParentId, which a root account leaves
            // null. ParentId has no foreign key, so the database does not check that a non-null
            // value names an existing account, and Level is a separate stored int rather than
            // something the database derives from the chain. SystemKey is the one nullable text
            // column here and gets its own index below. IsSystem and IsActive are bools stored as
            // 0 or 1.
            migrationBuilder.CreateTable(
                name: "Accounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Level = table.Column<int>(type: "INTEGER", nullable: false),
                    Type = table.Column<int>(type: "INTEGER", nullable: false),
                    Nature = table.Column<int>(type: "INTEGER", nullable: false),
                    SystemKey = table.Column<string>(type: "TEXT", nullable: true),
                    IsSystem = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // VoucherLines.AccountId points at this key with ON DELETE RESTRICT, so SQLite
                    // refuses to delete an account that any voucher line still names. Setting
                    // IsDeleted instead keeps the row, and with it every reference to it.
                    table.PrimaryKey("PK_Accounts", x => x.Id);
                });

            // ListId, ItemId and WarehouseId are required Guids and VoucherId is optional, and
            // none of them has a foreign key, so the database does not stop the rows they name
            // from being deleted. PartsCost and Labor are separate long columns with no stored
            // sum. Serial is a single required string, so an assembly without one has to store
            // some string, such as an empty one.
            migrationBuilder.CreateTable(
                name: "Assemblies",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    ListId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartsCost = table.Column<long>(type: "INTEGER", nullable: false),
                    Labor = table.Column<long>(type: "INTEGER", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Serial = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Assemblies", x => x.Id);
                });

            // Parts point back to their assembly through AssemblyId, again with no foreign key, so
            // deleting an Assemblies row does not cascade to its parts and is not blocked by them.
            // Quantity and Cost are longs. Serials is one required text column that can hold
            // several serials, so the schema cannot index, count or check the uniqueness of the
            // values inside it.
            migrationBuilder.CreateTable(
                name: "AssemblyParts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AssemblyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Cost = table.Column<long>(type: "INTEGER", nullable: false),
                    Role = table.Column<string>(type: "TEXT", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AssemblyParts", x => x.Id);
                });

            // UserId is nullable while Username is required, so an entry keeps a readable name
            // even when it was written with no user id. Action, Device and Details are required
            // text. The only index is on CreatedAt, so reading entries by time uses it, while
            // reading one user's entries scans the table.
            migrationBuilder.CreateTable(
                name: "AuditEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Username = table.Column<string>(type: "TEXT", nullable: false),
                    Action = table.Column<string>(type: "TEXT", nullable: false),
                    Device = table.Column<string>(type: "TEXT", nullable: false),
                    Details = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AuditEntries", x => x.Id);
                });

            // An order stores its price parts side by side: FabricPrice, BasePrice, RushFee beside
            // the Rush flag, and Total, with PrepayPercent as an int and Prepaid as an amount. The
            // schema keeps no formula among them, so every stored figure is whatever the writer
            // put there. DueDate is required, while PrepayDocId, StageChangedAt and InvoiceId are
            // nullable, so an order row can exist before prepayment, any stage change or
            // invoicing.
            migrationBuilder.CreateTable(
                name: "BuildOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    Specs = table.Column<string>(type: "TEXT", nullable: false),
                    Fabric = table.Column<string>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FabricPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    BasePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    Rush = table.Column<bool>(type: "INTEGER", nullable: false),
                    RushFee = table.Column<long>(type: "INTEGER", nullable: false),
                    LeadDays = table.Column<int>(type: "INTEGER", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    PrepayPercent = table.Column<int>(type: "INTEGER", nullable: false),
                    Prepaid = table.Column<long>(type: "INTEGER", nullable: false),
                    PrepayDocId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Stage = table.Column<int>(type: "INTEGER", nullable: false),
                    StageChangedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Workshop = table.Column<string>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    ApprovedBy = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BuildOrders", x => x.Id);
                });

            // Kind is an int and Iban is a required string, so an account without an IBAN stores a
            // non-null string such as an empty one. IsDefault is a plain flag: no unique index
            // limits how many rows carry it, so keeping a single default is left to the code that
            // writes the rows. Users.DefaultCashAccountId and several CashAccountId columns hold
            // these Ids without a foreign key.
            migrationBuilder.CreateTable(
                name: "CashAccounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Iban = table.Column<string>(type: "TEXT", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CashAccounts", x => x.Id);
                });

            // Only the shared Id, timestamp, deletion and SyncSeq columns exist here, so a row
            // carries identity and sync state and nothing else. Cheques.ChequeBookId may hold
            // these Ids, with no foreign key behind it.
            migrationBuilder.CreateTable(
                name: "ChequeBooks",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ChequeBooks", x => x.Id);
                });

            // Instrument, Direction and Status are ints. PartyId is required, while CashAccountId
            // and ChequeBookId are nullable. ChequeEvents rows carry FromStatus and ToStatus for a
            // cheque, so a status history sits in that table next to the Status value held here.
            // IsGuarantee is a flag. DueDate is indexed below, and SayadId is a required string
            // like the other text fields.
            migrationBuilder.CreateTable(
                name: "Cheques",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Instrument = table.Column<int>(type: "INTEGER", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    BankName = table.Column<string>(type: "TEXT", nullable: false),
                    Branch = table.Column<string>(type: "TEXT", nullable: false),
                    DrawerName = table.Column<string>(type: "TEXT", nullable: false),
                    SayadId = table.Column<string>(type: "TEXT", nullable: false),
                    Direction = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    IssueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsGuarantee = table.Column<bool>(type: "INTEGER", nullable: false),
                    ChequeBookId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // ChequeEvents.ChequeId references this key with ON DELETE RESTRICT, so a
                    // cheque that has any event row cannot be removed by a DELETE statement while
                    // that row exists.
                    table.PrimaryKey("PK_Cheques", x => x.Id);
                });

            // Row is an int position within a consignment. Quantity, Invoiced and Returned are
            // three separate long counters on the same line. No CHECK constraint ties them
            // together, so any limit such as the two never exceeding Quantity is kept by the
            // writing code, not by the database. Serials is one text column.
            migrationBuilder.CreateTable(
                name: "ConsignmentLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Row = table.Column<int>(type: "INTEGER", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    UnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    Invoiced = table.Column<long>(type: "INTEGER", nullable: false),
                    Returned = table.Column<long>(type: "INTEGER", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsignmentLines", x => x.Id);
                });

            // Direction is an int, so one table holds consignments in both directions. TransferId
            // is an optional Guid. ConsignmentLines and ConsignmentSettlements name these rows by
            // ConsignmentId without a foreign key, so deleting a consignment neither cascades to
            // them nor is blocked by them.
            migrationBuilder.CreateTable(
                name: "Consignments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Direction = table.Column<int>(type: "INTEGER", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransferId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Consignments", x => x.Id);
                });

            // Each settlement names both ConsignmentId and LineId, so it is tied to one line as
            // well as to its parent. Returned is a bool, so a row is one of two kinds. Quantity is
            // a long, and DocumentId stays null until a document is set on the row.
            migrationBuilder.CreateTable(
                name: "ConsignmentSettlements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ConsignmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LineId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Returned = table.Column<bool>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    DocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsignmentSettlements", x => x.Id);
                });

            // Year and Month are plain ints, and InvoiceId is required, so a row can only be
            // written once there is an invoice Id to store. No unique index covers ContractId,
            // Year and Month, so the database accepts a second row for the same contract and
            // period.
            migrationBuilder.CreateTable(
                name: "ContractBillings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Year = table.Column<int>(type: "INTEGER", nullable: false),
                    Month = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContractBillings", x => x.Id);
                });

            // Row orders milestones within a contract. State is an int, and InvoiceId stays null
            // until one is set. EstimatedHours is a long, not a REAL, like every other measure in
            // this schema. DueDate and Amount are required.
            migrationBuilder.CreateTable(
                name: "ContractMilestones",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Row = table.Column<int>(type: "INTEGER", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    EstimatedHours = table.Column<long>(type: "INTEGER", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    State = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ContractMilestones", x => x.Id);
                });

            // Beyond the shared columns there is only a Name. TreasuryDocs.CostCenterId and
            // VoucherLines.CostCenterId hold these Ids, and neither has a foreign key.
            migrationBuilder.CreateTable(
                name: "CostCenters",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CostCenters", x => x.Id);
                });

            // EntityKey and Key are required strings that identify a definition; no index or
            // uniqueness rule covers them, so two definitions with the same pair are accepted.
            // FieldType is an int. Options is required text even for types that need none, so such
            // rows store some string such as an empty one. IsRequired and ShowInList are flags,
            // and SortOrder is an int used for ordering. Items has a CustomFields text column, and
            // no separate table of field values is created here.
            migrationBuilder.CreateTable(
                name: "CustomFieldDefs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EntityKey = table.Column<string>(type: "TEXT", nullable: false),
                    Key = table.Column<string>(type: "TEXT", nullable: false),
                    Label = table.Column<string>(type: "TEXT", nullable: false),
                    FieldType = table.Column<int>(type: "INTEGER", nullable: false),
                    Options = table.Column<string>(type: "TEXT", nullable: false),
                    IsRequired = table.Column<bool>(type: "INTEGER", nullable: false),
                    ShowInList = table.Column<bool>(type: "INTEGER", nullable: false),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomFieldDefs", x => x.Id);
                });

            // Each row pairs a Date with a RateKey and a PricePerUnit long. Nothing indexes that
            // pair or makes it unique, so looking up a rate scans the table, and a second row for
            // the same day and key is accepted.
            migrationBuilder.CreateTable(
                name: "DailyRates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    RateKey = table.Column<string>(type: "TEXT", nullable: false),
                    PricePerUnit = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DailyRates", x => x.Id);
                });

            // AssetId and FiscalYearId are required Guids with no foreign keys, and VoucherId
            // stays null until one is set. FixedAssets also stores an AccumulatedDepreciation
            // figure of its own, and the schema does not link it to the sum of these rows.
            migrationBuilder.CreateTable(
                name: "DepreciationEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    AssetId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FiscalYearId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DepreciationEntries", x => x.Id);
                });

            // Seats and Mode are ints and IsActive a flag. TableOrders.TableId holds these Ids
            // without a foreign key.
            migrationBuilder.CreateTable(
                name: "DiningTables",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Seats = table.Column<int>(type: "INTEGER", nullable: false),
                    Mode = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DiningTables", x => x.Id);
                });

            // A bare counter table: the string Key is the primary key, so each key has at most one
            // row and a second insert under the same name fails; a writer updates LastValue on the
            // existing row instead. It has none of the shared timestamp, deletion or SyncSeq
            // columns.
            migrationBuilder.CreateTable(
                name: "DocumentCounters",
                columns: table => new
                {
                    Key = table.Column<string>(type: "TEXT", nullable: false),
                    LastValue = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentCounters", x => x.Key);
                });

            // InsuranceEmployeePercent, InsuranceEmployerPercent and IncomeTaxPercent are longs,
            // not REAL, so a fractional percent can only be kept if the writing code scales it.
            // BaseMonthlySalary and MonthlyBenefits are longs. HiredOn, IssueDate and BirthDate
            // are the only nullable columns apart from the shared ones, and every text field is
            // required, so an unknown value has to be stored as some string such as an empty one.
            migrationBuilder.CreateTable(
                name: "Employees",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    NationalId = table.Column<string>(type: "TEXT", nullable: false),
                    InsuranceNumber = table.Column<string>(type: "TEXT", nullable: false),
                    BankAccount = table.Column<string>(type: "TEXT", nullable: false),
                    Position = table.Column<string>(type: "TEXT", nullable: false),
                    BaseMonthlySalary = table.Column<long>(type: "INTEGER", nullable: false),
                    MonthlyBenefits = table.Column<long>(type: "INTEGER", nullable: false),
                    InsuranceEmployeePercent = table.Column<long>(type: "INTEGER", nullable: false),
                    InsuranceEmployerPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    IncomeTaxPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    HiredOn = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    FatherName = table.Column<string>(type: "TEXT", nullable: false),
                    BirthCertificateNo = table.Column<string>(type: "TEXT", nullable: false),
                    IssueDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    IssuePlace = table.Column<string>(type: "TEXT", nullable: false),
                    BirthDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Female = table.Column<bool>(type: "INTEGER", nullable: false),
                    SsoJobCode = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Employees", x => x.Id);
                });

            // StartDate and EndDate are required dates, LockedThrough is a nullable date, and
            // IsClosed is a separate flag, so the schema does not tie the flag to the dates.
            // Vouchers.FiscalYearId references this table with ON DELETE RESTRICT, so a year that
            // any voucher names cannot be deleted, and Down drops Vouchers before this table.
            migrationBuilder.CreateTable(
                name: "FiscalYears",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    EndDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    IsClosed = table.Column<bool>(type: "INTEGER", nullable: false),
                    LockedThrough = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FiscalYears", x => x.Id);
                });

            // Cost, SalvageValue and AccumulatedDepreciation are longs, and Method is an int.
            // UsefulLifeYears and RatePercent are both stored on every row whatever Method holds,
            // and the schema does not say which one applies. IsDisposed is a flag.
            // DepreciationEntries.AssetId names these rows without a foreign key.
            migrationBuilder.CreateTable(
                name: "FixedAssets",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Location = table.Column<string>(type: "TEXT", nullable: false),
                    AcquiredOn = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Cost = table.Column<long>(type: "INTEGER", nullable: false),
                    SalvageValue = table.Column<long>(type: "INTEGER", nullable: false),
                    Method = table.Column<int>(type: "INTEGER", nullable: false),
                    UsefulLifeYears = table.Column<int>(type: "INTEGER", nullable: false),
                    RatePercent = table.Column<long>(type: "INTEGER", nullable: false),
                    AccumulatedDepreciation = table.Column<long>(type: "INTEGER", nullable: false),
                    IsDisposed = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FixedAssets", x => x.Id);
                });

            // Debit, Credit, Rate18 and Amount are four separate longs on each row, and Kind is an
            // int. SourceId and VoucherId are nullable, so a row can exist without a source record
            // or a voucher. No index covers PartyId or Date, so reading one party's rows scans the
            // table.
            migrationBuilder.CreateTable(
                name: "GoldLedger",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Debit = table.Column<long>(type: "INTEGER", nullable: false),
                    Credit = table.Column<long>(type: "INTEGER", nullable: false),
                    Rate18 = table.Column<long>(type: "INTEGER", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    SourceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GoldLedger", x => x.Id);
                });

            // InvoiceId and PartyId are required, while InvoiceLineId, TeamId, ItemId and Date are
            // nullable, so a job row can exist before it is scheduled, assigned or tied to a line.
            // ItemName and Quantity are stored on the job itself, so they keep their values if the
            // item row changes later. Slot is an int. NotifiedAt and DoneOn stay null until set.
            migrationBuilder.CreateTable(
                name: "HandoverJobs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    TeamId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Slot = table.Column<int>(type: "INTEGER", nullable: false),
                    ItemName = table.Column<string>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Address = table.Column<string>(type: "TEXT", nullable: false),
                    Mobile = table.Column<string>(type: "TEXT", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    NotifiedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DoneOn = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HandoverJobs", x => x.Id);
                });

            // A hierarchy through the nullable ParentId, which has no foreign key, so the database
            // does not stop a parent from being deleted while children still name it. SortOrder is
            // an int for ordering. Items.CategoryId and SaleCampaigns.CategoryId hold these Ids,
            // also without a foreign key.
            migrationBuilder.CreateTable(
                name: "ItemCategories",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ItemCategories", x => x.Id);
                });

            // The widest table. Beside identity it holds units (UnitId, SecondUnitId and
            // SecondUnitFactor), variant data (ParentId, Variant1, Variant2, VariantAxes),
            // tracking switches (TrackSerial, TrackBatch), VatPercent and TollPercent, several
            // price columns, MinStock and MaxStock. Every text column is required, so an item
            // without a barcode stores some string such as an empty one, and rows with equal
            // values all sit together under IX_Items_Barcode. CustomFields is one text column.
            // ParentId is a self-reference with no foreign key.
            migrationBuilder.CreateTable(
                name: "Items",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    CategoryId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UnitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SecondUnitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SecondUnitFactor = table.Column<long>(type: "INTEGER", nullable: false),
                    PosButton = table.Column<bool>(type: "INTEGER", nullable: false),
                    ImagePath = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Barcode = table.Column<string>(type: "TEXT", nullable: false),
                    ScaleCode = table.Column<string>(type: "TEXT", nullable: false),
                    Variant1 = table.Column<string>(type: "TEXT", nullable: false),
                    Variant2 = table.Column<string>(type: "TEXT", nullable: false),
                    VariantAxes = table.Column<string>(type: "TEXT", nullable: false),
                    Brand = table.Column<string>(type: "TEXT", nullable: false),
                    Model = table.Column<string>(type: "TEXT", nullable: false),
                    TrackSerial = table.Column<bool>(type: "INTEGER", nullable: false),
                    TrackBatch = table.Column<bool>(type: "INTEGER", nullable: false),
                    WarrantyMonths = table.Column<int>(type: "INTEGER", nullable: false),
                    Handover = table.Column<int>(type: "INTEGER", nullable: false),
                    VatPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    TollPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    LastPurchasePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    SalePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    MinSalePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    MaxSalePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    ForeignPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    CurrencyMarkup = table.Column<long>(type: "INTEGER", nullable: false),
                    PriceCurrency = table.Column<string>(type: "TEXT", nullable: false),
                    PriceChangedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MinStock = table.Column<long>(type: "INTEGER", nullable: false),
                    MaxStock = table.Column<long>(type: "INTEGER", nullable: false),
                    TaxItemCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CustomFields = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Items is the referenced table for three restricting foreign keys, from
                    // ItemPrices, StockMovements and InvoiceLines, so an item named by a row in
                    // any of them cannot be deleted. Down drops those three tables before it drops
                    // Items.
                    table.PrimaryKey("PK_Items", x => x.Id);
                });

            // Orders is a single text column, so the orders on a sheet live inside that string
            // rather than in a line table, and no index or foreign key can see into it. Capacity
            // is an int and Vehicle a required string.
            migrationBuilder.CreateTable(
                name: "LoadSheets",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Vehicle = table.Column<string>(type: "TEXT", nullable: false),
                    Orders = table.Column<string>(type: "TEXT", nullable: false),
                    Capacity = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LoadSheets", x => x.Id);
                });

            // Keyed directly by the string Key, so each key appears at most once, and it has no
            // shared timestamp, deletion or SyncSeq columns. Settings, further down, differs on
            // both counts: it has a Guid Id, the shared columns, and only a non-unique index on
            // Key.
            migrationBuilder.CreateTable(
                name: "LocalSettings",
                columns: table => new
                {
                    Key = table.Column<string>(type: "TEXT", nullable: false),
                    Value = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LocalSettings", x => x.Key);
                });

            // RefType and RefId together point at another record: RefType is a required string and
            // RefId a nullable Guid, so a notification can have no target. Level is an int. IsRead
            // has no index, so finding unread rows scans the table.
            migrationBuilder.CreateTable(
                name: "Notifications",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Level = table.Column<int>(type: "INTEGER", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    Message = table.Column<string>(type: "TEXT", nullable: false),
                    RefType = table.Column<string>(type: "TEXT", nullable: false),
                    RefId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsRead = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notifications", x => x.Id);
                });

            // The key here is a long marked Sqlite:Autoincrement, which makes SQLite declare
            // INTEGER PRIMARY KEY AUTOINCREMENT, so ids only grow and are not reused even after
            // rows are deleted; ordering by Id therefore gives the order of insertion. Each row
            // records a changed entity by EntityType and EntityId with a ChangeId, a Deleted flag
            // and the entity as Json text. Unlike the entity tables it has no UpdatedAt, IsDeleted
            // or SyncSeq.
            migrationBuilder.CreateTable(
                name: "Outbox",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EntityType = table.Column<string>(type: "TEXT", nullable: false),
                    Json = table.Column<string>(type: "TEXT", nullable: false),
                    Deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    ChangeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EntityId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Outbox", x => x.Id);
                });

            // PartyType and Roles are single ints. ReferrerId is a nullable Guid to another party
            // with no foreign key. Invoices.PartyId is the only foreign key in this schema that
            // points here, with ON DELETE RESTRICT, so only invoices block deleting a party; other
            // PartyId columns hold Ids the database does not check. CreditLimit is a long, and
            // Code, Mobile and Name are indexed below.
            migrationBuilder.CreateTable(
                name: "Parties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    PartyType = table.Column<int>(type: "INTEGER", nullable: false),
                    Roles = table.Column<int>(type: "INTEGER", nullable: false),
                    Mobile = table.Column<string>(type: "TEXT", nullable: false),
                    NationalId = table.Column<string>(type: "TEXT", nullable: false),
                    EconomicCode = table.Column<string>(type: "TEXT", nullable: false),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: false),
                    Address = table.Column<string>(type: "TEXT", nullable: false),
                    ReferrerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreditLimit = table.Column<long>(type: "INTEGER", nullable: false),
                    IsBlacklisted = table.Column<bool>(type: "INTEGER", nullable: false),
                    BlacklistReason = table.Column<string>(type: "TEXT", nullable: false),
                    IsSystem = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Down drops this table last, after Invoices, so the restricting reference
                    // from invoices is already gone.
                    table.PrimaryKey("PK_Parties", x => x.Id);
                });

            // Row is an int position and ListId names the parent list, with no foreign key.
            // Quantity and Waste are separate longs, and Role is required text. No index covers
            // ListId, so loading one list's lines scans the table.
            migrationBuilder.CreateTable(
                name: "PartsListLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ListId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Row = table.Column<int>(type: "INTEGER", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Waste = table.Column<long>(type: "INTEGER", nullable: false),
                    Role = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PartsListLines", x => x.Id);
                });

            // ItemId is required and has no index, so finding lists by item scans the table. Labor
            // is a long, and AutoIssue and IsActive are flags. Assemblies.ListId holds these Ids
            // without a foreign key.
            migrationBuilder.CreateTable(
                name: "PartsLists",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Labor = table.Column<long>(type: "INTEGER", nullable: false),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    AutoIssue = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PartsLists", x => x.Id);
                });

            // Every figure of a line is stored: WorkedDays and OvertimeHours, then Base, Benefits,
            // Overtime, Bonus, the two insurance amounts, IncomeTax, Loans and Net, all as longs.
            // Net is a stored column rather than one the database computes, so changing any other
            // figure leaves Net as it was until the writer rewrites it. RunId and EmployeeId have
            // no foreign keys.
            migrationBuilder.CreateTable(
                name: "PayrollLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RunId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EmployeeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkedDays = table.Column<long>(type: "INTEGER", nullable: false),
                    OvertimeHours = table.Column<long>(type: "INTEGER", nullable: false),
                    Base = table.Column<long>(type: "INTEGER", nullable: false),
                    Benefits = table.Column<long>(type: "INTEGER", nullable: false),
                    Overtime = table.Column<long>(type: "INTEGER", nullable: false),
                    Bonus = table.Column<long>(type: "INTEGER", nullable: false),
                    InsuranceEmployee = table.Column<long>(type: "INTEGER", nullable: false),
                    InsuranceEmployer = table.Column<long>(type: "INTEGER", nullable: false),
                    IncomeTax = table.Column<long>(type: "INTEGER", nullable: false),
                    Loans = table.Column<long>(type: "INTEGER", nullable: false),
                    Net = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PayrollLines", x => x.Id);
                });

            // JalaliYear and JalaliMonth are ints naming the period, with Date as a separate date.
            // TotalGross and TotalNet are stored on the run itself, beside the PayrollLines rows
            // that carry its Id in RunId. IsPosted and VoucherId are separate columns, so the
            // schema does not tie the flag to a voucher being present.
            migrationBuilder.CreateTable(
                name: "PayrollRuns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    JalaliYear = table.Column<int>(type: "INTEGER", nullable: false),
                    JalaliMonth = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    TotalGross = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalNet = table.Column<long>(type: "INTEGER", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsPosted = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PayrollRuns", x => x.Id);
                });

            // Total, InsurerShare and PatientShare are all stored together with CoveragePercent,
            // so the split is whatever was written to the row. Insurer is a required name string
            // while InsurerPartyId is nullable, so a prescription can name an insurer with no
            // party row. InvoiceId and PatientId are required.
            migrationBuilder.CreateTable(
                name: "Prescriptions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    RxDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    TrackingCode = table.Column<string>(type: "TEXT", nullable: false),
                    PatientId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Doctor = table.Column<string>(type: "TEXT", nullable: false),
                    DoctorCode = table.Column<string>(type: "TEXT", nullable: false),
                    Insurer = table.Column<string>(type: "TEXT", nullable: false),
                    CoveragePercent = table.Column<long>(type: "INTEGER", nullable: false),
                    InsurerPartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    InsurerShare = table.Column<long>(type: "INTEGER", nullable: false),
                    PatientShare = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Prescriptions", x => x.Id);
                });

            // Beside the shared columns there are only Name and IsDefault, and no uniqueness rule
            // limits how many rows are marked default. ItemPrices references this table with ON
            // DELETE RESTRICT, while Invoices.PriceListId holds its Ids with no constraint.
            migrationBuilder.CreateTable(
                name: "PriceLists",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PriceLists", x => x.Id);
                });

            // Only the shared columns exist here, as with ChequeBooks, so a row carries identity
            // and sync state and nothing else.
            migrationBuilder.CreateTable(
                name: "PrintTemplates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PrintTemplates", x => x.Id);
                });

            // Lines is one text column holding the order's lines, so they are not rows in any
            // table here. Status is an int. Reason and Error are required strings, so a row with
            // no error stores some string such as an empty one. InvoiceId stays null until one is
            // set.
            migrationBuilder.CreateTable(
                name: "RemoteOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    VisitorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Lines = table.Column<string>(type: "TEXT", nullable: false),
                    Reason = table.Column<string>(type: "TEXT", nullable: false),
                    Error = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RemoteOrders", x => x.Id);
                });

            // Permissions is a single text column, and IsAdministrator and IsSystem are flags.
            // Users.RoleId references this table with ON DELETE RESTRICT, so a role that any user
            // holds cannot be deleted, and Down drops Users before Roles.
            migrationBuilder.CreateTable(
                name: "Roles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Permissions = table.Column<string>(type: "TEXT", nullable: false),
                    IsAdministrator = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSystem = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Roles", x => x.Id);
                });

            // From and To are SQL keywords. EF Core quotes every identifier it emits, but
            // hand-written SQL that reads these columns has to quote them as well. Scope is an
            // int, with a nullable CategoryId and an ItemIds text column beside it. Percent and
            // MinTotal are longs, and SecondItem and IsActive are flags.
            migrationBuilder.CreateTable(
                name: "SaleCampaigns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    From = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    To = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Percent = table.Column<long>(type: "INTEGER", nullable: false),
                    Scope = table.Column<int>(type: "INTEGER", nullable: false),
                    CategoryId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ItemIds = table.Column<string>(type: "TEXT", nullable: false),
                    MinTotal = table.Column<long>(type: "INTEGER", nullable: false),
                    SecondItem = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SaleCampaigns", x => x.Id);
                });

            // One row per serial per movement: Incoming is a bool, Kind an int, and DocumentId and
            // DocumentLineId are nullable Guids. The two views at the end of Up join this table to
            // InvoiceLines through DocumentLineId, so a movement whose DocumentLineId is null or
            // names no live line never shows in them.
            migrationBuilder.CreateTable(
                name: "SerialMovements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Incoming = table.Column<bool>(type: "INTEGER", nullable: false),
                    DocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DocumentLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Serial = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SerialMovements", x => x.Id);
                });

            // Serial and Twin are required strings. WarehouseId is nullable, so a serial can be
            // recorded with no warehouse. PurchaseLineId and SaleLineId are nullable Guids with no
            // foreign keys. Status is an int. The two composite indexes below cover lookup by item
            // then serial, and by serial then status; neither one is unique.
            migrationBuilder.CreateTable(
                name: "SerialNumbers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Serial = table.Column<string>(type: "TEXT", nullable: false),
                    Twin = table.Column<string>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    PurchaseLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SaleLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SerialNumbers", x => x.Id);
                });

            // HourlyRate and MonthlyFee are both stored on every row, whatever Kind holds.
            // BillingDay is an int with no range constraint, so values outside the days of a month
            // are accepted by the database. Start is required, and Terms is required text.
            migrationBuilder.CreateTable(
                name: "ServiceContracts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    HourlyRate = table.Column<long>(type: "INTEGER", nullable: false),
                    MonthlyFee = table.Column<long>(type: "INTEGER", nullable: false),
                    Start = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Terms = table.Column<string>(type: "TEXT", nullable: false),
                    BillingDay = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceContracts", x => x.Id);
                });

            // Each row names its ticket by TicketId, with no foreign key or index, and holds
            // Quantity and UnitPrice as longs. No total column exists here.
            migrationBuilder.CreateTable(
                name: "ServiceTicketParts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TicketId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    UnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceTicketParts", x => x.Id);
                });

            // PromisedOn and DeliveredOn are nullable dates, and ItemId, InvoiceId and
            // TechnicianId are nullable, so a ticket row can exist before any of them is known.
            // DeviceName and Serial are stored on the ticket as text, so a device need not be an
            // item row. TravelFee, Discount, LaborFee and TechnicianPercent are longs. LockKind
            // and Status are ints, while UnderWarranty and SmsWhenReady are flags.
            migrationBuilder.CreateTable(
                name: "ServiceTickets",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    ReceivedOn = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeviceName = table.Column<string>(type: "TEXT", nullable: false),
                    Serial = table.Column<string>(type: "TEXT", nullable: false),
                    Accessories = table.Column<string>(type: "TEXT", nullable: false),
                    Problem = table.Column<string>(type: "TEXT", nullable: false),
                    Diagnosis = table.Column<string>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    PromisedOn = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    DeliveredOn = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    TravelFee = table.Column<long>(type: "INTEGER", nullable: false),
                    Discount = table.Column<long>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LockKind = table.Column<int>(type: "INTEGER", nullable: false),
                    LockSecret = table.Column<string>(type: "TEXT", nullable: false),
                    Condition = table.Column<string>(type: "TEXT", nullable: false),
                    UnderWarranty = table.Column<bool>(type: "INTEGER", nullable: false),
                    TechnicianId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LaborFee = table.Column<long>(type: "INTEGER", nullable: false),
                    SmsWhenReady = table.Column<bool>(type: "INTEGER", nullable: false),
                    TechnicianPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceTickets", x => x.Id);
                });

            // Settings has a Guid Id and the shared columns, and Key is only indexed, not unique,
            // so two rows may carry the same Key and a reader that expects one value has to choose
            // between them.
            migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Key = table.Column<string>(type: "TEXT", nullable: false),
                    Value = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Settings", x => x.Id);
                });

            // Each row stores a message's Date, To and Kind. Date is indexed below, so range reads
            // by day use it. To is an SQL keyword, so hand-written SQL has to quote it.
            migrationBuilder.CreateTable(
                name: "SmsLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    To = table.Column<string>(type: "TEXT", nullable: false),
                    Kind = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SmsLogs", x => x.Id);
                });

            // Keyed by the pair ItemId and WarehouseId, so there is at most one balance row per
            // item and warehouse. Like DocumentCounters it lacks the shared timestamp, deletion
            // and SyncSeq columns, so a row cannot be soft deleted and is changed in place.
            // Quantity, Value and LastUnitCost are longs. Neither key column has a foreign key.
            migrationBuilder.CreateTable(
                name: "StockBalances",
                columns: table => new
                {
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Value = table.Column<long>(type: "INTEGER", nullable: false),
                    LastUnitCost = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key lists ItemId first, so a lookup by item alone, or by item and
                    // warehouse, can use it, while listing every item in one warehouse cannot
                    // start from it and scans.
                    table.PrimaryKey("PK_StockBalances", x => new { x.ItemId, x.WarehouseId });
                });

            // SystemQuantity and CountedQuantity are both stored on each line, so the difference
            // can be read from the row. CountId has no foreign key or index. Serials is one text
            // column.
            migrationBuilder.CreateTable(
                name: "StockCountLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CountId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SystemQuantity = table.Column<long>(type: "INTEGER", nullable: false),
                    CountedQuantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockCountLines", x => x.Id);
                });

            // WarehouseId is required, so a count row names exactly one warehouse. IsApplied and
            // VoucherId are separate columns, so the schema does not tie the flag to a voucher
            // being set.
            migrationBuilder.CreateTable(
                name: "StockCounts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsApplied = table.Column<bool>(type: "INTEGER", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockCounts", x => x.Id);
                });

            // Lines carry TransferId, ItemId, Quantity and Serials but no warehouse column; both
            // warehouses are stored on the StockTransfers header. TransferId has no foreign key or
            // index.
            migrationBuilder.CreateTable(
                name: "StockTransferLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransferId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockTransferLines", x => x.Id);
                });

            // FromWarehouseId and ToWarehouseId are both required Guids without foreign keys, and
            // no constraint keeps them from being equal.
            migrationBuilder.CreateTable(
                name: "StockTransfers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    FromWarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ToWarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockTransfers", x => x.Id);
                });

            // Code, Barcode, Name and Category are stored on the listing next to ItemId, so they
            // can hold values that differ from the item's own. SaleFrom and SaleTo are nullable,
            // so a SalePrice may have no date window. Price, SalePrice and Stock are longs, and
            // Listed is a flag.
            migrationBuilder.CreateTable(
                name: "StoreListings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Barcode = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Category = table.Column<string>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    SalePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    SaleFrom = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    SaleTo = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Stock = table.Column<long>(type: "INTEGER", nullable: false),
                    Listed = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StoreListings", x => x.Id);
                });

            // Kind is an int. Handled is a bool and Error a required string, so a row can hold
            // Handled false together with an error text. OrderId is indexed below, so reading one
            // order's events uses that index.
            migrationBuilder.CreateTable(
                name: "StoreOrderEvents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Handled = table.Column<bool>(type: "INTEGER", nullable: false),
                    Reference = table.Column<string>(type: "TEXT", nullable: false),
                    Error = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StoreOrderEvents", x => x.Id);
                });

            // SiteOrderId is a long, unlike the Guid Ids elsewhere, and it is neither indexed nor
            // unique here. Lines is one text column holding the order's lines. PartyId, InvoiceId
            // and ReturnInvoiceId are nullable, so an order can be stored before any of them
            // exists. Paid is a flag beside the PaymentMethod and Reference strings.
            migrationBuilder.CreateTable(
                name: "StoreOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SiteOrderId = table.Column<long>(type: "INTEGER", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    CustomerName = table.Column<string>(type: "TEXT", nullable: false),
                    Mobile = table.Column<string>(type: "TEXT", nullable: false),
                    Email = table.Column<string>(type: "TEXT", nullable: false),
                    Address = table.Column<string>(type: "TEXT", nullable: false),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: false),
                    Paid = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaymentMethod = table.Column<string>(type: "TEXT", nullable: false),
                    Reference = table.Column<string>(type: "TEXT", nullable: false),
                    Note = table.Column<string>(type: "TEXT", nullable: false),
                    Lines = table.Column<string>(type: "TEXT", nullable: false),
                    Shipping = table.Column<long>(type: "INTEGER", nullable: false),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ReturnInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Error = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StoreOrders", x => x.Id);
                });

            // Quantity and Sent are separate longs on the same line, and Notes is required text.
            // OrderId has no foreign key or index, so loading one order's lines scans the table.
            migrationBuilder.CreateTable(
                name: "TableOrderLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    UnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    Sent = table.Column<long>(type: "INTEGER", nullable: false),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TableOrderLines", x => x.Id);
                });

            // TableId is required and InvoiceId nullable, and Status is an int. Neither TableId
            // nor Status is indexed.
            migrationBuilder.CreateTable(
                name: "TableOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TableId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TableOrders", x => x.Id);
                });

            // Serial is a long here, unlike the string Serial columns in other tables. Attempts is
            // an int and LastMessage a required string. SentAt stays null until it is set.
            // Invoices carries its own TaxStatus and TaxId columns as well.
            migrationBuilder.CreateTable(
                name: "TaxDocuments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Serial = table.Column<long>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    TaxId = table.Column<string>(type: "TEXT", nullable: false),
                    ReferenceNumber = table.Column<string>(type: "TEXT", nullable: false),
                    Subject = table.Column<int>(type: "INTEGER", nullable: false),
                    Attempts = table.Column<int>(type: "INTEGER", nullable: false),
                    LastMessage = table.Column<string>(type: "TEXT", nullable: false),
                    SentAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TaxDocuments", x => x.Id);
                });

            // OpenedAt and ClosedAt are both NOT NULL, so every row holds a value in each. Float,
            // CashSales, CardSales, ExpectedCash, CountedCash and Difference are all stored longs,
            // so Difference is whatever was written and the database does not compute it. Receipts
            // and Returns are ints, and Counts is one text column.
            migrationBuilder.CreateTable(
                name: "TillShifts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    RegisterId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Cashier = table.Column<string>(type: "TEXT", nullable: false),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    OpenedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ClosedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Float = table.Column<long>(type: "INTEGER", nullable: false),
                    Receipts = table.Column<int>(type: "INTEGER", nullable: false),
                    Returns = table.Column<int>(type: "INTEGER", nullable: false),
                    CashSales = table.Column<long>(type: "INTEGER", nullable: false),
                    CardSales = table.Column<long>(type: "INTEGER", nullable: false),
                    ExpectedCash = table.Column<long>(type: "INTEGER", nullable: false),
                    CountedCash = table.Column<long>(type: "INTEGER", nullable: false),
                    Difference = table.Column<long>(type: "INTEGER", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Counts = table.Column<string>(type: "TEXT", nullable: false),
                    ApprovedBy = table.Column<string>(type: "TEXT", nullable: false),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TillShifts", x => x.Id);
                });

            // Hours is a long. ContractId, MilestoneId and InvoiceId are nullable, so a row can be
            // written without a contract and before any invoice. State is an int. EmployeeId is
            // required and has no foreign key.
            migrationBuilder.CreateTable(
                name: "TimeEntries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EmployeeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: true),
                    MilestoneId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Hours = table.Column<long>(type: "INTEGER", nullable: false),
                    State = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeEntries", x => x.Id);
                });

            // Kind is an int. PartyId, AccountId and CostCenterId are all nullable, so a document
            // may name any of them or none. Total is a stored long. TreasuryLines and
            // InvoiceSettlements both reference this table with ON DELETE RESTRICT, so a document
            // with any lines or settlements cannot be deleted, and Down drops both of them before
            // it.
            migrationBuilder.CreateTable(
                name: "TreasuryDocs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    AccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CostCenterId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TreasuryDocs", x => x.Id);
                });

            // Beside the shared columns there are Name and AllowsFraction. Items.UnitId and
            // Items.SecondUnitId hold these Ids without foreign keys.
            migrationBuilder.CreateTable(
                name: "Units",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    AllowsFraction = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Units", x => x.Id);
                });

            // VisitorId and PartyId are required, Result is required text, and OrderInvoiceId is a
            // nullable Guid with no foreign key.
            migrationBuilder.CreateTable(
                name: "VisitRecords",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    VisitorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Result = table.Column<string>(type: "TEXT", nullable: false),
                    OrderInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VisitRecords", x => x.Id);
                });

            // Days and Stops are single text columns, so a route's days and stops live inside
            // those strings and cannot be indexed or checked by the database.
            migrationBuilder.CreateTable(
                name: "VisitRoutes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    VisitorId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Days = table.Column<string>(type: "TEXT", nullable: false),
                    Stops = table.Column<string>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VisitRoutes", x => x.Id);
                });

            // IsDefault and IsConsignment are flags with no uniqueness rule.
            // StockMovements.WarehouseId references this table with ON DELETE RESTRICT, so a
            // warehouse with movements cannot be deleted; other WarehouseId columns, such as those
            // in StockBalances and SerialNumbers, hold Ids the database does not check.
            migrationBuilder.CreateTable(
                name: "Warehouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsConsignment = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Warehouses", x => x.Id);
                });

            // StartDate and EndDate are required dates. ItemId and InvoiceLineId are nullable, so
            // a warranty can cover a device that is no item row, named only by DeviceName and
            // Serial. Provider and Terms are required text.
            migrationBuilder.CreateTable(
                name: "Warranties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: true),
                    InvoiceLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeviceName = table.Column<string>(type: "TEXT", nullable: false),
                    Serial = table.Column<string>(type: "TEXT", nullable: false),
                    StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    EndDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Provider = table.Column<string>(type: "TEXT", nullable: false),
                    Terms = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Warranties", x => x.Id);
                });

            // Created after Cheques because its foreign key needs that table to exist first.
            // FromStatus and ToStatus are ints recording a status change on the date given.
            // PartyId, CashAccountId and VoucherId are nullable Guids without foreign keys.
            migrationBuilder.CreateTable(
                name: "ChequeEvents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChequeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    FromStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    ToStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ChequeEvents", x => x.Id);
                    // SQLite applies such constraints only on connections where foreign key
                    // checking is switched on. With it on, inserting an event for a cheque Id that
                    // does not exist fails, and deleting a cheque that any event names is refused.
                    // Every foreign key in this migration uses Restrict, so none of them cascades.
                    table.ForeignKey(
                        name: "FK_ChequeEvents_Cheques_ChequeId",
                        column: x => x.ChequeId,
                        principalTable: "Cheques",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after FiscalYears, which its foreign key references. Status and Source are
            // ints. Source and SourceId are indexed together below, so finding the voucher of a
            // given source record uses that index. TotalDebit is stored on the header and is not
            // checked against the lines.
            migrationBuilder.CreateTable(
                name: "Vouchers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    FiscalYearId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Source = table.Column<int>(type: "INTEGER", nullable: false),
                    SourceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TotalDebit = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vouchers", x => x.Id);
                    // With foreign key checking on, a voucher must name an existing fiscal year,
                    // and that year cannot be deleted while any voucher names it.
                    table.ForeignKey(
                        name: "FK_Vouchers_FiscalYears_FiscalYearId",
                        column: x => x.FiscalYearId,
                        principalTable: "FiscalYears",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after Parties because of its foreign key. An invoice stores its figures in
            // separate columns: Subtotal, LineDiscounts, HeaderDiscount, Vat, Toll, Shipping,
            // Rounding and Total, plus CostTotal and the broker figures, so reports can read them
            // without summing lines. SourceInvoiceId is a nullable self-reference without a
            // constraint. Both views below keep only invoices with Status 1, and TradeInTrans also
            // returns Kind.
            migrationBuilder.CreateTable(
                name: "Invoices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PriceListId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Term = table.Column<int>(type: "INTEGER", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    Subtotal = table.Column<long>(type: "INTEGER", nullable: false),
                    LineDiscounts = table.Column<long>(type: "INTEGER", nullable: false),
                    HeaderDiscount = table.Column<long>(type: "INTEGER", nullable: false),
                    Vat = table.Column<long>(type: "INTEGER", nullable: false),
                    Toll = table.Column<long>(type: "INTEGER", nullable: false),
                    Shipping = table.Column<long>(type: "INTEGER", nullable: false),
                    Rounding = table.Column<long>(type: "INTEGER", nullable: false),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    CostTotal = table.Column<long>(type: "INTEGER", nullable: false),
                    BrokerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    BrokerPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    BrokerAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    CourierId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    RegisterId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DispatchState = table.Column<int>(type: "INTEGER", nullable: false),
                    TaxStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    TaxId = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Invoices", x => x.Id);
                    // Each invoice must name an existing party, and that party cannot be deleted
                    // while an invoice names it; the index on PartyId below serves this check as
                    // well as per-party listings.
                    table.ForeignKey(
                        name: "FK_Invoices_Parties_PartyId",
                        column: x => x.PartyId,
                        principalTable: "Parties",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created once both Items and PriceLists exist, since it references each. Each row is
            // one Price for an item in a list. No unique index covers the pair, so the database
            // accepts two prices for the same item and list, and a reader expecting one has to
            // choose.
            migrationBuilder.CreateTable(
                name: "ItemPrices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PriceListId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ItemPrices", x => x.Id);
                    // Blocks deleting an item while any price row names it, and rejects a price
                    // for an item Id that does not exist.
                    table.ForeignKey(
                        name: "FK_ItemPrices_Items_ItemId",
                        column: x => x.ItemId,
                        principalTable: "Items",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Blocks deleting a price list while any price row names it. The two FK
                    // columns each get their own index below.
                    table.ForeignKey(
                        name: "FK_ItemPrices_PriceLists_PriceListId",
                        column: x => x.PriceListId,
                        principalTable: "PriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after Roles, which RoleId must reference. PasswordHash is a required string,
            // and MustChangePassword, IsActive and IsAdministrator are flags; Roles carries its
            // own IsAdministrator too. Username has no index, unique or otherwise, so a lookup by
            // name scans the table and two users may share a name as far as the database is
            // concerned.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Username = table.Column<string>(type: "TEXT", nullable: false),
                    DisplayName = table.Column<string>(type: "TEXT", nullable: false),
                    PasswordHash = table.Column<string>(type: "TEXT", nullable: false),
                    RoleId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsAdministrator = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    MustChangePassword = table.Column<bool>(type: "INTEGER", nullable: false),
                    DefaultCashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    LastLoginAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Users_Roles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after TreasuryDocs for its foreign key. Method is an int. CashAccountId,
            // ToCashAccountId and ChequeId are all nullable Guids with no constraints, so a line
            // can name a source account, a target account, a cheque, any mix, or none. Reference
            // is required text.
            migrationBuilder.CreateTable(
                name: "TreasuryLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Method = table.Column<int>(type: "INTEGER", nullable: false),
                    CashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ToCashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ChequeId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    Reference = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TreasuryLines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TreasuryLines_TreasuryDocs_DocId",
                        column: x => x.DocId,
                        principalTable: "TreasuryDocs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after Items and Warehouses, both of which it references. Quantity and Value
            // are longs per movement, and ExpiryDate and BatchNumber carry batch data on each row.
            // DocumentId and DocumentLineId are nullable, so a movement need not come from a
            // document. Kind is an int.
            migrationBuilder.CreateTable(
                name: "StockMovements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WarehouseId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    Value = table.Column<long>(type: "INTEGER", nullable: false),
                    DocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DocumentLineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ExpiryDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    BatchNumber = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockMovements", x => x.Id);
                    // ItemId's foreign key needs no index of its own: the composite index on
                    // ItemId, WarehouseId and Date below starts with ItemId, so it serves this
                    // check.
                    table.ForeignKey(
                        name: "FK_StockMovements_Items_ItemId",
                        column: x => x.ItemId,
                        principalTable: "Items",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // WarehouseId is not the first column of any other index, so it gets its own
                    // index below, which the check on deleting a warehouse uses.
                    table.ForeignKey(
                        name: "FK_StockMovements_Warehouses_WarehouseId",
                        column: x => x.WarehouseId,
                        principalTable: "Warehouses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after Accounts and Vouchers, which it references. Debit and Credit are
            // separate longs on each line. The schema has no check that a voucher's lines balance,
            // and Vouchers.TotalDebit is a separate stored figure. PartyId, CashAccountId and
            // CostCenterId are nullable Guids without foreign keys. IsReconciled and ReconciledOn
            // are kept per line.
            migrationBuilder.CreateTable(
                name: "VoucherLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Row = table.Column<int>(type: "INTEGER", nullable: false),
                    AccountId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CashAccountId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CostCenterId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Debit = table.Column<long>(type: "INTEGER", nullable: false),
                    Credit = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsReconciled = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReconciledOn = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VoucherLines", x => x.Id);
                    // Rejects a line whose AccountId names no account and blocks deleting an
                    // account that a line names.
                    table.ForeignKey(
                        name: "FK_VoucherLines_Accounts_AccountId",
                        column: x => x.AccountId,
                        principalTable: "Accounts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Ties each line to an existing voucher and blocks deleting a voucher while it
                    // has lines, so lines have to go first.
                    table.ForeignKey(
                        name: "FK_VoucherLines_Vouchers_VoucherId",
                        column: x => x.VoucherId,
                        principalTable: "Vouchers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after Invoices for its foreign key. InvoiceTotal, DownPayment, MarkupAmount
            // and PayableTotal are all stored, together with MarkupMode and MarkupRate, so the
            // database holds the figures as written rather than deriving them. Count,
            // IntervalMonths and FirstDueDate are stored beside the Installments rows that carry
            // this plan's Id.
            migrationBuilder.CreateTable(
                name: "InstallmentPlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Number = table.Column<string>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    InvoiceTotal = table.Column<long>(type: "INTEGER", nullable: false),
                    DownPayment = table.Column<long>(type: "INTEGER", nullable: false),
                    MarkupMode = table.Column<int>(type: "INTEGER", nullable: false),
                    MarkupRate = table.Column<long>(type: "INTEGER", nullable: false),
                    MarkupAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    PayableTotal = table.Column<long>(type: "INTEGER", nullable: false),
                    Count = table.Column<int>(type: "INTEGER", nullable: false),
                    IntervalMonths = table.Column<int>(type: "INTEGER", nullable: false),
                    FirstDueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstallmentPlans", x => x.Id);
                    // Blocks deleting an invoice while a plan names it. PartyId on the plan has no
                    // foreign key, though it is indexed below.
                    table.ForeignKey(
                        name: "FK_InstallmentPlans_Invoices_InvoiceId",
                        column: x => x.InvoiceId,
                        principalTable: "Invoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Quantity is stored in thousandths: the views divide it by 1000.0, so a stored 2500
            // reads as 2.5, and because the divisor is a real number SQLite does not drop the
            // fraction as an integer 1000 would. Each line keeps its own AllocatedDiscount, Vat,
            // Toll, Total and Cost, so line figures are read back as stored. Serials and
            // BatchNumber are text, and ExpiryDate is nullable.
            migrationBuilder.CreateTable(
                name: "InvoiceLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Row = table.Column<int>(type: "INTEGER", nullable: false),
                    ItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    UnitPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    Discount = table.Column<long>(type: "INTEGER", nullable: false),
                    VatPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    TollPercent = table.Column<long>(type: "INTEGER", nullable: false),
                    AllocatedDiscount = table.Column<long>(type: "INTEGER", nullable: false),
                    Vat = table.Column<long>(type: "INTEGER", nullable: false),
                    Toll = table.Column<long>(type: "INTEGER", nullable: false),
                    Total = table.Column<long>(type: "INTEGER", nullable: false),
                    Cost = table.Column<long>(type: "INTEGER", nullable: false),
                    ExpiryDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    Serials = table.Column<string>(type: "TEXT", nullable: false),
                    BatchNumber = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceLines", x => x.Id);
                    // Ties each line to an existing invoice and blocks deleting an invoice that
                    // still has lines.
                    table.ForeignKey(
                        name: "FK_InvoiceLines_Invoices_InvoiceId",
                        column: x => x.InvoiceId,
                        principalTable: "Invoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Blocks deleting an item used on any invoice line. The views also join Items
                    // on ItemId, and that join does not filter IsDeleted on Items.
                    table.ForeignKey(
                        name: "FK_InvoiceLines_Items_ItemId",
                        column: x => x.ItemId,
                        principalTable: "Items",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links a treasury document to an invoice with the Amount applied. Neither end is
            // unique, so one document can settle several invoices and one invoice can be settled
            // by several documents. Both ends are restricting foreign keys with their own indexes.
            migrationBuilder.CreateTable(
                name: "InvoiceSettlements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocId = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InvoiceSettlements", x => x.Id);
                    table.ForeignKey(
                        name: "FK_InvoiceSettlements_Invoices_InvoiceId",
                        column: x => x.InvoiceId,
                        principalTable: "Invoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_InvoiceSettlements_TreasuryDocs_DocId",
                        column: x => x.DocId,
                        principalTable: "TreasuryDocs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created after InstallmentPlans. Kind is an int. ChequeId and GuarantorPartyId are
            // nullable Guids without constraints, so a row may name a cheque, a guarantor party,
            // both or neither. Amount is a long.
            migrationBuilder.CreateTable(
                name: "Collaterals",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PlanId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Kind = table.Column<int>(type: "INTEGER", nullable: false),
                    ChequeId = table.Column<Guid>(type: "TEXT", nullable: true),
                    GuarantorPartyId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Collaterals", x => x.Id);
                    // Blocks deleting a plan while any collateral row names it.
                    table.ForeignKey(
                        name: "FK_Collaterals_InstallmentPlans_PlanId",
                        column: x => x.PlanId,
                        principalTable: "InstallmentPlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Payments point at the plan, not at a single installment. Amount and Penalty are
            // separate longs. IsReversed is a flag, so a reversed payment can stay in the table
            // marked rather than being removed. TreasuryDocId and VoucherId are nullable Guids
            // with no foreign keys, and IsOnline is a flag.
            migrationBuilder.CreateTable(
                name: "InstallmentPayments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PlanId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PartyId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    Penalty = table.Column<long>(type: "INTEGER", nullable: false),
                    Method = table.Column<int>(type: "INTEGER", nullable: false),
                    ExternalReference = table.Column<string>(type: "TEXT", nullable: false),
                    TreasuryDocId = table.Column<Guid>(type: "TEXT", nullable: true),
                    VoucherId = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsOnline = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsReversed = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InstallmentPayments", x => x.Id);
                    // Blocks deleting a plan while any payment names it.
                    table.ForeignKey(
                        name: "FK_InstallmentPayments_InstallmentPlans_PlanId",
                        column: x => x.PlanId,
                        principalTable: "InstallmentPlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Sequence numbers the installments of one plan, and ReminderStage is an int. No paid
            // amount is stored per installment; InstallmentPayments holds payments against the
            // plan as a whole.
            migrationBuilder.CreateTable(
                name: "Installments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PlanId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Sequence = table.Column<int>(type: "INTEGER", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    ReminderStage = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    SyncSeq = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Installments", x => x.Id);
                    // Blocks deleting a plan that still has installment rows; Down drops
                    // Installments, Collaterals and InstallmentPayments before InstallmentPlans
                    // for this reason.
                    table.ForeignKey(
                        name: "FK_Installments_InstallmentPlans_PlanId",
                        column: x => x.PlanId,
                        principalTable: "InstallmentPlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Not unique, like every index this migration creates, so the database accepts two
            // accounts with the same Code; a lookup by Code uses the index instead of scanning.
            migrationBuilder.CreateIndex(
                name: "IX_Accounts_Code",
                table: "Accounts",
                column: "Code");

            // Serves lookups by SystemKey. Rows whose SystemKey is null are stored in the index
            // too, and a key can appear on more than one row because the index is not unique.
            migrationBuilder.CreateIndex(
                name: "IX_Accounts_SystemKey",
                table: "Accounts",
                column: "SystemKey");

            // DateTime values are stored as year-first text, so text order follows time order and
            // a range or ORDER BY on CreatedAt can use this index.
            migrationBuilder.CreateIndex(
                name: "IX_AuditEntries_CreatedAt",
                table: "AuditEntries",
                column: "CreatedAt");

            // Serves reading one cheque's events and the Restrict check when a cheque row is
            // deleted. Without an index on the child column, SQLite would scan ChequeEvents for
            // each such delete.
            migrationBuilder.CreateIndex(
                name: "IX_ChequeEvents_ChequeId",
                table: "ChequeEvents",
                column: "ChequeId");

            // DateOnly values are stored as year-month-day text, so comparing the strings compares
            // the dates and a due-date range can use this index.
            migrationBuilder.CreateIndex(
                name: "IX_Cheques_DueDate",
                table: "Cheques",
                column: "DueDate");

            // Serves the Restrict check on deleting a plan and reading one plan's collaterals.
            migrationBuilder.CreateIndex(
                name: "IX_Collaterals_PlanId",
                table: "Collaterals",
                column: "PlanId");

            // Because payments carry PlanId and no installment column, this index is the path for
            // reading everything paid against a plan.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPayments_PlanId",
                table: "InstallmentPayments",
                column: "PlanId");

            // Serves the foreign key to Invoices; nothing here stops two plans from naming the
            // same invoice.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPlans_InvoiceId",
                table: "InstallmentPlans",
                column: "InvoiceId");

            // PartyId on plans has no foreign key, so this index exists only for lookup by party.
            migrationBuilder.CreateIndex(
                name: "IX_InstallmentPlans_PartyId",
                table: "InstallmentPlans",
                column: "PartyId");

            // Suits finding installments due within a date range, since the text date order
            // matches calendar order.
            migrationBuilder.CreateIndex(
                name: "IX_Installments_DueDate",
                table: "Installments",
                column: "DueDate");

            // Serves reading one plan's schedule and the Restrict check when a plan row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Installments_PlanId",
                table: "Installments",
                column: "PlanId");

            // Serves loading an invoice's lines, the join in both views from lines to invoices,
            // and the Restrict check on deleting an invoice.
            migrationBuilder.CreateIndex(
                name: "IX_InvoiceLines_InvoiceId",
                table: "InvoiceLines",
                column: "InvoiceId");

            // Serves the Items foreign key and reads of one item's sales lines.
            migrationBuilder.CreateIndex(
                name: "IX_InvoiceLines_ItemId",
                table: "InvoiceLines",
                column: "ItemId");

            // Supports date-range listings of invoices.
            migrationBuilder.CreateIndex(
                name: "IX_Invoices_Date",
                table: "Invoices",
                column: "Date");

            // The leading column is Kind, so queries on Kind alone or on Kind and Status use it,
            // while a filter on Status alone, such as the views' Status = 1, cannot start from it.
            migrationBuilder.CreateIndex(
                name: "IX_Invoices_Kind_Status",
                table: "Invoices",
                columns: new[] { "Kind", "Status" });

            // Serves the Parties foreign key and per-party invoice listings.
            migrationBuilder.CreateIndex(
                name: "IX_Invoices_PartyId",
                table: "Invoices",
                column: "PartyId");

            // Serves finding the invoices a treasury document settles, and the Restrict check when
            // a document row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_InvoiceSettlements_DocId",
                table: "InvoiceSettlements",
                column: "DocId");

            // Serves finding the settlements of one invoice.
            migrationBuilder.CreateIndex(
                name: "IX_InvoiceSettlements_InvoiceId",
                table: "InvoiceSettlements",
                column: "InvoiceId");

            // Serves the Items foreign key check and reading one item's prices across lists.
            migrationBuilder.CreateIndex(
                name: "IX_ItemPrices_ItemId",
                table: "ItemPrices",
                column: "ItemId");

            // Serves reading every price in one list.
            migrationBuilder.CreateIndex(
                name: "IX_ItemPrices_PriceListId",
                table: "ItemPrices",
                column: "PriceListId");

            // Not unique, so the same barcode, including a shared empty string, can sit on many
            // items; a scan lookup returns every match.
            migrationBuilder.CreateIndex(
                name: "IX_Items_Barcode",
                table: "Items",
                column: "Barcode");

            // Item codes are indexed for lookup but not made unique by the database.
            migrationBuilder.CreateIndex(
                name: "IX_Items_Code",
                table: "Items",
                column: "Code");

            // Serves exact matches and ORDER BY Name; a search for text in the middle of a name
            // cannot use it.
            migrationBuilder.CreateIndex(
                name: "IX_Items_Name",
                table: "Items",
                column: "Name");

            // Party codes are indexed for lookup but not unique.
            migrationBuilder.CreateIndex(
                name: "IX_Parties_Code",
                table: "Parties",
                column: "Code");

            // Mobile is a required string, so parties without a number all share whatever value is
            // stored and group together in this index.
            migrationBuilder.CreateIndex(
                name: "IX_Parties_Mobile",
                table: "Parties",
                column: "Mobile");

            // Serves exact lookups and ordering by party name.
            migrationBuilder.CreateIndex(
                name: "IX_Parties_Name",
                table: "Parties",
                column: "Name");

            // Serves finding the serial movements of one document.
            migrationBuilder.CreateIndex(
                name: "IX_SerialMovements_DocumentId",
                table: "SerialMovements",
                column: "DocumentId");

            // Serves following one serial through its movements.
            migrationBuilder.CreateIndex(
                name: "IX_SerialMovements_Serial",
                table: "SerialMovements",
                column: "Serial");

            // Serves finding a serial within one item; because it is not unique, the same serial
            // can be recorded twice for an item.
            migrationBuilder.CreateIndex(
                name: "IX_SerialNumbers_ItemId_Serial",
                table: "SerialNumbers",
                columns: new[] { "ItemId", "Serial" });

            // With Serial leading, this serves finding a serial regardless of item, optionally
            // narrowed by Status.
            migrationBuilder.CreateIndex(
                name: "IX_SerialNumbers_Serial_Status",
                table: "SerialNumbers",
                columns: new[] { "Serial", "Status" });

            // Serves lookup by Key; duplicates are accepted, as the index is not unique.
            migrationBuilder.CreateIndex(
                name: "IX_Settings_Key",
                table: "Settings",
                column: "Key");

            // Supports reading SMS logs for a day or range of days.
            migrationBuilder.CreateIndex(
                name: "IX_SmsLogs_Date",
                table: "SmsLogs",
                column: "Date");

            // Serves finding the stock movements of one document.
            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_DocumentId",
                table: "StockMovements",
                column: "DocumentId");

            // Ordered item, then warehouse, then date, so a query for one item in one warehouse
            // over a date range reads a contiguous slice of this index; it also covers the ItemId
            // foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_ItemId_WarehouseId_Date",
                table: "StockMovements",
                columns: new[] { "ItemId", "WarehouseId", "Date" });

            // Serves the WarehouseId foreign key and queries by warehouse alone, which the
            // composite index cannot start from.
            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_WarehouseId",
                table: "StockMovements",
                column: "WarehouseId");

            // Serves finding an item's listings; ItemId has no foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_StoreListings_ItemId",
                table: "StoreListings",
                column: "ItemId");

            // Serves reading one store order's events.
            migrationBuilder.CreateIndex(
                name: "IX_StoreOrderEvents_OrderId",
                table: "StoreOrderEvents",
                column: "OrderId");

            // Status leads, so listing one status by date uses it, while a date-only filter does
            // not.
            migrationBuilder.CreateIndex(
                name: "IX_StoreOrders_Status_Date",
                table: "StoreOrders",
                columns: new[] { "Status", "Date" });

            // Serves the TreasuryDocs foreign key and loading a document's lines.
            migrationBuilder.CreateIndex(
                name: "IX_TreasuryLines_DocId",
                table: "TreasuryLines",
                column: "DocId");

            // Serves the Roles foreign key and listing a role's users.
            migrationBuilder.CreateIndex(
                name: "IX_Users_RoleId",
                table: "Users",
                column: "RoleId");

            // Serves the Accounts foreign key and account ledgers.
            migrationBuilder.CreateIndex(
                name: "IX_VoucherLines_AccountId",
                table: "VoucherLines",
                column: "AccountId");

            // CashAccountId has no foreign key; this index serves reading one cash account's
            // lines.
            migrationBuilder.CreateIndex(
                name: "IX_VoucherLines_CashAccountId",
                table: "VoucherLines",
                column: "CashAccountId");

            // PartyId has no foreign key; this index serves reading one party's lines.
            migrationBuilder.CreateIndex(
                name: "IX_VoucherLines_PartyId",
                table: "VoucherLines",
                column: "PartyId");

            // Serves the Vouchers foreign key and loading a voucher's lines.
            migrationBuilder.CreateIndex(
                name: "IX_VoucherLines_VoucherId",
                table: "VoucherLines",
                column: "VoucherId");

            // Supports date-range listings of vouchers.
            migrationBuilder.CreateIndex(
                name: "IX_Vouchers_Date",
                table: "Vouchers",
                column: "Date");

            // Serves the FiscalYears foreign key and listing one year's vouchers.
            migrationBuilder.CreateIndex(
                name: "IX_Vouchers_FiscalYearId",
                table: "Vouchers",
                column: "FiscalYearId");

            // Source leads, so finding the voucher for a given Source and SourceId, or all
            // vouchers of one Source, uses it.
            migrationBuilder.CreateIndex(
                name: "IX_Vouchers_Source_SourceId",
                table: "Vouchers",
                columns: new[] { "Source", "SourceId" });
            // The views the device-profit report reads (Inventory/DeviceProfit.cs): devices that left
            // by a posted sale, and devices that came in on a posted invoice, with the invoice's kind.
            migrationBuilder.Sql(@"CREATE VIEW DeviceTrans AS
SELECT m.Serial AS DeviceSerial, l.ItemId AS ItemId, it.Name AS Item, l.Quantity / 1000.0 AS Quantity, '' AS Unit,
       l.Total AS NetaValue, l.Vat AS VatValue, l.Toll AS TollValue, l.Cost AS Cost, i.Date AS Date,
       p.Name AS Customer, i.Number AS Number, i.Id AS InvoiceId, NULL AS Modal, NULL AS ProductId
FROM SerialMovements m
JOIN InvoiceLines l ON l.Id = m.DocumentLineId AND l.IsDeleted = 0
JOIN Invoices i ON i.Id = l.InvoiceId AND i.IsDeleted = 0 AND i.Status = 1
JOIN Items it ON it.Id = l.ItemId
JOIN Parties p ON p.Id = i.PartyId
WHERE m.IsDeleted = 0 AND m.Incoming = 0 AND m.Kind = 3;");
            // Unlike DeviceTrans it has no Parties join and no filter on movement Kind, so every
            // live incoming movement linked to a line of a Status 1 invoice appears, and the
            // invoice's Kind is returned under the lowercase name kind. Both views use inner
            // joins, so a movement whose line, invoice or item row is missing yields no row, and
            // soft-deleted items still appear because Items is not filtered on IsDeleted. Quantity
            // is divided by 1000.0, so a stored 1000 reads as 1.0.
            migrationBuilder.Sql(@"CREATE VIEW TradeInTrans AS
SELECT m.Serial AS DeviceSerial, l.ItemId AS ItemId, it.Name AS Item, i.Date AS InvoiceDate, l.Quantity / 1000.0 AS Quantity,
       l.Total AS Total, l.Vat AS Vat, l.Toll AS Toll, l.Cost AS Cost, i.Notes AS Notes, i.Kind AS kind
FROM SerialMovements m
JOIN InvoiceLines l ON l.Id = m.DocumentLineId AND l.IsDeleted = 0
JOIN Invoices i ON i.Id = l.InvoiceId AND i.IsDeleted = 0 AND i.Status = 1
JOIN Items it ON it.Id = l.ItemId
WHERE m.IsDeleted = 0 AND m.Incoming = 1;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The views come off first, the reverse of Up, where they were created last, so no
            // view is left naming dropped tables. DROP VIEW here has no IF EXISTS, so Down fails
            // if the view is already gone.
            migrationBuilder.Sql("DROP VIEW DeviceTrans;");
            // Same as above: without IF EXISTS this statement errors when TradeInTrans does not
            // exist.
            migrationBuilder.Sql("DROP VIEW TradeInTrans;");
            // The raw-SQL tables have to be dropped with raw SQL, since DropTable calls are only
            // listed for the tables CreateTable made.
            migrationBuilder.Sql("DROP TABLE dt_key_fk_connections;");
            // Same rule for the second bare table; as with the views, there is no IF EXISTS.
            migrationBuilder.Sql("DROP TABLE dt_mapping_keys;");
            // Tables with no foreign key in either direction can go in any order; from here to
            // Warranties the list is alphabetical and includes every dependent table, so their
            // referenced tables come after them.
            migrationBuilder.DropTable(
                name: "Assemblies");

            migrationBuilder.DropTable(
                name: "AssemblyParts");

            migrationBuilder.DropTable(
                name: "AuditEntries");

            migrationBuilder.DropTable(
                name: "BuildOrders");

            migrationBuilder.DropTable(
                name: "CashAccounts");

            migrationBuilder.DropTable(
                name: "ChequeBooks");

            // Must precede Cheques, since its rows reference cheques with Restrict.
            migrationBuilder.DropTable(
                name: "ChequeEvents");

            // Collaterals, InstallmentPayments and Installments all reference InstallmentPlans, so
            // each is dropped before it.
            migrationBuilder.DropTable(
                name: "Collaterals");

            migrationBuilder.DropTable(
                name: "ConsignmentLines");

            migrationBuilder.DropTable(
                name: "Consignments");

            migrationBuilder.DropTable(
                name: "ConsignmentSettlements");

            migrationBuilder.DropTable(
                name: "ContractBillings");

            migrationBuilder.DropTable(
                name: "ContractMilestones");

            migrationBuilder.DropTable(
                name: "CostCenters");

            migrationBuilder.DropTable(
                name: "CustomFieldDefs");

            migrationBuilder.DropTable(
                name: "DailyRates");

            migrationBuilder.DropTable(
                name: "DepreciationEntries");

            migrationBuilder.DropTable(
                name: "DiningTables");

            migrationBuilder.DropTable(
                name: "DocumentCounters");

            migrationBuilder.DropTable(
                name: "Employees");

            migrationBuilder.DropTable(
                name: "FixedAssets");

            migrationBuilder.DropTable(
                name: "GoldLedger");

            migrationBuilder.DropTable(
                name: "HandoverJobs");

            migrationBuilder.DropTable(
                name: "InstallmentPayments");

            migrationBuilder.DropTable(
                name: "Installments");

            // Goes before both Invoices and Items, which it references.
            migrationBuilder.DropTable(
                name: "InvoiceLines");

            // Goes before Invoices and TreasuryDocs, both of which it references.
            migrationBuilder.DropTable(
                name: "InvoiceSettlements");

            migrationBuilder.DropTable(
                name: "ItemCategories");

            // Goes before Items and PriceLists, which it references.
            migrationBuilder.DropTable(
                name: "ItemPrices");

            migrationBuilder.DropTable(
                name: "LoadSheets");

            migrationBuilder.DropTable(
                name: "LocalSettings");

            migrationBuilder.DropTable(
                name: "Notifications");

            migrationBuilder.DropTable(
                name: "Outbox");

            migrationBuilder.DropTable(
                name: "PartsListLines");

            migrationBuilder.DropTable(
                name: "PartsLists");

            migrationBuilder.DropTable(
                name: "PayrollLines");

            migrationBuilder.DropTable(
                name: "PayrollRuns");

            migrationBuilder.DropTable(
                name: "Prescriptions");

            migrationBuilder.DropTable(
                name: "PrintTemplates");

            migrationBuilder.DropTable(
                name: "RemoteOrders");

            migrationBuilder.DropTable(
                name: "SaleCampaigns");

            migrationBuilder.DropTable(
                name: "SerialMovements");

            migrationBuilder.DropTable(
                name: "SerialNumbers");

            migrationBuilder.DropTable(
                name: "ServiceContracts");

            migrationBuilder.DropTable(
                name: "ServiceTicketParts");

            migrationBuilder.DropTable(
                name: "ServiceTickets");

            migrationBuilder.DropTable(
                name: "Settings");

            migrationBuilder.DropTable(
                name: "SmsLogs");

            // StockBalances has no foreign keys, so its place in the order is free.
            migrationBuilder.DropTable(
                name: "StockBalances");

            migrationBuilder.DropTable(
                name: "StockCountLines");

            migrationBuilder.DropTable(
                name: "StockCounts");

            // Goes before Items and Warehouses, which it references.
            migrationBuilder.DropTable(
                name: "StockMovements");

            migrationBuilder.DropTable(
                name: "StockTransferLines");

            migrationBuilder.DropTable(
                name: "StockTransfers");

            migrationBuilder.DropTable(
                name: "StoreListings");

            migrationBuilder.DropTable(
                name: "StoreOrderEvents");

            migrationBuilder.DropTable(
                name: "StoreOrders");

            migrationBuilder.DropTable(
                name: "TableOrderLines");

            migrationBuilder.DropTable(
                name: "TableOrders");

            migrationBuilder.DropTable(
                name: "TaxDocuments");

            migrationBuilder.DropTable(
                name: "TillShifts");

            migrationBuilder.DropTable(
                name: "TimeEntries");

            // Goes before TreasuryDocs, which it references.
            migrationBuilder.DropTable(
                name: "TreasuryLines");

            migrationBuilder.DropTable(
                name: "Units");

            // Goes before Roles, which it references.
            migrationBuilder.DropTable(
                name: "Users");

            migrationBuilder.DropTable(
                name: "VisitRecords");

            migrationBuilder.DropTable(
                name: "VisitRoutes");

            // Goes before Accounts and Vouchers, which it references.
            migrationBuilder.DropTable(
                name: "VoucherLines");

            migrationBuilder.DropTable(
                name: "Warranties");

            // From here on the list holds referenced tables, each dropped after every table that
            // points at it; Cheques follows ChequeEvents.
            migrationBuilder.DropTable(
                name: "Cheques");

            // Follows Collaterals, InstallmentPayments and Installments, and precedes Invoices,
            // which it references itself.
            migrationBuilder.DropTable(
                name: "InstallmentPlans");

            // Follows ItemPrices, its only referencing table.
            migrationBuilder.DropTable(
                name: "PriceLists");

            // Follows ItemPrices, StockMovements and InvoiceLines.
            migrationBuilder.DropTable(
                name: "Items");

            // Follows StockMovements.
            migrationBuilder.DropTable(
                name: "Warehouses");

            // Follows TreasuryLines and InvoiceSettlements.
            migrationBuilder.DropTable(
                name: "TreasuryDocs");

            // Follows Users.
            migrationBuilder.DropTable(
                name: "Roles");

            // Follows VoucherLines.
            migrationBuilder.DropTable(
                name: "Accounts");

            // Follows VoucherLines and precedes FiscalYears, which it references.
            migrationBuilder.DropTable(
                name: "Vouchers");

            // Follows InvoiceLines, InvoiceSettlements and InstallmentPlans, and precedes Parties,
            // which it references.
            migrationBuilder.DropTable(
                name: "Invoices");

            // Follows Vouchers, its only referencing table.
            migrationBuilder.DropTable(
                name: "FiscalYears");

            // Last, since Invoices was the only table referencing it and is already gone.
            migrationBuilder.DropTable(
                name: "Parties");
        }
    }
}
