#pragma warning disable 1591

using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Data.Migrations
{
    public partial class BuildOrders : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // This method records the model as of this migration, built from string names. Entity,
            // property and table names must match the code model exactly, or EF Core sees a change
            // where there is none.
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.2");

            // Entity names are full type names held as text. Moving or renaming the class breaks
            // the match even though this code still compiles.
            modelBuilder.Entity("Soldalin.App.Data.AssetCategoryEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("CriEnabled")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsImprestable")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("NodeType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // This is the only kind in this method whose RowVersion is a plain column and
                    // not a concurrency token, so an update's WHERE clause holds only the key.
                    b.Property<long>("RowVersion")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AssetCategories");
                });

            modelBuilder.Entity("Soldalin.App.Data.InventoryAdjustmentEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("AssetId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateOnly>("DocDate")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsVoided")
                        .HasColumnType("INTEGER");

                    // Non-nullable, so an unlocked row still stores a DateTime, default(DateTime)
                    // unless set.
                    b.Property<global::System.DateTime>("LockedAt")
                        .HasColumnType("TEXT");

                    // No IsRequired, so this string column accepts NULL, unlike the required
                    // strings elsewhere.
                    b.Property<string>("LockedBy")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("ProductSubdivisionId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("RecordedByOperatorId")
                        .HasColumnType("TEXT");

                    // As a concurrency token its original value joins the key in the UPDATE and
                    // DELETE WHERE clause. When no row matches, SaveChanges throws
                    // DbUpdateConcurrencyException. Nothing here changes the value on save.
                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<long>("SignedQuantityUnits")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("Voi9BaseEmploymentId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("InventoryAdjustments");
                });

            modelBuilder.Entity("Soldalin.App.Data.InventoryAuditBatchEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("CreatedByOperatorId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    // Nullable, so NULL means no value, which is distinct from Guid.Empty.
                    b.Property<global::System.Guid?>("LockTokenJti")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("InventoryAuditBatches");
                });

            modelBuilder.Entity("Soldalin.App.Data.InventoryAuditLineEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("AssetId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("AuditBatchId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("AuditedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("AuditedNone")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AuditedPartial")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Guid?>("AuditedPartyOfId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("BookPartyOfId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Guid>("ProductSubdivisionId")
                        .HasColumnType("TEXT");

                    b.Property<long>("ResolvedDeltaUnits")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Guid?>("RowAdjustmentId")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    // Nullable long: NULL and 0 are different stored states and must be read
                    // apart.
                    b.Property<long?>("SnapshotWacUnitsPpu")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // These are non-unique indexes on nullable columns. Many rows may share a
                    // value, and any number may hold NULL.
                    b.HasIndex("AuditedPartyOfId");

                    b.HasIndex("BookPartyOfId");

                    b.ToTable("InventoryAuditLines");
                });

            modelBuilder.Entity("Soldalin.App.Data.MeasurementUnitEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("MeasurementUnits");
                });

            modelBuilder.Entity("Soldalin.App.Data.OperatorApiKeyEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<long?>("CreatorDivisionId")
                        .HasColumnType("INTEGER");

                    // Description and QueryParametersSnapshot may be NULL; Secret is the only
                    // required string in this kind.
                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsRevoked")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Guid?>("LineManagerEmploymentId")
                        .HasColumnType("TEXT");

                    // Operator ids are long in this kind, in the other operator kinds and in
                    // OrderActions, while keys and most references elsewhere are Guid.
                    b.Property<long>("OperatorId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("QueryParametersSnapshot")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Secret")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("OperatorApiKeys");
                });

            modelBuilder.Entity("Soldalin.App.Data.OperatorDownloadProcessedEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("OperatorId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ProcessedEntityId")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("ProcessedOnUtc")
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("OperatorDownloadProcesseds");
                });

            modelBuilder.Entity("Soldalin.App.Data.OperatorLedgerViewEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("ActionId")
                        .HasColumnType("TEXT");

                    b.Property<long>("AssignedOperatorId")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<long>("EntityOperatorId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OperationName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("ProcessedEntityId")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("ProcessedOn")
                        .HasColumnType("TEXT");

                    b.Property<int>("ProcessedStatus")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("OperatorLedgerViews");
                });

            modelBuilder.Entity("Soldalin.App.Data.OrderActionEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("ActionType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("OperatorId")
                        .HasColumnType("INTEGER");

                    // PartyRowVersion is an ordinary long; only RowVersion is the concurrency
                    // token.
                    b.Property<long>("PartyRowVersion")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<string>("TableName")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("OrderActions");
                });

            modelBuilder.Entity("Soldalin.App.Data.ProductDispatchEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("DestinationStoreId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateOnly>("DocDate")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<string>("State")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("Voi9BaseEmploymentId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("WarehouseId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("ProductDispatches");
                });

            modelBuilder.Entity("Soldalin.App.Data.ProductDispatchLineEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid?>("AssetId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("DispatchId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ProductSubdivisionId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("QuantityUnits")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("ProductDispatchLines");
                });

            modelBuilder.Entity("Soldalin.App.Data.ProductDistributionEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateOnly>("ExecutionDate")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LicenceDetails")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("ProductSubdivisionId")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    // This is a whole-number column, so amounts here carry no fractional part.
                    b.Property<long>("TotalCostCents")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The index is non-unique, so many distribution rows may point at one
                    // ProductSubdivisionId.
                    b.HasIndex("ProductSubdivisionId");

                    b.ToTable("ProductDistributions");
                });

            modelBuilder.Entity("Soldalin.App.Data.ProductMasterEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("AssetCategoryId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("ProductMasterCode")
                        .HasColumnType("INTEGER");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("AssetCategoryId");

                    b.ToTable("ProductMasters");
                });

            modelBuilder.Entity("Soldalin.App.Data.ProductSubdivisionEntity", b =>
                {
                    b.Property<global::System.Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<global::System.DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Guid>("MeasurementUnitId")
                        .HasColumnType("TEXT");

                    b.Property<global::System.Guid>("ProductMasterId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductSpecification")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // ProductUsageCategoryId carries no index, unlike the two references indexed
                    // below.
                    b.Property<global::System.Guid>("ProductUsageCategoryId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ProductUsageType")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("RowVersion")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.Property<global::System.DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("MeasurementUnitId");

                    // One non-unique index over both columns, in this order. It serves lookups by
                    // ProductMasterId alone or by both, but not by ProductSpecification alone, and
                    // it does not keep pairs distinct.
                    b.HasIndex("ProductMasterId", "ProductSpecification");

                    b.ToTable("ProductSubdivisions");
                });
#pragma warning restore 612, 618
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Shared columns use literal names and the rest use ColumnTypeMap accessors; as in the
            /// kinds above, the names these return must not change. In every table of this class
            /// that has a RowVersion, it is a plain column and not a concurrency token.
            /// </summary>
            internal void ConfigureNullableReferenceTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                // Nullable Guid, so rows without the reference store NULL.
                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.acpb())
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                // Both DateOnly columns here are non-nullable, so each row holds DateOnly.MinValue
                // when no date was set.
                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.aglw())
                    .HasColumnType("TEXT");

                b.Property<bool>(Schema.ColumnTypeMap.acox())
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.aglx())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.agly())
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.aglz())
                    .HasColumnType("INTEGER");

                b.Property<int>(Schema.ColumnTypeMap.agma())
                    .HasColumnType("INTEGER");

                b.Property<bool>(Schema.ColumnTypeMap.agmb())
                    .HasColumnType("INTEGER");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.agkr())
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(Schema.ColumnTypeMap.aduh());
            }

            /// <summary>
            /// Two separate single-column indexes: one on the nullable adpz() reference and one on
            /// the required acvd() string.
            /// </summary>
            internal void ConfigureSingleIndexedRecordTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.adpz())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.agju())
                    .HasColumnType("TEXT");

                b.Property<bool>(Schema.ColumnTypeMap.agkp())
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                // acoz() is an int here but a required string in ConfigureDateIndexedTable2. A
                // shared accessor does not mean a shared column type, so check each table before
                // reusing one.
                b.Property<int>(Schema.ColumnTypeMap.acoz())
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(Schema.ColumnTypeMap.adpz());

                b.HasIndex(Schema.ColumnTypeMap.acvd());

                b.ToTable(Schema.ColumnTypeMap.adta());
            }

            /// <summary>
            /// Two composite non-unique indexes. The first serves lookups by acrz() alone or
            /// together with acvd(); the second serves acvd() alone or together with adpj(). A
            /// lookup by adpj() alone uses neither.
            /// </summary>
            internal void ConfigureCompositeIndexTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.agjb())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.agjc())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType("INTEGER");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.adtt())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                // adqb() is nullable here but a non-nullable Guid in
                // ConfigureSingleIndexedRecordTable and ConfigureAuditRecordTable.
                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd());

                b.HasIndex(Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj());

                b.ToTable(Schema.ColumnTypeMap.adnk());
            }

            /// <summary>
            /// The widest table of this class and the only one with no index, so a lookup on any
            /// column reads the whole table. Its two nullable DateOnly columns are the only
            /// nullable dates in this class.
            /// </summary>
            internal void ConfigureDetailedRecordTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.agjd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.adtp())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.agje())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.acvb())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.agjf())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.aght())
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.adpb())
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                // acrz() is nullable only in this table; everywhere else it is a non-nullable
                // Guid.
                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.agjg())
                    .HasColumnType("INTEGER");

                b.Property<int>(Schema.ColumnTypeMap.adtq())
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.adtr())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.acou())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acva())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.agjh())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.agji())
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.agjj())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.acvd())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(Schema.ColumnTypeMap.adts())
                    .HasColumnType("INTEGER");

                b.Property<int>(Schema.ColumnTypeMap.adpj())
                    .HasColumnType("INTEGER");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.agjk())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.agjl())
                    .HasColumnType("INTEGER");

                b.Property<long>(Schema.ColumnTypeMap.agjm())
                    .HasColumnType("INTEGER");

                b.Property<bool>(Schema.ColumnTypeMap.agjn())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(Schema.ColumnTypeMap.adnm());
            }

            /// <summary>
            /// Two required Guid references and two longs, none of them indexed.
            /// </summary>
            internal void ConfigureLinkedEventTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType("INTEGER");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.agjo())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.aghx())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(Schema.ColumnTypeMap.adnl());
            }

            /// <summary>
            /// The actw() string here is required and indexed but is not the key, so many rows may
            /// share a value. In the minimal keyed kind the same accessor names the string key.
            /// </summary>
            internal void ConfigureNameIndexedTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.actw())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.aghz())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(Schema.ColumnTypeMap.actw());

                b.ToTable(Schema.ColumnTypeMap.adnn());
            }

            /// <summary>
            /// The index on the DateOnly column is built over its stored text, so range scans
            /// follow string order. agkr() is a required string here but a DateOnly in
            /// ConfigureNullableReferenceTable.
            /// </summary>
            internal void ConfigureDateIndexedTable2(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.acoz())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.agkr())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.HasIndex(Schema.ColumnTypeMap.acxy());

                b.ToTable(Schema.ColumnTypeMap.adtf());
            }

            /// <summary>
            /// This is the only table here keyed on two columns, acrz() then adqb(), and it has no
            /// Id, CreatedAt, IsDeleted or RowVersion. Nothing generates either part, and each pair
            /// may appear only once. Guid.Empty counts as a value, so two rows left unset clash.
            /// </summary>
            internal void ConfigureCompositeKeyLinkTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.agjp())
                    .HasColumnType("INTEGER");

                b.Property<long>(Schema.ColumnTypeMap.aghv())
                    .HasColumnType("INTEGER");

                // aghz() is a long here but a required string in ConfigureNameIndexedTable.
                b.Property<long>(Schema.ColumnTypeMap.aghz())
                    .HasColumnType("INTEGER");

                b.HasKey(Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb());

                b.ToTable(Schema.ColumnTypeMap.adno());
            }

            /// <summary>
            /// Shared columns plus a non-nullable date, two required strings, a bool and two Guid
            /// references, of which only adql() may be NULL.
            /// </summary>
            internal void ConfigureAuditRecordTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.agfy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<bool>(Schema.ColumnTypeMap.agjq())
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<string>(Schema.ColumnTypeMap.acuy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql())
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.adqb())
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(Schema.ColumnTypeMap.adnq());
            }

            /// <summary>
            /// There is no index, so a lookup by the agjr() or acrz() reference reads the whole
            /// table.
            /// </summary>
            internal void ConfigureTransactionTable(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.Property<global::System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("TEXT");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.agjr())
                    .HasColumnType("TEXT");

                b.Property<long>(Schema.ColumnTypeMap.agjs())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("CreatedAt")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("INTEGER");

                b.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz())
                    .HasColumnType("TEXT");

                b.Property<string>(Schema.ColumnTypeMap.adsy())
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<long>("RowVersion")
                    .HasColumnType("INTEGER");

                b.Property<long>(Schema.ColumnTypeMap.agjt())
                    .HasColumnType("INTEGER");

                b.Property<global::System.DateTime>("UpdatedAt")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable(Schema.ColumnTypeMap.adnp());
            }
        }
    }
}
