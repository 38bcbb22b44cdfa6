using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20261114165758_SsoDisk")]
public partial class SsoDisk : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "sso_disk_account",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                Code = table.Column<string>(type: "text", nullable: false),
                TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                CreateDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                SsoCustomerId = table.Column<Guid>(type: "uuid", nullable: false),
                IsActive = table.Column<bool>(type: "boolean", nullable: false),
                AccountTypeCode = table.Column<int>(type: "integer", nullable: false),
                BrokerCustomerNumber = table.Column<string>(type: "text", nullable: false),
                CustomerNumber = table.Column<long>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                LastCreditDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_sso_disk_account", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "sso_customer",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                CreateDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                InvestmentInstrumentAllowed = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                LastDisk = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                LastEmptyChequeDate = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                Name = table.Column<string>(type: "text", nullable: false),
                Nationality = table.Column<int>(type: "integer", nullable: false),
                ParentCustomerId = table.Column<Guid>(type: "uuid", nullable: false),
                StockTradingAllowed = table.Column<bool>(type: "boolean", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_sso_customer", x => x.Id);
            });

        // Accounts are copied before the profile rows are written and before the old table is
        // dropped, so every account row is read from the existing customer data while it still
        // exists.
        migrationBuilder.Sql(@"
            INSERT INTO sso_disk_account
                (""Id"", ""Code"", ""TenantId"", ""CreateDate"", ""SsoCustomerId"", ""IsActive"",
                 ""AccountTypeCode"", ""BrokerCustomerNumber"", ""CustomerNumber"", ""LastCreditDate"")
            SELECT ""Id"", ""Code"", ""TenantId"", ""CreateDate"", ""SsoCustomerId"", ""IsActive"",
                   ""AccountTypeCode"", ""BrokerCustomerNumber"", ""CustomerNumber"", ""LastCreditDate""
            FROM sso_customer;");

        // One profile row is kept per ParentCustomerId. The inner query finds the earliest
        // CreateDate within each parent group, and the join keeps only rows carrying that date.
        // For example, if three rows share a parent and were created on the 1st, 5th and 9th, the
        // row from the 1st supplies the profile fields.
        migrationBuilder.Sql(@"
            INSERT INTO sso_customer
                (""Id"", ""CreateDate"", ""InvestmentInstrumentAllowed"", ""LastDisk"",
                 ""LastEmptyChequeDate"", ""Name"", ""Nationality"", ""ParentCustomerId"",
                 ""StockTradingAllowed"")
            SELECT c.CreateDate, c.CreateDate, c.InvestmentInstrumentAllowed, c.LastDisk,
                   c.LastEmptyChequeDate, c.Name, c.Nationality, c.ParentCustomerId,
                   c.StockTradingAllowed
            FROM sso_customer c
            JOIN (SELECT MIN(CreateDate) AS first FROM sso_customer
                  GROUP BY ParentCustomerId) AS m ON c.CreateDate = m.first
            GROUP BY c.ParentCustomerId;");

        // The old wide table is dropped only after both copies above have run. Moving this earlier
        // would leave the INSERT ... SELECT statements with no source rows.
        migrationBuilder.DropTable(
            name: "sso_customer");

        // Indexes are created after the data copy, so they are built once over the finished rows
        // rather than updated on every insert.
        migrationBuilder.CreateIndex(
            name: "IX_sso_disk_account_Code",
            table: "sso_disk_account",
            column: "Code");

        // Accounts are looked up by their owning profile, and this index serves that lookup.
        migrationBuilder.CreateIndex(
            name: "IX_sso_disk_account_SsoCustomerId",
            table: "sso_disk_account",
            column: "SsoCustomerId");
    }

    /// <summary>
    /// Reverses the split by rebuilding the single wide table and re-attaching profile fields to
    /// each account. The account table is dropped only after the rows have been merged back.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "sso_customer",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                Code = table.Column<string>(type: "text", nullable: false),
                TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                CreateDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                SsoCustomerId = table.Column<Guid>(type: "uuid", nullable: false),
                InvestmentInstrumentAllowed = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                IsActive = table.Column<bool>(type: "boolean", nullable: false),
                LastDisk = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                AccountTypeCode = table.Column<int>(type: "integer", nullable: false),
                LastEmptyChequeDate = table.Column<double>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                BrokerCustomerNumber = table.Column<string>(type: "text", nullable: false),
                CustomerNumber = table.Column<long>(type: "UNHANDLED TYPE: bad sqlite column type", nullable: false),
                Name = table.Column<string>(type: "text", nullable: false),
                Nationality = table.Column<int>(type: "integer", nullable: false),
                ParentCustomerId = table.Column<Guid>(type: "uuid", nullable: false),
                StockTradingAllowed = table.Column<bool>(type: "boolean", nullable: false),
                LastCreditDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_sso_customer", x => x.Id);
            });

        // The first branch emits one wide row for each pair of account and profile that match on
        // ParentCustomerId = SsoCustomerId. A profile with several accounts is therefore repeated
        // on each of them. The second branch covers accounts with no matching profile. In that
        // branch, the placeholder fields are fixed at 0 or null, and Name is filled from
        // BrokerCustomerNumber. Only accounts whose CreateDate equals the latest one for their
        // SsoCustomerId are kept, so if two accounts share that latest date, both survive.
        migrationBuilder.Sql(@"
            INSERT INTO sso_customer
                (""Id"", ""Code"", ""TenantId"", ""CreateDate"", ""SsoCustomerId"", ""IsActive"",
                 ""AccountTypeCode"", ""BrokerCustomerNumber"", ""CustomerNumber"", ""LastCreditDate"",
                 ""CreateDate"", ""InvestmentInstrumentAllowed"", ""LastDisk"", ""LastEmptyChequeDate"",
                 ""Name"", ""Nationality"", ""ParentCustomerId"", ""StockTradingAllowed"")
            select ud.Id, ud.Code, ud.TenantId, ud.CreateDate, ud.SsoCustomerId, ud.IsActive, ud.AccountTypeCode, ud.BrokerCustomerNumber, ud.CustomerNumber, ud.LastCreditDate, c.CreateDate, c.InvestmentInstrumentAllowed, c.LastDisk, c.LastEmptyChequeDate, c.Name, c.Nationality, c.ParentCustomerId, c.StockTradingAllowed from sso_disk_account ud inner join sso_customer c on c.ParentCustomerId = ud.SsoCustomerId
            union all
			-- parents kept ONLY by an INACTIVE disk (IsActive 0) have no ACTIVE sso_customer row
			-- — on Up they kept their fields there and are otherwise still referenced by id
			-- (nothing is reseeded) — so carry each parent's LAST disk's fields over, or its
			-- CustomerNumber would emerge NULL and break the reference
			select ud.Id, ud.Code, ud.TenantId, ud.CreateDate, ud.SsoCustomerId, ud.IsActive, ud.AccountTypeCode, ud.BrokerCustomerNumber, ud.CustomerNumber, ud.LastCreditDate, ud.CreateDate, 0, 0, null, ud.BrokerCustomerNumber, 0, ud.SsoCustomerId, 0 from sso_disk_account ud where not exists (select 1 from sso_customer ss where ss.ParentCustomerId = ud.SsoCustomerId)
			and ud.CreateDate = (select max(CreateDate) from sso_disk_account x where x.SsoCustomerId = ud.SsoCustomerId);");

        // Dropping the account table must come after the merge above, because it is the merge's
        // only source for the per-account columns.
        migrationBuilder.DropTable(
            name: "sso_disk_account");
    }

    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Maps the disk record table. The key is a Guid stored as text and generated on add. Flags
        /// are stored as integers, dates and Guids as text. Every string column is required, so
        /// inserts with a null value are rejected.
        /// </summary>
        internal void ConfigureDiskRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn1()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn4()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn5()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.DiskRecordTable());
        }

        /// <summary>
        /// Maps the date-indexed record table, with an index on DateColumn1 so that range or
        /// equality lookups by that date avoid a full scan. DateOnly values are stored as text, and
        /// the nullable Guid columns may be left empty.
        /// </summary>
        internal void ConfigureDateIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn2()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn3()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn7()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn8()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn4()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn9()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.HasIndex(Schema.ColumnTypeMap.DateColumn1());
            builder.ToTable(Schema.ColumnTypeMap.DateIndexedRecordTable());
        }

        /// <summary>
        /// Maps the long-counter record table. LongColumn3 holds a 64-bit count in an integer
        /// column. GuidColumn2 is not nullable here, unlike on other record tables.
        /// </summary>
        internal void ConfigureLongCounterRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn10()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.LongCounterRecordTable());
        }

        /// <summary>
        /// Maps the Guid-indexed record table. GuidColumn5 is required and indexed, so lookups by
        /// that Guid are fast. GuidColumn2, GuidColumn4 and GuidColumn6 are optional.
        /// </summary>
        internal void ConfigureGuidIndexedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn5()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn6()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn4()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn7()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn6()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.HasIndex(Schema.ColumnTypeMap.GuidColumn5());
            builder.ToTable(Schema.ColumnTypeMap.GuidIndexedRecordTable());
        }

        /// <summary>
        /// Maps the Guid-linked record table. GuidColumn8 is required and indexed, while
        /// GuidColumn5 and GuidColumn7 are optional here.
        /// </summary>
        internal void ConfigureGuidLinkedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn5()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn6()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn7()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn8()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.HasIndex(Schema.ColumnTypeMap.GuidColumn8());
            builder.ToTable(Schema.ColumnTypeMap.GuidLinkedRecordTable());
        }

        /// <summary>
        /// Maps the Guid-pair record table. Both GuidColumn9 and GuidColumn10 are required, and no
        /// secondary index is declared.
        /// </summary>
        internal void ConfigureGuidPairRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn9()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn10()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn8()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn9()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.GuidPairRecordTable());
        }

        /// <summary>
        /// Maps the DateOnly record table. GuidColumn9 is required, while GuidColumn10 is optional
        /// on this table.
        /// </summary>
        internal void ConfigureDateOnlyRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn9()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn4()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn10()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn10()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn11()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn10()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.DateOnlyRecordTable());
        }

        /// <summary>
        /// Maps the flagged record table, which holds three boolean flags stored as integers
        /// alongside required text columns.
        /// </summary>
        internal void ConfigureFlaggedRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn11()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn5()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.FlaggedRecordTable());
        }

        /// <summary>
        /// Maps the status record table. The TextColumn12 to TextColumn15 columns are all required,
        /// and GuidColumn11 is optional.
        /// </summary>
        internal void ConfigureStatusRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn11()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn12()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn12()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn6()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn13()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn14()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn15()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn7()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<int>(Schema.ColumnTypeMap.IntColumn13()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.StatusRecordTable());
        }

        /// <summary>
        /// Maps the DateOnly stamp record table, which has no Guid columns besides its key.
        /// </summary>
        internal void ConfigureDateOnlyStampRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn5()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<string>(Schema.ColumnTypeMap.TextColumn16()).IsRequired().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.DateOnlyStampRecordTable());
        }

        /// <summary>
        /// Maps the Guid-group record table. GuidColumn12 and GuidColumn13 are required, and
        /// GuidColumn6 is optional.
        /// </summary>
        internal void ConfigureGuidGroupRecord(EntityTypeBuilder builder)
        {
            builder.Property<Guid>(Schema.ColumnTypeMap.KeyColumn()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn2()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn12()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn1()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<DateOnly>(Schema.ColumnTypeMap.DateColumn3()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid>(Schema.ColumnTypeMap.GuidColumn13()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<bool>(Schema.ColumnTypeMap.FlagColumn3()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<long>(Schema.ColumnTypeMap.LongColumn1()).HasColumnType(Schema.ColumnTypeMap.IntegerColumnType());
            builder.Property<DateTime>(Schema.ColumnTypeMap.DateTimeColumn2()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.Property<Guid?>(Schema.ColumnTypeMap.GuidColumn6()).HasColumnType(Schema.ColumnTypeMap.TextColumnType());
            builder.HasKey(Schema.ColumnTypeMap.KeyColumn());
            builder.ToTable(Schema.ColumnTypeMap.GuidGroupRecordTable());
        }
    }
}
