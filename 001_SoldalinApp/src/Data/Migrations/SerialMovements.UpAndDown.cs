/*
 * Creates the schema for serial batches, serial events, stock snapshots, received sync files, sync
 * state, warehouse locations and warehouse zones. It also builds string-named entity
 * configurations in a nested helper class. Up builds the seven tables first and adds the three
 * indexes after them, because an index needs its table to exist. Down drops the same seven tables
 * in the same order they were created. No foreign keys are declared, so the drop order is not held
 * back by references between these tables. Every table created here carries is_deleted, revision
 * and modified_at columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    using Schema;

    [DbContext(typeof(AppDbContext))]
    [Migration("20261112185927_SerialMovements")]
    public partial class SerialMovements : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Holds one row per batch with a required product_id and location_id;
            // purchase_invoice_id, reference_no and created_by_user_id are nullable. Guids and
            // dates are stored as TEXT and numbers as INTEGER. total_quantity is a plain int
            // column with no range check in the schema. is_deleted and revision get database
            // defaults of false and 0, so inserts that leave them out start undeleted at revision
            // 0. modified_at has no default, so any insert made outside EF must supply it.
            migrationBuilder.CreateTable(
                name: "serial_batches",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    received_date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    location_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    purchase_invoice_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    reference_no = table.Column<string>(type: "TEXT", nullable: true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    total_quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is only the Guid id, so the schema will accept two batches with the
                    // same product, location and date.
                    table.PrimaryKey("PK_serial_batches", x => x.id);
                });

            // Holds events keyed by id. serial_id is nullable, so an event can be stored without a
            // serial. event_type is required text while reason, remote_invoice_id and both
            // location ids may be null. event_import is a required 64-bit integer with no default.
            migrationBuilder.CreateTable(
                name: "serial_events",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    event_import = table.Column<long>(type: "INTEGER", nullable: false),
                    serial_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    event_type = table.Column<string>(type: "TEXT", nullable: false),
                    reason = table.Column<string>(type: "TEXT", nullable: true),
                    remote_invoice_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    from_location_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    to_location_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // No uniqueness is enforced on event_import or serial_id, only on id.
                    table.PrimaryKey("PK_serial_events", x => x.id);
                });

            // Keeps quantity as a 64-bit integer per product and location at a point in time.
            // There is no id column; identity comes entirely from the composite key below.
            migrationBuilder.CreateTable(
                name: "stock_snapshot",
                columns: table => new
                {
                    product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    location_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    quantity = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    // The composite key allows one row per product, location and timestamp. For
                    // example, rows (P, L, t1) and (P, L, t2) can both exist. A second insert of
                    // (P, L, t1) is rejected as a duplicate key and is not summed or overwritten.
                    // Key order puts product_id first, so the key's index serves lookups that
                    // filter by product.
                    table.PrimaryKey("PK_stock_snapshot", x => new { x.product_id, x.location_id, x.at });
                });

            // Records files received during sync with a required hash, source device, receive time
            // and path.
            migrationBuilder.CreateTable(
                name: "sync_received_file",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    file_hash = table.Column<string>(type: "TEXT", nullable: false),
                    source_device = table.Column<string>(type: "TEXT", nullable: false),
                    received_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    file_path = table.Column<string>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only id is unique. file_hash has no unique index, so the schema alone will
                    // store the same hash more than once.
                    table.PrimaryKey("PK_sync_received_file", x => x.id);
                });

            // A key/value store with a text primary key, where both key and value are required.
            // Writing an existing key must update that row; inserting it again violates the
            // primary key.
            migrationBuilder.CreateTable(
                name: "sync_state",
                columns: table => new
                {
                    key = table.Column<string>(type: "TEXT", nullable: false),
                    value = table.Column<string>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Because the key is caller-supplied text, nothing is generated on insert, and
                    // every row must arrive with its key set.
                    table.PrimaryKey("PK_sync_state", x => x.key);
                });

            // is_active defaults to false at the database level, so a location inserted without
            // that column starts inactive rather than active.
            migrationBuilder.CreateTable(
                name: "warehouse_locations",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Keyed only by id; name is required but not unique, so two locations may
                    // share a name.
                    table.PrimaryKey("PK_warehouse_locations", x => x.id);
                });

            // Zones point at a location through location_id, but no foreign key is declared. The
            // database therefore does not check that the location exists, and removing a location
            // does not touch its zones. code and capacity are nullable, so a zone may have
            // neither.
            migrationBuilder.CreateTable(
                name: "warehouse_zones",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    location_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: true),
                    capacity = table.Column<int>(type: "INTEGER", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    revision = table.Column<long>(type: "INTEGER", nullable: false, defaultValue: 0L),
                    modified_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // As with locations, is_active defaults to false, and only id is unique.
                    table.PrimaryKey("PK_warehouse_zones", x => x.id);
                });

            // This index lets lookups of batches by location avoid a full table scan. It is
            // non-unique, so many batches can share one location.
            migrationBuilder.CreateIndex(
                name: "IX_serial_batches_location_id",
                table: "serial_batches",
                column: "location_id");

            // This index on the nullable serial_id speeds up fetching all events for one serial.
            // Rows with a null serial_id are still stored and indexed.
            migrationBuilder.CreateIndex(
                name: "IX_serial_events_serial_id",
                table: "serial_events",
                column: "serial_id");

            // This index lets the zones of one location be found without scanning every zone.
            migrationBuilder.CreateIndex(
                name: "IX_warehouse_zones_location_id",
                table: "warehouse_zones",
                column: "location_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes, so the three indexes from Up need no
            // separate drop.
            migrationBuilder.DropTable(
                name: "serial_batches");

            // The drops follow the same order as the creates in Up. That order works because none
            // of these tables references another through a constraint.
            migrationBuilder.DropTable(
                name: "serial_events");

            // Any snapshot rows are lost here; Down keeps no copy of the data before dropping.
            migrationBuilder.DropTable(
                name: "stock_snapshot");

            // Drops the received-file records, losing which files were already recorded.
            migrationBuilder.DropTable(
                name: "sync_received_file");

            // Drops the key/value sync state together with all stored keys.
            migrationBuilder.DropTable(
                name: "sync_state");

            // Dropping locations has no effect on other tables, because zones and batches only
            // hold location ids without a foreign key.
            migrationBuilder.DropTable(
                name: "warehouse_locations");

            // The last drop removes the zones, so after Down none of the seven tables remains.
            migrationBuilder.DropTable(
                name: "warehouse_zones");
        }

        [Serializable]
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Each Configure method receives a non-generic EntityTypeBuilder and declares
            /// properties by name, with column names and types taken from ColumnTypeMap. Where no
            /// CLR property with that name exists, EF Core treats the property as a shadow
            /// property. This method sets up a serial unit with a Guid key, an optional batch and a
            /// required product.
            /// </summary>
            internal void ConfigureSerialUnitTable(EntityTypeBuilder builder)
            {
                // ValueGeneratedOnAdd makes EF Core create a value for a Guid key left at its
                // default when the entity is added. Callers therefore need not set Id themselves.
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                // BatchId is declared as Guid?, so a unit can exist without a batch. The column is
                // nullable, while ProductId below is a non-nullable Guid and therefore required.
                builder.Property<Guid?>(ColumnTypeMap.BatchId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<Guid>(ColumnTypeMap.ProductId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateOnly>(ColumnTypeMap.EntryDate())
                    .HasColumnType(ColumnTypeMap.TextType());

                // With nullable reference types disabled, a string property is optional by
                // default. IsRequired makes the column NOT NULL, so saving a unit whose serial
                // number is null is rejected by the database.
                builder.Property<string>(ColumnTypeMap.SerialNumber())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // State and Condition are stored as plain ints. The mapping puts no range on them,
                // so any int value is accepted.
                builder.Property<int>(ColumnTypeMap.State())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<Guid?>(ColumnTypeMap.PurchaseInvoiceId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<int>(ColumnTypeMap.Condition())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<Guid?>(ColumnTypeMap.SalesInvoiceId())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The key names the same Id property configured above, tying the primary key to
                // the generated Guid.
                builder.HasKey(ColumnTypeMap.Id());

                // A non-unique index on ProductId supports listing the units of one product. It
                // does not stop the same serial number from repeating, because SerialNumber itself
                // has no unique index.
                builder.HasIndex(ColumnTypeMap.ProductId());

                // ToTable sets the table name last. EF Core builds the model from the whole set of
                // calls, so this position is not required by any earlier call.
                builder.ToTable(ColumnTypeMap.SerialUnitTable());
            }

            /// <summary>
            /// Sets up a movement log entry with a sequence number, a required serial number and
            /// warehouse, and optional product and user.
            /// </summary>
            internal void ConfigureMovementLogTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                // SequenceNo is an ordinary long column with no value generation or uniqueness set
                // here, so the code that writes entries must assign it.
                builder.Property<long>(ColumnTypeMap.SequenceNo())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // ProductId is Guid? in this entity, unlike the serial unit where it is required.
                // A log entry may therefore carry no product.
                builder.Property<Guid?>(ColumnTypeMap.ProductId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.SerialNumber())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<Guid?>(ColumnTypeMap.UserId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // MovementType is an int column, and the mapping adds no constraint on which
                // values are valid.
                builder.Property<int>(ColumnTypeMap.MovementType())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<Guid>(ColumnTypeMap.WarehouseId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                // The index on WarehouseId supports reading movements per warehouse. SequenceNo is
                // not indexed here.
                builder.HasIndex(ColumnTypeMap.WarehouseId());

                builder.ToTable(ColumnTypeMap.MovementLogTable());
            }

            /// <summary>
            /// Sets up a note with required title and description and three boolean flags, all
            /// stored through the integer column type.
            /// </summary>
            internal void ConfigureMovementNoteTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.Title())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsActive())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // IsPinned, like IsActive and IsDeleted, is a non-nullable bool. It is required
                // without any call to IsRequired.
                builder.Property<bool>(ColumnTypeMap.IsPinned())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // Description is required, so an empty note must store an empty string rather than
                // null.
                builder.Property<string>(ColumnTypeMap.Description())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                // The note table gets no index other than its primary key.
                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.MovementNoteTable());
            }

            /// <summary>
            /// Sets up a stock transfer with an optional parent id and required code, key, value
            /// and category strings, plus priority and sort order.
            /// </summary>
            internal void ConfigureStockTransferTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                // ParentId is nullable and has no relationship configured, so nothing in this
                // mapping checks that it refers to another existing row.
                builder.Property<Guid?>(ColumnTypeMap.ParentId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.Code())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<int>(ColumnTypeMap.Priority())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsApproved())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // Key, Value and Category are all required strings. A transfer cannot be saved
                // while any of them is null.
                builder.Property<string>(ColumnTypeMap.Key())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.Value())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.Category())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsSystem())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // SortOrder and Priority are plain int columns; neither has a default or an index
                // in this configuration.
                builder.Property<int>(ColumnTypeMap.SortOrder())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.StockTransferTable());
            }

            /// <summary>
            /// Sets up an inventory count with an entry date, a counted quantity held in a 64-bit
            /// integer, and required notes.
            /// </summary>
            internal void ConfigureInventoryCountTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateOnly>(ColumnTypeMap.EntryDate())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // CountedQuantity is a long, so negative values are not excluded by the mapping.
                builder.Property<long>(ColumnTypeMap.CountedQuantity())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // Notes is required, so a count with nothing to note must store an empty string.
                builder.Property<string>(ColumnTypeMap.Notes())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.InventoryCountTable());
            }

            /// <summary>
            /// Sets up a dispatch linking a required customer and a required serial unit, with an
            /// optional sales invoice and a sequence number.
            /// </summary>
            internal void ConfigureDispatchTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.SequenceNo())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<Guid>(ColumnTypeMap.CustomerId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateOnly>(ColumnTypeMap.EntryDate())
                    .HasColumnType(ColumnTypeMap.TextType());

                // SerialUnitId is a non-nullable Guid, so every dispatch names a unit. No
                // relationship to the serial unit entity is declared in this method.
                builder.Property<Guid>(ColumnTypeMap.SerialUnitId())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                // SalesInvoiceId is nullable, so a dispatch can exist before or without an
                // invoice.
                builder.Property<Guid?>(ColumnTypeMap.SalesInvoiceId())
                    .HasColumnType(ColumnTypeMap.TextType());

                // Only Id is a key here; neither SequenceNo nor SerialUnitId is unique in this
                // mapping.
                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.DispatchTable());
            }

            /// <summary>
            /// Sets up a return with an int reason code, a required description and the shared
            /// active and deleted flags.
            /// </summary>
            internal void ConfigureReturnTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsActive())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Description())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // ReasonCode is an int column with no constraint on its range in this mapping.
                builder.Property<int>(ColumnTypeMap.ReasonCode())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.ReturnTable());
            }

            /// <summary>
            /// The only configuration here without a generated Guid id, IsDeleted, Revision or
            /// ModifiedAt. It is a string key with a long counter.
            /// </summary>
            internal void ConfigureStatusTable(EntityTypeBuilder builder)
            {
                // The string key has no ValueGeneratedOnAdd, so callers must supply it. Adding a
                // second entity with the same key is rejected as a duplicate key.
                builder.Property<string>(ColumnTypeMap.Key())
                    .HasColumnType(ColumnTypeMap.TextType());

                // Counter is a plain long column; any increment logic lies with the code that
                // writes it.
                builder.Property<long>(ColumnTypeMap.Counter())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.HasKey(ColumnTypeMap.Key());

                builder.ToTable(ColumnTypeMap.StatusTable());
            }

            /// <summary>
            /// Sets up a shipment with required tracking, title, carrier, description, address and
            /// contact strings, plus several long amounts.
            /// </summary>
            internal void ConfigureShipmentTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.TrackingCode())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Weight())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Title())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                // DeliveredOn is DateOnly?, so the column is nullable and an undelivered shipment
                // can leave it empty.
                builder.Property<DateOnly?>(ColumnTypeMap.DeliveredOn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // Cost, Tax, Discount and Total are separate long columns. Nothing in this mapping
                // derives Total from the others.
                builder.Property<long>(ColumnTypeMap.Cost())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Tax())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Discount())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Carrier())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsActive())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Total())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Description())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // Address and ContactPhone are required, so a shipment cannot be saved with either
                // one null.
                builder.Property<string>(ColumnTypeMap.Address())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.ContactPhone())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.ShipmentTable());
            }

            /// <summary>
            /// Sets up a receipt with issue and due dates that are required, a settled date that is
            /// optional, and a settled flag.
            /// </summary>
            internal void ConfigureReceiptTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateOnly>(ColumnTypeMap.IssuedOn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // IsSettled and SettledOn are stored independently, and this mapping does not tie
                // one to the other.
                builder.Property<bool>(ColumnTypeMap.IsSettled())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateOnly?>(ColumnTypeMap.SettledOn())
                    .HasColumnType(ColumnTypeMap.TextType());

                // DueOn is a non-nullable DateOnly and is therefore required, unlike SettledOn
                // above.
                builder.Property<DateOnly>(ColumnTypeMap.DueOn())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                // ReceiptNumber is required but has no unique index, so the mapping permits
                // repeated numbers.
                builder.Property<string>(ColumnTypeMap.ReceiptNumber())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.ReceiptTable());
            }

            /// <summary>
            /// Sets up a warranty with a start date, duration in months, a claim count, required
            /// title, terms and description, and several long amounts.
            /// </summary>
            internal void ConfigureWarrantyTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                // Coverage, Amount, Deductible and Paid are independent long columns with no
                // relation among them declared here.
                builder.Property<long>(ColumnTypeMap.Coverage())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateOnly>(ColumnTypeMap.StartsOn())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<string>(ColumnTypeMap.Title())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Amount())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<bool>(ColumnTypeMap.IsExpired())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Terms())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                // DurationMonths is stored as an int next to StartsOn. No end date column exists,
                // so any expiry date has to be worked out from these two values.
                builder.Property<int>(ColumnTypeMap.DurationMonths())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<string>(ColumnTypeMap.Description())
                    .IsRequired()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.Deductible())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Paid())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                // ClaimCount is a plain int column with no default in this mapping.
                builder.Property<int>(ColumnTypeMap.ClaimCount())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.HasKey(ColumnTypeMap.Id());

                builder.ToTable(ColumnTypeMap.WarrantyTable());
            }

            /// <summary>
            /// Sets up per-warehouse stock rows with a snapshot date, a quantity, a reserved amount
            /// and a sequence number.
            /// </summary>
            internal void ConfigureLocationStockTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(ColumnTypeMap.Id())
                    .ValueGeneratedOnAdd()
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<long>(ColumnTypeMap.SequenceNo())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.CreatedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<DateOnly>(ColumnTypeMap.SnapshotDate())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.Property<bool>(ColumnTypeMap.IsDeleted())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<Guid>(ColumnTypeMap.WarehouseId())
                    .HasColumnType(ColumnTypeMap.TextType());

                // Quantity and Reserved are separate int columns, and the mapping does not require
                // Reserved to stay at or below Quantity.
                builder.Property<int>(ColumnTypeMap.Quantity())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<int>(ColumnTypeMap.Reserved())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<long>(ColumnTypeMap.Revision())
                    .HasColumnType(ColumnTypeMap.IntegerType());

                builder.Property<DateTime>(ColumnTypeMap.ModifiedAt())
                    .HasColumnType(ColumnTypeMap.TextType());

                builder.HasKey(ColumnTypeMap.Id());

                // SnapshotDate and WarehouseId get two single-column indexes rather than one
                // composite index. A query filtering on both can seek on either, but not on the
                // pair at once.
                builder.HasIndex(ColumnTypeMap.SnapshotDate());

                builder.HasIndex(ColumnTypeMap.WarehouseId());

                // Maps these shadow properties to the table name returned by
                // ColumnTypeMap.LocationStockTable.
                builder.ToTable(ColumnTypeMap.LocationStockTable());
            }
        }
    }
}
