/*
 * Describes for EF Core the database model as it stands once the ServiceContracts migration is
 * applied: tables for customers, parkings, properties and service contracts, with their columns,
 * keys, indexes and foreign keys. BuildTargetModel first declares each entity's properties, key,
 * indexes and table. It then reopens Parking and ServiceContract by name to attach their
 * relationships to Customer and Property, so those foreign keys land on columns whose type and
 * nullability are already set. Entities are named by type-name strings rather than CLR types, so
 * this snapshot keeps the schema as of this migration even if the domain classes change later. The
 * nested EntityConfigurations class holds six helpers. Each lays out one further table on a
 * builder passed in by the caller and takes every column name, column type and table name from
 * ColumnTypeMap.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Soldalin.App.Data.Migrations.Schema;

[DbContext(typeof(AppDbContext))]
[Migration("20261114164126_ServiceContracts")]
public partial class ServiceContracts : Migration
{
    /// <summary>
    /// Fills modelBuilder with the model after this migration. EF Core reads it through the
    /// migration's TargetModel and compares it with the current model when a later migration is
    /// scaffolded. Calling Entity again with the same name returns the same entity builder, so the
    /// second Parking and ServiceContract blocks add to the earlier definitions rather than
    /// replacing them.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        {
            // The discards throughout only drop the builder each fluent call returns. This
            // annotation records the EF Core tooling version that produced the model.
            _ = modelBuilder.HasAnnotation("ProductVersion", "10.0.7");
            // Customer: Phone and DisplayName are the only required strings and Address stays
            // nullable. Nullable CLR types such as long? and Guid? give nullable columns without
            // any IsRequired call, while int AreaM2 and bool IsActive become non-null columns.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.Customer", b =>
            {
                // ValueGeneratedOnAdd lets EF Core supply the Guid key when an entity is added
                // with an empty Id, so callers need not set it before saving. The same applies to
                // every entity below.
                _ = b.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("uniqueidentifier");
                // RowVersionNew is an ordinary non-null INTEGER column here: nothing in this model
                // marks it as a concurrency token or as store-generated.
                _ = b.Property<long>("RowVersionNew").HasColumnType("INTEGER");
                _ = b.Property<string>("Address").HasColumnType("nvarchar(max)");
                _ = b.Property<int>("AreaM2").HasColumnType("INTEGER");
                _ = b.Property<Guid?>("CreatedBy").HasColumnType("uniqueidentifier");
                _ = b.Property<DateTime>("CreatedAtUtc").HasColumnType("datetime2");
                _ = b.Property<string>("DisplayName").IsRequired().HasColumnType("nvarchar(max)");
                _ = b.Property<long?>("EconomicCode").HasColumnType("INTEGER");
                _ = b.Property<long?>("DefaultFiscalId").HasColumnType("INTEGER");
                _ = b.Property<bool>("IsActive").HasColumnType("INTEGER");
                _ = b.Property<long>("IndividualTypeId").HasColumnType("INTEGER");
                _ = b.Property<Guid?>("MoadianTypeId").HasColumnType("uniqueidentifier");
                // Nid has a plain, non-unique index, so several customers may share a value or
                // have none. Because it is a number, a leading zero in the source text is not
                // kept.
                _ = b.Property<long?>("Nid").HasColumnType("INTEGER");
                _ = b.Property<string>("Phone").IsRequired().HasColumnType("nvarchar(max)");
                _ = b.Property<long?>("PostalCode").HasColumnType("INTEGER");
                _ = b.Property<Guid?>("ProvinceProductId").HasColumnType("uniqueidentifier");
                _ = b.HasKey("Id");
                // Indexing CreatedAtUtc lets range filters and ordering by creation time avoid a
                // full table scan.
                _ = b.HasIndex("CreatedAtUtc");
                // The explicit name replaces the one EF Core would derive from table and column,
                // which would be IX_Customers_DisplayName.
                _ = b.HasIndex("DisplayName")
                .HasDatabaseName("IX_Customers_Name");
                _ = b.HasIndex("Nid");
                // Phone is both required and unique. Inserting a second customer with a phone
                // already on file fails at the database with a constraint violation, so a
                // duplicate surfaces as a save failure.
                _ = b.HasIndex("Phone")
                .IsUnique();
                _ = b.ToTable("Customers");
            });

            // Parking: CustomerId is Guid?, so a parking can exist without a customer, whereas
            // PropertyId is a non-null Guid. The relationship block further down depends on this
            // split.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.Parking", b =>
            {
                _ = b.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("uniqueidentifier");
                _ = b.Property<long>("RowVersionNew").HasColumnType("INTEGER");
                // Code is required and uniquely indexed below, so each parking needs a Code
                // distinct from every other parking in the table, not only within its property.
                _ = b.Property<string>("Code").IsRequired().HasMaxLength(64).HasColumnType("nvarchar(max)");
                _ = b.Property<DateTime>("CreatedAtUtc").HasColumnType("datetime2");
                _ = b.Property<Guid?>("CreatedBy").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid?>("CustomerId").HasColumnType("uniqueidentifier");
                _ = b.Property<bool>("IsActive").HasColumnType("INTEGER");
                _ = b.Property<string>("Name").IsRequired().HasMaxLength(256).HasColumnType("nvarchar(max)");
                _ = b.Property<Guid>("PropertyId").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid?>("ProvinceProductId").HasColumnType("uniqueidentifier");
                _ = b.HasKey("Id");
                _ = b.HasIndex("Code")
                .IsUnique();
                // CustomerId, ProvinceProductId and PropertyId each get their own index. The two
                // foreign-key columns among them are looked up whenever a referenced customer or
                // property is deleted.
                _ = b.HasIndex("CustomerId");
                _ = b.HasIndex("ProvinceProductId");
                _ = b.HasIndex("PropertyId");
                _ = b.ToTable("Parkings");
            });

            // Property keeps CustomerId as a plain indexed column. The relationship blocks below
            // attach foreign keys only to Parking and ServiceContract.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.Property", b =>
            {
                _ = b.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("uniqueidentifier");
                _ = b.Property<long>("RowVersionNew").HasColumnType("INTEGER");
                _ = b.Property<string>("Address").HasMaxLength(512).HasColumnType("nvarchar(max)");
                _ = b.Property<string>("PropertyNo").HasMaxLength(64).HasColumnType("nvarchar(max)");
                _ = b.Property<DateTime>("CreatedAtUtc").HasColumnType("datetime2");
                _ = b.Property<Guid?>("CreatedBy").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid>("CustomerId").HasColumnType("uniqueidentifier");
                _ = b.Property<long?>("DistrictCode").HasColumnType("INTEGER");
                _ = b.Property<bool>("IsActive").HasColumnType("INTEGER");
                _ = b.Property<string>("Name").IsRequired().HasMaxLength(256).HasColumnType("nvarchar(max)");
                _ = b.Property<string>("Note").HasMaxLength(512).HasColumnType("nvarchar(max)");
                _ = b.Property<long?>("CountyCode").HasColumnType("INTEGER");
                _ = b.Property<long>("ProvinceCode").HasColumnType("INTEGER");
                _ = b.HasKey("Id");
                _ = b.HasIndex("CustomerId");
                // Composite index in province, county, district order. It serves filters on
                // ProvinceCode alone, on ProvinceCode with CountyCode, or on all three. It cannot
                // seek on CountyCode or DistrictCode alone, because lookups must start from the
                // leading column.
                _ = b.HasIndex("ProvinceCode", "CountyCode", "DistrictCode");
                // Uniqueness holds per customer and only among rows whose PropertyNo is not null.
                // Two properties of one customer both numbered 12 are rejected. Two with no
                // PropertyNo are both accepted, and the same number under two customers is fine.
                // The filter is raw SQL with a double-quoted identifier and is passed to the
                // database as written.
                _ = b.HasIndex("CustomerId", "PropertyNo")
                .IsUnique()
                .HasFilter("\"PropertyNo\" IS NOT NULL");
                _ = b.ToTable("Properties");
            });

            // ServiceContract: CustomerId, PropertyId, ContractTemplateId and PaymentTypeId are
            // non-null Guids, but only the first two become foreign keys below. UnitTypeId and
            // ProvinceProductId may be null.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.ServiceContracts.ServiceContract", b =>
            {
                _ = b.Property<Guid>("Id").ValueGeneratedOnAdd().HasColumnType("uniqueidentifier");
                _ = b.Property<long>("RowVersionNew").HasColumnType("INTEGER");
                _ = b.Property<int>("Area").HasColumnType("INTEGER");
                _ = b.Property<Guid>("ContractTemplateId").HasColumnType("uniqueidentifier");
                _ = b.Property<string>("Download")
                .HasColumnType("nvarchar(max)");
                // ContractNo is a plain non-null long, and this model puts no index or unique
                // constraint on it.
                _ = b.Property<long>("ContractNo").HasColumnType("INTEGER");
                _ = b.Property<DateTime>("CreatedAtUtc").HasColumnType("datetime2");
                _ = b.Property<Guid?>("CreatedBy").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid>("CustomerId").HasColumnType("uniqueidentifier");
                // EndDateTime is nullable and IsIndefinite is a separate non-null flag. The schema
                // enforces no rule between them.
                _ = b.Property<DateTime?>("EndDateTime").HasColumnType("datetime2");
                _ = b.Property<bool>("IsIndefinite").HasColumnType("INTEGER");
                _ = b.Property<Guid>("PaymentTypeId").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid>("PropertyId").HasColumnType("uniqueidentifier");
                _ = b.Property<Guid?>("ProvinceProductId").HasColumnType("uniqueidentifier");
                _ = b.Property<long>("Rate").HasColumnType("INTEGER");
                _ = b.Property<DateTime>("StartDateTime").HasColumnType("datetime2");
                // StartPlanDate is a nullable DateOnly kept in a datetime2 column, so the database
                // holds it as a date-and-time value.
                _ = b.Property<DateOnly?>("StartPlanDate").HasColumnType("datetime2");
                _ = b.Property<Guid?>("UnitTypeId").HasColumnType("uniqueidentifier");
                _ = b.HasKey("Id");
                _ = b.HasIndex("CustomerId");
                _ = b.HasIndex("PropertyId");
                _ = b.HasIndex("StartDateTime");
                _ = b.HasIndex("StartPlanDate");
                _ = b.ToTable("ServiceContracts");
            });

            // Relationships come after all four entity definitions. Each foreign key therefore
            // binds to a property already configured above with its CLR type and nullability,
            // instead of EF Core creating one.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.Parking", b =>
            {
                // A null navigation name and a WithMany() call without arguments give a foreign
                // key with no navigation property on either side. SetNull works because CustomerId
                // is Guid?: deleting a customer clears CustomerId on its parkings instead of
                // deleting them or failing.
                _ = b.HasOne("Soldalin.Domain.Entities.Customer", null)
                .WithMany()
                .HasForeignKey("CustomerId")
                .OnDelete(DeleteBehavior.SetNull);
                // Restrict together with IsRequired means a property cannot be deleted while any
                // parking still points to it. Those parkings must first be moved to another
                // property or removed, otherwise the delete fails.
                _ = b.HasOne("Soldalin.Domain.Entities.Property", null)
                .WithMany()
                .HasForeignKey("PropertyId")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
            });

            // Both contract foreign keys are required and use Restrict. A customer or property
            // with any service contract cannot be deleted until those contracts are gone. Unlike a
            // parking, a contract never loses its customer.
            _ = modelBuilder.Entity("Soldalin.Domain.Entities.ServiceContracts.ServiceContract", b =>
            {
                _ = b.HasOne("Soldalin.Domain.Entities.Customer", null)
                .WithMany()
                .HasForeignKey("CustomerId")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
                _ = b.HasOne("Soldalin.Domain.Entities.Property", null)
                .WithMany()
                .HasForeignKey("PropertyId")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();
            });
        }
    }

    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Lays out one table on the builder by name only: column names, column types and the table
        /// name all come from ColumnTypeMap, so this method fixes just each column's CLR type,
        /// nullability, key and index. bool, int and long columns take IntegerColumnType, and Guid,
        /// DateTime, DateOnly and string columns take DefaultColumnType. The later helpers follow
        /// the same split.
        /// </summary>
        internal void ConfigureSimpleTable(EntityTypeBuilder builder)
        {
            // The key column gets generated values on add and becomes the primary key through
            // HasKey below. Both read the name from IdColumn, so they always refer to the same
            // column.
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            // IsRequired makes this text column NOT NULL, so a row with a null string is rejected
            // on insert.
            _ = builder.Property<string>(ColumnTypeMap.SimpleTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.SimpleFirstFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.SimpleSecondFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.SimpleCountColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.SimpleAmountColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            // The two reference columns differ: SimpleReferenceColumn is a non-null Guid and is
            // indexed below, while SimpleOptionalReferenceColumn is Guid? and has no index.
            _ = builder.Property<Guid>(ColumnTypeMap.SimpleReferenceColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.SimpleOptionalReferenceColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.CreatedByColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            _ = builder.HasIndex(ColumnTypeMap.SimpleReferenceColumn());
            // The physical table takes whatever name SimpleTableName returns, independent of the
            // entity's own name.
            _ = builder.ToTable(ColumnTypeMap.SimpleTableName());
        }

        /// <summary>
        /// Follows the same pattern for another table. It has two required text columns and
        /// separate single-column indexes on ParentIdColumn and OwnerIdColumn, both non-null Guids.
        /// No relationship is declared here, so these indexes speed up lookups by parent or owner
        /// but do not make the database check that those rows exist.
        /// </summary>
        internal void ConfigureIndexedTable(EntityTypeBuilder builder)
        {
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<int>(ColumnTypeMap.IndexedFirstIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.IndexedFirstLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateOnly>(ColumnTypeMap.IndexedDateColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<int>(ColumnTypeMap.IndexedSecondIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.IndexedSecondLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.IndexedThirdLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.IndexedThirdIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.IndexedFourthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.FirstTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.SecondTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.IndexedFifthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.MinorNumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.CreatedByColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            _ = builder.HasIndex(ColumnTypeMap.ParentIdColumn());
            _ = builder.HasIndex(ColumnTypeMap.OwnerIdColumn());
            _ = builder.ToTable(ColumnTypeMap.IndexedTableName());
        }

        /// <summary>
        /// Lays out a table with seven optional Guid references from the
        /// NullableLink*OptionalIdColumn names, any of which may be absent on a row. It also has
        /// three required text columns, plus the FirstTotal, SecondTotal and ThirdTotal long
        /// columns that ConfigureLinkedTable also declares.
        /// </summary>
        internal void ConfigureNullableLinkTable(EntityTypeBuilder builder)
        {
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkFirstLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkFirstOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkSecondLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkThirdLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkSecondOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkThirdOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            // DateColumn is a non-null DateOnly and is indexed below, while
            // NullableLinkOptionalDateColumn is the nullable date and has no index.
            _ = builder.Property<DateOnly>(ColumnTypeMap.DateColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<int>(ColumnTypeMap.NullableLinkFirstIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateOnly?>(ColumnTypeMap.NullableLinkOptionalDateColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkFourthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.MajorNumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkFifthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.FirstTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.SecondTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.OwnerIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkFourthOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkFifthOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkSixthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkSeventhLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkSixthOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<int>(ColumnTypeMap.MinorNumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NullableLinkEighthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.NullableLinkTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<int>(ColumnTypeMap.NullableLinkSecondIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.NullableLinkThirdIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.FirstTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.SecondTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.ThirdTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.CreatedByColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.NullableLinkSeventhOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            _ = builder.HasIndex(ColumnTypeMap.DateColumn());
            _ = builder.HasIndex(ColumnTypeMap.OwnerIdColumn());
            // The composite index is ordered major then minor. It serves queries on
            // MajorNumberColumn alone or on both, for example major 3 with minor 1, and returns
            // rows already sorted by major then minor. A filter on MinorNumberColumn alone cannot
            // seek on it. The index is not unique, so a repeated pair is allowed.
            _ = builder.HasIndex(ColumnTypeMap.MajorNumberColumn(), ColumnTypeMap.MinorNumberColumn());
            _ = builder.ToTable(ColumnTypeMap.NullableLinkTableName());
        }

        /// <summary>
        /// Lays out a table tied to others through the non-null ParentIdColumn and
        /// LinkedReferenceColumn Guids, each with its own index. It carries three required text
        /// columns and a nullable date. Unlike the three layouts before it, it declares no
        /// CreatedBy column.
        /// </summary>
        internal void ConfigureLinkedTable(EntityTypeBuilder builder)
        {
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.LinkedFirstLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.LinkedFirstTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.LinkedSecondLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.LinkedSecondTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.LinkedThirdLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateOnly?>(ColumnTypeMap.LinkedOptionalDateColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.LinkedReferenceColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.LinkedFourthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.LinkedIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.LinkedThirdTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            // The total columns use the same ColumnTypeMap names as ConfigureNullableLinkTable,
            // and the two quantity columns the names ConfigureWideTable uses. Changing one of
            // those names in ColumnTypeMap renames the column in every table built with it.
            _ = builder.Property<long>(ColumnTypeMap.FirstTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.FirstQuantityColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.SecondTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.LinkedFifthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.ThirdTotalColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.SecondQuantityColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            _ = builder.HasIndex(ColumnTypeMap.ParentIdColumn());
            _ = builder.HasIndex(ColumnTypeMap.LinkedReferenceColumn());
            _ = builder.ToTable(ColumnTypeMap.LinkedTableName());
        }

        /// <summary>
        /// Smallest layout: key, number, timestamps, IsActive, row version and two non-null Guid
        /// references, CompactReferenceColumn and ParentIdColumn, each indexed alone. It has no
        /// text and no CreatedBy column.
        /// </summary>
        internal void ConfigureCompactTable(EntityTypeBuilder builder)
        {
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.NumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.CompactReferenceColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid>(ColumnTypeMap.ParentIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            _ = builder.HasIndex(ColumnTypeMap.CompactReferenceColumn());
            _ = builder.HasIndex(ColumnTypeMap.ParentIdColumn());
            _ = builder.ToTable(ColumnTypeMap.CompactTableName());
        }

        /// <summary>
        /// Largest helper layout, at forty-one columns. It has thirteen required text columns, four
        /// optional Guid references, four bool flags beside IsActive, one nullable DateTime and the
        /// two quantity columns shared with ConfigureLinkedTable.
        /// </summary>
        internal void ConfigureWideTable(EntityTypeBuilder builder)
        {
            _ = builder.Property<Guid>(ColumnTypeMap.IdColumn()).ValueGeneratedOnAdd().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideFirstTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideSecondTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.WideFirstOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideThirdTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.CreatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideFirstLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideFourthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideSecondLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.WideFirstIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideFifthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.WideFirstFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.IsActiveColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.MajorNumberColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideThirdLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideFourthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideFifthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideSixthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideSeventhLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideSixthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideSeventhTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.WideSecondOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.WideSecondFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<DateTime?>(ColumnTypeMap.WideOptionalDateTimeColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideEighthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideEighthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideNinthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.WideNinthLongColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.WideThirdOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.RowVersionColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideTenthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.FirstQuantityColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.WideThirdFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<bool>(ColumnTypeMap.WideFourthFlagColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<Guid?>(ColumnTypeMap.WideFourthOptionalIdColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<DateTime>(ColumnTypeMap.UpdatedAtColumn()).HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideEleventhTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideTwelfthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<string>(ColumnTypeMap.WideThirteenthTextColumn()).IsRequired().HasColumnType(ColumnTypeMap.DefaultColumnType());
            _ = builder.Property<long>(ColumnTypeMap.SecondQuantityColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.Property<int>(ColumnTypeMap.WideSecondIntColumn()).HasColumnType(ColumnTypeMap.IntegerColumnType());
            _ = builder.HasKey(ColumnTypeMap.IdColumn());
            // Three of the thirteen text columns are indexed, each on its own. Because these
            // columns are required, every row has a value in the index. None of the indexes is
            // unique, so repeated text values are allowed.
            _ = builder.HasIndex(ColumnTypeMap.WideFirstTextColumn());
            _ = builder.HasIndex(ColumnTypeMap.WideThirdTextColumn());
            _ = builder.HasIndex(ColumnTypeMap.WideSeventhTextColumn());
            _ = builder.ToTable(ColumnTypeMap.WideTableName());
        }
    }
}
