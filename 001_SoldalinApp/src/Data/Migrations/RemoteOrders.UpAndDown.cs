/*
 * Adds seven tables for order-related data to a database that uses SQLite storage classes (TEXT,
 * INTEGER, REAL). The class attributes tie this schema step to AppDbContext. Up creates each table
 * with a Guid primary key stored as TEXT, then adds three non-unique indexes on RemoteOrders. Down
 * drops the same seven tables, which also removes their indexes and every stored row. No foreign
 * keys link the tables, so neither method depends on the order of its steps. A nested helper class
 * holds nine methods that each configure an EntityTypeBuilder by property name, set a key and name
 * a table.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;
using Soldalin.App.Data;
namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
[Migration("20261114233002_RemoteOrders")]
    public partial class RemoteOrders : Migration
    {
        /// <summary>
        /// EF Core's migrator runs Up when it applies this step, executing the statements in the
        /// order they are added. Each CreateTable emits a plain CREATE TABLE, so Up fails if a
        /// table with the same name already exists. In each columns lambda, the anonymous object's
        /// member names become column names. The constraints lambda then refers back to those
        /// members.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only AddressType and FinalizedInvoiceId accept NULL here. An insert must supply
            // every other column, so an absent text value has to be written as a string rather
            // than null. The bool columns HasLocation and IsFreeDelivery are INTEGER, holding 0 or
            // 1. DeliveryCost is a decimal kept as TEXT, which preserves its decimal digits
            // instead of passing through a binary double. Latitude and Longitude are doubles in
            // REAL columns.
            migrationBuilder.CreateTable(
                name: "OrderDrafts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BuyerName = table.Column<string>(type: "TEXT", nullable: false),
                    BuyerPhone = table.Column<string>(type: "TEXT", nullable: false),
                    BuyerIp = table.Column<string>(type: "TEXT", nullable: false),
                    DeliveryMethod = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    AddressType = table.Column<long>(type: "INTEGER", nullable: true),
                    StreetAddress = table.Column<string>(type: "TEXT", nullable: false),
                    LocationOther = table.Column<string>(type: "TEXT", nullable: false),
                    Latitude = table.Column<double>(type: "REAL", nullable: false),
                    Longitude = table.Column<double>(type: "REAL", nullable: false),
                    HasLocation = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsFreeDelivery = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeliveryCost = table.Column<decimal>(type: "TEXT", nullable: false),
                    PaymentMethod = table.Column<string>(type: "TEXT", nullable: false),
                    State = table.Column<string>(type: "TEXT", nullable: false),
                    CreationOrderNumber = table.Column<string>(type: "TEXT", nullable: false),
                    CreationTemporalNumber = table.Column<string>(type: "TEXT", nullable: false),
                    TrackingNumber = table.Column<string>(type: "TEXT", nullable: false),
                    InvoiceTaxId = table.Column<string>(type: "TEXT", nullable: false),
                    Processed = table.Column<int>(type: "INTEGER", nullable: false),
                    Message = table.Column<string>(type: "TEXT", nullable: false),
                    FinalizedInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedInvoiceNumber = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedInvoiceIssuedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TotalAmount = table.Column<long>(type: "INTEGER", nullable: false),
                    Rtl = table.Column<long>(type: "INTEGER", nullable: false),
                    ExpiresAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key makes Id unique, so inserting a second draft with an Id already in
                    // the table fails. The column is TEXT rather than an auto-incrementing
                    // integer, so each Id must be supplied when the row is written.
                    table.PrimaryKey("PK_OrderDrafts", x => x.Id);
                });

            // All five columns are NOT NULL. NextOffset, Recs and Rvrsd are 64-bit INTEGER
            // columns, and ProcessedAt is a DateTime stored as TEXT.
            migrationBuilder.CreateTable(
                name: "OrderEvents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    NextOffset = table.Column<long>(type: "INTEGER", nullable: false),
                    Recs = table.Column<long>(type: "INTEGER", nullable: false),
                    Rvrsd = table.Column<long>(type: "INTEGER", nullable: false),
                    ProcessedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrderEvents", x => x.Id);
                });

            // TotalDiscount and TotalVat are long INTEGER columns, unlike the decimal DeliveryCost
            // in OrderDrafts. Any fractional amount therefore has to be expressed as a whole
            // number before it is stored. Accepted is a bool stored as 0 or 1.
            migrationBuilder.CreateTable(
                name: "OrderPushes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Records = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalDiscount = table.Column<long>(type: "INTEGER", nullable: false),
                    TotalVat = table.Column<long>(type: "INTEGER", nullable: false),
                    Accepted = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReceivedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrderPushes", x => x.Id);
                });

            // OrderExternalId and ProductExternalId are plain Guid columns with no foreign-key
            // constraint. The database does not check that they match rows in any other table, and
            // dropping or deleting elsewhere leaves them untouched. Quantity and ScaleFactor are
            // decimals stored as TEXT. CreatedOn and ForceDiscountTotal are the only nullable
            // columns, so a NULL ForceDiscountTotal stays distinct from a stored 0.
            migrationBuilder.CreateTable(
                name: "RemoteLineItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrderExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Position = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    ScaleFactor = table.Column<decimal>(type: "TEXT", nullable: false),
                    CreatedOn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Discount = table.Column<long>(type: "INTEGER", nullable: false),
                    DiscountUnitQuantity = table.Column<long>(type: "INTEGER", nullable: false),
                    DiscountUnitType = table.Column<long>(type: "INTEGER", nullable: false),
                    DiscountFactor = table.Column<long>(type: "INTEGER", nullable: false),
                    ForceDiscountTotal = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the only uniqueness rule here. Two rows with the same
                    // OrderExternalId and Position are therefore accepted.
                    table.PrimaryKey("PK_RemoteLineItems", x => x.Id);
                });

            // This is the widest of the seven tables. InvoiceIssuedAt is a DateOnly stored as
            // TEXT, alongside DateTime columns such as CreatedAt and Upd. RemoteInvoiceId and
            // PulledAt are the only nullable columns. ExtraProperties, Off and PulledAt also
            // appear with the same types in RemoteStatuses and RemoteStatusPairs.
            migrationBuilder.CreateTable(
                name: "RemoteOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreateNonSent = table.Column<bool>(type: "INTEGER", nullable: false),
                    Ejected = table.Column<bool>(type: "INTEGER", nullable: false),
                    SupportsPartialCreateInvoice = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrderTitle = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAtJalali = table.Column<string>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    BuyerName = table.Column<string>(type: "TEXT", nullable: false),
                    BuyerTin = table.Column<string>(type: "TEXT", nullable: false),
                    Unloading = table.Column<int>(type: "INTEGER", nullable: false),
                    Rtl = table.Column<long>(type: "INTEGER", nullable: false),
                    Upd = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OrderType = table.Column<long>(type: "INTEGER", nullable: false),
                    InvoiceIssuedAt = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    CreationStrategy = table.Column<int>(type: "INTEGER", nullable: false),
                    DraftsCount = table.Column<long>(type: "INTEGER", nullable: false),
                    FinalInvoicesCount = table.Column<long>(type: "INTEGER", nullable: false),
                    ExtraProperties = table.Column<string>(type: "TEXT", nullable: false),
                    PublicPage = table.Column<string>(type: "TEXT", nullable: false),
                    RemoteInvoiceId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Off = table.Column<long>(type: "INTEGER", nullable: false),
                    PulledAt = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the only constrained column; OrderTitle and the other columns allow
                    // duplicate values.
                    table.PrimaryKey("PK_RemoteOrders", x => x.Id);
                });

            // Type and ExtraProperties are required strings. PulledAt is the only column that
            // accepts NULL.
            migrationBuilder.CreateTable(
                name: "RemoteStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Type = table.Column<string>(type: "TEXT", nullable: false),
                    IsCustom = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ExtraProperties = table.Column<string>(type: "TEXT", nullable: false),
                    Off = table.Column<long>(type: "INTEGER", nullable: false),
                    PulledAt = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RemoteStatuses", x => x.Id);
                });

            // Apart from its key, this table holds only the three columns it shares with
            // RemoteOrders and RemoteStatuses: ExtraProperties, Off and the nullable PulledAt.
            migrationBuilder.CreateTable(
                name: "RemoteStatusPairs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ExtraProperties = table.Column<string>(type: "TEXT", nullable: false),
                    Off = table.Column<long>(type: "INTEGER", nullable: false),
                    PulledAt = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RemoteStatusPairs", x => x.Id);
                });

            // The index is created after every table so its column already exists. It has no
            // unique flag, so two orders with the same CreatedAt are both accepted. It lets
            // queries that filter or sort RemoteOrders by CreatedAt use the index instead of
            // scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_RemoteOrders_CreatedAt",
                table: "RemoteOrders",
                column: "CreatedAt");

            // This index covers Off only in RemoteOrders. RemoteStatuses and RemoteStatusPairs
            // have an Off column too, but they get no index in this step, so filtering those
            // tables by Off reads every row.
            migrationBuilder.CreateIndex(
                name: "IX_RemoteOrders_Off",
                table: "RemoteOrders",
                column: "Off");

            // OrderTitle is a TEXT column with no collation given, so comparisons through this
            // index use SQLite's default binary ordering. For example, titles differing only in
            // letter case are treated as different keys.
            migrationBuilder.CreateIndex(
                name: "IX_RemoteOrders_OrderTitle",
                table: "RemoteOrders",
                column: "OrderTitle");
        }

        /// <summary>
        /// Down undoes Up by dropping all seven tables, which deletes their rows with no way back.
        /// Dropping RemoteOrders also removes its three indexes, so no separate DropIndex call is
        /// needed. Because no table references another, the drop order does not matter.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "OrderDrafts");

            migrationBuilder.DropTable(
                name: "OrderEvents");

            migrationBuilder.DropTable(
                name: "OrderPushes");

            migrationBuilder.DropTable(
                name: "RemoteLineItems");

            // Dropping this table also removes IX_RemoteOrders_CreatedAt, IX_RemoteOrders_Off and
            // IX_RemoteOrders_OrderTitle.
            migrationBuilder.DropTable(
                name: "RemoteOrders");

            migrationBuilder.DropTable(
                name: "RemoteStatuses");

            migrationBuilder.DropTable(
                name: "RemoteStatusPairs");
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// All nine methods in this class follow one pattern. They configure properties by name
            /// through the non-generic EntityTypeBuilder, and a name the CLR type lacks becomes a
            /// shadow property. Every name and column type comes from a StringTable method. Guid,
            /// string, DateTime and DateOnly properties take the column type from adsz, while long,
            /// int and bool take it from adtj. Each of the nine configures properties named by
            /// acsb, acyt, admk, agfn and agfo. This method is the only one that also adds indexes.
            /// </summary>
            internal void ConfigureOrderEntity(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd lets EF Core assign a new Guid on the client when the entity
                // is added without a key value set. The key property must be declared before
                // HasKey refers to it by name.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // Each string property calls IsRequired, making its column NOT NULL, because a
                // string property configured by name is otherwise optional.
                builder.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acol()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                // Non-nullable value types such as long, bool, int and DateTime are required by
                // convention, so they need no IsRequired call.
                builder.Property<long>(StringTable.acoq()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acog()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acoc()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acoj()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acnm()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnr()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnx()).IsRequired().HasColumnType(StringTable.adsz());
                // A Guid? property stays optional, so its column accepts NULL without further
                // configuration.
                builder.Property<Guid?>(StringTable.acon()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnt()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acoe()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acnn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acos()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // The key uses the same name as the first property configured above, so the Guid
                // with generated values becomes the primary key.
                builder.HasKey(StringTable.acsb());
                // These three HasIndex calls create non-unique indexes over string properties
                // configured above. Rows that share a value in any of them are all kept.
                builder.HasIndex(StringTable.acnh());
                builder.HasIndex(StringTable.acno());
                builder.HasIndex(StringTable.acnk());
                // ToTable fixes the table name. Without it, EF Core would derive the name from the
                // entity type or its DbSet.
                builder.ToTable(StringTable.adnf());
            }

            /// <summary>
            /// Almost every property here is a long using adtj, plus three Guid properties and two
            /// DateTime properties. No property is optional. No index is declared, so any lookup
            /// other than by key scans the table.
            /// </summary>
            internal void ConfigureOrderItemEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agih()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agii()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agij()).HasColumnType(StringTable.adtj());
                // The acyt DateTime name recurs in all nine methods, and admk, agfn and agfo recur
                // as well. Renaming what one of these methods returns changes every entity
                // configured in this class.
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.agik()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agil()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agim()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agin()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agio()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agip()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agiq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agir()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agis()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agit()).HasColumnType(StringTable.adtj());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adng());
            }

            /// <summary>
            /// This configuration has a single required string, acuy, and a single optional Guid?,
            /// adql. Everything else is a non-nullable value type and therefore required.
            /// </summary>
            internal void ConfigureScheduleEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // DateOnly uses the same adsz column type as the Guid, string and DateTime
                // properties.
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agiu()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agiv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agiw()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agix()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agiy()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // As the only nullable property in this entity, adql is the only column here that
                // can be left NULL.
                builder.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnh());
            }

            /// <summary>
            /// This entity has two DateOnly properties, acxy and agnb. Its only optional member is
            /// the Guid? agmx; the Guid properties adpb and agmz are non-nullable and so required.
            /// </summary>
            internal void ConfigureShipmentEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmt()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmv()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agmw()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agmx()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agmy()).HasColumnType(StringTable.adtj());
                // Here adpb is a required Guid, whereas ConfigurePaymentEntity configures the same
                // name as an optional Guid?, so the two entities differ on whether that column may
                // be NULL.
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.agmz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agna()).HasColumnType(StringTable.adtj());
                builder.Property<DateOnly>(StringTable.agnb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agnc()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adun());
            }

            /// <summary>
            /// This is the smallest configuration. It has a bool acru, the required string acnk and
            /// the five properties shared by all nine methods.
            /// </summary>
            internal void ConfigureAuditEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adni());
            }

            /// <summary>
            /// Besides the shared properties, this entity adds two required strings, acsg and acst,
            /// the bool acru and an int acsn. acnk is required here too, as it is in several other
            /// methods of this class.
            /// </summary>
            internal void ConfigureNotificationEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acsg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acst()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acsn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnj());
            }

            /// <summary>
            /// The only optional property in this entity is adpb, a Guid?. Three strings are
            /// required, and the Guid properties acva and acyl are non-nullable and so required.
            /// </summary>
            internal void ConfigurePaymentEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agoh()).IsRequired().HasColumnType(StringTable.adsz());
                // Configuring adpb as Guid? makes it optional here, so a payment row can be saved
                // with no value in that column.
                builder.Property<Guid?>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agoi()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agoj()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.acyl()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.advm());
            }

            /// <summary>
            /// This entity adds two bools, agiz and agfm, and two required strings, acnk and agja,
            /// to the shared set. agfm also appears as a bool in ConfigureOrderEntity.
            /// </summary>
            internal void ConfigureCustomerEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.agiz()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agja()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.acnn());
            }

            /// <summary>
            /// The only optional property here is the Guid? acpb. The DateOnly properties aglw and
            /// agkr, the three long values and the int agma are required by convention, and aglx
            /// and acnk are required strings.
            /// </summary>
            internal void ConfigureInvoiceEntity(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<DateOnly>(StringTable.aglw()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglx()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agly()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglz()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.agma()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agmb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // A second DateOnly sits beside aglw. Both use adsz, like every date and text
                // property in this class.
                builder.Property<DateOnly>(StringTable.agkr()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                // ToTable applies the table name last, after the key, as every method in this
                // class does.
                builder.ToTable(StringTable.aduh());
            }
        }
    }
}
