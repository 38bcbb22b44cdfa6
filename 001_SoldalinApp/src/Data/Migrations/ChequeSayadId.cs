/*
 * Adds a required SayadId text column to the Cheques table and describes the whole entity model as
 * it stands once that column exists. Up and Down are the only methods that change the database: Up
 * adds the column and Down drops it again. BuildTargetModel gives EF Core the model after this
 * step, naming every entity by its full type name as a string. It runs in three passes over the
 * same builder: first each entity's scalar properties, keys, indexes and table, then inheritance
 * links and discriminator values, and last relationships and owned types, which refer back to
 * entities the earlier passes already declared.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114003353_ChequeSayadId")]
    public partial class ChequeSayadId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The empty-string default is what lets a NOT NULL column be added to a table that
            // already holds rows: each existing cheque is filled with '' at once. For example, a
            // Cheques table with 3 rows before Up ends with the same 3 rows, each with SayadId
            // equal to ''. New rows written later must carry a value or take the same default.
            migrationBuilder.AddColumn<string>(
                name: "SayadId",
                table: "Cheques",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up by removing SayadId from Cheques. Every value stored in the column is
            // lost. Running Up again afterwards refills existing rows with the empty default, not
            // with the values that were dropped.
            migrationBuilder.DropColumn(
                name: "SayadId",
                table: "Cheques");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The ProductVersion annotation records the EF Core version the model was described
            // with. Everything below adds metadata to the model only. It neither creates nor
            // alters tables, which is Up's job.
            modelBuilder.HasAnnotation("ProductVersion", "9.0.0");

            // User rows live in Users. Id is assigned by the store on insert: ValueGeneratedOnAdd
            // makes EF leave Id out of the INSERT and read back the new value, so a new user's Id
            // is only meaningful after SaveChanges.
            modelBuilder.Entity("Soldalin.Domain.Auth.User", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Booleans here and in every later entity map to INTEGER columns, so at the
                    // storage level Deactivated and the Freeze flags hold 0 or 1.
                    b.Property<bool>("Deactivated")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DisplayName")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("FreezeForRelativeName")
                        .HasColumnType("TEXT");

                    // A nullable int maps to a nullable INTEGER column, so a user with no
                    // FreezeForRelativeTankhah stores NULL rather than 0.
                    b.Property<int?>("FreezeForRelativeTankhah")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("FreezeTanzimat")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("FreezeTanzimatForRelative")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Power")
                        .HasColumnType("INTEGER");

                    // UserName is the only required string on User and is capped at 64 characters
                    // in the model. The TEXT column type carries no length, so the cap is a model
                    // rule, not a column constraint.
                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    // WindowsSid is a nullable byte array stored as BLOB. Users without one keep
                    // NULL.
                    b.Property<byte[]>("WindowsSid")
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // The unique index makes a second user with an existing UserName fail with a
                    // constraint error on insert or update. How names compare depends on the
                    // column's collation, which is not set here.
                    b.HasIndex("UserName")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // Base cheque entity, stored in Cheques. Under nullable-disabled code, strings without
            // IsRequired are nullable. That leaves Id, ChequeType, DueDate, IsBlank and
            // PayeeOrReceiverAmount as the only columns of this type that can never be NULL.
            modelBuilder.Entity("Soldalin.Domain.Cashing.Cheque", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AccountName")
                        .HasColumnType("TEXT");

                    b.Property<string>("BankId")
                        .HasColumnType("TEXT");

                    b.Property<int?>("BankInternalId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("BankName")
                        .HasColumnType("TEXT");

                    b.Property<string>("BranchName")
                        .HasColumnType("TEXT");

                    b.Property<int?>("BranchNo")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChequeNo")
                        .HasColumnType("TEXT");

                    // ChequeType is a non-nullable int, so a new cheque whose ChequeType is never
                    // set is stored with 0.
                    b.Property<int>("ChequeType")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("CrossedType")
                        .HasColumnType("INTEGER");

                    // DateOnly values map to TEXT columns. CrossedWriteDate is nullable, so a
                    // cheque without one keeps NULL.
                    b.Property<DateOnly?>("CrossedWriteDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("CurrencyId")
                        .HasColumnType("TEXT");

                    b.Property<int?>("CurrencyInternalId")
                        .HasColumnType("INTEGER");

                    // DueDate is non-nullable DateOnly, so every cheque row carries a date. If it
                    // is never set, the stored value is DateOnly's default.
                    b.Property<DateOnly>("DueDate")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsBlank")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("LetterNo")
                        .HasColumnType("INTEGER");

                    // Precision 18 with scale 6 allows twelve digits before the point and six
                    // after. For example, a rate of 42150.125 fits with three fractional places to
                    // spare.
                    b.Property<decimal?>("LNRate")
                        .HasPrecision(18, 6)
                        .HasColumnType("TEXT");

                    b.Property<string>("MelliCode")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("MelliCodeValidTill")
                        .HasColumnType("TEXT");

                    b.Property<string>("Mobile")
                        .HasColumnType("TEXT");

                    b.Property<string>("PayeeNationalId")
                        .HasColumnType("TEXT");

                    // Precision 18, scale 2 allows sixteen integer digits and two fractional ones,
                    // e.g. 1500000.75. Being non-nullable, the amount is always present and is 0
                    // when never set.
                    b.Property<decimal>("PayeeOrReceiverAmount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    // PayTo is capped at 32 characters and PayToPartyName at 256. Both are model
                    // limits over plain TEXT columns.
                    b.Property<string>("PayTo")
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.Property<string>("PayToPartyName")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<int?>("ReceiptId")
                        .HasColumnType("INTEGER");

                    // Rial uses scale 2 like other money amounts, while RialRate uses scale 6 like
                    // LNRate. A rate can therefore hold finer fractions than the amount it
                    // produces.
                    b.Property<decimal?>("Rial")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("RialRate")
                        .HasPrecision(18, 6)
                        .HasColumnType("TEXT");

                    b.Property<int?>("ServiceTypeId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ServiceTypeName")
                        .HasColumnType("TEXT");

                    b.Property<string>("SWIFTCode")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("Type")
                        .HasColumnType("TEXT");

                    // A nullable Guid stored as TEXT. Cheques without a TypicalId keep NULL.
                    b.Property<Guid?>("TypicalId")
                        .HasColumnType("TEXT");

                    // Id is the only key of Cheques. The derived cheque type declared further down
                    // adds its columns to this same table instead of getting a key of its own.
                    b.HasKey("Id");

                    b.ToTable("Cheques");
                });

            // ChequeIO rows record movements of one cheque. The required link to Cheque through
            // ChequeId is configured in the relationship pass near the end of the method.
            modelBuilder.Entity("Soldalin.Domain.Cashing.ChequeIO", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // HasDefaultValue with ValueGeneratedOnAdd makes EF omit At from the INSERT
                    // while the property still holds its CLR default. In that case the database
                    // default, the first instant of year 1 in UTC, is stored. Any other value is
                    // sent as set.
                    b.Property<DateTime>("At")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValue(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc));

                    // The same rule applies to By. Because EF omits the column when the property
                    // holds false, its CLR default, a new row with By = false is stored with the
                    // database default true. Only rows created with true, or changed later by an
                    // update, keep the value the code set.
                    b.Property<bool>("By")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    b.Property<int>("ChequeId")
                        .HasColumnType("INTEGER");

                    // ChequeVersion is required and capped at 384 characters, so every movement
                    // row names the cheque version it refers to.
                    b.Property<string>("ChequeVersion")
                        .IsRequired()
                        .HasMaxLength(384)
                        .HasColumnType("TEXT");

                    // Cost is non-nullable money with scale 2. ReceivedNominal, further down, is
                    // the nullable counterpart and stays NULL until a nominal amount is received.
                    b.Property<decimal>("Cost")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<int?>("Interest")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("InterestType")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("MustStopDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("OtherMustStop")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    // PaymentId is a non-nullable int with no relationship configured in this
                    // model. It is stored as a plain number.
                    b.Property<int>("PaymentId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal?>("ReceivedNominal")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("ReceiveDate")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The composite index orders entries by ChequeId and then At. A query
                    // filtering on one cheque and ordering or ranging by time can be served from
                    // it, while a filter on At alone cannot use its leading column.
                    b.HasIndex("ChequeId", "At");

                    b.ToTable("ChequeIOs");
                });

            // ChequeLog rows record events against a cheque. ChequeId is a plain int column here,
            // with no relationship to Cheque configured in this model.
            modelBuilder.Entity("Soldalin.Domain.Cashing.ChequeLog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // At works like ChequeIO.At: it is left out of the INSERT when unset, and the
                    // database default of year 1 UTC is stored.
                    b.Property<DateTime>("At")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValue(new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc));

                    b.Property<int>("ChequeId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Event")
                        .HasMaxLength(16)
                        .HasColumnType("INTEGER");

                    // SharePath is required with a 436-character cap, and UserName below is
                    // required with a 200-character cap. The user is kept as text, not as a key
                    // into Users.
                    b.Property<string>("SharePath")
                        .IsRequired()
                        .HasMaxLength(436)
                        .HasColumnType("TEXT");

                    b.Property<string>("Text")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    // TotalCost is optional money with scale 2, so a log entry without a cost
                    // stores NULL rather than 0.
                    b.Property<decimal?>("TotalCost")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("UserName")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("ChequeLogs");
                });

            // ChequeCall groups ChequeCallCheque rows, which point back to it through CallId.
            modelBuilder.Entity("Soldalin.Domain.Cheques.ChequeCall", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("At")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("Date")
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<string>("From")
                        .HasColumnType("TEXT");

                    // Rowversion is a concurrency token. EF includes its original value in the
                    // WHERE clause of each UPDATE and DELETE for this entity, so if another writer
                    // changed it first, no row matches and SaveChanges throws
                    // DbUpdateConcurrencyException. ValueGeneratedOnAddOrUpdate makes EF read the
                    // value from the store after each insert and update instead of sending its
                    // own.
                    b.Property<DateTime>("Rowversion")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The unique index allows only one call per exact At value. Inserting a second
                    // call with the same timestamp fails with a constraint error.
                    b.HasIndex("At")
                        .IsUnique();

                    b.ToTable("ChequeCalls");
                });

            // ChequeCallCheque is the base of the FormerBank and GivenCheque types declared later.
            // Deleted and its companion columns are plain data, so marking a row deleted leaves it
            // in the table.
            modelBuilder.Entity("Soldalin.Domain.Cheques.ChequeCallCheque", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("CallId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Deleted")
                        .HasColumnType("INTEGER");

                    // DeletedAt, DeletedBy and DeletedReason are non-nullable. Rows that were
                    // never deleted still hold the CLR defaults: DateTime.MinValue for DeletedAt
                    // and 0 for the two ints.
                    b.Property<DateTime>("DeletedAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeletedBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeletedReason")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeductChequeFlags")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SerialToDelete")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The index on CallId backs the foreign key to ChequeCall, so loading every
                    // cheque of one call, or cascading a call's delete, finds its rows without a
                    // full scan.
                    b.HasIndex("CallId");

                    b.ToTable("ChequeCallCheques");
                });

            // Id is not value-generated here, so the caller supplies it. The one-to-one
            // relationship near the end of the method makes the same Id the foreign key to
            // Documents, so each typical shares its key with one Document.
            modelBuilder.Entity("Soldalin.Domain.Cheques.ChequeTypical", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("At")
                        .HasColumnType("TEXT");

                    // FullText is required with no length cap, and At is indexed below, so
                    // typicals can be looked up or ordered by time.
                    b.Property<string>("FullText")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("At");

                    b.ToTable("ChequeTypicals");
                });

            // Stored in a table named FinalCompStatus. FinalCompText allows up to 2048 characters,
            // and the deduction amount uses scale 3 rather than the scale 2 of money columns.
            modelBuilder.Entity("Soldalin.Domain.Compositions.FinalCompStatus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FinalCompText")
                        .HasMaxLength(2048)
                        .HasColumnType("TEXT");

                    b.Property<int?>("PriceDeductionGoodId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PriceDeductionGoodName")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PriceDeductionHAmount")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<int>("UnitId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("FinalCompStatus");
                });

            // DefaultMonthPlanning is the root of a table-per-hierarchy mapping in DMPs. Its three
            // subtypes further down share this table, and the int column Type tells the rows
            // apart.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DefaultMonthPlanning", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Body")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("DateTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("File")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsBalanceValid")
                        .HasColumnType("INTEGER");

                    // IssueBillGroups and Products are required and capped at 4096 characters, so
                    // every planning row carries both, even if only as empty text.
                    b.Property<string>("IssueBillGroups")
                        .IsRequired()
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<string>("Money")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("Number")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("Paper")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<string>("Products")
                        .IsRequired()
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<string>("SharePath")
                        .HasColumnType("TEXT");

                    b.Property<string>("Subject")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Indexing DateTime lets plannings be filtered or ordered by time without
                    // scanning DMPs.
                    b.HasIndex("DateTime");

                    b.ToTable("DMPs");

                    // The discriminator is the existing int property Type. The subtypes below
                    // register the values 1, 2 and 3, and EF writes the matching value on insert
                    // and picks the CLR type from it when reading.
                    b.HasDiscriminator<int>("Type");
                });

            // DerivableExpired keeps a flattened record of a failure: the error code, exception
            // type, message, inner exception, stack trace and remote details. ExMessage and ExType
            // are the only required texts among them.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DerivableExpired", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("At")
                        .HasColumnType("TEXT");

                    b.Property<int>("DerivableId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DerivableType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ErrorCode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExCode")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ExceptionId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExInnerMessage")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExInnerType")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExMessage")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ExRemote")
                        .HasColumnType("TEXT");

                    // ExRemoteTimeout and IsSendToSupport are non-nullable flags, so rows written
                    // without setting them store false.
                    b.Property<bool>("ExRemoteTimeout")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExSources")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExStackTrace")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ExUri")
                        .HasColumnType("TEXT");

                    b.Property<string>("FailReason")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsSendToSupport")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ResultId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The composite index lets expiries be looked up by DerivableId together with
                    // DerivableType. A lookup on DerivableType alone cannot use its leading
                    // column.
                    b.HasIndex("DerivableId", "DerivableType");

                    b.ToTable("DerivableExpireds");
                });

            // Repairing is the base of four subtypes, which share the Repairings table and are
            // told apart by the discriminator values set further down.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.Repairing", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Body")
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("DateTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("File")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<int>("TempState")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("Repairings");
                });

            // RepairingResult holds one attempt for a Repairing. The required link through
            // RepairingId is configured in the relationship pass, and the index below serves it.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingResult", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("RepairingId")
                        .HasColumnType("INTEGER");

                    // RequestBody and ResponseBody are both required, so an attempt is only stored
                    // once both sides are available, even if as empty strings.
                    b.Property<string>("RequestBody")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("ResponseBody")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StartTime")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("Stop")
                        .HasColumnType("TEXT");

                    b.Property<int>("Success")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("RepairingId");

                    b.ToTable("RepairingResults");
                });

            // ResultLoopError tracks a retry loop. LastTime and NextTime are DateTimeOffset values
            // stored as TEXT, and RetryCount is a non-nullable counter that starts at 0 when never
            // set.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.ResultLoopError", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTimeOffset>("LastTime")
                        .HasColumnType("TEXT");

                    b.Property<int>("MovableId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTimeOffset>("NextTime")
                        .HasColumnType("TEXT");

                    // Prefix and Suffix are required and capped at 32 characters, and ULID is
                    // required and capped at 64.
                    b.Property<string>("Prefix")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.Property<int>("RepairingId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ResultLoopErrorType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RetryCount")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Suffix")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ULID")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("ResultLoopErrors");
                });

            // DMPSPDeadline holds planning and review state. Its decimal stock and amount columns
            // use scale 3.
            modelBuilder.Entity("Soldalin.Domain.DMPSP.DMPSPDeadline", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DriverId")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly?>("PlanningDate")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("PlanningDateTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("PlanningText")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("PlanningUnseenFrom")
                        .HasColumnType("TEXT");

                    b.Property<string>("PlanningUnseenText")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PreviousStock")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<int?>("ReviewStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ReviewStatusStep")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ReviewStatusStepAt")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ReviewStatusStepBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SpId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal?>("Stock")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("TransactionAmountOut")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The unique index on DriverId allows at most one deadline row per DriverId.
                    // Inserting a second one for the same driver fails with a constraint error.
                    b.HasIndex("DriverId")
                        .IsUnique();

                    b.ToTable("DMPSPDeadlines");
                });

            // DMPSPDefinition stores a rule by name, with End and Sp as required texts. The
            // multiplier and divisor columns are nullable decimals with scale 3, so an unset
            // factor is NULL rather than 1 or 0.
            modelBuilder.Entity("Soldalin.Domain.DMPSP.DMPSPDefinition", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("DerivableUniqueCode")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<string>("Description")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<int>("EffectType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("End")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int?>("FallbackId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsAffectStock")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsForce")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsFreePrice")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsImbalanceDecisionOperatorDefined")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsProhibitBeEqual")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MovableId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal?>("MovableTotalValue")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PriceDiv")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PriceMultiple")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    // RoundTo is a non-nullable int and defaults to 0 when never set.
                    b.Property<int>("RoundTo")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Sp")
                        .IsRequired()
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("TotalDiv")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("TotalMultiple")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DMPSPDefinitions");
                });

            // DMPSPPricing records a merged description with the time it was stamped and the id of
            // the user who did it. UserId is a plain int with no relationship configured here.
            modelBuilder.Entity("Soldalin.Domain.DMPSP.DMPSPPricing", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("MergedDescriptions")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StampAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("DMPSPPricings");
                });

            // DMPSPTransactionAmount keeps upper-case, underscore-separated property names, and
            // the columns carry those names as they stand.
            modelBuilder.Entity("Soldalin.Domain.DMPSP.DMPSPTransactionAmount", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("DERIVABLE_BODY_VALIDITY")
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<string>("DERIVABLE_IMBALANCE_ERROR")
                        .IsRequired()
                        .HasMaxLength(1024)
                        .HasColumnType("TEXT");

                    b.Property<bool>("DERIVABLE_IS_BALANCE_VALID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DERIVABLE_IS_STOCK_VALID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DERIVABLE_SHARE_URL")
                        .IsRequired()
                        .HasMaxLength(320)
                        .HasColumnType("TEXT");

                    b.Property<int>("DERIVABLE_TYPE")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DMPSP_IMBALANCE_DECISION")
                        .IsRequired()
                        .HasMaxLength(1024)
                        .HasColumnType("TEXT");

                    b.Property<int?>("DMPSP_PRIORITY_ORDER")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ITEM_OUTCOME_DMPSP_DERIVABLE_ID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MATH_EFFECT_TYPE")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SHARE_JSON_FILE")
                        .HasMaxLength(320)
                        .HasColumnType("TEXT");

                    b.Property<bool>("SIMULATE_DERIVABLE_VALIDITY")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SIMULATE_MESSAGE")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    // Unlike most decimals in this model, the SP_ and STOCK_ amounts have no
                    // precision set, so the provider's default decimal mapping applies to them.
                    b.Property<decimal>("SP_AMOUNT")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("SP_AMOUNT_UPPERBOUND")
                        .HasColumnType("TEXT");

                    b.Property<int>("SP_DERIVABLE_ID")
                        .HasColumnType("INTEGER");

                    b.Property<decimal?>("SP_PRICE")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("SP_PRICE_UPPERBOUND")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("STOCK_AFTER")
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("STOCK_BEFORE")
                        .HasColumnType("TEXT");

                    // UNIQUE_CODE is required with a 512-character cap, but no unique index is
                    // declared on it in this model.
                    b.Property<string>("UNIQUE_CODE")
                        .IsRequired()
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("UNIT_PRICE")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("DMPSPTransactionAmounts");
                });

            // DocAccount links an item to a branch, with an optional PartyId. The index on PartyId
            // serves lookups by party.
            modelBuilder.Entity("Soldalin.Domain.DocAccounts.DocAccount", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BranchId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsCustomer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ItemId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("PartyId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("PartyId");

                    b.ToTable("DocAccounts");
                });

            // DocEntry rows are the lines of a document, kept in DocEntries. InventoryEntry below
            // extends them with quantity and price columns in the same table.
            modelBuilder.Entity("Soldalin.Domain.DocEntries.DocEntry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocumentId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("H")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ItemId")
                        .HasColumnType("INTEGER");

                    // Money uses scale 2 and is non-nullable, so every entry carries an amount, 0
                    // when unset.
                    b.Property<decimal>("Money")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<int?>("PartyId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Row")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The composite index orders entries by DocumentId and then Row, so the lines
                    // of one document can be read in row order from the index. ItemId and PartyId
                    // each get their own index for lookups by item or party.
                    b.HasIndex("DocumentId", "Row");

                    b.HasIndex("ItemId");

                    b.HasIndex("PartyId");

                    b.ToTable("DocEntries");
                });

            // Document is the header stored in Documents. DocCode is its only required text,
            // capped at 10 characters.
            modelBuilder.Entity("Soldalin.Domain.Documents.Document", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BranchId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DisabilityStatus")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DocCode")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT");

                    b.Property<string>("DocSecNo")
                        .HasMaxLength(217)
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("DT")
                        .HasColumnType("TEXT");

                    b.Property<string>("EType")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT");

                    b.Property<string>("FlowSetLabel")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<int>("FlowType")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("InputT")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsSelfServed")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsValid")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("IssueT")
                        .HasColumnType("TEXT");

                    b.Property<DateTime?>("ManualSubT")
                        .HasColumnType("TEXT");

                    b.Property<string>("No")
                        .HasMaxLength(8)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("RemainAmount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("SecNo")
                        .HasMaxLength(217)
                        .HasColumnType("TEXT");

                    b.Property<string>("SettModels")
                        .HasMaxLength(500)
                        .HasColumnType("TEXT");

                    b.Property<string>("Tag")
                        .HasMaxLength(30)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("TrackingDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The index on DT lets documents be filtered or ordered by date without
                    // scanning the table.
                    b.HasIndex("DT");

                    // No must be unique within each combination of Type and BranchId. The same No
                    // can appear in different branches or under different types, and a duplicate
                    // within one pair fails on insert.
                    b.HasIndex("Type", "BranchId", "No")
                        .IsUnique();

                    // The second unique index applies the same per-type, per-branch rule to SecNo.
                    b.HasIndex("Type", "BranchId", "SecNo")
                        .IsUnique();

                    b.ToTable("Documents");
                });

            // DocumentSettlement amounts use scale 2. The two indexes pair each of DocType1 and
            // DocType2 with BranchId, matching the two relationships configured near the end of
            // the method.
            modelBuilder.Entity("Soldalin.Domain.Documents.DocumentSettlement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BranchId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("DocAmount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<int>("DocType1")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocType2")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("SettAmount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TrueAmount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("DocType1", "BranchId");

                    b.HasIndex("DocType2", "BranchId");

                    b.ToTable("DocumentSettlements");
                });

            // Dump is a named set whose DumpItem rows point back to it through DumpId. The
            // relationship is configured in the last pass.
            modelBuilder.Entity("Soldalin.Domain.Dumps.Dump", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // DumpExportFlags and Name are the only columns besides Id. Name is required
                    // and capped at 100 characters.
                    b.Property<int>("DumpExportFlags")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Dumps");
                });

            modelBuilder.Entity("Soldalin.Domain.Dumps.DumpItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DefaultStock")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DmpEffectTypes")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DumpId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsNonCurrent")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ItemId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PartyType")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The index on DumpId backs the required link to Dump, so a dump's items can
                    // be loaded, or deleted with it, without scanning DumpItems.
                    b.HasIndex("DumpId");

                    b.ToTable("DumpItems");
                });

            // SPInt32 is the base of FiscalYearPriceUsage, SecAvrgAdjustUsage and SecLimitUsage,
            // which all map to this same SPInt32s table.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPInt32", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PriceUsage")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SecAvrgAdjustMonth")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SecAvrgAdjustUsage")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SecAvrgAdjustYear")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SecLimitUsage")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("SecUnbalanceHandling")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SpId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("SPInt32s");
                });

            // SPString is the root of a hierarchy stored in SPStrings. Source is required and
            // capped at 4096 characters.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Source")
                        .IsRequired()
                        .HasMaxLength(4096)
                        .HasColumnType("TEXT");

                    b.Property<int>("Usage")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("SPStrings");

                    // Usage is the discriminator. SPStringCondition is written with 0,
                    // SPStringArithmetic with 1, SPStringPriceOperator with 2 and SPStringBody
                    // with 3, and reading a row builds the subtype that matches its value.
                    b.HasDiscriminator<int>("Usage");
                });

            // SPStringParameter is declared here as an entity of its own in SPStringParameters.
            // The same table is named again where SPStringCondition owns its Parameters, so both
            // mappings describe rows of that one table.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringParameter", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Position")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PriceOperator")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SpsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("SPStringParameters");
                });

            // TaxCashPaymentOut is keyed by FileId instead of Id. The store assigns it on insert,
            // as with the Id keys elsewhere.
            modelBuilder.Entity("Soldalin.Domain.Files.TaxCashPaymentOut", b =>
                {
                    b.Property<int>("FileId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTimeOffset>("RequestAt")
                        .HasColumnType("TEXT");

                    b.Property<DateTimeOffset>("ResponseAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("TaxCashPaymentId")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.HasKey("FileId");

                    // The unique index stops two rows from recording the same TaxCashPaymentId.
                    b.HasIndex("TaxCashPaymentId")
                        .IsUnique();

                    b.ToTable("TaxCashPaymentOuts");
                });

            // ChequeComment refers to a cheque by ChequeId and to a user by ServerUserId. Both are
            // plain int columns with no relationships configured in this model.
            modelBuilder.Entity("Soldalin.App.Services.Cheques.Comments.ChequeComment", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("ChequeId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CommentDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("ServerUserId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("ChequeComments");
                });

            // ClientRootId pairs a required client identifier blob of up to 32 bytes with optional
            // client and server row versions of up to 24 bytes each, plus state flags for export
            // and deletion.
            modelBuilder.Entity("Soldalin.App.Sync.ClientRootId", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Binding")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ClientId")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("ClientRowVersion")
                        .HasMaxLength(24)
                        .HasColumnType("BLOB");

                    b.Property<int>("ClientSchemaTag")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("CorrelationId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Deleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ExportLocked")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ExportState")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ServerRowVersion")
                        .HasMaxLength(24)
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // CorrelationId is nullable but unique, so no two rows may share the same
                    // non-null CorrelationId.
                    b.HasIndex("CorrelationId")
                        .IsUnique();

                    b.ToTable("ClientRootIds");
                });

            // DigitalStamp maps to an explicitly named table, TBL_DIGITAL_STAMP, instead of a
            // pluralised class name. APIURL, JSONStamp, Tag and XState are all required.
            modelBuilder.Entity("Soldalin.Moadian.Data.DigitalStamp", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("APIURL")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ActionState")
                        .HasColumnType("INTEGER");

                    b.Property<DateTimeOffset>("At")
                        .HasColumnType("TEXT");

                    b.Property<bool>("Deleted")
                        .HasColumnType("INTEGER");

                    // DeletedAt is a non-nullable DateTimeOffset, so rows that were never deleted
                    // still carry its default value.
                    b.Property<DateTimeOffset>("DeletedAt")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeletedBy")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeletedReason")
                        .HasColumnType("INTEGER");

                    b.Property<int>("File")
                        .HasColumnType("INTEGER");

                    b.Property<string>("JSONStamp")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Tag")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("XState")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TBL_DIGITAL_STAMP");
                });

            // FormerBank is a nested type inside ChequeCallService that derives from
            // ChequeCallCheque. Since it names no table of its own, its extra columns join the
            // base type's ChequeCallCheques table.
            modelBuilder.Entity("Soldalin.App.Services.Cheques.ChequeCallService+FormerBank", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Cheques.ChequeCallCheque");

                    b.Property<string>("BankName1")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.Property<int?>("BranchNo")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ChequeSerial")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.Property<string>("OwnerName")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");
                });

            // GivenCheque is the second nested subtype of ChequeCallCheque. Its beneficiary,
            // serial, expiry and first-party columns live in the same table as FormerBank's.
            modelBuilder.Entity("Soldalin.App.Services.Cheques.ChequeCallService+GivenCheque", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Cheques.ChequeCallCheque");

                    b.Property<string>("BeneficiaryAddress")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("BeneficiaryName")
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<string>("BeneficiaryNationalId")
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<string>("CheckSerial")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("ExpireDate")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name1stParty")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");
                });

            modelBuilder.Entity("Soldalin.App.Services.Cheques.Cheque", b =>
                {
                    // This derived type inherits every column of the base cheque and keeps its
                    // rows in the same Cheques table. IsSoldalin, LastTerminologyResult and SayadId
                    // are therefore columns of Cheques as well.
                    b.HasBaseType("Soldalin.Domain.Cashing.Cheque");

                    b.Property<bool>("IsSoldalin")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LastTerminologyResult")
                        .HasColumnType("TEXT");

                    // SayadId is the property whose Cheques column Up adds. The model caps it at
                    // 16 characters, a limit the TEXT column itself does not carry.
                    b.Property<string>("SayadId")
                        .HasMaxLength(16)
                        .HasColumnType("TEXT");
                });

            // InventoryEntry extends DocEntry, and its rows stay in DocEntries. Amount, Price, Tax
            // and Toll are non-nullable with scale 2.
            modelBuilder.Entity("Soldalin.Domain.DocEntries.InventoryEntry", b =>
                {
                    b.HasBaseType("Soldalin.Domain.DocEntries.DocEntry");

                    b.Property<decimal>("Amount")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Price")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<int?>("StoreId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Tax")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Toll")
                        .HasPrecision(18, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("TPCode")
                        .HasMaxLength(10)
                        .HasColumnType("TEXT");

                    b.Property<string>("UnitName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Rows of InventoryEntry carry discriminator value 4, which is how EF knows to
                    // build an InventoryEntry rather than a plain DocEntry when reading.
                    b.HasDiscriminator().HasValue(4);
                });

            // FiscalYearPriceUsage adds two nullable stock decimals with scale 3 to SPInt32s, and
            // ToTable keeps it in the base table. Its owned IgnorableYears collection is
            // configured in the last pass.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.FiscalYearPriceUsage", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPInt32");

                    b.Property<decimal?>("AdvancedMinimumStockAmount")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("AdvancedMinimumStockInventory")
                        .HasPrecision(18, 3)
                        .HasColumnType("TEXT");

                    b.ToTable("SPInt32s");
                });

            // SecAvrgAdjustUsage adds no columns. It only marks a subtype of SPInt32 in the same
            // table.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SecAvrgAdjustUsage", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPInt32");

                    b.ToTable("SPInt32s");
                });

            // SecLimitUsage adds three non-nullable int columns to SPInt32s, each 0 when unset.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SecLimitUsage", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPInt32");

                    b.Property<int>("MaxDurationInDays")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MaxInputSize")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SacrificeLimitInverseOnSaleRemain")
                        .HasColumnType("INTEGER");

                    b.ToTable("SPInt32s");
                });

            // The consumable planning subtype is stored in DMPs with Type = 1. Its owned Summary
            // and DMPSC3GoodList are configured later in the method.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPC.DerivablesMonthlyPlanningSumpatternConsumable", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.DefaultMonthPlanning");

                    b.HasDiscriminator().HasValue(1);
                });

            // The operation planning subtype is stored with Type = 2. It adds Stage and an indexed
            // int column, both living in DMPs beside the base columns.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPO.DerivablesMonthlyPlanningSumpatternOperation", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.DefaultMonthPlanning");

                    b.Property<int>("DerivablesMonthlyPlanningSumpatternOperation89980Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Stage")
                        .HasColumnType("TEXT");

                    // The index on this int column lets operation plannings be found by its value
                    // without scanning DMPs.
                    b.HasIndex("DerivablesMonthlyPlanningSumpatternOperation89980Id");

                    b.HasDiscriminator().HasValue(2);
                });

            // This planning subtype is stored with Type = 3. Its Summary and DMPSPSInterplay owned
            // parts are configured in the last pass.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPS.DerivablesMonthlyPlanningSumpatternSub123405", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.DefaultMonthPlanning");

                    b.HasDiscriminator().HasValue(3);
                });

            // RepairingExportDoc is stored in Repairings with discriminator value 100. Its
            // required PostingFileName and PostingNo columns are shared in name and shape with
            // RepairingExportPBIG.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingExportDoc", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.Repairing");

                    b.Property<string>("PostingFileName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("PostingNo")
                        .IsRequired()
                        .HasMaxLength(217)
                        .HasColumnType("TEXT");

                    b.HasDiscriminator().HasValue(100);
                });

            // RepairingExportPBIG declares the same posting columns as RepairingExportDoc but is
            // written with discriminator value 200.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingExportPBIG", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.Repairing");

                    b.Property<string>("PostingFileName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("PostingNo")
                        .IsRequired()
                        .HasMaxLength(217)
                        .HasColumnType("TEXT");

                    b.HasDiscriminator().HasValue(200);
                });

            // RepairingImportMemis adds no columns and is told apart from the other repairings
            // only by value 300.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingImportMemis", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.Repairing");

                    b.HasDiscriminator().HasValue(300);
                });

            // RepairingSyncDMPSP likewise adds no columns and is stored with value 500.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingSyncDMPSP", b =>
                {
                    b.HasBaseType("Soldalin.Domain.Derivable.Derivables.Repairing");

                    b.HasDiscriminator().HasValue(500);
                });

            // The four SPString subtypes below only set discriminator values: 1 here, 3 for Body,
            // 0 for Condition and 2 for PriceOperator.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringArithmetic", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString");

                    b.HasDiscriminator().HasValue(1);
                });

            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringBody", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString");

                    b.HasDiscriminator().HasValue(3);
                });

            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringCondition", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString");

                    b.HasDiscriminator().HasValue(0);
                });

            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringPriceOperator", b =>
                {
                    b.HasBaseType("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString");

                    b.HasDiscriminator().HasValue(2);
                });

            // Each ChequeIO requires a Cheque through ChequeId. Cascade means deleting a cheque
            // deletes all its movement rows too, and a movement cannot be saved without an
            // existing cheque.
            modelBuilder.Entity("Soldalin.Domain.Cashing.ChequeIO", b =>
                {
                    b.HasOne("Soldalin.Domain.Cashing.Cheque", "Cheque")
                        .WithMany()
                        .HasForeignKey("ChequeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cheque");
                });

            // A ChequeCallCheque, including the FormerBank and GivenCheque subtypes, cannot exist
            // without its ChequeCall. Deleting the call removes every row pointing to it through
            // CallId.
            modelBuilder.Entity("Soldalin.Domain.Cheques.ChequeCallCheque", b =>
                {
                    b.HasOne("Soldalin.Domain.Cheques.ChequeCall", "Call")
                        .WithMany()
                        .HasForeignKey("CallId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Call");
                });

            // One-to-one link where ChequeTypical.Id is itself the foreign key to Document. A
            // typical can only be saved with an Id that matches an existing document.
            modelBuilder.Entity("Soldalin.Domain.Cheques.ChequeTypical", b =>
                {
                    b.HasOne("Soldalin.Domain.Documents.Document", "Document")
                        .WithOne()
                        .HasForeignKey("Soldalin.Domain.Cheques.ChequeTypical", "Id");

                    b.Navigation("Document");
                });

            // PaperHead is an owned type split into the DMPs table: its columns sit on the owner's
            // row, and SPaperId is both its key and the link to the owning planning's Id.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DefaultMonthPlanning", b =>
                {
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.PaperHead", "PaperHead", b1 =>
                        {
                            b1.Property<int>("SPaperId")
                                .HasColumnType("INTEGER");

                            b1.Property<decimal>("Balance")
                                .HasPrecision(18, 3)
                                .HasColumnType("TEXT");

                            b1.Property<DateOnly>("DateTime1")
                                .HasColumnType("TEXT");

                            b1.Property<DateTime>("DateTime2")
                                .HasColumnType("TEXT");

                            b1.Property<decimal>("Debit")
                                .HasPrecision(18, 3)
                                .HasColumnType("TEXT");

                            b1.Property<string>("DocCode")
                                .HasMaxLength(10)
                                .HasColumnType("TEXT");

                            b1.Property<decimal>("ExportDocAmount")
                                .HasPrecision(18, 3)
                                .HasColumnType("TEXT");

                            b1.Property<string>("No")
                                .HasMaxLength(4)
                                .HasColumnType("TEXT");

                            b1.Property<decimal>("Production")
                                .HasPrecision(18, 3)
                                .HasColumnType("TEXT");

                            b1.Property<int>("ProductionFlag")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("SmallItemsCostFlag")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("State")
                                .HasColumnType("INTEGER");

                            b1.HasKey("SPaperId");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("SPaperId");
                        });

                    // A required navigation means a planning must always have a PaperHead when
                    // saved. Without one, SaveChanges fails instead of leaving the owned columns
                    // empty.
                    b.Navigation("PaperHead")
                        .IsRequired();
                });

            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPC.DerivablesMonthlyPlanningSumpatternConsumable", b =>
                {
                    // The consumable subtype's Summary is also split into DMPs and keyed by the
                    // owner's id. All its figures are non-nullable ints.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.DMPSPC.DMPSPCSum", "Summary", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternConsumableId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("BestUsage")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("CheapestPurchasePrice")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("IssuedDocumento")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("MaxPrice")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("MinPrice")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("NegativeBalance")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("ZeroConsumablesIssued")
                                .HasColumnType("INTEGER");

                            b1.HasKey("DerivablesMonthlyPlanningSumpatternConsumableId");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("DerivablesMonthlyPlanningSumpatternConsumableId");
                        });

                    b.Navigation("Summary")
                        .IsRequired();

                    // DMPSC3GoodList has no columns beyond its key and, unlike Summary, its
                    // navigation is not marked required.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.DMPSPC.DMPSC3GoodList", "DMPSC3GoodList", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternConsumableId")
                                .HasColumnType("INTEGER");

                            b1.HasKey("DerivablesMonthlyPlanningSumpatternConsumableId");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("DerivablesMonthlyPlanningSumpatternConsumableId");
                        });

                    b.Navigation("DMPSC3GoodList");
                });

            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPO.DerivablesMonthlyPlanningSumpatternOperation", b =>
                {
                    // The operation subtype's Summary follows the same pattern in DMPs, with five
                    // non-nullable int figures, and is required.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.DMPSPO.DMPSPOSum", "Summary", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternOperationId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("AmorType")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("CostOfSales")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Forward3rdPartyRentalAmortCapital")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("PurchaseOfOperationalAssetsIncreasedCapital")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Total")
                                .HasColumnType("INTEGER");

                            b1.HasKey("DerivablesMonthlyPlanningSumpatternOperationId");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("DerivablesMonthlyPlanningSumpatternOperationId");
                        });

                    b.Navigation("Summary")
                        .IsRequired();

                    // AccMode is an owned collection kept in a separate AccCats table, one row per
                    // category of each owning planning.
                    b.OwnsMany("Soldalin.Domain.Derivable.Derivables.DMPSPO.DMPSPOAccCat", "AccMode", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternOperationId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("AccCat")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER");

                            // The key is the owner's id plus AccCat, so a planning can list each
                            // category only once. Id is value-generated but plays no part in the
                            // key.
                            b1.HasKey("DerivablesMonthlyPlanningSumpatternOperationId", "AccCat");

                            // ExcludeFromMigrations keeps AccCats in the model for queries and
                            // saves while migrations never create, alter or drop that table.
                            b1.ToTable("AccCats", t => t.ExcludeFromMigrations());
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.DMPSPS.DerivablesMonthlyPlanningSumpatternSub123405", b =>
                {
                    // The third subtype's Summary lives in DMPs with a single category column and
                    // is required.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.DMPSPS.DMPSPSSum", "Summary", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternSub123405Id")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("DMPSPSPCategoryType")
                                .HasColumnType("INTEGER");

                            b1.HasKey("DerivablesMonthlyPlanningSumpatternSub123405Id");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("DerivablesMonthlyPlanningSumpatternSub123405Id");
                        });

                    b.Navigation("Summary")
                        .IsRequired();

                    // DMPSPSInterplay is split into DMPs and owns two collections that go to their
                    // own tables, so loading it means reading DMPs together with ItemsCreditors
                    // and ItemsDebtors.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.DMPSPS.DMPSPSInterplay", "DMPSPSInterplay", b1 =>
                        {
                            b1.Property<int>("DerivablesMonthlyPlanningSumpatternSub123405Id")
                                .HasColumnType("INTEGER");

                            b1.HasKey("DerivablesMonthlyPlanningSumpatternSub123405Id");

                            b1.ToTable("DMPs");

                            b1.WithOwner()
                                .HasForeignKey("DerivablesMonthlyPlanningSumpatternSub123405Id");

                            // Each creditor item row belongs to one interplay. The long foreign
                            // key column holds the owning planning's id, since the interplay
                            // shares that key.
                            b1.OwnsMany("Soldalin.Domain.Derivable.Derivables.DMPSPS.ItemsCreditors", "_ItemsCreditors", b2 =>
                                {
                                    b2.Property<int>("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id")
                                        .HasColumnType("INTEGER");

                                    b2.Property<int>("Id")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER");

                                    b2.Property<decimal?>("Balance")
                                        .HasPrecision(18, 3)
                                        .HasColumnType("TEXT");

                                    b2.Property<int?>("Cedent")
                                        .HasColumnType("INTEGER");

                                    b2.Property<int>("EssenceId")
                                        .HasColumnType("INTEGER");

                                    b2.Property<decimal>("Money")
                                        .HasPrecision(18, 3)
                                        .HasColumnType("TEXT");

                                    // The composite key is the owner's id plus a value-generated
                                    // Id, so item Ids only need to be unique alongside the same
                                    // owner.
                                    b2.HasKey("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id", "Id");

                                    // Passing a null schema keeps ItemsCreditors in the default
                                    // schema.
                                    b2.ToTable("ItemsCreditors", (string)null);

                                    b2.WithOwner()
                                        .HasForeignKey("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id");
                                });

                            // ItemsDebtors mirrors ItemsCreditors column for column, with its own
                            // table and the same composite key. Balance is optional while Money is
                            // required, both with scale 3.
                            b1.OwnsMany("Soldalin.Domain.Derivable.Derivables.DMPSPS.ItemsDebtors", "_ItemsDebtors", b2 =>
                                {
                                    b2.Property<int>("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id")
                                        .HasColumnType("INTEGER");

                                    b2.Property<int>("Id")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER");

                                    b2.Property<decimal?>("Balance")
                                        .HasPrecision(18, 3)
                                        .HasColumnType("TEXT");

                                    b2.Property<int?>("Cedent")
                                        .HasColumnType("INTEGER");

                                    b2.Property<int>("EssenceId")
                                        .HasColumnType("INTEGER");

                                    b2.Property<decimal>("Money")
                                        .HasPrecision(18, 3)
                                        .HasColumnType("TEXT");

                                    b2.HasKey("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id", "Id");

                                    b2.ToTable("ItemsDebtors", (string)null);

                                    b2.WithOwner()
                                        .HasForeignKey("DMPSPSInterplayDerivablesMonthlyPlanningSumpatternSub123405Id");
                                });

                            b1.Navigation("_ItemsCreditors");

                            b1.Navigation("_ItemsDebtors");
                        });

                    b.Navigation("DMPSPSInterplay")
                        .IsRequired();
                });

            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingExportDoc", b =>
                {
                    // PostingFill is split into the Repairings table for export-doc rows and keyed
                    // by the owner's Id. All three of its ints are non-nullable.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.RepairingPostingFill", "PostingFill", b1 =>
                        {
                            b1.Property<int>("RepairingExportDocId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Branch")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("DocType")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Expectation")
                                .HasColumnType("INTEGER");

                            b1.HasKey("RepairingExportDocId");

                            b1.ToTable("Repairings");

                            b1.WithOwner()
                                .HasForeignKey("RepairingExportDocId");
                        });

                    b.Navigation("PostingFill")
                        .IsRequired();
                });

            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingExportPBIG", b =>
                {
                    // RepairingExportPBIG owns its own PostingFill in Repairings with the same
                    // three columns. The key name differs only because it is derived from the
                    // owner's type.
                    b.OwnsOne("Soldalin.Domain.Derivable.Derivables.RepairingPostingFill", "PostingFill", b1 =>
                        {
                            b1.Property<int>("RepairingExportPBIGId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Branch")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("DocType")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Expectation")
                                .HasColumnType("INTEGER");

                            b1.HasKey("RepairingExportPBIGId");

                            b1.ToTable("Repairings");

                            b1.WithOwner()
                                .HasForeignKey("RepairingExportPBIGId");
                        });

                    b.Navigation("PostingFill")
                        .IsRequired();
                });

            // Each RepairingResult requires its Repairing. Deleting a repairing cascades to all
            // its results.
            modelBuilder.Entity("Soldalin.Domain.Derivable.Derivables.RepairingResult", b =>
                {
                    b.HasOne("Soldalin.Domain.Derivable.Derivables.Repairing", "Repairing")
                        .WithMany()
                        .HasForeignKey("RepairingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Repairing");
                });

            // Both links use a Document principal. The first cascades in the database when the
            // document is deleted. The second is ClientCascade, so EF deletes dependents it has
            // loaded, but the database constraint does not cascade on its own.
            modelBuilder.Entity("Soldalin.Domain.Documents.DocumentSettlement", b =>
                {
                    b.HasOne("Soldalin.Domain.Documents.Document", null)
                        .WithMany()
                        .HasForeignKey("DocType1", "BranchId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Soldalin.Domain.Documents.Document", null)
                        .WithMany()
                        .HasForeignKey("DocType2", "BranchId")
                        .OnDelete(DeleteBehavior.ClientCascade)
                        .IsRequired();
                });

            // DumpItem requires its Dump, and Items on Dump is the inverse collection. Deleting a
            // dump cascades to all its items.
            modelBuilder.Entity("Soldalin.Domain.Dumps.DumpItem", b =>
                {
                    b.HasOne("Soldalin.Domain.Dumps.Dump", "Dump")
                        .WithMany("Items")
                        .HasForeignKey("DumpId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Dump");
                });

            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.FiscalYearPriceUsage", b =>
                {
                    // IgnorableYears is an owned collection of FY rows in their own table. Each
                    // row has its own generated key and is tied to its owning SPInt32 through
                    // SPInt32Id, which is indexed.
                    b.OwnsMany("Soldalin.Domain.UnitsUsage.ExpendableUsage.FY", "IgnorableYears", b1 =>
                        {
                            b1.Property<int>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER");

                            b1.Property<int>("SPInt32Id")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Position")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Year")
                                .HasColumnType("INTEGER");

                            b1.HasKey("Id");

                            b1.HasIndex("SPInt32Id");

                            b1.ToTable("IgnorableYears", (string)null);
                        });
                });

            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringCondition", b =>
                {
                    // SPStringCondition owns its Parameters in SPStringParameters, keyed by their
                    // own Id and tied back through SPStringId. Position orders them within one
                    // condition.
                    b.OwnsMany("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringParameter", "Parameters", b1 =>
                        {
                            b1.Property<int>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER");

                            b1.Property<int>("SPStringId")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("Position")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("PriceOperator")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("SpsId")
                                .HasColumnType("INTEGER");

                            b1.HasKey("Id");

                            b1.HasIndex("SPStringId");

                            b1.ToTable("SPStringParameters", (string)null);
                        });
                });

            // SPStringParameter also has a navigation to SPString through the same SPStringId
            // column, with no delete behaviour set here.
            modelBuilder.Entity("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPStringParameter", b =>
                {
                    b.HasOne("Soldalin.Domain.UnitsUsage.ExpendableUsage.SPString", "SPStringContext")
                        .WithMany()
                        .HasForeignKey("SPStringId");

                    b.Navigation("SPStringContext");
                });

            // Declares Items as Dump's side of the DumpItem relationship, so loading a dump can
            // include its items through this collection.
            modelBuilder.Entity("Soldalin.Domain.Dumps.Dump", b =>
                {
                    b.Navigation("Items");
                });
#pragma warning restore 612, 618
        }
    }
}
