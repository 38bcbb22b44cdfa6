/*
 * Defines an Entity Framework Core migration for AppDbContext on SQLite, along with a nested class
 * of entity mappings. Up creates fifteen tables and declares three foreign keys inside their
 * tables' constraint blocks. It then adds five indexes once all the tables exist. Down drops the
 * same fifteen tables, each child before its parent. Every table carries Db, Rowversion,
 * SourceServerId and SourceRowId, and all but AurProducts also carry ChangedAt. TableConfigurator
 * holds ten methods that share no state and never call one another; each takes one
 * EntityTypeBuilder, declares properties under names returned by StringTable, and then sets the Id
 * key, any index and the table name.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114133439_Prescriptions")]
    public partial class Prescriptions : Migration
    {
        /// <summary>
        /// Builds the prescription schema in one step. On SQLite, Guid, DateTime, DateOnly and
        /// decimal columns are stored as TEXT, and bool, int, short and long columns are stored as
        /// INTEGER. Tables that others reference are created before the tables that point at them,
        /// and the indexes are created last, once every table exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // AurPrefixes has no foreign keys of its own and is referenced by
            // AurPrescriptions.DocId, so it has to exist before that table is created.
            migrationBuilder.CreateTable(
                name: "AurPrefixes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PfxId = table.Column<string>(type: "TEXT", nullable: false),
                    PfxPrefix = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PfxDescription = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    PfxType = table.Column<string>(type: "TEXT", nullable: false),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the Guid Id held as TEXT. Lookups and joins on it compare
                    // the stored text form, so every writer has to store Guids in the same format.
                    table.PrimaryKey("PK_AurPrefixes", x => x.Id);
                });

            // AurDoctors has no foreign-key constraints. SpecialityId, ProvinceId and ComId are
            // plain required Guid columns, and the database does not check that they point to
            // existing rows.
            migrationBuilder.CreateTable(
                name: "AurDoctors",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocCode = table.Column<string>(type: "TEXT", nullable: false),
                    DocName = table.Column<string>(type: "TEXT", nullable: false),
                    DocLastName = table.Column<string>(type: "TEXT", nullable: false),
                    DocPrefix = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DocSex = table.Column<string>(type: "TEXT", nullable: false),
                    DocTitle = table.Column<string>(type: "TEXT", nullable: false),
                    DocAddress1 = table.Column<string>(type: "TEXT", nullable: false),
                    DocAddress2 = table.Column<string>(type: "TEXT", nullable: false),
                    DocAddress3 = table.Column<string>(type: "TEXT", nullable: false),
                    DocCity = table.Column<string>(type: "TEXT", nullable: false),
                    DocNm = table.Column<string>(type: "TEXT", nullable: false),
                    BciCode = table.Column<string>(type: "TEXT", nullable: false),
                    SpecialityId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProvinceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ComId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PhaI = table.Column<bool>(type: "INTEGER", nullable: false),
                    DefiniteDbCode = table.Column<string>(type: "TEXT", nullable: false),
                    ExpireDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    NobatType = table.Column<int>(type: "INTEGER", nullable: false),
                    SignPath = table.Column<string>(type: "TEXT", nullable: false),
                    SupCode = table.Column<string>(type: "TEXT", nullable: false),
                    SupperPrescPrefix = table.Column<string>(type: "TEXT", nullable: false),
                    LockStockViewPermission = table.Column<string>(type: "TEXT", nullable: false),
                    DispenseDelayCar = table.Column<int>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Every AurDoctors column except SourceServerId is NOT NULL and has no
                    // default, so each insert has to supply all of them. A null string on the
                    // entity makes SQLite reject the row instead of storing it. ExpireDate is
                    // required as well, so a doctor row always holds some date value there.
                    table.PrimaryKey("PK_AurDoctors", x => x.Id);
                });

            // AurPharmacyDrugs carries no foreign keys. Prices are kept as 64-bit INTEGER values,
            // not decimals, so they can be compared and summed inside SQLite.
            migrationBuilder.CreateTable(
                name: "AurPharmacyDrugs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Method = table.Column<int>(type: "INTEGER", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    LastChangePrcDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastChangeDcDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    LastManufacturingDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    DrugsCode = table.Column<string>(type: "TEXT", nullable: false),
                    MaterialPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    AutomaticSendToEmd = table.Column<Guid>(type: "TEXT", nullable: true),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ManageDrugId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RecordStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    SupCode = table.Column<string>(type: "TEXT", nullable: false),
                    ProductSource = table.Column<string>(type: "TEXT", nullable: false),
                    LastChangeBasePriceDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    SellingMethod = table.Column<int>(type: "INTEGER", nullable: false),
                    SubstituteDiscountWithZ = table.Column<bool>(type: "INTEGER", nullable: false),
                    SubstituteDiscountZInDrugPrice = table.Column<bool>(type: "INTEGER", nullable: false),
                    SubstituteDiscountZInCostPrice = table.Column<bool>(type: "INTEGER", nullable: false),
                    DrugsPriceView = table.Column<long>(type: "INTEGER", nullable: false),
                    DrugsPriceSubstituteDiscountView = table.Column<long>(type: "INTEGER", nullable: false),
                    DrugsCostPriceView = table.Column<long>(type: "INTEGER", nullable: false),
                    SignificanceLevel = table.Column<bool>(type: "INTEGER", nullable: false),
                    DispenseModeDrug = table.Column<int>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The three DateOnly columns and LastChangePrcDate are all TEXT, but their
                    // text forms differ: a DateOnly holds only the date, while a DateTime also
                    // holds the time. A text comparison between the two kinds in SQL therefore
                    // compares strings of unlike shape. ManageDrugId is required and has no
                    // constraint, so every row stores a value that nothing checks against another
                    // table.
                    table.PrimaryKey("PK_AurPharmacyDrugs", x => x.Id);
                });

            // AurProducts has to exist before AurProductComponents, whose ProductId foreign key
            // points here.
            migrationBuilder.CreateTable(
                name: "AurProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ProductTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    SupPrice = table.Column<int>(type: "INTEGER", nullable: false),
                    SumPrice = table.Column<long>(type: "INTEGER", nullable: false),
                    WarnLabel = table.Column<string>(type: "TEXT", nullable: false),
                    FormulaMethod = table.Column<int>(type: "INTEGER", nullable: false),
                    GenericName = table.Column<string>(type: "TEXT", nullable: false),
                    ProductTypeFlag = table.Column<int>(type: "INTEGER", nullable: false),
                    WhoatcdromId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DrugAllocationPrs = table.Column<int>(type: "INTEGER", nullable: false),
                    IsLiquidDosageForm = table.Column<bool>(type: "INTEGER", nullable: false),
                    TotalAmountOfPartStr = table.Column<string>(type: "TEXT", nullable: false),
                    NewIsLiquidDosageForm = table.Column<bool>(type: "INTEGER", nullable: false),
                    Avc = table.Column<int>(type: "INTEGER", nullable: false),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ManageDrugId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    ChangeAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // AurProducts is the one table in this migration with no ChangedAt column; its
                    // change time is kept in ChangeAt, and ChangedBy may be NULL. SupPrice is an
                    // int, while Price and SumPrice are long, so SupPrice is limited to the 32-bit
                    // range even though the SQLite INTEGER column could hold more. SumPrice is a
                    // plain column, not a formula, so it only holds what the writer puts there.
                    table.PrimaryKey("PK_AurProducts", x => x.Id);
                });

            // AurPrescriptions is created after AurPrefixes because of the DocId foreign key. It
            // must also exist before AurPrescriptionItems is created.
            migrationBuilder.CreateTable(
                name: "AurPrescriptions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrescriptionNo = table.Column<string>(type: "TEXT", nullable: false),
                    PresDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PresDateMiladi = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    CounterOrFix = table.Column<string>(type: "TEXT", nullable: false),
                    Attachment = table.Column<string>(type: "TEXT", nullable: false),
                    DocId = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeleteDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    OnlineInteractionStatus = table.Column<bool>(type: "INTEGER", nullable: false),
                    Discount = table.Column<int>(type: "INTEGER", nullable: false),
                    DoctorNote = table.Column<string>(type: "TEXT", nullable: false),
                    ActualDoctorCode = table.Column<string>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeleteReason = table.Column<string>(type: "TEXT", nullable: false),
                    BillType = table.Column<int>(type: "INTEGER", nullable: false),
                    PostDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsPreview = table.Column<bool>(type: "INTEGER", nullable: false),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProvinceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // DocId is nullable, and a NULL DocId passes the foreign-key check, so a
                    // prescription can exist with no AurPrefixes row behind it. DeleteDate is a
                    // required DateOnly, so every prescription stores a date there whether
                    // IsDeleted is set or not. ProvinceId is required but has no constraint.
                    table.PrimaryKey("PK_AurPrescriptions", x => x.Id);
                    // No onDelete is given, so the action is NoAction. While foreign keys are
                    // enforced, deleting an AurPrefixes row that a prescription still references
                    // fails, and nothing is removed.
                    table.ForeignKey(
                        name: "FK_AurPrescriptions_AurPrefixes_DocId",
                        column: x => x.DocId,
                        principalTable: "AurPrefixes",
                        principalColumn: "Id");
                });

            // ConversionCount is a decimal stored as TEXT. SQLite compares and sorts it as text,
            // so 10 sorts before 9. Ordering or summing on this column has to happen after the
            // values are loaded.
            migrationBuilder.CreateTable(
                name: "AurComponents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ComponentType = table.Column<int>(type: "INTEGER", nullable: false),
                    IsPregnancyPrecautions = table.Column<bool>(type: "INTEGER", nullable: false),
                    PharmacologyName = table.Column<string>(type: "TEXT", nullable: false),
                    PharmacologyGroupId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PharmacologyCategoryId = table.Column<Guid>(type: "TEXT", nullable: false),
                    FirstUnit = table.Column<string>(type: "TEXT", nullable: false),
                    SecondUnitOfMeasurement = table.Column<string>(type: "TEXT", nullable: false),
                    ConversionCount = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsTireDrugs = table.Column<bool>(type: "INTEGER", nullable: false),
                    StrengthNumerator = table.Column<long>(type: "INTEGER", nullable: false),
                    StrengthDenominator = table.Column<short>(type: "INTEGER", nullable: false),
                    BloodPressureIndication = table.Column<bool>(type: "INTEGER", nullable: false),
                    RefrigeratorIndication = table.Column<bool>(type: "INTEGER", nullable: false),
                    HazardousToHealth = table.Column<bool>(type: "INTEGER", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ManageDrugId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    ChangeDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // StrengthNumerator is a long, but StrengthDenominator is a short, so the
                    // denominator only holds values from -32768 to 32767. The table has both
                    // ChangeDate and ChangedAt, each a required DateTime stored as TEXT, and
                    // nothing in the schema links one to the other. Only Id is unique, so two
                    // components can share a Code or a Name.
                    table.PrimaryKey("PK_AurComponents", x => x.Id);
                });

            // AurDescriptions has no foreign key. Its PfxId is a required Guid, while AurPrefixes
            // has a string column of the same name and a Guid Id, so the schema itself does not
            // connect the two tables. DeleteDate is a required DateOnly, while DeletedBy may be
            // NULL.
            migrationBuilder.CreateTable(
                name: "AurDescriptions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Method = table.Column<int>(type: "INTEGER", nullable: false),
                    PfxId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    FinalDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    ChangeForOption = table.Column<bool>(type: "INTEGER", nullable: false),
                    SynchronyDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    Example = table.Column<string>(type: "TEXT", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsUsed = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeletedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    DeleteDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AurDescriptions", x => x.Id);
                });

            // AurDispenseModes has no foreign key. ProvinceId is a required Guid here, as it is in
            // AurDoctors and AurPrescriptions. It is unconstrained in all three, so rows relate
            // only when the stored text of their Guids matches.
            migrationBuilder.CreateTable(
                name: "AurDispenseModes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    KindCode = table.Column<int>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProvinceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique here. Several rows can share a KindCode or a Code, and
                    // several can have IsDefault set at the same time, because no unique or check
                    // constraint covers those columns.
                    table.PrimaryKey("PK_AurDispenseModes", x => x.Id);
                });

            // FormTypeGroupingId is a nullable Guid with no foreign key, so a non-null value is
            // not checked against any table. TaratarContent and DispensingTerms are required
            // strings, so an absent text has to be written as some string, never as NULL.
            migrationBuilder.CreateTable(
                name: "AurFormTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    FormTypeName = table.Column<string>(type: "TEXT", nullable: false),
                    FormTypeDescription = table.Column<string>(type: "TEXT", nullable: false),
                    RecordStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    FormTypeGroupingId = table.Column<Guid>(type: "TEXT", nullable: true),
                    TaratarContent = table.Column<string>(type: "TEXT", nullable: false),
                    DispensingTerms = table.Column<string>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // RecordStatus is an int, as in AurPharmacyDrugs, and the schema puts no limit
                    // on its values.
                    table.PrimaryKey("PK_AurFormTypes", x => x.Id);
                });

            // PrescriptionItemId and ComponentId here have no foreign-key constraint. Rows are not
            // removed when an item is deleted, and the database does not check that the ids exist.
            migrationBuilder.CreateTable(
                name: "AurPrescriptionComponents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrescriptionItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ComponentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Power = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerUnitId = table.Column<int>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // PowerUnitId is an int, unlike most id columns in this migration, which are
                    // Guids stored as TEXT. Power is an int too. AurProductComponents uses the
                    // same two columns with the same types.
                    table.PrimaryKey("PK_AurPrescriptionComponents", x => x.Id);
                });

            // AurPrescriptionItems is created after AurPrescriptions because of the PrescriptionId
            // foreign key.
            migrationBuilder.CreateTable(
                name: "AurPrescriptionItems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrescriptionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DrugsCode = table.Column<string>(type: "TEXT", nullable: false),
                    OriginalDrugsCode = table.Column<string>(type: "TEXT", nullable: false),
                    AntibioticJustification = table.Column<string>(type: "TEXT", nullable: false),
                    DescriptionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DosageValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    Reson = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: false),
                    DispenseDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Remained = table.Column<int>(type: "INTEGER", nullable: false),
                    IsUsed = table.Column<bool>(type: "INTEGER", nullable: false),
                    Attachment = table.Column<Guid>(type: "TEXT", nullable: true),
                    IsPecificDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    SetFinalDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    SynchronyDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    RowIndex = table.Column<int>(type: "INTEGER", nullable: false),
                    DeleteDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DeletedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    BillPresTypeFlag = table.Column<int>(type: "INTEGER", nullable: false),
                    IsPackUse = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDivideUse = table.Column<bool>(type: "INTEGER", nullable: false),
                    DefiningConsumption = table.Column<int>(type: "INTEGER", nullable: false),
                    RuleId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // DosageValue is a decimal stored as TEXT, like AurComponents.ConversionCount,
                    // so the same limits on ordering and summing in SQL apply. Here DeleteDate is
                    // a nullable DateTime, unlike the required DateOnly in AurPrescriptions, so an
                    // item can store NULL there. DescriptionId and RuleId are required Guids with
                    // no foreign key.
                    table.PrimaryKey("PK_AurPrescriptionItems", x => x.Id);
                    // Cascade means that deleting a prescription also deletes all of its items in
                    // the same statement. Code that removes prescriptions does not need to delete
                    // the items first.
                    table.ForeignKey(
                        name: "FK_AurPrescriptionItems_AurPrescriptions_PrescriptionId",
                        column: x => x.PrescriptionId,
                        principalTable: "AurPrescriptions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PrescriptionItemId here is not a foreign key either. Deleting an item leaves these
            // rows in place.
            migrationBuilder.CreateTable(
                name: "AurPrescriptionItemComponents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PrescriptionItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompType = table.Column<int>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique, so one PrescriptionItemId can appear in any number of
                    // rows, including several rows with the same CompType.
                    table.PrimaryKey("PK_AurPrescriptionItemComponents", x => x.Id);
                });

            // The year and month columns (SampleTypeYear, SampleTypeDischargeMonth,
            // SaleAccessYear, SaleAccessMounth) are plain INTEGER values with no check constraint,
            // so the schema does not hold a month to 1 through 12. This table has no foreign keys
            // in either direction.
            migrationBuilder.CreateTable(
                name: "AurSampleTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SampleTypeName = table.Column<string>(type: "TEXT", nullable: false),
                    SampleTypeYear = table.Column<int>(type: "INTEGER", nullable: false),
                    SelectItemDefaultLabel = table.Column<string>(type: "TEXT", nullable: false),
                    IsUsed = table.Column<bool>(type: "INTEGER", nullable: false),
                    SupplySampleForMedicines = table.Column<bool>(type: "INTEGER", nullable: false),
                    MergePrescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    SampleTypeCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SampleTypeDischargeMonth = table.Column<int>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    SaleAccessYear = table.Column<int>(type: "INTEGER", nullable: false),
                    SaleAccessMounth = table.Column<int>(type: "INTEGER", nullable: false),
                    IsAuthorized = table.Column<bool>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // No column besides Id is indexed, so a lookup by SampleTypeCode or
                    // SampleTypeName reads the whole table.
                    table.PrimaryKey("PK_AurSampleTypes", x => x.Id);
                });

            // ParentId is a nullable Guid with no constraint. A row with NULL has no parent, and
            // non-null values are not checked against Id.
            migrationBuilder.CreateTable(
                name: "AurWhoAtcDroms",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    ParentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ChemicalStructure = table.Column<bool>(type: "INTEGER", nullable: false),
                    DrugName = table.Column<string>(type: "TEXT", nullable: false),
                    Unit = table.Column<string>(type: "TEXT", nullable: false),
                    ProductSource = table.Column<int>(type: "INTEGER", nullable: false),
                    NrxItOrId = table.Column<string>(type: "TEXT", nullable: false),
                    IsLiquidDosageForm = table.Column<bool>(type: "INTEGER", nullable: false),
                    TotalAmountOfPartStr = table.Column<string>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    Managed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ManageDrugId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangedBy = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChangeAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ChangedBy is required in this table, while AurProducts and AurComponents
                    // allow NULL there. ProductSource is an int here but a string in
                    // AurPharmacyDrugs, so the two columns do not hold values of the same type.
                    // This table keeps both ChangeAt and ChangedAt, much as AurComponents keeps
                    // ChangeDate and ChangedAt.
                    table.PrimaryKey("PK_AurWhoAtcDroms", x => x.Id);
                });

            // AurProductComponents is created last among the tables because it depends on
            // AurProducts.
            migrationBuilder.CreateTable(
                name: "AurProductComponents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ComponentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Rowversion = table.Column<long>(type: "INTEGER", nullable: false),
                    Power = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerUnitId = table.Column<int>(type: "INTEGER", nullable: false),
                    Db = table.Column<string>(type: "TEXT", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SourceServerId = table.Column<Guid>(type: "TEXT", nullable: true),
                    SourceRowId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // ComponentId has no foreign key, so deleting an AurComponents row leaves
                    // these rows in place, holding an id that matches no component. Only ProductId
                    // is enforced.
                    table.PrimaryKey("PK_AurProductComponents", x => x.Id);
                    // Cascade means that deleting a product removes its component rows.
                    table.ForeignKey(
                        name: "FK_AurProductComponents_AurProducts_ProductId",
                        column: x => x.ProductId,
                        principalTable: "AurProducts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // DocPrefix is indexed to speed up lookups and range scans on that column. The index
            // is not unique, so duplicate values are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_AurDoctors_DocPrefix",
                table: "AurDoctors",
                column: "DocPrefix");

            // Attachment is a nullable Guid. The index is not unique, so many items can share one
            // attachment or have none.
            migrationBuilder.CreateIndex(
                name: "IX_AurPrescriptionItems_Attachment",
                table: "AurPrescriptionItems",
                column: "Attachment");

            // SQLite does not index foreign-key columns on its own. Without this index, loading a
            // prescription's items, or the cascade delete from AurPrescriptions, would scan the
            // whole items table.
            migrationBuilder.CreateIndex(
                name: "IX_AurPrescriptionItems_PrescriptionId",
                table: "AurPrescriptionItems",
                column: "PrescriptionId");

            // This indexes the DocId foreign key, so the NoAction check run when an AurPrefixes
            // row is deleted does not need a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_AurPrescriptions_DocId",
                table: "AurPrescriptions",
                column: "DocId");

            // This indexes ProductId so that the cascade delete from AurProducts and per-product
            // lookups avoid a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_AurProductComponents_ProductId",
                table: "AurProductComponents",
                column: "ProductId");
        }

        /// <summary>
        /// Drops run in the reverse order of foreign-key dependence. Child tables go before the
        /// tables they reference, so no drop hits a live constraint. Each table's indexes are
        /// dropped along with it, so none are removed on their own.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes these tables together with every row they hold, and nothing here copies
            // the data out first. AurComponents and every other table dropped before
            // AurPrescriptionItems take part in no foreign key in either direction, so their order
            // among themselves has no effect.
            migrationBuilder.DropTable(
                name: "AurComponents");

            // AurDescriptions holds PfxId only as a plain value, so dropping it involves no
            // constraint.
            migrationBuilder.DropTable(
                name: "AurDescriptions");

            migrationBuilder.DropTable(
                name: "AurDispenseModes");

            // AurDoctors takes part in no foreign key, so its drop could run at any point in this
            // sequence.
            migrationBuilder.DropTable(
                name: "AurDoctors");

            migrationBuilder.DropTable(
                name: "AurFormTypes");

            migrationBuilder.DropTable(
                name: "AurPharmacyDrugs");

            // AurPrescriptionComponents and AurPrescriptionItemComponents hold PrescriptionItemId
            // only as a value, so dropping them before AurPrescriptionItems involves no
            // constraint.
            migrationBuilder.DropTable(
                name: "AurPrescriptionComponents");

            migrationBuilder.DropTable(
                name: "AurPrescriptionItemComponents");

            // AurPrescriptionItems must be gone before AurPrescriptions is dropped at the end,
            // because its PrescriptionId foreign key points there.
            migrationBuilder.DropTable(
                name: "AurPrescriptionItems");

            // AurProductComponents must be gone before AurProducts, because its ProductId foreign
            // key points there.
            migrationBuilder.DropTable(
                name: "AurProductComponents");

            // AurSampleTypes and AurWhoAtcDroms take part in no foreign key, so their drops do not
            // depend on any earlier step.
            migrationBuilder.DropTable(
                name: "AurSampleTypes");

            migrationBuilder.DropTable(
                name: "AurWhoAtcDroms");

            // AurPrescriptions is dropped only after AurPrescriptionItems, which references it. It
            // must itself go before AurPrefixes, which its DocId key references.
            migrationBuilder.DropTable(
                name: "AurPrescriptions");

            // Only AurProductComponents refers to AurProducts, and it is already gone, so
            // AurProducts could be dropped either before or after AurPrescriptions.
            migrationBuilder.DropTable(
                name: "AurProducts");

            // AurPrefixes is dropped last because AurPrescriptions.DocId refers to it.
            migrationBuilder.DropTable(
                name: "AurPrefixes");
        }

        [Serializable]
        private sealed partial class TableConfigurator
        {
            /// <summary>
            /// Maps an entity type entirely through shadow properties named by StringTable. The CLR
            /// type given to Property&lt;T&gt; decides the nullability: Guid? and DateTime? columns
            /// are optional, and non-nullable value types are required. The file has #nullable
            /// disable, so strings would be optional by default. That is why each string property
            /// calls IsRequired.
            /// </summary>
            internal void ConfigureIndexedRecord(EntityTypeBuilder b)
            {
                // With ValueGeneratedOnAdd on a Guid key, EF Core creates a new Guid on the client
                // when an entity is added with the default empty value. A key that is already set
                // is kept as it is.
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // Every string property in these methods gets IsRequired, so its column is NOT
                // NULL. If one is assigned null and saved, the database rejects the row.
                b.Property<string>(StringTable.PrimaryTextColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // A DateTime property is required without IsRequired because its CLR type cannot
                // be null. A value that is never assigned stays default(DateTime) and is saved as
                // it is. This is also the column indexed further down.
                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.SecondaryTextColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Guid? keeps the column nullable. No relationship is configured here, so EF Core
                // does not treat this value as a foreign key and does not check it against any
                // row.
                b.Property<Guid?>(StringTable.ParentIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.KindColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // The Flag column is declared in all ten methods, always as a bool with the
                // IntegerType store type, so EF Core writes it as 0 or 1.
                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.ScopeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Version is a plain long. Nothing here marks it as a concurrency token or as
                // generated by the store, so EF Core neither checks it on update nor changes it,
                // and it keeps whatever value the entity holds.
                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                // ChangedAt has no default value and no value generation, so it is saved with
                // whatever the entity holds, default(DateTime) included.
                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                // OriginId is an optional Guid, while OriginRow below is a required string, so a
                // row can have a NULL OriginId but always has some OriginRow text.
                b.Property<Guid?>(StringTable.OriginIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.OriginRowColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // The key has to be declared on the same column the Id property maps to, or EF
                // Core treats it as a separate property.
                b.HasKey(StringTable.IdColumn());

                // This is a non-unique index on the record date, so several rows can share the
                // same timestamp.
                b.HasIndex(StringTable.RecordDateColumn());

                // The table name comes from StringTable. Changing that name without a matching
                // migration would make the model point at a table that does not exist.
                b.ToTable(StringTable.IndexedRecordsTable());
            }

            /// <summary>
            /// Configures the widest record shape. Money-like values use long INTEGER columns. The
            /// optional ids (AssignedId, AlternateId) and ExpiresAt are nullable, and every other
            /// value type is required.
            /// </summary>
            internal void ConfigureMainRecord(EntityTypeBuilder b)
            {
                // The Id declaration is the same in every method of this class, so all ten tables
                // get a client-generated Guid key with the TextType store type.
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // MainName and MainCode are required strings, but neither is unique or indexed, so
                // duplicate names and codes are stored without error.
                b.Property<string>(StringTable.MainNameColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.PriceColumn())
                    .HasColumnType(StringTable.IntegerType());

                // RecordDate is required here, but unlike in ConfigureIndexedRecord this shape
                // gives it no index.
                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // Day and DueDay hold a date with no time of day. Both are required, and EF Core
                // writes each as a date-only text value.
                b.Property<DateOnly>(StringTable.DayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateOnly>(StringTable.DueDayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.MainCodeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Cost, like Price, BasePrice, ViewPrice and Total, is a long, so none of these
                // columns can hold a fractional value.
                b.Property<long>(StringTable.CostColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<Guid?>(StringTable.AssignedIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // ManagerId and LinkedId are non-nullable Guids, so every row stores a value for
                // both. No relationship ties either one to another entity, so EF Core does not
                // check them.
                b.Property<Guid>(StringTable.ManagerIdColumn())
                    .HasColumnType(StringTable.TextType());

                // MainStatus, Method and Mode are ints with no value conversion or limit, so any
                // int value is accepted.
                b.Property<int>(StringTable.MainStatusColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.SupplierCodeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Source is a required string, here and in ConfigureScheduledRecord.
                b.Property<string>(StringTable.SourceColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<Guid>(StringTable.LinkedIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.BasePriceColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<Guid?>(StringTable.AlternateIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<int>(StringTable.MethodColumn())
                    .HasColumnType(StringTable.IntegerType());

                // SubstituteFlag is a second bool next to Flag. Each has its own INTEGER column,
                // and no rule links the two.
                b.Property<bool>(StringTable.SubstituteFlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<long>(StringTable.ViewPriceColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.LabelColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<int>(StringTable.ModeColumn())
                    .HasColumnType(StringTable.IntegerType());

                // ExpiresAt is the only nullable DateTime in this shape. A row without an expiry
                // stores NULL.
                b.Property<DateTime?>(StringTable.ExpiresAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.TagColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Total is stored as its own column. Nothing in this mapping derives it from
                // Price, Cost, BasePrice or ViewPrice, so it holds only the value the entity
                // carries when saved.
                b.Property<long>(StringTable.TotalColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                // ExternalRow is required. ConfigureIndexedRecord pairs its required row string
                // with a nullable origin id; this shape has no such pairing.
                b.Property<string>(StringTable.ExternalRowColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // The model defines no secondary index for this shape, so any lookup that does not
                // use Id scans the table.
                b.HasKey(StringTable.IdColumn());

                // As in every method here, the table name is set last, and each method maps its
                // entity to exactly one table.
                b.ToTable(StringTable.MainRecordsTable());
            }

            /// <summary>
            /// Configures a record with several bool switches, all stored as INTEGER 0 or 1, along
            /// with required text fields. GroupId is optional.
            /// </summary>
            internal void ConfigureFlaggedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.CaptionColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.TitleColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // GroupId is the only nullable column in this shape. Every other value, including
                // all the bools, is NOT NULL.
                b.Property<Guid?>(StringTable.GroupIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.ContentColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Enabled, Visible and Flag are independent bool columns, and nothing here rules
                // out any combination, such as Visible set while Enabled is cleared.
                b.Property<bool>(StringTable.EnabledColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.VisibleColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Status is an int with no conversion or limit, so the table accepts any int
                // value.
                b.Property<int>(StringTable.StatusColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.NoteColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                // This shape calls no HasIndex, so it has only the primary-key index, and queries
                // on RecordDate or Status read the whole table.
                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.FlaggedRecordsTable());
            }

            /// <summary>
            /// Configures a record with two optional owner ids and a required LinkedId. DueDay is
            /// indexed for date-ordered queries.
            /// </summary>
            internal void ConfigureScheduledRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // Number is a long with no uniqueness, so two scheduled rows can share a Number.
                b.Property<long>(StringTable.NumberColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.TitleColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.DescriptionColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // OwnerId and SecondOwnerId are both optional, so a row can have neither owner,
                // one, or both. Nothing checks that the two values differ.
                b.Property<Guid?>(StringTable.OwnerIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<Guid?>(StringTable.SecondOwnerIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.CodeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Year and Period are ints with no range checks, so the mapping accepts values
                // such as a negative year.
                b.Property<int>(StringTable.YearColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.RemarkColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<DateOnly>(StringTable.DueDayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<int>(StringTable.PeriodColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.ApprovedColumn())
                    .HasColumnType(StringTable.IntegerType());

                // StartDay and DueDay are separate dates with no check between them, so the
                // mapping accepts a StartDay later than DueDay.
                b.Property<DateOnly>(StringTable.StartDayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.SourceColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // LinkedId is required here, as in ConfigureMainRecord, but optional in
                // ConfigureReferencedRecord. Each shape declares its own nullability for the same
                // StringTable name.
                b.Property<Guid>(StringTable.LinkedIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.TermsColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Priority is an int. DueDay is the only indexed column in this shape, so sorting
                // by Priority gets no index support.
                b.Property<int>(StringTable.PriorityColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.HasKey(StringTable.IdColumn());

                // DueDay is a DateOnly stored as TEXT, so index order matches date order only
                // while values keep a fixed format.
                b.HasIndex(StringTable.DueDayColumn());

                b.ToTable(StringTable.ScheduledRecordsTable());
            }

            /// <summary>
            /// Configures a record whose OwnerId is required, unlike the other shapes, where owner
            /// ids are nullable Guids.
            /// </summary>
            internal void ConfigureSimpleRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // OwnerId is required and has no relationship, so the database accepts any Guid
                // value and checks it against nothing.
                b.Property<Guid>(StringTable.OwnerIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // Value is a long, so its only limit is the 64-bit range. It is stored exactly as
                // the entity carries it.
                b.Property<long>(StringTable.ValueColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.EnabledColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Order is an int with no uniqueness and no index, so rows can share an Order
                // value, and sorting by it reads the whole table.
                b.Property<int>(StringTable.OrderColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Tag is the only string in this shape and, as in the other shapes, it is
                // required.
                b.Property<string>(StringTable.TagColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.SimpleRecordsTable());
            }

            /// <summary>
            /// Configures a record whose ReferenceId is required and indexed, while OwnerId,
            /// LinkedId and RuleId may be NULL.
            /// </summary>
            internal void ConfigureReferencedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // OwnerId is optional here, while ReferenceId below is required, so every row
                // names a reference but may have no owner.
                b.Property<Guid?>(StringTable.OwnerIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<Guid>(StringTable.ReferenceIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // Day is a required DateOnly next to the required RecordDate, so each row carries
                // both a date and a date-time, stored as text in different forms.
                b.Property<DateOnly>(StringTable.DayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.CodeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // KindCode is an int and Code is a required string, and neither is unique, so many
                // rows can share the same pair.
                b.Property<int>(StringTable.KindCodeColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // LinkedId is optional in this shape, unlike in ConfigureMainRecord and
                // ConfigureScheduledRecord, so NULL is allowed here.
                b.Property<Guid?>(StringTable.LinkedIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Sequence is an int with no uniqueness and no index, so duplicate Sequence values
                // under one ReferenceId are accepted.
                b.Property<int>(StringTable.SequenceColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<Guid?>(StringTable.RuleIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.HasKey(StringTable.IdColumn());

                // The non-unique index on ReferenceId supports lookups of every row that points at
                // a given reference.
                b.HasIndex(StringTable.ReferenceIdColumn());

                b.ToTable(StringTable.ReferencedRecordsTable());
            }

            /// <summary>
            /// Configures a link record where ReferenceId and ParentLinkId are optional. TargetId
            /// is required and indexed.
            /// </summary>
            internal void ConfigureIndexedLinkRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // Number is a long, as in ConfigureScheduledRecord, and here it is neither unique
                // nor indexed.
                b.Property<long>(StringTable.NumberColumn())
                    .HasColumnType(StringTable.IntegerType());

                // ReferenceId is optional here but required and indexed in
                // ConfigureReferencedRecord. In this shape only TargetId carries an index.
                b.Property<Guid?>(StringTable.ReferenceIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.CodeColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // ParentLinkId is a nullable Guid with no relationship configured, so a non-null
                // value is not checked against the Id of any row.
                b.Property<Guid?>(StringTable.ParentLinkIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Status is an int with no conversion or limit.
                b.Property<int>(StringTable.StatusColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<Guid>(StringTable.TargetIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.HasKey(StringTable.IdColumn());

                // TargetId is indexed without uniqueness, so many rows can point at the same
                // target.
                b.HasIndex(StringTable.TargetIdColumn());

                b.ToTable(StringTable.IndexedLinkRecordsTable());
            }

            /// <summary>
            /// Configures a note-style record holding two required strings and three bool flags.
            /// </summary>
            internal void ConfigureNotedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // NoteTitle and Note are the only strings in this shape, and both are required.
                b.Property<string>(StringTable.NoteTitleColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // Enabled, Flag and Pinned are independent bools, so any of the eight combinations
                // (two values for each of three columns) can be stored.
                b.Property<bool>(StringTable.EnabledColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.PinnedColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.NoteColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                // This shape has no index besides the key, so lookups by RecordDate or Pinned read
                // the whole table.
                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.NotedRecordsTable());
            }

            /// <summary>
            /// Configures a record with an optional CategoryId and four required text columns. Two
            /// of its flags are bools stored as INTEGER.
            /// </summary>
            internal void ConfigureDetailedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                // CategoryId is the only optional column in this shape. No relationship is
                // configured, so its value is not checked.
                b.Property<Guid?>(StringTable.CategoryIdColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.HeadingColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Level and Rank are ints with no range limit and no uniqueness, so two rows can
                // share both values.
                b.Property<int>(StringTable.LevelColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // DefaultFlag has no unique constraint, so any number of rows can have it set at
                // once.
                b.Property<bool>(StringTable.DefaultFlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<string>(StringTable.BodyColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.SummaryColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<string>(StringTable.FooterColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                // Archived is stored as 0 or 1 like the other bools. No query filter is configured
                // here, so archived rows are not hidden at the mapping level.
                b.Property<bool>(StringTable.ArchivedColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<int>(StringTable.RankColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.DetailedRecordsTable());
            }

            /// <summary>
            /// Configures a record that stores a duration as a long and a required schedule string.
            /// DayColumn is a DateOnly stored as TEXT.
            /// </summary>
            internal void ConfigureTimedRecord(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.IdColumn())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(StringTable.TextType());

                b.Property<DateTime>(StringTable.RecordDateColumn())
                    .HasColumnType(StringTable.TextType());

                // Day is a required DateOnly next to the required RecordDate. Both are stored as
                // text, but in different forms, because a DateOnly has no time part.
                b.Property<DateOnly>(StringTable.DayColumn())
                    .HasColumnType(StringTable.TextType());

                b.Property<bool>(StringTable.FlagColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Duration is a bare long with no value converter, so it holds whatever count the
                // entity carries, and the mapping implies no unit.
                b.Property<long>(StringTable.DurationColumn())
                    .HasColumnType(StringTable.IntegerType());

                // Schedule is the only string in this shape, and it is required.
                b.Property<string>(StringTable.ScheduleColumn())
                    .IsRequired()
                    .HasColumnType(StringTable.TextType());

                b.Property<long>(StringTable.VersionColumn())
                    .HasColumnType(StringTable.IntegerType());

                b.Property<DateTime>(StringTable.ChangedAtColumn())
                    .HasColumnType(StringTable.TextType());

                // This shape declares no index, so only lookups by Id use one.
                b.HasKey(StringTable.IdColumn());

                b.ToTable(StringTable.TimedRecordsTable());
            }
        }
    }
}
