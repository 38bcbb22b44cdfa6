/*
 * Defines an Entity Framework Core migration: applying it creates ten tables, each keyed by a Guid
 * Id, plus four secondary indexes, and reverting it drops those ten tables again. Up issues every
 * CreateTable call before any CreateIndex call, because each index names a table and column that
 * must already exist. Down needs only DropTable calls, since dropping a table also removes the
 * indexes built on it. The nested TableConfigurations class holds nine methods that describe
 * tables to a model through the non-generic EntityTypeBuilder. Those methods take every property
 * name, table name and store type from ColumnTypeMap helpers instead of literals.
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
    [Migration("20261114075006_TillShifts")]
    public partial class TillShifts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Mutants keeps its Guid, DateTime and DateOnly values in TEXT columns and its long,
            // int and bool values in INTEGER columns. Columns declared nullable: true, such as
            // ParentCollectionId, MachineId and ChildTripTicketDate, accept rows with no value.
            // Every other column rejects a null insert. That includes the strings TripNumber and
            // AdditionReason, which may still hold an empty string. No foreign key is declared, so
            // the database never checks that ParentProductId, MachineId1 or the other id columns
            // match a row anywhere else.
            migrationBuilder.CreateTable(
                name: "Mutants",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TankClassification = table.Column<long>(type: "INTEGER", nullable: false),
                    ParentCollectionId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ParentFillNoLong = table.Column<long>(type: "INTEGER", nullable: false),
                    ParentChildNoLong = table.Column<long>(type: "INTEGER", nullable: false),
                    ParentProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ParentTripTicketDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    MachineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TripDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    ChildTripTicketDate = table.Column<DateOnly?>(type: "TEXT", nullable: true),
                    FillBin = table.Column<long>(type: "INTEGER", nullable: false),
                    Active = table.Column<bool>(type: "INTEGER", nullable: false),
                    TripNo = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductArmored = table.Column<long>(type: "INTEGER", nullable: false),
                    TripNumber = table.Column<string>(type: "TEXT", nullable: false),
                    AdditionReason = table.Column<string>(type: "TEXT", nullable: false),
                    TripNoId = table.Column<Guid>(type: "TEXT", nullable: true),
                    MachineId1 = table.Column<Guid>(type: "TEXT", nullable: true),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    FillStateLong = table.Column<long>(type: "INTEGER", nullable: false),
                    ReferenceAlcoholLong = table.Column<long>(type: "INTEGER", nullable: true),
                    TransportationUnitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    FillNoLong = table.Column<long>(type: "INTEGER", nullable: false),
                    VirtualTransportNoId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CustomerTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    TransportCostBearerId = table.Column<int>(type: "INTEGER", nullable: false),
                    PackingId = table.Column<long>(type: "INTEGER", nullable: false),
                    ChildCollectionId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key on Id is the only constraint this table gets. Two rows with
                    // the same Id fail on insert, and nothing else about a row is checked beyond
                    // column nullability.
                    table.PrimaryKey("PK_Mutants", x => x.Id);
                });

            // OperationLogs has five columns, all required. LogUpdatedDateTime is separate from
            // CreatedAt, so a row can carry both its insert time and a later time. The bool
            // LogDeleted is written to an INTEGER column as 0 or 1.
            migrationBuilder.CreateTable(
                name: "OperationLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LogUpdatedDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OperationDescription = table.Column<string>(type: "TEXT", nullable: false),
                    LogDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed on Id alone. No index is created for this table, so lookups by any
                    // other column scan the table.
                    table.PrimaryKey("PK_OperationLogs", x => x.Id);
                });

            // In Saveifies every column is non-nullable, including the Guid references SessionId,
            // ProductId, ProductChannelVariantId and CustomerTypeId. An insert must therefore
            // supply all of them. StandardAmount is a decimal stored in a TEXT column, so the
            // database holds the provider's text form of the number rather than a binary
            // floating-point value.
            migrationBuilder.CreateTable(
                name: "Saveifies",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SessionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EffectiveDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductChannelVariantId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    StandardAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    PackType = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is constrained. A secondary index on EffectiveDate is added further
                    // down, after all tables exist.
                    table.PrimaryKey("PK_Saveifies", x => x.Id);
                });

            // SystemFiles requires both ProductId and ProductName, so each row carries a product
            // name alongside the id. TemperatureCorrectionFactor is a decimal kept in TEXT like
            // StandardAmount above. IsDeleted is a required INTEGER flag.
            migrationBuilder.CreateTable(
                name: "SystemFiles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    FileTypeLong = table.Column<long>(type: "INTEGER", nullable: false),
                    FileName = table.Column<string>(type: "TEXT", nullable: false),
                    TemperatureCorrectionFactor = table.Column<decimal>(type: "TEXT", nullable: false),
                    UpdatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductName = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on Id. The ProductId index for this table is created after the
                    // last CreateTable.
                    table.PrimaryKey("PK_SystemFiles", x => x.Id);
                });

            // Thawis is the smallest table: an EffectiveDate, a DecimalAmount stored as TEXT, and
            // CreatedAt. The columns appear in the table in the order the anonymous type lists
            // them, which is why CreatedAt comes last here.
            migrationBuilder.CreateTable(
                name: "Thawis",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    EffectiveDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DecimalAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key. Rows sharing an EffectiveDate are allowed because no
                    // unique constraint is declared.
                    table.PrimaryKey("PK_Thawis", x => x.Id);
                });

            // TransferProducts makes SourceProductId, DestinationProductId and MachineId all
            // required. ReferenceAlcoholLong is also non-nullable here, unlike the column of the
            // same name in Mutants and TripTickets. Nullability is therefore set per table and
            // cannot be assumed from a column name.
            migrationBuilder.CreateTable(
                name: "TransferProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TransferDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DestinationProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MachineId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LogDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReferenceAlcoholLong = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on Id. Nothing prevents a transfer whose source and destination
                    // ids are equal, because no check constraint is declared.
                    table.PrimaryKey("PK_TransferProducts", x => x.Id);
                });

            // TripTickets mixes required and optional columns. Confirmed, HasAddition, LogDeleted
            // and Active are required INTEGER flags. CollectionId, ProductId, MachineId and
            // TransportationUnitId are optional Guids. ManualDate is an optional DateOnly next to
            // the required TripDate and TripTicketDate. Remarks and AdditionReason are required
            // text, while Tthra and MaterialNo may be null.
            migrationBuilder.CreateTable(
                name: "TripTickets",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Confirmed = table.Column<bool>(type: "INTEGER", nullable: false),
                    FillVolume = table.Column<long>(type: "INTEGER", nullable: false),
                    RootTripNo = table.Column<int>(type: "INTEGER", nullable: false),
                    AdditionReason = table.Column<string>(type: "TEXT", nullable: false),
                    HasAddition = table.Column<bool>(type: "INTEGER", nullable: false),
                    TripDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    CollectionId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TransportationCost = table.Column<long>(type: "INTEGER", nullable: false),
                    LogDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Active = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductArmored = table.Column<long>(type: "INTEGER", nullable: false),
                    ReferenceAlcoholLong = table.Column<long>(type: "INTEGER", nullable: true),
                    TripTicketDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ManualDate = table.Column<DateOnly?>(type: "TEXT", nullable: true),
                    Remarks = table.Column<string>(type: "TEXT", nullable: false),
                    ConfirmationTimestampLong = table.Column<long>(type: "INTEGER", nullable: false),
                    TransportCostBearerId = table.Column<int>(type: "INTEGER", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: true),
                    MachineId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CustomerTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    TransportationUnitId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Tthra = table.Column<string>(type: "TEXT", nullable: true),
                    MaterialNo = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the key. The composite index on MachineId and Tthra is created after
                    // all tables exist.
                    table.PrimaryKey("PK_TripTickets", x => x.Id);
                });

            // VirtualTransports stores VirtualTransportNo as a required Guid rather than a number.
            // IdentificationNumber is a required long. Both flags, HasImplantation and LogDeleted,
            // are INTEGER columns that reject null.
            migrationBuilder.CreateTable(
                name: "VirtualTransports",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ExitDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    MachineId = table.Column<Guid>(type: "TEXT", nullable: false),
                    VirtualTransportNo = table.Column<Guid>(type: "TEXT", nullable: false),
                    SenderFullName = table.Column<string>(type: "TEXT", nullable: false),
                    HasImplantation = table.Column<bool>(type: "INTEGER", nullable: false),
                    LogDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IdentificationNumber = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on Id. No index is declared on MachineId or VirtualTransportNo,
                    // so duplicates of either are accepted.
                    table.PrimaryKey("PK_VirtualTransports", x => x.Id);
                });

            // WinterConfigs ties a required ProductId to a WinterStart and a MaxProduct value,
            // both kept as INTEGER longs.
            migrationBuilder.CreateTable(
                name: "WinterConfigs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WinterStart = table.Column<long>(type: "INTEGER", nullable: false),
                    MaxProduct = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique. Several WinterConfigs rows may share the same ProductId.
                    table.PrimaryKey("PK_WinterConfigs", x => x.Id);
                });

            // WinterMaxProducts references WinterConfigId as a required Guid but declares no
            // foreign key. Deleting a WinterConfigs row therefore leaves its WinterMaxProducts
            // rows in place. Inserting a WinterConfigId that matches no config also succeeds.
            migrationBuilder.CreateTable(
                name: "WinterMaxProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    WinterConfigId = table.Column<Guid>(type: "TEXT", nullable: false),
                    MaxProduct = table.Column<long>(type: "INTEGER", nullable: false),
                    EffectiveDate = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed on Id. Each row pairs a MaxProduct with its own EffectiveDate, so one
                    // config can have several rows that differ by date.
                    table.PrimaryKey("PK_WinterMaxProducts", x => x.Id);
                });

            // A non-unique index on the nullable MachineId1 column. Rows whose MachineId1 is null
            // are still stored, and any number of rows may share a value.
            migrationBuilder.CreateIndex(
                name: "IX_Mutants_MachineId1",
                table: "Mutants",
                column: "MachineId1");

            // A non-unique index on Saveifies.EffectiveDate, so many rows can share a date. It is
            // built only after the Saveifies table above has been created.
            migrationBuilder.CreateIndex(
                name: "IX_Saveifies_EffectiveDate",
                table: "Saveifies",
                column: "EffectiveDate");

            // Indexes SystemFiles.ProductId without uniqueness, so one product may have any number
            // of file rows.
            migrationBuilder.CreateIndex(
                name: "IX_SystemFiles_ProductId",
                table: "SystemFiles",
                column: "ProductId");

            // A composite index whose column order matters. It serves filters on MachineId alone
            // or on MachineId with Tthra, but not a filter on Tthra alone. Swapping the two names
            // in the array would change which queries it helps.
            migrationBuilder.CreateIndex(
                name: "IX_TripTickets_MachineId_Tthra",
                table: "TripTickets",
                columns: new[] { "MachineId", "Tthra" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up by dropping each created table. The four indexes need no separate
            // drop because each goes with its table. No foreign keys exist between these tables,
            // so the drop order is free. If a foreign key were added later, the referencing table
            // would have to be dropped before the table it points to.
            migrationBuilder.DropTable(
                name: "Mutants");

            // Drops OperationLogs together with every row it holds. Reverting this migration
            // discards the data, not just the schema.
            migrationBuilder.DropTable(
                name: "OperationLogs");

            migrationBuilder.DropTable(
                name: "Saveifies");

            // Removing SystemFiles also removes IX_SystemFiles_ProductId, which was created on it
            // in Up.
            migrationBuilder.DropTable(
                name: "SystemFiles");

            migrationBuilder.DropTable(
                name: "Thawis");

            migrationBuilder.DropTable(
                name: "TransferProducts");

            // Dropping TripTickets also removes the composite MachineId and Tthra index.
            migrationBuilder.DropTable(
                name: "TripTickets");

            migrationBuilder.DropTable(
                name: "VirtualTransports");

            migrationBuilder.DropTable(
                name: "WinterConfigs");

            // WinterMaxProducts is dropped last, after WinterConfigs. This only works because no
            // foreign key links the two tables.
            migrationBuilder.DropTable(
                name: "WinterMaxProducts");
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures one table on the given builder. It declares each property by name and CLR
            /// type and sets every store type from ColumnTypeMap.TextType or IntegerType. It then
            /// sets the key, three indexes and the table name. The pattern is the same in every
            /// ConfigureTable method: Guid, DateTime and DateOnly map to the text type, and long,
            /// int and bool map to the integer type. The builder is mutated in place and nothing is
            /// returned.
            /// </summary>
            internal void ConfigureTable1(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd on a Guid key means EF Core fills in a new Guid on the
                // client when an entity is added with the default empty value. The database does
                // not create it.
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column01()).HasColumnType(ColumnTypeMap.IntegerType());
                // Guid? makes this column nullable. The non-nullable value types declared here,
                // such as long, DateTime and bool, are required without any IsRequired call.
                entity.Property<Guid?>(ColumnTypeMap.Column02()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column03()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column04()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.Column05()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.Column07()).HasColumnType(ColumnTypeMap.TextType());
                // Column08 is a required DateOnly stored as text. It is also indexed further down.
                entity.Property<DateOnly>(ColumnTypeMap.Column08()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateOnly?>(ColumnTypeMap.Column09()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column10()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column12()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column13()).HasColumnType(ColumnTypeMap.IntegerType());
                // A string property declared by name is optional unless IsRequired is set. These
                // calls make the column reject null, while an empty string is still accepted.
                entity.Property<string>(ColumnTypeMap.Column14()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column15()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Column16 is a required Guid in this table. It gets its own index below.
                entity.Property<Guid>(ColumnTypeMap.Column16()).HasColumnType(ColumnTypeMap.TextType());
                // Column17 is optional here but declared as a required Guid in ConfigureTable6. A
                // shared helper name does not imply shared nullability, so each method must be
                // edited separately.
                entity.Property<Guid?>(ColumnTypeMap.Column17()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.Column18()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column19()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column20()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.Column21()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.Column22()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column23()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column25()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.Column26()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column27()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column28()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column29()).HasColumnType(ColumnTypeMap.IntegerType());
                // Column06 and Column30 are both DateTime in every method that declares them, as
                // are Column11 as bool and Column24 as long. Changing one of those types in one
                // method would make that table differ from the others.
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column31()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.Column32()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.Column33()).HasColumnType(ColumnTypeMap.TextType());
                // The key refers to the Id property declared at the top of the method. The name
                // passed here must come from the same helper for the key to land on that property.
                entity.HasKey(ColumnTypeMap.IdColumn());
                // Single-column, non-unique index on the DateOnly property Column08.
                entity.HasIndex(ColumnTypeMap.Column08());
                entity.HasIndex(ColumnTypeMap.Column16());
                // Composite index over Column12 then Column22. As with the TripTickets index in
                // Up, it helps filters on Column12 alone or on both columns, but not on Column22
                // alone.
                entity.HasIndex(ColumnTypeMap.Column12(), ColumnTypeMap.Column22());
                // The table name comes from ColumnTypeMap.Table1, so renaming the table only
                // requires changing that helper's result.
                entity.ToTable(ColumnTypeMap.Table1());
            }

            /// <summary>
            /// Configures a second table with the same property, key, index and table-name
            /// sequence. This table has no nullable Guid columns. Its only optional value is the
            /// DateOnly? in Column39.
            /// </summary>
            internal void ConfigureTable2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column34()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column35()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column36()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column37()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column38()).HasColumnType(ColumnTypeMap.IntegerType());
                // The only nullable property in this table. Rows may leave Column39 empty, and
                // every other column is required.
                entity.Property<DateOnly?>(ColumnTypeMap.Column39()).HasColumnType(ColumnTypeMap.TextType());
                // Column40 and Column41 are required Guids here. Each is indexed below, and
                // Column41 appears with the same type in ConfigureTable6.
                entity.Property<Guid>(ColumnTypeMap.Column40()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.Column41()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column42()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column43()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column44()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column28()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column45()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column29()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column46()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column31()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column47()).HasColumnType(ColumnTypeMap.IntegerType());
                // Key on Id, followed by two separate single-column indexes rather than one
                // composite index.
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.HasIndex(ColumnTypeMap.Column40());
                entity.HasIndex(ColumnTypeMap.Column41());
                // Maps this configuration to the name returned by ColumnTypeMap.Table2.
                entity.ToTable(ColumnTypeMap.Table2());
            }

            /// <summary>
            /// Configures a small table with eight properties. Two of them are required Guids,
            /// Column49 and Column40, and each is indexed on its own.
            /// </summary>
            internal void ConfigureTable3(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column48()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.Column49()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid>(ColumnTypeMap.Column40()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // Separate indexes mean a lookup by Column49 or by Column40 can each use an index,
                // but a filter on both uses only one of them.
                entity.HasIndex(ColumnTypeMap.Column49());
                entity.HasIndex(ColumnTypeMap.Column40());
                entity.ToTable(ColumnTypeMap.Table3());
            }

            /// <summary>
            /// Configures the widest table in this class. It declares many required strings, two
            /// nullable Guids in Column52 and Column71 plus one in Column75, one nullable DateTime
            /// in Column67, and a set of long, int and bool values. It finishes with three
            /// single-column indexes on string properties.
            /// </summary>
            internal void ConfigureTable4(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column50()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column51()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.Column52()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column53()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column54()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column55()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column56()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column57()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column58()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column59()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column12()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column60()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column61()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column62()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column63()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column64()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column65()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column66()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // DateTime? makes Column67 the only optional date in this table. Column06 and
                // Column30 stay required.
                entity.Property<DateTime?>(ColumnTypeMap.Column67()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column68()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column69()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column70()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.Column71()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column72()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column45()).HasColumnType(ColumnTypeMap.IntegerType());
                // Column73 and Column74 are required bools stored in integer columns, so each row
                // holds 0 or 1 for both.
                entity.Property<bool>(ColumnTypeMap.Column73()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.Column74()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid?>(ColumnTypeMap.Column75()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column47()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column76()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // The three indexes cover the required strings Column50, Column53 and Column66.
                // None of them is unique, so repeated text values are accepted.
                entity.HasIndex(ColumnTypeMap.Column50());
                entity.HasIndex(ColumnTypeMap.Column53());
                entity.HasIndex(ColumnTypeMap.Column66());
                // Table name comes from ColumnTypeMap.Table4.
                entity.ToTable(ColumnTypeMap.Table4());
            }

            /// <summary>
            /// Configures a table with one optional Guid, Column77, and one required string,
            /// Column66. It declares no index beyond the primary key, so lookups by Column66 or
            /// Column77 scan the table.
            /// </summary>
            internal void ConfigureTable5(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column66()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<Guid?>(ColumnTypeMap.Column77()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<int>(ColumnTypeMap.Column78()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                // The key is the only lookup structure for this table.
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.Table5());
            }

            /// <summary>
            /// Configures a table where both Guid references, Column41 and Column17, are required
            /// and each is indexed. Column79 holds a long value next to the shared Column06,
            /// Column11, Column24 and Column30 properties.
            /// </summary>
            internal void ConfigureTable6(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.Column41()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column79()).HasColumnType(ColumnTypeMap.IntegerType());
                // Here Column17 is a non-nullable Guid. Rows in this table must always carry it,
                // unlike Column17 in ConfigureTable1.
                entity.Property<Guid>(ColumnTypeMap.Column17()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.HasIndex(ColumnTypeMap.Column41());
                entity.HasIndex(ColumnTypeMap.Column17());
                // Maps to the name returned by ColumnTypeMap.Table6.
                entity.ToTable(ColumnTypeMap.Table6());
            }

            /// <summary>
            /// Configures a two-column table keyed by a string instead of a generated Guid.
            /// Column80 has no ValueGeneratedOnAdd, so the caller must set the key before saving. A
            /// second row with an existing key value fails on save.
            /// </summary>
            internal void ConfigureTable7(EntityTypeBuilder entity)
            {
                entity.Property<string>(ColumnTypeMap.Column80()).HasColumnType(ColumnTypeMap.TextType());
                // Column81 is the only value column and must not be null.
                entity.Property<string>(ColumnTypeMap.Column81()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // Key on the string Column80. As a key it is implicitly required even without
                // IsRequired.
                entity.HasKey(ColumnTypeMap.Column80());
                entity.ToTable(ColumnTypeMap.Table7());
            }

            /// <summary>
            /// Configures a table with two bools, Column11 and Column82, an int in Column83, three
            /// required strings and one optional Guid in Column85. No index is declared beyond the
            /// key.
            /// </summary>
            internal void ConfigureTable8(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column11()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<bool>(ColumnTypeMap.Column82()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<int>(ColumnTypeMap.Column83()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column84()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                // The only nullable property here. Every string in this table is required.
                entity.Property<Guid?>(ColumnTypeMap.Column85()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column86()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<long>(ColumnTypeMap.Column24()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<string>(ColumnTypeMap.Column87()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column30()).HasColumnType(ColumnTypeMap.TextType());
                // Key on Id only. Searches by any string column in this table are not indexed.
                entity.HasKey(ColumnTypeMap.IdColumn());
                entity.ToTable(ColumnTypeMap.Table8());
            }

            /// <summary>
            /// Configures the one table in this class whose key is a long stored with the integer
            /// type rather than a Guid stored as text. With ValueGeneratedOnAdd on an integer key,
            /// EF Core leaves the key unset on insert, lets the database assign it and reads the
            /// assigned value back. It also declares two required Guids, Column88 and Column90, a
            /// bool in Column89, and two required strings.
            /// </summary>
            internal void ConfigureTable9(EntityTypeBuilder entity)
            {
                // Changing this key to Guid would move value generation to the client, and the
                // integer store type would then no longer match.
                entity.Property<long>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.Column88()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<DateTime>(ColumnTypeMap.Column06()).HasColumnType(ColumnTypeMap.TextType());
                entity.Property<bool>(ColumnTypeMap.Column89()).HasColumnType(ColumnTypeMap.IntegerType());
                entity.Property<Guid>(ColumnTypeMap.Column90()).HasColumnType(ColumnTypeMap.TextType());
                // Both string properties are required, so rows in this table never hold null text.
                entity.Property<string>(ColumnTypeMap.Column91()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.Property<string>(ColumnTypeMap.Column92()).IsRequired().HasColumnType(ColumnTypeMap.TextType());
                entity.HasKey(ColumnTypeMap.IdColumn());
                // Table name comes from ColumnTypeMap.Table9. No index is declared, so only the
                // key supports lookups.
                entity.ToTable(ColumnTypeMap.Table9());
            }
        }
    }
}
