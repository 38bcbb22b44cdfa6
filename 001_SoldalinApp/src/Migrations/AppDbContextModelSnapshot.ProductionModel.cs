/*
 * Gives EF Core's migrations tooling the database schema as it stood after the latest migration.
 * The schema is a SQLite layout: Guid, date, time and decimal values go in TEXT columns, and bool,
 * int and long values go in INTEGER columns. It has twenty entity tables plus three tables for
 * owned collections. BuildModel makes two passes over the same entity names. The first pass
 * declares each table's scalar columns, key, indexes and table name. The second attaches owned
 * types, most of which live in their owner's row, and marks which of them must be present. When a
 * migration is added, the tooling diffs the application's current model against this one, writes
 * only the differences and then regenerates this snapshot, so a hand edit here changes what the
 * next migration contains.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data;

#nullable disable

namespace Migrations
{
    [DbContext(typeof(AppDbContext))]
    internal partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// The migrations tooling reads the model built here when it adds or removes a migration.
        /// Running queries does not use it: they work from the model that AppDbContext configures.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Entities are named by type-name strings rather than typeof, so the snapshot builds
            // without loading the domain classes. This first block declares only scalar columns,
            // the key and the table. The ManufactureFinalProduct and XpriceCode parts of the same
            // entity are attached in the second pass further down.
            modelBuilder.Entity("Soldalin.Domain.BillOfMaterialsRow", b =>
                {
                    // Because the Guid key is marked ValueGeneratedOnAdd, EF fills it in when an
                    // entity whose Id is still Guid.Empty is added, and keeps an Id that was
                    // assigned beforehand. For example, adding a row with Id left at its default
                    // gives it a fresh Guid before the insert. Every Id declared this way below
                    // behaves the same.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // IsRequired makes this a NOT NULL TEXT column. It rules out null only, so an
                    // empty string is accepted and stored as such.
                    b.Property<string>("NormFinishedCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // The code text and this number are two independent columns. Nothing in the
                    // schema derives one from the other, so any agreement between them depends on
                    // the code that writes them.
                    b.Property<long>("NormFinishedCodeNumber")
                        .HasColumnType("INTEGER");

                    // UpdatedAt is a non-nullable DateTime, and every table here except Settings
                    // and SyncLogs has one. A row saved without setting it stores
                    // DateTime.MinValue rather than null.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // ValidDateFrom and ValidDateTo are both non-null DateOnly columns, and no
                    // check keeps From on or before To. A range with no end cannot be written as
                    // null, so it must hold an actual date, which is DateOnly.MinValue if the
                    // property is left unset.
                    b.Property<DateOnly>("ValidDateFrom")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("ValidDateTo")
                        .HasColumnType("TEXT");

                    b.Property<string>("WorkGroupCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("WorkGroupCodeNumber")
                        .HasColumnType("INTEGER");

                    // This is a nullable Guid, so an unset workstation is stored as NULL and stays
                    // distinct from Guid.Empty. No relationship is declared on it, so the database
                    // does not check it against Workstations.
                    b.Property<Guid?>("WorkStationId")
                        .HasColumnType("TEXT");

                    // SQLite has no boolean type, so bool properties such as this one are stored
                    // as INTEGER 0 or 1.
                    b.Property<bool>("WorkStationIsShared")
                        .HasColumnType("INTEGER");

                    // The workstation item is held twice: here as a non-null Guid, and below as
                    // the required text column XWorkstationItemId. The schema treats the two as
                    // unrelated columns.
                    b.Property<Guid>("WorkstationItemId")
                        .HasColumnType("TEXT");

                    // SQLite INTEGER columns hold 64-bit values, but this property is an int. A
                    // stored value outside the int range cannot be read back into it, unlike the
                    // long columns around it.
                    b.Property<int>("XWorkstationItemCode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("XWorkstationItemId")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Xcode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("_veltarioNorm_Formula_for_items_consumed_at_the_WorkstationId")
                        .HasColumnType("TEXT");

                    // _veltarioNorm_minValue is non-null while its _veltarioNorm_minValueDate
                    // companion is nullable. A row can therefore carry a value with no date, but
                    // never a date with no value stored.
                    b.Property<long>("_veltarioNorm_minValue")
                        .HasColumnType("INTEGER");

                    // A nullable Guid. NULL here means no reference, and no foreign key checks
                    // that a non-null value names an existing row.
                    b.Property<Guid?>("X_veltario_Formula_for_items_consumed_at_the_Workstation_ItemsId")
                        .HasColumnType("TEXT");

                    // This norm value is an int, whereas _veltarioNorm_normValue further down is a
                    // long. The two columns keep separate values and separate ranges.
                    b.Property<int>("X_veltario_work_station_normValue")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("X_veltario_work_station_shared")
                        .HasColumnType("INTEGER");

                    b.Property<long>("X_veltario_work_station_unitsNumber")
                        .HasColumnType("INTEGER");

                    // The utility code is required text, and its type below is a plain int rather
                    // than text. Both must be present on every row, since neither column accepts
                    // NULL.
                    b.Property<string>("_veltarioCo_UtilityCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("_veltarioCo_UtilityType")
                        .HasColumnType("INTEGER");

                    // This is the only nullable DateTime in this table. Leaving it null records no
                    // date instead of storing DateTime.MinValue, as the non-null dates here do.
                    b.Property<DateTime?>("_veltarioNorm_minValueDate")
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioNorm_normValue")
                        .HasColumnType("INTEGER");

                    b.Property<string>("_veltarioWorkLine_code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioWorkLine_codeNumber")
                        .HasColumnType("INTEGER");

                    // ts is a second non-null DateTime, next to UpdatedAt. The schema does not tie
                    // the two together, so each one holds whatever is written to it.
                    b.Property<DateTime>("ts")
                        .HasColumnType("TEXT");

                    // tsUser is required text, so each row must name a user string when it is
                    // saved. An empty string is still accepted.
                    b.Property<string>("tsUser")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Id is the primary key, and SQLite keeps it unique. The owned parts of this
                    // entity declared in the second pass reuse this same Id column as their key.
                    b.HasKey("Id");

                    // The explicit table name fixes the table as BillOfMaterialsRows whatever the
                    // entity class is called. The null second argument is the schema, and null
                    // means the default.
                    b.ToTable("BillOfMaterialsRows", (string)null);
                });

            // Code, Cs and CsCode are all required text. The two owned group values attached in
            // the second pass are both required, so every category row carries both sets of
            // columns.
            modelBuilder.Entity("Soldalin.Domain.CategoryRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Cs")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("CsCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // A nullable Guid. A category may have no value here, which is stored as NULL
                    // and differs from Guid.Empty.
                    b.Property<Guid?>("_veltarioCateg_mtCategory_iItemsId")
                        .HasColumnType("TEXT");

                    b.Property<string>("_veltarioCateg_mtCategory_iKind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // The lock, system, visible and vital flags are stored as INTEGER. The first
                    // three are bools holding 0 or 1, while iVital is an int and can hold any
                    // whole number.
                    b.Property<bool>("_veltarioCateg_mtCategory_iLock")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioCateg_mtCategory_iSystemCategory")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioCateg_mtCategory_iVisible")
                        .HasColumnType("INTEGER");

                    b.Property<int>("_veltarioCateg_mtCategory_iVital")
                        .HasColumnType("INTEGER");

                    // The status text and its number are kept in separate required columns. As
                    // with the other code and number pairs in this schema, nothing here keeps them
                    // consistent.
                    b.Property<string>("_veltarioRevalStatus")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioRevalStatusNumber")
                        .HasColumnType("INTEGER");

                    // The creation time is a non-null DateTime separate from UpdatedAt. A row
                    // saved without setting it stores DateTime.MinValue.
                    b.Property<DateTime>("_veltario_time_create")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Categories", (string)null);
                });

            // The two production formula groups attached in the second pass store their values in
            // the CoProducts row. One of them is required and the other may be absent.
            modelBuilder.Entity("Soldalin.Domain.CoProductRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // XActive is a bool stored as 0 or 1. The schema has no rule excluding
                    // inactive rows, so any filtering on it is up to the queries.
                    b.Property<bool>("XActive")
                        .HasColumnType("INTEGER");

                    // XRow is an int here while XRowNumber is a long. In RepaymentPkRows, by
                    // contrast, XRow is a long, so the same name does not mean the same range
                    // across tables.
                    b.Property<int>("XRow")
                        .HasColumnType("INTEGER");

                    b.Property<long>("XRowNumber")
                        .HasColumnType("INTEGER");

                    // Xaxis and the two _veltarioRefTbl ids below are required Guids, while
                    // XworkstepId and _veltarioReferenceToItemsId may be null; a new row that
                    // leaves the required ones unset stores Guid.Empty.
                    b.Property<Guid>("Xaxis")
                        .HasColumnType("TEXT");

                    b.Property<string>("Xcode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Xts is a non-null DateTime next to UpdatedAt. Both are written
                    // independently.
                    b.Property<DateTime>("Xts")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("XworkstepId")
                        .HasColumnType("TEXT");

                    // Xyear is a long and XyearPlan is a bool. No unique index covers Xyear, so
                    // several rows may share a year.
                    b.Property<long>("Xyear")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("XyearPlan")
                        .HasColumnType("INTEGER");

                    b.Property<int>("_veltarioCo_productQuantity")
                        .HasColumnType("INTEGER");

                    b.Property<string>("_veltarioCo_productType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioComments")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("_veltarioRefTbl_AxisId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("_veltarioRefTbl_Ref_AxisId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("_veltarioReferenceToItemsId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("CoProducts", (string)null);
                });

            // Nothing in the schema limits Company to a single row. There is no unique index or
            // check beyond the Guid key, so each insert adds another row.
            modelBuilder.Entity("Soldalin.Domain.CompanyRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("_veltarioAccountingPeriod")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("XCustomerCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // The previous-report reference is nullable. It is stored as NULL when unset,
                    // and no foreign key checks it.
                    b.Property<Guid?>("_veltarioPrevReport_ItemsId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // The version text is required. Only null is ruled out, so an empty string is
                    // accepted.
                    b.Property<string>("_veltarioVersionID")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Company", (string)null);
                });

            // Apart from the owned SettingAccount group, every column here is non-null. The twelve
            // month values default to 0 when unset.
            modelBuilder.Entity("Soldalin.Domain.CostSettingRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Kind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // No unique index covers Kind together with _veltarioYear, so two rows for the
                    // same kind and year can coexist. Code that expects one row per year would
                    // then see two.
                    b.Property<int>("_veltarioYear")
                        .HasColumnType("INTEGER");

                    // The twelve monthly columns are fixed, numbered 01 to 12 with a leading zero;
                    // code that builds these names from a month number must pad it, so month 3
                    // gives _veltarioYearBudget_over_month03.
                    b.Property<long>("_veltarioYearBudget_over_month01")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month02")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month03")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month04")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month05")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month06")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month07")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month08")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month09")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month10")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month11")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltarioYearBudget_over_month12")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("CostSettings", (string)null);
                });

            // Items holds one index, on XdateIn, in addition to the key. Its owned
            // ComponentGroupValue2 group is required and its owned XpriceCode group is optional.
            modelBuilder.Entity("Soldalin.Domain.ItemRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // Both CategoryNumber and CategoryId are stored. No relationship to Categories
                    // is declared, so the database neither checks CategoryId against that table
                    // nor clears it when a category is deleted.
                    b.Property<long>("CategoryNumber")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("CsCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("CategoryId")
                        .HasColumnType("TEXT");

                    // XpriceCodeId is a plain nullable column. It is independent of the owned
                    // XpriceCode group attached in the second pass, which has its own XpriceCode_
                    // columns in this row.
                    b.Property<Guid?>("XpriceCodeId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("Xname")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Xtype and _veltarioPrimeCost_type are ints. XisActive and
                    // _veltarioProductOnOrder are bools stored as 0 or 1.
                    b.Property<int>("Xtype")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Xunit")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // XdateIn is a non-null DateOnly and carries the table's index, so filtering
                    // or ordering items by it can use that index.
                    b.Property<DateOnly>("XdateIn")
                        .HasColumnType("TEXT");

                    b.Property<int>("_veltarioPrimeCost_type")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("XisActive")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioProductOnOrder")
                        .HasColumnType("INTEGER");

                    // Xdate is a second non-null DateOnly, independent of XdateIn and not indexed.
                    b.Property<DateOnly>("Xdate")
                        .HasColumnType("TEXT");

                    b.Property<string>("Xcode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Here the axis id is a non-null Guid, whereas in ProductionOrders the column
                    // of the same name is nullable. An item row left unset stores Guid.Empty.
                    b.Property<Guid>("_veltarioRefTbl_AxisId")
                        .HasColumnType("TEXT");

                    b.Property<string>("_veltarioRefTbl_Title")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // This update user id is an int, whereas other user references in this schema,
                    // such as _veltarioWorkBook_userId, are Guids; the two are not
                    // interchangeable.
                    b.Property<int>("_veltario_time_update_user_id")
                        .HasColumnType("INTEGER");

                    // The co-product count is a stored long. The schema does not compute it from
                    // the CoProducts table, so it only changes when code writes it.
                    b.Property<long>("_veltario_coProduct_count")
                        .HasColumnType("INTEGER");

                    // _veltario_time_update is a non-null DateTime separate from UpdatedAt. Each
                    // one is written on its own.
                    b.Property<DateTime>("_veltario_time_update")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The index is not unique, so many items may share a date. It speeds reads
                    // that filter or sort by XdateIn, at the cost of an index update whenever that
                    // column is written.
                    b.HasIndex("XdateIn");

                    b.ToTable("Items", (string)null);
                });

            // The owned ItemSortingCode group attached in the second pass is optional. A batch row
            // may have all of its columns NULL.
            modelBuilder.Entity("Soldalin.Domain.MrpBatchRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // The item reference is a non-null Guid with no declared relationship. A batch
                    // saved without it stores Guid.Empty.
                    b.Property<Guid>("_veltarioBatches_ItemsId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioBatches_Quantity")
                        .HasColumnType("INTEGER");

                    // _veltarioBatches_Type and _veltarioBatches_Closed are bools stored as 0 or
                    // 1. Priority is an int, and the schema puts no order or range on it.
                    b.Property<bool>("_veltarioBatches_Type")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioBatches_Closed")
                        .HasColumnType("INTEGER");

                    b.Property<int>("_veltarioBatches_Priority")
                        .HasColumnType("INTEGER");

                    // The name begins with two underscores. That is the exact column name, and it
                    // is distinct from _veltarioBatches_Quantity above.
                    b.Property<long>("__veltarioBatches_QuantityNumber")
                        .HasColumnType("INTEGER");

                    b.Property<string>("_veltarioBatches_Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // ts sits beside UpdatedAt as a second non-null DateTime.
                    b.Property<DateTime>("ts")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("MrpBatches", (string)null);
                });

            // Prices has no owned parts. Every column is declared here, and all are non-null.
            modelBuilder.Entity("Soldalin.Domain.PriceRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // ItemsId and the owner id are non-null Guids with no declared relationships.
                    // Nothing in the database ties a price to an existing item.
                    b.Property<Guid>("ItemsId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // The reference date is a DateOnly and the lock is a bool. Neither has a
                    // default other than the CLR default when unset.
                    b.Property<DateOnly>("_veltarioRefTbl_DateOnly")
                        .HasColumnType("TEXT");

                    b.Property<bool>("_veltarioRefTbl_Lock")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("_veltarioRefTbl_OwnerId")
                        .HasColumnType("TEXT");

                    // The price is a long, so it holds whole numbers only. A value such as 12.5
                    // cannot be stored as given.
                    b.Property<long>("_veltarioRefTbl_price")
                        .HasColumnType("INTEGER");

                    // The price's own update time is kept apart from UpdatedAt. The two are
                    // written separately.
                    b.Property<DateTime>("_veltarioRefTbl_price_time_update")
                        .HasColumnType("TEXT");

                    // The spelling _veltarioRefTsbl is the real column name; correcting it in the
                    // entity class would make the next migration drop this column and add a new
                    // one, losing the data.
                    b.Property<Guid>("_veltarioRefTsbl_Ref_OwnerId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Prices", (string)null);
                });

            // Production orders carry one index, on WorkstationId, and one optional owned sorting
            // code group in the second pass.
            modelBuilder.Entity("Soldalin.Domain.ProductionOrderRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // ManufactureOrderId is nullable, while WorkstationId below is required. An
                    // order therefore always names a workstation, storing Guid.Empty if none is
                    // set.
                    b.Property<Guid?>("ManufactureOrderId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("WorkstationId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // Xdate is a non-null DateOnly. _veltarioWorkBook_datePersian further down is
                    // a separate long, and the schema does not tie the two together.
                    b.Property<DateOnly>("Xdate")
                        .HasColumnType("TEXT");

                    b.Property<string>("Kind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // The status and shift are ints and processed is a bool. The schema puts no
                    // range on the ints.
                    b.Property<int>("_veltarioWorkBook_status")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioWorkBook_processed")
                        .HasColumnType("INTEGER");

                    // Here the axis id is nullable, unlike the non-null column of the same name in
                    // Items.
                    b.Property<Guid?>("_veltarioRefTbl_AxisId")
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioWorkBook_datePersian")
                        .HasColumnType("INTEGER");

                    b.Property<int>("_veltarioWorkBook_shift")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("ts")
                        .HasColumnType("TEXT");

                    // The user id is a nullable Guid. It differs from the int user id kept in
                    // Items.
                    b.Property<Guid?>("_veltarioWorkBook_userId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // This index is not unique, so a workstation can have many orders. It speeds
                    // fetching the orders of one workstation.
                    b.HasIndex("WorkstationId");

                    b.ToTable("ProductionOrders", (string)null);
                });

            // Raw material consumptions have no owned parts. Besides the key, the only nullable
            // column is _veltarioBilled_ManOrd_ItemsId.
            modelBuilder.Entity("Soldalin.Domain.RawMaterialConsumptionRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("Xdate")
                        .HasColumnType("TEXT");

                    // The waste value is an int, so it holds whole numbers only.
                    b.Property<int>("_veltarioManOrderConsumption_pendingQtyPercentWaste")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioComposition")
                        .HasColumnType("INTEGER");

                    // The workstation item id is required text, while the Xaxis column below is a
                    // non-null Guid.
                    b.Property<string>("XWorkstationItemId")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Xcode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("Xaxis")
                        .HasColumnType("TEXT");

                    // The code text and its number are separate columns, and neither is derived
                    // from the other.
                    b.Property<long>("XcodeNumber")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("_veltarioBilled_ManOrd_ItemsId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("ts")
                        .HasColumnType("TEXT");

                    // A non-null Guid with no declared relationship. A row saved without it stores
                    // Guid.Empty.
                    b.Property<Guid>("_veltarioManOrderConsumption_workstation_workstationManOrdId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("RawMaterialConsumptions", (string)null);
                });

            // Three owned groups are attached in the second pass. Co_veltario_workstation is
            // required, while FinancialDocument and Label are optional.
            modelBuilder.Entity("Soldalin.Domain.RepaymentPkRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("Xaxis")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<long>("Xnumber")
                        .HasColumnType("INTEGER");

                    // Cancellation is only a 0 or 1 value in this column. Nothing in the schema
                    // removes or hides cancelled rows.
                    b.Property<bool>("_veltario_cancelled")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("_veltario_finishedId")
                        .HasColumnType("TEXT");

                    // Quantity and Amount each come with a separate Number column, all four stored
                    // as long. The schema keeps each pair independent.
                    b.Property<long>("_veltario_Quantity")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltario_QuantityNumber")
                        .HasColumnType("INTEGER");

                    // The operation id is an int, not a Guid like the other ids in this table.
                    b.Property<int>("_veltario_OperationId")
                        .HasColumnType("INTEGER");

                    // The description is required text. An empty string is accepted; null is not.
                    b.Property<string>("_veltario_Description")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltario_Amount")
                        .HasColumnType("INTEGER");

                    b.Property<long>("_veltario_AmountNumber")
                        .HasColumnType("INTEGER");

                    // _veltario_time_update is a non-null DateTime separate from UpdatedAt.
                    b.Property<DateTime>("_veltario_time_update")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("RepaymentPks", (string)null);
                });

            // Three owned groups follow in the second pass. Co_veltarioPK_Unit is required, while
            // Co_veltarioWarehouseEntry and ProductionFormulaId are optional.
            modelBuilder.Entity("Soldalin.Domain.RepaymentPkRowRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("Xaxis")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly>("Xdate")
                        .HasColumnType("TEXT");

                    // Xfinished may be NULL, but Xwarehouse below is a non-null Guid, so every row
                    // names a warehouse value even if it is Guid.Empty.
                    b.Property<Guid?>("Xfinished")
                        .HasColumnType("TEXT");

                    // _veltarioIsReturned and _veltarioIsTransferred are separate bools, and no
                    // rule prevents both from being 1.
                    b.Property<bool>("_veltarioIsReturned")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("Xwarehouse")
                        .HasColumnType("TEXT");

                    // XRow and XRowNumber are both longs here.
                    b.Property<long>("XRow")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("_veltarioIsTransferred")
                        .HasColumnType("INTEGER");

                    b.Property<string>("_veltario_Description")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("XRowNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("ts")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("RepaymentPkRows", (string)null);
                });

            // A sale order stores only two ids in its own columns. Its Credit and Debt groups
            // share the row, and its Balances live in the BalanceRow table.
            modelBuilder.Entity("Soldalin.Domain.SaleOrderRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // AccountsId is nullable, while Axis is a required Guid that stores Guid.Empty
                    // when unset.
                    b.Property<Guid?>("AccountsId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("Axis")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("SaleOrders", (string)null);
                });

            // Settings is keyed by a string instead of a generated Guid. The caller must supply
            // the Key, a null key cannot be saved, and inserting a key that already exists fails
            // on the primary key.
            modelBuilder.Entity("Soldalin.Domain.SettingRow", b =>
                {
                    b.Property<string>("Key")
                        .HasColumnType("TEXT");

                    // Value is not required, so a setting can exist with a NULL value, which
                    // differs from the key having no row at all.
                    b.Property<string>("Value")
                        .HasColumnType("TEXT");

                    b.HasKey("Key");

                    b.ToTable("Settings", (string)null);
                });

            // The Axis column carries the table's only index. The owned accounting document group
            // shares the row, and the warehouse documents go to their own table.
            modelBuilder.Entity("Soldalin.Domain.StockroomkardexhavaleRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // Number and _veltarioStockroom_counter are longs. No unique index covers
                    // either, so duplicates are possible.
                    b.Property<long>("Number")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("_veltarioEDIOrderId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<string>("Kind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // The parent id is nullable and has no declared relationship. The database
                    // does not check that it names an existing row, and deleting a parent leaves
                    // it unchanged.
                    b.Property<Guid?>("_veltarioStockroomkardexhavaleParentId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("_veltarioStockroom_locked")
                        .HasColumnType("INTEGER");

                    b.Property<int>("_veltarioStockroom_status")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("Axis")
                        .HasColumnType("TEXT");

                    b.Property<long>("_veltarioStockroom_counter")
                        .HasColumnType("INTEGER");

                    // The creation time is non-null. It stores DateTime.MinValue if it is not set.
                    b.Property<DateTime>("_veltarioStockroom_time_create")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The Axis index is not unique. Many rows may share one Axis, and reads that
                    // filter by it can use the index.
                    b.HasIndex("Axis");

                    b.ToTable("Stockroomkardexhaveles", (string)null);
                });

            // Each row holds only XRow, Xaxis and a nullable item id. Its warehouse documents go
            // to the CoWareHouseDocumentRow0 table.
            modelBuilder.Entity("Soldalin.Domain.StockroomkardexhavaleRowRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<long>("XRow")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("Xaxis")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("_veltarioItemsId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("StockroomkardexhaveleRows", (string)null);
                });

            // Sync log rows have no UpdatedAt. Timestamp is the only time column.
            modelBuilder.Entity("Soldalin.Domain.SyncLogRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // Count is a nullable long, so a NULL count stays distinct from a count of 0.
                    b.Property<long?>("Count")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("Timestamp")
                        .HasColumnType("TEXT");

                    // Type is required text. An empty string is accepted; null is not.
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("SyncLogs", (string)null);
                });

            modelBuilder.Entity("Soldalin.Domain.TaxSettingRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    // Rate is a long, and _veltarioTaxSetting_IsPercent decides whether it is read
                    // as a percentage or an amount; since it is an integer, fractional rates
                    // cannot be stored.
                    b.Property<long>("Rate")
                        .HasColumnType("INTEGER");

                    // RowNumber is a plain long with no unique index, so two settings may carry
                    // the same number.
                    b.Property<long>("RowNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // The axis id and item id are non-null Guids with no declared relationships. A
                    // row saved without them stores Guid.Empty.
                    b.Property<Guid>("_veltarioTaxSetting_AxisId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("_veltarioTaxSetting_IsPercent")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("_veltarioTaxSetting_ItemsId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TaxSettings", (string)null);
                });

            // Unit weight rows own an optional HowToWeigh group, attached in the second pass.
            modelBuilder.Entity("Soldalin.Domain.UnitWeightRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<bool>("Convertable")
                        .HasColumnType("INTEGER");

                    // MaxQty and MinQty are decimals stored as TEXT. The value therefore keeps its
                    // exact decimal digits rather than passing through SQLite's floating-point
                    // REAL. No check keeps MinQty at or below MaxQty.
                    b.Property<decimal>("MaxQty")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("MinQty")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowNumber")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    // _veltarioOptionUnit_Item_WeightId is the only nullable reference here. The
                    // other Guid ids are required and default to Guid.Empty.
                    b.Property<Guid?>("_veltarioOptionUnit_Item_WeightId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("_veltarioOptionUnit_ItemsId")
                        .HasColumnType("TEXT");

                    // The purchase kind and unit code are required text. An empty string is
                    // accepted; null is not.
                    b.Property<string>("_veltarioOptionUnit_Purchase_Kind")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("_veltarioOptionUnitType_UnitCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid>("_veltarioOption_LabelingUomsId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("_veltario_OptionUnitsType_UnitId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("UnitWeights", (string)null);
                });

            // A workstation row holds only its key and UpdatedAt.
            modelBuilder.Entity("Soldalin.Domain.WorkstationRow", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Workstations", (string)null);
                });

            // This starts the second pass. Each Entity call below names a type already configured
            // above and adds to that configuration rather than replacing it.
            modelBuilder.Entity("Soldalin.Domain.BillOfMaterialsRow", b =>
                {
                    // The owned type is stored in the owner's BillOfMaterialsRows row rather than
                    // a table of its own. Its columns default to names prefixed with the
                    // navigation, such as ManufactureFinalProduct_Co. It is loaded with its owner
                    // and has no identity apart from it.
                    b.OwnsOne("Soldalin.Domain.ManufactureFinalProductRow", "ManufactureFinalProduct", b1 =>
                        {
                            // The owned key is the owner's key. Because the group lives in the
                            // owner's row, it shares the Id column instead of adding a new column.
                            b1.Property<Guid>("BillOfMaterialsRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Co")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("CoNumber")
                                .HasColumnType("INTEGER");

                            b1.Property<long>("NormQuantity")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("ProductionFormulaId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("ProductionFormulaNumberItemCode")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("ProductionFormulaNumberItemCodeNumber")
                                .HasColumnType("INTEGER");

                            b1.Property<int>("StatusType")
                                .HasColumnType("INTEGER");

                            // excelRowNumber is a long kept within this owned group.
                            b1.Property<long>("excelRowNumber")
                                .HasColumnType("INTEGER");

                            // The group's key is the owner's id, so each owner has at most one
                            // ManufactureFinalProduct.
                            b1.HasKey("BillOfMaterialsRowId");

                            // Naming the owner's table here is what puts these columns in
                            // BillOfMaterialsRows.
                            b1.ToTable("BillOfMaterialsRows");

                            // The foreign key back to the owner is the same column as the key.
                            // This makes the ownership one-to-one.
                            b1.WithOwner()
                                .HasForeignKey("BillOfMaterialsRowId");
                        });

                    // PriceCodeRow is also owned by ItemRow. Owned instances are never shared, so
                    // each owner keeps its own XpriceCode_ columns.
                    b.OwnsOne("Soldalin.Domain.PriceCodeRow", "XpriceCode", b1 =>
                        {
                            b1.Property<Guid>("BillOfMaterialsRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("CodeNumber")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("_veltarioPriceCode_ItemsId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("_veltarioPriceCode_Title")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("BillOfMaterialsRowId");

                            b1.ToTable("BillOfMaterialsRows");

                            b1.WithOwner()
                                .HasForeignKey("BillOfMaterialsRowId");
                        });

                    // Because this navigation is required, a BillOfMaterialsRow is expected to
                    // carry a ManufactureFinalProduct whenever it is saved.
                    b.Navigation("ManufactureFinalProduct")
                        .IsRequired();

                    // XpriceCode is not marked required, so a row may have no price code. Its
                    // XpriceCode_ columns then hold NULL, and Code's IsRequired applies only when
                    // the group exists.
                    b.Navigation("XpriceCode");
                });

            // Categories own two groups of the same CLR type, and both are required.
            modelBuilder.Entity("Soldalin.Domain.CategoryRow", b =>
                {
                    // GroupValueRow is owned twice in this table. The navigation prefix keeps
                    // their columns apart, for example ComponentGroupValue_Number versus
                    // GroupValue_Number.
                    b.OwnsOne("Soldalin.Domain.GroupValueRow", "ComponentGroupValue", b1 =>
                        {
                            b1.Property<Guid>("CategoryRowId")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<string>("code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            // comps is not marked required, so unlike code it may be NULL even
                            // inside a group that is present.
                            b1.Property<string>("comps")
                                .HasColumnType("TEXT");

                            b1.HasKey("CategoryRowId");

                            b1.ToTable("Categories");

                            b1.WithOwner()
                                .HasForeignKey("CategoryRowId");
                        });

                    // This group has the same shape as the one above, with its own GroupValue_
                    // columns in the Categories row.
                    b.OwnsOne("Soldalin.Domain.GroupValueRow", "GroupValue", b1 =>
                        {
                            b1.Property<Guid>("CategoryRowId")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<string>("code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("comps")
                                .HasColumnType("TEXT");

                            b1.HasKey("CategoryRowId");

                            b1.ToTable("Categories");

                            b1.WithOwner()
                                .HasForeignKey("CategoryRowId");
                        });

                    // Both groups are required, so a category is saved with both sets of group
                    // columns in use.
                    b.Navigation("ComponentGroupValue")
                        .IsRequired();

                    b.Navigation("GroupValue")
                        .IsRequired();
                });

            // CoProducts owns two ProductionFormulaRow groups. Only ProductionFormula must be
            // present.
            modelBuilder.Entity("Soldalin.Domain.CoProductRow", b =>
                {
                    // Co_veltarioProductionFormula is optional. When it is absent its columns are
                    // NULL, and ProductionFormula below is unaffected.
                    b.OwnsOne("Soldalin.Domain.ProductionFormulaRow", "Co_veltarioProductionFormula", b1 =>
                        {
                            b1.Property<Guid>("CoProductRowId")
                                .HasColumnType("TEXT");

                            // The formula, tree node and template ids are non-null Guids inside
                            // the group and carry no declared relationships.
                            b1.Property<Guid>("IdProductionFormula")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("veltarioTree_NodeId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("templateId")
                                .HasColumnType("TEXT");

                            b1.HasKey("CoProductRowId");

                            b1.ToTable("CoProducts");

                            b1.WithOwner()
                                .HasForeignKey("CoProductRowId");
                        });

                    // ProductionFormulaRow is also owned by CostSettingRow and RepaymentPkRowRow.
                    // Each owner stores its own copy of these columns, so changing one owner's
                    // formula never alters another's.
                    b.OwnsOne("Soldalin.Domain.ProductionFormulaRow", "ProductionFormula", b1 =>
                        {
                            b1.Property<Guid>("CoProductRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("IdProductionFormula")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("veltarioTree_NodeId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("templateId")
                                .HasColumnType("TEXT");

                            b1.HasKey("CoProductRowId");

                            b1.ToTable("CoProducts");

                            b1.WithOwner()
                                .HasForeignKey("CoProductRowId");
                        });

                    b.Navigation("Co_veltarioProductionFormula");

                    // This group is required, whereas Co_veltarioProductionFormula is not.
                    b.Navigation("ProductionFormula")
                        .IsRequired();
                });

            modelBuilder.Entity("Soldalin.Domain.CompanyRow", b =>
                {
                    // AccountingPeriod is stored as one long FieldValue, separate from the
                    // _veltarioAccountingPeriod text column, and the schema keeps the two
                    // independent.
                    b.OwnsOne("Soldalin.Domain.JalaliDateRow", "AccountingPeriod", b1 =>
                        {
                            b1.Property<Guid>("CompanyRowId")
                                .HasColumnType("TEXT");

                            // FieldValue is a long, so the group stores one INTEGER column in the
                            // Company row.
                            b1.Property<long>("FieldValue")
                                .HasColumnType("INTEGER");

                            b1.HasKey("CompanyRowId");

                            b1.ToTable("Company");

                            b1.WithOwner()
                                .HasForeignKey("CompanyRowId");
                        });

                    // AccountingPeriod is required, so every company row carries a FieldValue.
                    b.Navigation("AccountingPeriod")
                        .IsRequired();
                });

            modelBuilder.Entity("Soldalin.Domain.CostSettingRow", b =>
                {
                    // SettingAccount is optional. A cost setting row may leave all of these
                    // columns NULL.
                    b.OwnsOne("Soldalin.Domain.ProductionFormulaRow", "SettingAccount", b1 =>
                        {
                            b1.Property<Guid>("CostSettingRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("IdProductionFormula")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("veltarioTree_NodeId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("templateId")
                                .HasColumnType("TEXT");

                            b1.HasKey("CostSettingRowId");

                            b1.ToTable("CostSettings");

                            b1.WithOwner()
                                .HasForeignKey("CostSettingRowId");
                        });

                    b.Navigation("SettingAccount");
                });

            modelBuilder.Entity("Soldalin.Domain.ItemRow", b =>
                {
                    // ComponentGroupValue2 has a required code text and a long component.
                    b.OwnsOne("Soldalin.Domain.ComponentGroupValueRow2", "ComponentGroupValue2", b1 =>
                        {
                            b1.Property<Guid>("ItemRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("component")
                                .HasColumnType("INTEGER");

                            b1.HasKey("ItemRowId");

                            b1.ToTable("Items");

                            b1.WithOwner()
                                .HasForeignKey("ItemRowId");
                        });

                    // This is the Items copy of PriceCodeRow, with its own XpriceCode_ columns. It
                    // is separate from the BillOfMaterialsRows copy and from the XpriceCodeId
                    // column.
                    b.OwnsOne("Soldalin.Domain.PriceCodeRow", "XpriceCode", b1 =>
                        {
                            b1.Property<Guid>("ItemRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("CodeNumber")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("_veltarioPriceCode_ItemsId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("_veltarioPriceCode_Title")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("ItemRowId");

                            b1.ToTable("Items");

                            b1.WithOwner()
                                .HasForeignKey("ItemRowId");
                        });

                    // ComponentGroupValue2 is required, while XpriceCode is optional.
                    b.Navigation("ComponentGroupValue2")
                        .IsRequired();

                    b.Navigation("XpriceCode");
                });

            modelBuilder.Entity("Soldalin.Domain.MrpBatchRow", b =>
                {
                    // SortingCodeRow is also owned by ProductionOrderRow. Here its columns are
                    // prefixed ItemSortingCode_ in MrpBatches.
                    b.OwnsOne("Soldalin.Domain.SortingCodeRow", "ItemSortingCode", b1 =>
                        {
                            b1.Property<Guid>("MrpBatchRowId")
                                .HasColumnType("TEXT");

                            // LabelId, LabelsLabelId and sortingListId are nullable, but
                            // relatedWorkstationId is a non-null Guid.
                            b1.Property<Guid?>("LabelId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("LabelsLabelId")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("relatedWorkstationId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("sortingListId")
                                .HasColumnType("TEXT");

                            // sortingStrategy and type are required only while the group is
                            // present. With the navigation optional, their columns hold NULL when
                            // it is absent.
                            b1.Property<string>("sortingStrategy")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("type")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("MrpBatchRowId");

                            b1.ToTable("MrpBatches");

                            b1.WithOwner()
                                .HasForeignKey("MrpBatchRowId");
                        });

                    b.Navigation("ItemSortingCode");
                });

            modelBuilder.Entity("Soldalin.Domain.ProductionOrderRow", b =>
                {
                    // This is the production order's copy of the sorting code, under the
                    // Co_veltarioSorting_code_ prefix. It is independent of the MrpBatches copy.
                    b.OwnsOne("Soldalin.Domain.SortingCodeRow", "Co_veltarioSorting_code", b1 =>
                        {
                            b1.Property<Guid>("ProductionOrderRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("LabelId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("LabelsLabelId")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("relatedWorkstationId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("sortingListId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("sortingStrategy")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("type")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("ProductionOrderRowId");

                            b1.ToTable("ProductionOrders");

                            b1.WithOwner()
                                .HasForeignKey("ProductionOrderRowId");
                        });

                    // This group is optional, so an order may have no sorting code.
                    b.Navigation("Co_veltarioSorting_code");
                });

            modelBuilder.Entity("Soldalin.Domain.RepaymentPkRow", b =>
                {
                    // Co_veltario_workstation is the required one of the three groups in
                    // RepaymentPks.
                    b.OwnsOne("Soldalin.Domain.Co_veltario_workstationRow", "Co_veltario_workstation", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("_veltario_WorkstationItemsId")
                                .HasColumnType("TEXT");

                            // The work order id in this group is required text. The workstation
                            // items id beside it may be NULL.
                            b1.Property<string>("_veltario_WorkstationManOrdId")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("RepaymentPkRowId");

                            b1.ToTable("RepaymentPks");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowId");
                        });

                    // FinancialDocument is optional. When it is absent its two DateTime columns
                    // are NULL even though the properties are non-null DateTime.
                    b.OwnsOne("Soldalin.Domain.FinancialDocumentRow", "FinancialDocument", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowId")
                                .HasColumnType("TEXT");

                            b1.Property<DateTime>("FinancialDocumentTimeCreate")
                                .HasColumnType("TEXT");

                            b1.Property<DateTime>("FinancialDocumentTimeUpdate")
                                .HasColumnType("TEXT");

                            b1.HasKey("RepaymentPkRowId");

                            b1.ToTable("RepaymentPks");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowId");
                        });

                    // Label holds a code with its number, a title, and a labelRowNumber, all
                    // within the owner's row.
                    b.OwnsOne("Soldalin.Domain.LabelRow", "Label", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Code")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("CodeNumber")
                                .HasColumnType("INTEGER");

                            b1.Property<string>("Title")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("labelRowNumber")
                                .HasColumnType("INTEGER");

                            b1.HasKey("RepaymentPkRowId");

                            b1.ToTable("RepaymentPks");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowId");
                        });

                    // Only Co_veltario_workstation is required, so a repayment row always carries
                    // it. FinancialDocument and Label may be missing.
                    b.Navigation("Co_veltario_workstation")
                        .IsRequired();

                    b.Navigation("FinancialDocument");

                    b.Navigation("Label");
                });

            modelBuilder.Entity("Soldalin.Domain.RepaymentPkRowRow", b =>
                {
                    // The warehouse entry group is optional, with a DocumentCreateDate and a
                    // required status kind.
                    b.OwnsOne("Soldalin.Domain.WarehouseEntryRow", "Co_veltarioWarehouseEntry", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowRowId")
                                .HasColumnType("TEXT");

                            b1.Property<DateOnly>("DocumentCreateDate")
                                .HasColumnType("TEXT");

                            b1.Property<string>("XstatusKind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("RepaymentPkRowRowId");

                            b1.ToTable("RepaymentPkRows");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowRowId");
                        });

                    // Despite the Id ending, ProductionFormulaId is a whole owned formula group
                    // with four columns, not a single id column.
                    b.OwnsOne("Soldalin.Domain.ProductionFormulaRow", "ProductionFormulaId", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("IdProductionFormula")
                                .HasColumnType("TEXT");

                            b1.Property<long>("Number")
                                .HasColumnType("INTEGER");

                            b1.Property<Guid>("veltarioTree_NodeId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("templateId")
                                .HasColumnType("TEXT");

                            b1.HasKey("RepaymentPkRowRowId");

                            b1.ToTable("RepaymentPkRows");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowRowId");
                        });

                    b.OwnsOne("Soldalin.Domain.UnitRow", "Co_veltarioPK_Unit", b1 =>
                        {
                            b1.Property<Guid>("RepaymentPkRowRowId")
                                .HasColumnType("TEXT");

                            // Id inside this owned unit is an ordinary column, ending up as
                            // Co_veltarioPK_Unit_Id; it is not a key, because the group's key is
                            // RepaymentPkRowRowId.
                            b1.Property<Guid>("Id")
                                .HasColumnType("TEXT");

                            // Qty is a decimal stored as TEXT, so it keeps its exact decimal
                            // digits.
                            b1.Property<decimal>("Qty")
                                .HasColumnType("TEXT");

                            b1.Property<string>("StatusKind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            // Unit is a non-null Guid, and the three status and option strings are
                            // all required text.
                            b1.Property<Guid>("Unit")
                                .HasColumnType("TEXT");

                            b1.Property<string>("UnitStatusKind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("_veltarioCalculate")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("_veltarioOption_Multiuom")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("RepaymentPkRowRowId");

                            b1.ToTable("RepaymentPkRows");

                            b1.WithOwner()
                                .HasForeignKey("RepaymentPkRowRowId");
                        });

                    // Co_veltarioPK_Unit is required. The warehouse entry and formula groups are
                    // optional.
                    b.Navigation("Co_veltarioPK_Unit")
                        .IsRequired();

                    b.Navigation("Co_veltarioWarehouseEntry");

                    b.Navigation("ProductionFormulaId");
                });

            modelBuilder.Entity("Soldalin.Domain.SaleOrderRow", b =>
                {
                    // Credit and Debt are different CLR types with the same shape. Their columns
                    // stay apart by the Credit_ and Debt_ prefixes in the SaleOrders row.
                    b.OwnsOne("Soldalin.Domain.CreditBreakdownRow", "Credit", b1 =>
                        {
                            b1.Property<Guid>("SaleOrderRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("Axis")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Kind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            // The units owner id is nullable, while Axis and Kind are required
                            // whenever the group exists.
                            b1.Property<Guid?>("_veltarioUnits_OwnerId")
                                .HasColumnType("TEXT");

                            b1.HasKey("SaleOrderRowId");

                            b1.ToTable("SaleOrders");

                            b1.WithOwner()
                                .HasForeignKey("SaleOrderRowId");
                        });

                    b.OwnsOne("Soldalin.Domain.DebtBreakdownRow", "Debt", b1 =>
                        {
                            b1.Property<Guid>("SaleOrderRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("Axis")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Kind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("_veltarioUnits_OwnerId")
                                .HasColumnType("TEXT");

                            b1.HasKey("SaleOrderRowId");

                            b1.ToTable("SaleOrders");

                            b1.WithOwner()
                                .HasForeignKey("SaleOrderRowId");
                        });

                    // OwnsMany puts the balances in a separate BalanceRow table, one row per
                    // balance. They are loaded with their sale order. Removing one from the
                    // collection deletes its row on save, and deleting the order deletes all of
                    // its balances.
                    b.OwnsMany("Soldalin.Domain.BalanceRow", "Balances", b1 =>
                        {
                            // Unlike the OwnsOne groups, each balance has its own generated Guid
                            // key, so an order can own any number of them.
                            b1.Property<Guid>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("TEXT");

                            // This column links each balance to its order. It is declared as a
                            // nullable Guid.
                            b1.Property<Guid?>("SaleOrderRowId")
                                .HasColumnType("TEXT");

                            // Qty is a decimal stored as TEXT, and Unit is a required Guid.
                            b1.Property<decimal>("Qty")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("Unit")
                                .HasColumnType("TEXT");

                            b1.HasKey("Id");

                            // The index on the owner id speeds loading all balances of one order.
                            b1.HasIndex("SaleOrderRowId");

                            // The owned collection gets its own table, named BalanceRow.
                            b1.ToTable("BalanceRow");

                            // The foreign key back to the sale order is SaleOrderRowId. It is
                            // separate from the balance's own Id key.
                            b1.WithOwner()
                                .HasForeignKey("SaleOrderRowId");
                        });

                    // None of the three navigations here is marked required, so an order may have
                    // no balances, credit or debt group.
                    b.Navigation("Balances");

                    b.Navigation("Credit");

                    b.Navigation("Debt");
                });

            modelBuilder.Entity("Soldalin.Domain.StockroomkardexhavaleRow", b =>
                {
                    // The accounting document group adds one Guid column, Num, to the owner's row.
                    b.OwnsOne("Soldalin.Domain.AccountingDocumentRow", "_veltarioAccountingDocument", b1 =>
                        {
                            b1.Property<Guid>("StockroomkardexhavaleRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("Num")
                                .HasColumnType("TEXT");

                            b1.HasKey("StockroomkardexhavaleRowId");

                            b1.ToTable("Stockroomkardexhaveles");

                            b1.WithOwner()
                                .HasForeignKey("StockroomkardexhavaleRowId");
                        });

                    // Warehouse documents are an owned collection in the CoWareHouseDocumentRow
                    // table. Each has a generated Id, a date, a required kind text and a number,
                    // and each is tied to its owner by StockroomkardexhavaleRowId.
                    b.OwnsMany("Soldalin.Domain.CoWareHouseDocumentRow", "Co_veltarioWareHouseDocument", b1 =>
                        {
                            b1.Property<Guid>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("StockroomkardexhavaleRowId")
                                .HasColumnType("TEXT");

                            b1.Property<DateOnly>("Xdate")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Xkind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<long>("Xnumber")
                                .HasColumnType("INTEGER");

                            b1.HasKey("Id");

                            // The index on the owner id speeds loading the documents of one owner.
                            b1.HasIndex("StockroomkardexhavaleRowId");

                            b1.ToTable("CoWareHouseDocumentRow");

                            b1.WithOwner()
                                .HasForeignKey("StockroomkardexhavaleRowId");
                        });

                    b.Navigation("Co_veltarioWareHouseDocument");

                    b.Navigation("_veltarioAccountingDocument");
                });

            modelBuilder.Entity("Soldalin.Domain.StockroomkardexhavaleRowRow", b =>
                {
                    // This collection has the same CLR type name as the one on
                    // Stockroomkardexhavale, but it is a separate owned entity type. It has its
                    // own columns and its own table, CoWareHouseDocumentRow0, so rows of the two
                    // owners never mix.
                    b.OwnsMany("Soldalin.Domain.CoWareHouseDocumentRow", "Co_veltarioWareHouseDocument", b1 =>
                        {
                            b1.Property<Guid>("Id")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("TEXT");

                            b1.Property<Guid?>("StockroomkardexhavaleRowRowId")
                                .HasColumnType("TEXT");

                            b1.Property<Guid>("axis")
                                .HasColumnType("TEXT");

                            // r_version_counter is required text rather than a number, and axis is
                            // a non-null Guid.
                            b1.Property<string>("r_version_counter")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("Id");

                            // The index on the owner id serves loading this owner's documents from
                            // CoWareHouseDocumentRow0.
                            b1.HasIndex("StockroomkardexhavaleRowRowId");

                            b1.ToTable("CoWareHouseDocumentRow0");

                            b1.WithOwner()
                                .HasForeignKey("StockroomkardexhavaleRowRowId");
                        });

                    b.Navigation("Co_veltarioWareHouseDocument");
                });

            modelBuilder.Entity("Soldalin.Domain.TaxSettingRow", b =>
                {
                    // Bill is optional and holds one required Name. When no bill is present,
                    // Bill_Name is NULL.
                    b.OwnsOne("Soldalin.Domain.BillRow", "Bill", b1 =>
                        {
                            b1.Property<Guid>("TaxSettingRowId")
                                .HasColumnType("TEXT");

                            b1.Property<string>("Name")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("TaxSettingRowId");

                            b1.ToTable("TaxSettings");

                            b1.WithOwner()
                                .HasForeignKey("TaxSettingRowId");
                        });

                    b.Navigation("Bill");
                });

            modelBuilder.Entity("Soldalin.Domain.UnitWeightRow", b =>
                {
                    // HowToWeigh holds both Kind and _veltarioHowToWeigh_Kind as separate required
                    // strings; the schema does not keep them equal.
                    b.OwnsOne("Soldalin.Domain.HowToWeighRow", "HowToWeigh", b1 =>
                        {
                            b1.Property<Guid>("UnitWeightRowId")
                                .HasColumnType("TEXT");

                            // Kind, Title and _veltarioHowToWeigh_Kind must all be present
                            // whenever the group exists.
                            b1.Property<string>("Kind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("Title")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.Property<string>("_veltarioHowToWeigh_Kind")
                                .IsRequired()
                                .HasColumnType("TEXT");

                            b1.HasKey("UnitWeightRowId");

                            b1.ToTable("UnitWeights");

                            b1.WithOwner()
                                .HasForeignKey("UnitWeightRowId");
                        });

                    // HowToWeigh is optional, so a unit weight row may leave all three of its
                    // columns NULL.
                    b.Navigation("HowToWeigh");
                });
#pragma warning restore 612, 618
        }
    }
}
